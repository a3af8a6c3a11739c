using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine stand-in is one shared world: each test starts it afresh and builds its scenes with
// the example's Scenes, as the host does.
public abstract class World {

    protected readonly List<GameObject> toys = new List<GameObject>();
    protected PlayRoom room;

    protected World () {
        Host.Reset();
    }

    // Loads "Level1" with the given toys on the bed, each at its x, and runs its first frame.
    protected void Level (params (string kind, float x)[] placed) {
        Scenes.Register(() => {
            Scenes.Level();
            toys.Clear();
            foreach ((string kind, float x) in placed) {
                toys.Add((GameObject)UnityEngine.Object.Instantiate(Scenes.Toy(kind), new Vector3(x, 0, 0), Quaternion.identity));
            }
        });
        Host.Load("Level1");
        Host.Step();
    }

    protected void PlayRoomScene () {
        Host.Register("PlayRoom", () => {
            new GameObject("PlayerController").AddComponent<DragRigidbodyCustom>();
            Scenes.SoundHub();
            Scenes.MainCamera();
            room = new GameObject("Room").AddComponent<PlayRoom>();
            Stock(room);
        });
        Host.Load("PlayRoom");
        Host.Step();
    }

    // Fills each toy prefab slot (bear, unicorn ... tank) of a script that spawns toys.
    protected static void Stock (MonoBehaviour spawner) {
        foreach (FieldInfo slot in spawner.GetType().GetFields()) {
            if (slot.FieldType == typeof(Rigidbody)) {
                slot.SetValue(spawner, Scenes.Toy(char.ToUpper(slot.Name[0]) + slot.Name.Substring(1)).GetComponent<Rigidbody>());
            }
        }
    }

    // A trigger volume across the bed at x, with the given script.
    protected static void Volume<T> (float x) where T : Component, new() {
        GameObject volume = new GameObject(typeof(T).Name);
        volume.transform.position = new Vector3(x, 0, 0);
        Collider box = volume.AddComponent<Collider>();
        box.size = new Vector3(4, 4, 4);
        box.isTrigger = true;
        volume.AddComponent<T>();
    }

    protected static BasicAnimal Animal (GameObject toy) => toy.GetComponent<BasicAnimal>();
    protected static SelectionManager Boss => GameObject.Find("PlayerController").GetComponent<SelectionManager>();
    protected static SoundController Voice => GameObject.Find("SoundHub").GetComponent<SoundController>();
    protected static List<string> Played => GameObject.Find("SoundHub").GetComponent<AudioSource>().played.Select(c => c.name).ToList();
    protected static GameObject[] Tagged (string tag) => UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Where(t => t.CompareTag(tag)).Select(t => t.gameObject).ToArray();

    // A press on the body of a toy where it stands on the bed.
    protected static void Press (GameObject toy) {
        Host.Press(Scenes.ScreenPoint(toy.transform.position));
        Host.Step();
    }

    // An object with a renderer and the given script.
    protected static T Shown<T> (string name) where T : Component, new() {
        GameObject shown = new GameObject(name);
        shown.AddComponent<Renderer>();
        return shown.AddComponent<T>();
    }

    protected static Renderer Part<T> (GameObject toy) => toy.transform.GetComponentInChildren(typeof(T)).renderer;

    // A press and release at a point in GUI coordinates, whose y runs down from the top.
    protected static void Click (float x, float y) {
        Host.Press(new Vector3(x, Screen.height - y, 0));
        Host.Step();
        Host.Release();
    }
}

// Stands in for the menus that are not in the code: counts the messages they receive.
public class Listener : MonoBehaviour {
    public int heard;
    void WonLevel () { heard++; }
    void ResetMenu () { heard++; }
}
