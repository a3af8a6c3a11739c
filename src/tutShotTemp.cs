/*
 * On start, puts this renderer's material in render queue 1999, drawn after queue 1998.
 */
using UnityEngine;

public class tutShotTemp : MonoBehaviour {
	
	void Start () {
        renderer.material.renderQueue = 1999;
	}
	
	void Update () {
	
	}

}
