/*
 * On start, puts this renderer's material in render queue 1998, drawn before queue 1999.
 */
using UnityEngine;

public class tutShotTemp1 : MonoBehaviour {
	
	void Start () {
        renderer.material.renderQueue = 1998;
	}
	
	void Update () {
	
	}

}
