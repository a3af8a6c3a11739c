/*
 * Empty component whose Start and Update do nothing; it adds no behaviour.
 */
using UnityEngine;

public class TriggerNorth : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}

}
