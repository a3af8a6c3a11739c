/*
 * Switches the particle system's emission between 8.47 and zero, and starts with it off.
 */
using UnityEngine;

public class SparkleToggle : MonoBehaviour {


    void Start () {
        SparklesOff();
    }

    void Update () {
    }

    void SparklesOn () {
        particleSystem.emissionRate = 8.47f;
    }

    void SparklesOff () {
        particleSystem.emissionRate = 0f;
    }
}
