using UnityEngine;
using System.Collections;

public class DragRigidbodyCustom : MonoBehaviour {

    private Rigidbody selected;
    private Rigidbody dragged;
    private float distance;
    private Vector3 offset;

    void Update () {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // A press on a toy selects it and starts dragging it; a tank has no BasicAnimal to tell.
        if (Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit) && hit.rigidbody) {
            if (selected) {
                selected.SendMessage("IsNotSelected", SendMessageOptions.DontRequireReceiver);
            }
            selected = hit.rigidbody;
            selected.SendMessage("IsNowSelected", SendMessageOptions.DontRequireReceiver);
            dragged = selected;
            distance = hit.distance;
            offset = dragged.transform.position - hit.point;
        }
        if (!Input.GetMouseButton(0)) {
            dragged = null;
        }
        // While held, the toy follows the pointer at the distance where it was hit.
        if (dragged) {
            dragged.transform.position = ray.GetPoint(distance) + offset;
        }
    }
}
