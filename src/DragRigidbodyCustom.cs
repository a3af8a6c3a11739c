using UnityEngine;
using System.Collections;

public class DragRigidbodyCustom : MonoBehaviour {

}
