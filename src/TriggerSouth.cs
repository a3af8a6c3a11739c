/*
 * Start and Update here are empty, so this component adds no behaviour.
 */
using UnityEngine;

public class TriggerSouth : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}

}
