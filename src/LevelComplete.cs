/*
 * Unlocks entries in a menu window: the index saved as "UnlockLevel" at start, and the next entry
 * on CompleteLevel.
 */
using UnityEngine;

[System.Serializable]
public class LevelComplete : MonoBehaviour {

  public MenuWindow levelWindow;

  // Use this for initialization
  public void Start ()
  {
    if (PlayerPrefs.HasKey ("UnlockLevel"))
      UnlockLevel(PlayerPrefs.GetInt("UnlockLevel"));
  }

  public void CompleteLevel ( int index ) {
    // Completing index 2 unlocks element 3, only if the window holds at least 4 elements.
    if (levelWindow && levelWindow.Elements.Length > index + 1) {
      levelWindow.Elements[index + 1].Locked(false);
    }
  }

  public void UnlockLevel (int index) {
    if (levelWindow && levelWindow.Elements.Length > index) {
      levelWindow.Elements[index].Locked(false);
    }
  }
}
