/*
 * On the Normal difficulty, tells PlayerController to remove one animal, then destroys this object
 * at start.
 */
using UnityEngine;

[System.Serializable]
public class DestroyOnNormal : MonoBehaviour {

  // Use this for initialization
  public void Start ()
  {
    if (PlayerPrefs.GetString("Difficulty") == "Normal") {
      GameObject.Find("PlayerController").SendMessage("RemoveAnimal");
      Destroy(this.gameObject);
    }
  }
}
