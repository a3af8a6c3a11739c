/*
 * When another collider enters or leaves this trigger, sends AddNeighbor or RemoveNeighbor with
 * this object's root tag to every component under the other object's root. Colliders whose root is
 * Untagged, or that are themselves tagged Tail or Trigger, are ignored, and receivers without the
 * method are skipped without error.
 */
using UnityEngine;

public class Stink : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnTriggerEnter (Collider other) {
        if (other.transform.root.CompareTag("Untagged") || other.transform.CompareTag("Tail") || other.transform.CompareTag("Trigger")) {
            return;
        }
        other.transform.root.BroadcastMessage("AddNeighbor", transform.root.tag, SendMessageOptions.DontRequireReceiver);
    }

    void OnTriggerExit (Collider other) {
        if (other.transform.root.CompareTag("Untagged") || other.transform.CompareTag("Tail") || other.transform.CompareTag("Trigger")) {
            return;
        }
        other.transform.root.BroadcastMessage("RemoveNeighbor", transform.root.tag, SendMessageOptions.DontRequireReceiver);
    }

}
