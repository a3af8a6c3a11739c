using UnityEngine;
using System.Collections;

// The menu that MenuToggle shows and hides through its enabled flag.
public class MenuManager : MonoBehaviour {

}
