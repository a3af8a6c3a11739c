using UnityEngine;
using System.Collections;

// A window of the menu; LevelComplete unlocks its entries.
public class MenuWindow : MonoBehaviour {

    public MenuElement[] Elements;

}

[System.Serializable]
public class MenuElement {

    public bool isLocked = true;

    public void Locked (bool locked) {
        isLocked = locked;
    }

}
