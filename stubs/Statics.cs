// Stand-in for the Unity engine, not the engine itself: its static services, kept in memory. Input comes
// from the host (Host.Press, Move, Release, Orient), and GUI keeps what it drew in the last frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Keeps Unity's static services in memory: GUI calls add each rect and its content to drawn,
    /// input, screen size and orientation are set by the host, and level loads, quitting, time and
    /// logging go to Host fields rather than to an engine.
    /// </summary>
    public static class GUI
    {
        public static GUISkin skin;
        public static readonly List<(Rect rect, object content)> drawn = new List<(Rect, object)>();

        public static bool Button(Rect rect, Texture image) => Draw(rect, image);
        public static bool Button(Rect rect, string text, GUIStyle style) => Draw(rect, text);
        public static void Label(Rect rect, string text) => Draw(rect, text);
        public static void DrawTexture(Rect rect, Texture image, ScaleMode mode) => Draw(rect, image);

        static bool Draw(Rect rect, object content)
        {
            drawn.Add((rect, content));
            // Reports a click while the button is down inside the rect, unlike Unity, whose
            // GUI.Button returns true when the mouse is released over it.
            return Input.GetMouseButtonDown(0) && rect.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1024;
        public static int height { get; internal set; } = 768;
    }

    public static class Input
    {
        internal static bool down, held, cleared;
        public static Vector3 mousePosition { get; internal set; }
        public static DeviceOrientation deviceOrientation { get; internal set; }

        public static bool GetMouseButtonDown(int button) => down && !cleared;
        public static bool GetMouseButton(int button) => held && !cleared;
        public static void ResetInputAxes() => cleared = true;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(int index) => Host.loading = index;
        public static void LoadLevel(string name) => Host.loading = Host.names.IndexOf(name);
        public static void Quit() => Host.quit = true;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0f;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
        public static void Save() { }
    }

    public static class QualitySettings
    {
        static int level = 5;

        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class Time
    {
        public static float time => Host.frame * Host.step;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.log.Add(Convert.ToString(message));
    }

    public static class Random
    {
        static System.Random draws = new System.Random();

        public static int seed { set => draws = new System.Random(value); }
        public static int Range(int min, int max) => max > min ? draws.Next(min, max) : min;
        public static float Range(float min, float max) => min + (float)draws.NextDouble() * (max - min);

        public static Quaternion rotation
        {
            get
            {
                Quaternion q = new Quaternion(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
                return n < 1e-5f ? Quaternion.identity : new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
            }
        }
    }

    public static class Resources
    {
        /// <summary>Every loaded component of the type, inactive objects included.</summary>
        public static Object[] FindObjectsOfTypeAll(Type type) =>
            Host.objects.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
    }

    public static class Physics
    {
        /// <summary>The nearest collider box that the ray crosses; its rigidbody is the one on the collider's object or a parent.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance = float.PositiveInfinity)
        {
            hit = new RaycastHit { distance = float.PositiveInfinity };
            // Each collider is an axis-aligned box built from its position and size, with rotation
            // and scale ignored, unlike Unity, which tests the collider's real shape.
            foreach (Collider c in Host.Live().SelectMany(g => g.components.OfType<Collider>()))
            {
                float near = 0f, far = distance;
                Vector3 p = c.transform.position;
                float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
                float[] centre = { p.x, p.y, p.z }, size = { c.size.x, c.size.y, c.size.z };
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    float min = centre[i] - size[i] / 2, max = centre[i] + size[i] / 2;
                    if (Math.Abs(d[i]) < 1e-6f)
                    {
                        if (o[i] < min || o[i] > max)
                            far = -1f;
                        continue;
                    }
                    float t1 = (min - o[i]) / d[i], t2 = (max - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near <= far && near < hit.distance)
                {
                    Transform t = c.transform;
                    while (t != null && !t.GetComponent<Rigidbody>())
                        t = t.parent;
                    hit = new RaycastHit { collider = c, rigidbody = t?.GetComponent<Rigidbody>(), point = ray.GetPoint(near), distance = near };
                }
            }
            return hit.collider != null;
        }
    }
}
