/*
 * Decides when a level is won by comparing a count of animals with a count of happy ones, and also
 * tracks bro toys for sound cues. The counter methods are private and not called here, so they
 * take effect only when invoked by name, as with SendMessage. Update starts WinCheck whenever the
 * counts match; WinCheck waits half a second and checks again before starting Win. Win marks the
 * level won, plays a sound, tells LevelGUI and saves level progress.
 */
using UnityEngine;
using System.Collections;


public class SelectionManager : MonoBehaviour {

    /// <summary>
    /// Once true, the mean brother, yeah and oh-no sounds are skipped and Win cannot start again.
    /// </summary>
    public bool isLevelWon;
    private int numberOfAnimals;
    private int numberOfHappyAnimals; 
    private int numberOfBroToys;
    private BasicAnimal[] animalArray;
    private GameObject soundBoss;

    void Start () {
        soundBoss = GameObject.Find("SoundHub");
        // GameObject.Find only returns active objects, so an inactive SoundHub is taken from all
        // loaded SoundControllers.
        if (soundBoss == null) {
            soundBoss = ((SoundController)Resources.FindObjectsOfTypeAll(typeof(SoundController))[0]).gameObject;
            soundBoss.SetActive(true);
            soundBoss = GameObject.Find("SoundHub");
        }

        animalArray = FindObjectsOfType(typeof(BasicAnimal)) as BasicAnimal[];
        // Only bro toys recorded before this Start runs are counted here.
        if (numberOfBroToys > 0 && !isLevelWon) {
            soundBoss.GetComponent<SoundController>().SayMeanBrother();
        }
    }

    void Update () {
        // Both counters start at 0, so the counts already match before any animal registers, and a
        // new WinCheck starts on every frame while they match.
        if (numberOfAnimals == numberOfHappyAnimals) {
            StartCoroutine(WinCheck());
        }
    }

    void RecordNumberOfAnimals (GameObject animal) {
        numberOfAnimals = numberOfAnimals + 1;
    }

    void RemoveAnimal () {
        numberOfAnimals = numberOfAnimals - 1;
    }

    void RecordHappy (bool isHappy) {
        if (isHappy) {
            AddHappyAnimal();
        }
        else if (!isHappy) {
            RemoveHappyAnimal();
        }
    }

    void AddHappyAnimal () {
        numberOfHappyAnimals = numberOfHappyAnimals + 1;
    }

    void RemoveHappyAnimal () {
        numberOfHappyAnimals = numberOfHappyAnimals - 1;
    }

    void RecordNumberOfBroToys () {
        numberOfBroToys = numberOfBroToys + 1;
    }

    void RemoveBroToy () {
        numberOfBroToys = numberOfBroToys - 1;
        if (!isLevelWon) {
            soundBoss.GetComponent<SoundController>().SayYeah();
        }
    }

    void Fail () {
        if (!isLevelWon) {
            StartCoroutine(soundBoss.GetComponent<SoundController>().SayOhNo(true));
        }
    }

    IEnumerator WinCheck () {
        yield return new WaitForSeconds(0.5f);
        // Rechecks after the wait, so a match that lasts under half a second does not win.
        if (numberOfAnimals == numberOfHappyAnimals) {
            if (!isLevelWon)  {
                StartCoroutine(Win());
            }
        }
    }

    IEnumerator Win () {
        // Set before the first yield, so of the many WinChecks started while the counts matched,
        // only the first to get here runs the rest of Win.
        isLevelWon = true;
        soundBoss.GetComponent<SoundController>().SayGoodNight();
        yield return new WaitForSeconds(.4f);
        GameObject.Find("LevelGUI").SendMessage("WonLevel");
        // Progress is the build index minus 2, stored only if larger than the saved value and
        // capped at 5: loaded level 4 stores 2, and loaded level 9 stores 7, then 5.
        if(PlayerPrefs.GetInt("LevelProgress") < Application.loadedLevel-2){
			PlayerPrefs.SetInt("LevelProgress", Application.loadedLevel-2);
			if(PlayerPrefs.GetInt("LevelProgress") > 5){
				PlayerPrefs.SetInt("LevelProgress", 5);
			}
			PlayerPrefs.Save();
		}
    }

    void NextLevel() {
        // Each level change first saves the main camera's field of view under FOV, then loads a
        // scene by build index relative to the current one.
        PlayerPrefs.SetFloat("FOV", Camera.main.fieldOfView);
        Application.LoadLevel(Application.loadedLevel+1);
    }

    void PreviousLevel() {
        PlayerPrefs.SetFloat("FOV", Camera.main.fieldOfView);
        Application.LoadLevel(Application.loadedLevel-1);
    }

    void ReplayLevel() {
        PlayerPrefs.SetFloat("FOV", Camera.main.fieldOfView);
        Application.LoadLevel(Application.loadedLevel);
    }

    public bool IsLevelWon () {
        return isLevelWon;
    }

    public bool IsBroToy () {
        return (numberOfBroToys > 0);
    }

}
