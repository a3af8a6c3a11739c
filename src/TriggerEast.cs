/*
 * Empty component: its Start and Update do nothing, so it adds no behaviour.
 */
using UnityEngine;

public class TriggerEast : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}

}
