/*
 * Shows a half-transparent overlay when the "Colorblind" preference is nonzero and the object
 * isn't happy, and always hides it in MainMenu and PlayRoom. CBState recomputes visibility
 * whenever HappyState reports a change.
 */
using UnityEngine;

[System.Serializable]
public class ColorblindMode : MonoBehaviour {
  public Texture cbtex;

  private bool isHappy;
  private bool isColorblind;
  private Transform discAnchor;
  private Quaternion fixedRotate = Quaternion.identity;

  public void Awake () {
    if (Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "PlayRoom")
      renderer.enabled = false;
  }

  public void Start () {
    // Queue 2001 draws the overlay just after default opaque geometry (2000), so it lands over the
    // surface beneath it.
    renderer.material.renderQueue = 2001;
    Color color = renderer.material.color;
    color.a = 0.5f;
    renderer.material.color = color;

    if (PlayerPrefs.GetInt("Colorblind") != 0)
      isColorblind = true;

    if (isColorblind && !isHappy && Application.loadedLevelName != "MainMenu" && Application.loadedLevelName != "PlayRoom")
      renderer.enabled = true;
    else
      renderer.enabled = false;

    // Under a Hippo root, the overlay later follows the first Bouncer found among the root's
    // children.
    if (transform.root.tag == "Hippo")
      discAnchor = transform.root.GetComponentInChildren(typeof(Bouncer)).transform;

    Debug.Log(isHappy);
  }

  public void Update () {
  }

  public void FixedUpdate () {

    //action on RollingDiscHippo
    if (transform.root.tag == "Hippo") {
      Vector3 position = transform.position;
      position.x = discAnchor.transform.position.x;
      position.y = discAnchor.transform.position.y;
      // Sitting 0.5 toward negative z keeps the overlay in front of the disc it follows.
      position.z = discAnchor.transform.position.z - 0.5f;
      transform.position = position;
    }
    // Resets world rotation each physics step so the overlay never spins with its parent.
    transform.rotation = fixedRotate;
  }

  public void HappyState (bool happyInfo) {
    isHappy = happyInfo;
    CBState();
  }

  public void CBState () {
    if (Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "PlayRoom") {
      renderer.enabled = false;
    } else {
      // Reading the preference again here means a changed setting shows on the next HappyState
      // call.
      if (PlayerPrefs.GetInt("Colorblind") != 0) {
        isColorblind = true;

        if (isColorblind && !isHappy)
          renderer.enabled = true;
        else
          renderer.enabled = false;
      }
      else {
        isColorblind = false;
        renderer.enabled = false;
      }
    }
  }
}
