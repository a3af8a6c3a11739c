/*
 * Empty component: Start and Update do nothing, so it adds no behaviour.
 */
using UnityEngine;

public class TriggerWest : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}

}
