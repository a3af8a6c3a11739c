using UnityEngine;
using System.Reflection;

// Does the host's part: builds the game's objects in code, as the engine builds them from the
// game's scenes, which are not in the code. The example and the tests join the scripts through it.
public static class Scenes {

    // Build order as the code implies: a level's number is its build index less 2.
    public static void Register (System.Action level) {
        Host.Register("Splash", () => {});
        Host.Register("AssetPreloader", () => {});
        Host.Register("MainMenu", () => {});
        Host.Register("Level1", level);
    }

    // What every level holds besides its toys.
    public static void Level () {
        GameObject player = new GameObject("PlayerController");
        player.AddComponent<SelectionManager>();
        player.AddComponent<DragRigidbodyCustom>();
        SoundHub();
        MainCamera();
        new GameObject("LevelGUI");
    }

    // The voice, with a blank placeholder clip in each of its slots.
    public static SoundController SoundHub () {
        GameObject hub = new GameObject("SoundHub");
        hub.AddComponent<AudioSource>();
        SoundController voice = hub.AddComponent<SoundController>();
        foreach (FieldInfo field in typeof(SoundController).GetFields()) {
            if (field.FieldType == typeof(AudioClip)) {
                field.SetValue(voice, new AudioClip(field.Name, 0.25f));
            }
        }
        return voice;
    }

    // A main camera looking down on the bed, which spans about 20 units.
    public static Camera MainCamera () {
        GameObject eye = new GameObject("Main Camera");
        eye.tag = "MainCamera";
        eye.transform.position = new Vector3(0, 20, 0);
        Camera camera = eye.AddComponent<Camera>();
        camera.orthographicSize = 10;
        return camera;
    }

    // The screen point above a place on the bed, as the main camera sees it.
    public static Vector3 ScreenPoint (Vector3 place) {
        Camera camera = UnityEngine.Camera.main;
        float scale = (Screen.height / 2f) / camera.orthographicSize;
        Vector3 offset = place - camera.transform.position;
        return new Vector3(Screen.width / 2f + offset.x * scale, Screen.height / 2f + offset.z * scale, 0);
    }

    // A toy prefab: a root tagged with its kind, with a Rigidbody and its script, and its parts as
    // children. Bodies stand 1 high, above the flat detectors, so a press lands on a body.
    public static GameObject Toy (string kind) {
        return Host.Prefab(() => {
            GameObject toy = new GameObject(kind);
            toy.tag = kind;
            toy.AddComponent<Rigidbody>();
            Part(toy, "Body", new Vector3(0, 0.5f, 0)).AddComponent<Collider>();
            if (kind == "Tank") {
                toy.AddComponent<Tank>();
                return toy;
            }
            toy.AddComponent<BasicAnimal>();
            Trigger(toy, "Detector", new Vector3(1.6f, 0.2f, 1.6f)).AddComponent<NeighborDetection>();
            GameObject disc = Part(toy, "Disc", new Vector3(0, 0, 0));
            disc.AddComponent<Renderer>();
            HappyDisc happyDisc = disc.AddComponent<HappyDisc>();
            happyDisc.tex1 = new Texture();
            happyDisc.tex2 = new Texture();
            GameObject marker = Part(toy, "Marker", new Vector3(0, 0, 0));
            marker.AddComponent<Renderer>();
            marker.AddComponent<ColorblindMode>();
            GameObject sparkles = Part(toy, "Sparkles", new Vector3(0, 0, 0));
            sparkles.AddComponent<ParticleSystem>();
            sparkles.AddComponent<SparkleToggle>();
            if (kind == "Skunk") {
                Trigger(toy, "Stink", new Vector3(3, 1, 3)).AddComponent<Stink>();
            }
            if (kind == "Cat") {
                Trigger(toy, "Jump", new Vector3(1.2f, 1, 1.2f)).AddComponent<CatJump>();
            }
            if (kind == "Hippo") {
                Trigger(toy, "Bouncer", new Vector3(1.2f, 1, 1.2f)).AddComponent<Bouncer>();
            }
            return toy;
        });
    }

    public static GameObject Part (GameObject parent, string name, Vector3 offset) {
        GameObject part = new GameObject(name);
        part.transform.parent = parent.transform;
        part.transform.position = parent.transform.position + offset;
        return part;
    }

    // A child trigger box tagged "Trigger", which the neighbour checks pass over.
    static GameObject Trigger (GameObject toy, string name, Vector3 size) {
        GameObject part = Part(toy, name, new Vector3(0, size.y / 2, 0));
        part.tag = "Trigger";
        Collider box = part.AddComponent<Collider>();
        box.size = size;
        box.isTrigger = true;
        return part;
    }
}
