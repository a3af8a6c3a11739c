using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Plays one level as a player would: two bears apart on the bed, one pressed and dragged against
// the other, until the level is won. Prints what the game's own state shows, step by step.
public static class Program {

    static readonly Dictionary<BasicAnimal, bool> moods = new Dictionary<BasicAnimal, bool>();
    static BasicAnimal selected;
    static int lines;

    public static void Main () {
        GameObject[] bears = new GameObject[2];
        Scenes.Register(() => {
            Scenes.Level();
            GameObject bear = Scenes.Toy("Bear");
            bears[0] = (GameObject)UnityEngine.Object.Instantiate(bear, new Vector3(-4, 0, 0), Quaternion.identity);
            bears[1] = (GameObject)UnityEngine.Object.Instantiate(bear, new Vector3(4, 0, 0), Quaternion.identity);
        });
        Host.Load("Level1");
        Console.WriteLine("Loaded " + Application.loadedLevelName + ": two bears, 8 apart on the bed.");
        Play(5);

        Console.WriteLine("Press on the bear at x -4 and drag it to x 2.8, beside the other bear.");
        Host.Press(Scenes.ScreenPoint(new Vector3(-4, 1, 0)));
        for (float x = -4; x < 2.8f; x += 0.4f) {
            Host.Move(Scenes.ScreenPoint(new Vector3(x, 1, 0)));
            Play(1);
        }
        Host.Move(Scenes.ScreenPoint(new Vector3(2.8f, 1, 0)));
        Play(1);
        Host.Release();
        Console.WriteLine("Let go: the bear is at x " + bears[0].transform.position.x.ToString("0.0") + ".");

        SelectionManager boss = GameObject.Find("PlayerController").GetComponent<SelectionManager>();
        for (int frame = 0; frame < 500 && !boss.isLevelWon; frame++) {
            Play(1);
        }
        Play(30);
        Console.WriteLine(boss.isLevelWon ? "Level won." : "The level was not won.");
        Console.WriteLine("LevelProgress " + PlayerPrefs.GetInt("LevelProgress"));
    }

    // Runs frames and prints each change of the selected toy, of a mood and of the voice.
    static void Play (int frames) {
        for (int n = 0; n < frames; n++) {
            Host.Step();
            foreach (BasicAnimal animal in UnityEngine.Object.FindObjectsOfType(typeof(BasicAnimal)).Cast<BasicAnimal>()) {
                string who = animal.name + " at x " + animal.transform.position.x.ToString("0.0");
                if (animal.isSelected && animal != selected) {
                    selected = animal;
                    Console.WriteLine(Time.time.ToString("0.00") + " s: " + who + " selected");
                }
                if (!moods.TryGetValue(animal, out bool happy) || happy != animal.isHappy) {
                    moods[animal] = animal.isHappy;
                    Console.WriteLine(Time.time.ToString("0.00") + " s: " + who + " is " + (animal.isHappy ? "happy" : "sad"));
                }
            }
            List<AudioClip> played = GameObject.Find("SoundHub").GetComponent<AudioSource>().played;
            for (; lines < played.Count; lines++) {
                Console.WriteLine(Time.time.ToString("0.00") + " s: voice line " + played[lines].name);
            }
        }
    }
}
