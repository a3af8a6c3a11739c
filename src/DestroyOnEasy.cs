/*
 * On the Easy difficulty, tells PlayerController to remove one animal and destroys this object at
 * start.
 */
using UnityEngine;

[System.Serializable]
public class DestroyOnEasy : MonoBehaviour {
  // Use this for initialization
  public void Start ()
  {
    if (PlayerPrefs.GetString("Difficulty") == "Easy") {
      GameObject.Find("PlayerController").SendMessage("RemoveAnimal");
      Destroy(this.gameObject);
    }
  }
}
