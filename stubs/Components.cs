// Stand-in for the Unity engine, not the engine itself: the built-in components and assets that the
// scripts use, holding their state in memory with no window, sound device or physics.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        Material shared;
        public Material material { get => shared ??= new Material(); set => shared = value; }

        internal override Component Copy(GameObject owner)
        {
            Renderer r = (Renderer)base.Copy(owner);
            r.shared = shared?.Copy();
            return r;
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public int renderQueue = 2000;

        internal Material Copy() => (Material)MemberwiseClone();
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class ParticleSystem : Component
    {
        public float emissionRate;
    }

    public class AudioClip : Object
    {
        public float length;

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    /// <summary>Plays nothing: it keeps every clip it was asked to play, and counts its stops.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public readonly List<AudioClip> played = new List<AudioClip>();
        public int stops;

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
        public void Stop() => stops++;
    }

    /// <summary>No physics: the forces and torques asked for are summed where a run can read them.</summary>
    public class Rigidbody : Component
    {
        public Vector3 force, torque;

        public void AddForce(float x, float y, float z) => force = force + new Vector3(x, y, z);
        public void AddForce(Vector3 f) => force = force + f;
        public void AddRelativeTorque(Vector3 t) => torque = torque + t;
    }

    /// <summary>A box of the given size around its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1f, 1f, 1f);
        public bool isTrigger;

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position;
            return System.Math.Abs(d.x) * 2 < size.x + other.size.x
                && System.Math.Abs(d.y) * 2 < size.y + other.size.y
                && System.Math.Abs(d.z) * 2 < size.z + other.size.z;
        }
    }

    /// <summary>A plain camera looking straight down: screen x and y map to world x and z.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float orthographicSize = 5f;

        public static Camera main =>
            Host.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Ray ScreenPointToRay(Vector3 point)
        {
            float scale = orthographicSize / (Screen.height / 2f);
            Vector3 offset = new Vector3((point.x - Screen.width / 2f) * scale, 0f, (point.y - Screen.height / 2f) * scale);
            return new Ray(transform.position + offset, new Vector3(0f, -1f, 0f));
        }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class GUISkin : Object { }
    public class GUIStyle { }
}
