// Stand-in for the Unity engine's static services the scripts call (Time, Screen, Input, Camera,
// Physics, Physics2D, Mathf, Random, Application, Debug, Resources, SceneManager), and, marked as the
// stand-in's own, the Host calls with which the example plays Unity's player.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed at 1/30 s here; Unity gives the measured length of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 30f;
        public static float time { get; internal set; }
    }

    public enum SleepTimeout { NeverSleep = -1, SystemSetting = -2 }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 here; Unity reports the real screen size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
        public static SleepTimeout sleepTimeout { get; set; }
    }

    public static class Input
    {
        internal static Vector3 m_mouse;
        internal static bool m_held;
        static bool ms_lastHeld, ms_down, ms_up;
        static Vector3 ms_lastMouse;
        static float ms_deltaX;

        public static Vector3 mousePosition => m_mouse;
        public static bool GetMouseButton(int button) => button == 0 && m_held;
        public static bool GetMouseButtonDown(int button) => button == 0 && ms_down;
        public static bool GetMouseButtonUp(int button) => button == 0 && ms_up;
        /// <summary>
        /// Any axis but "Mouse X" gives 0 here; Unity reads axes from its Input Manager and throws
        /// on an unknown name.
        /// </summary>
        public static float GetAxis(string axis) => axis == "Mouse X" ? ms_deltaX * 0.1f : 0f;

        internal static void f_BeginFrame()
        {
            ms_down = m_held && !ms_lastHeld;
            ms_up = !m_held && ms_lastHeld;
            ms_lastHeld = m_held;
            ms_deltaX = m_mouse.x - ms_lastMouse.x;
            ms_lastMouse = m_mouse;
        }
    }

    public class Camera : Behaviour
    {
        // Orthographic, size 1, at (0, 0, -10) looking along +z.
        public static Camera main { get; } = new Camera();
        const float Size = 1f, Z = -10f;

        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
            (p.x - Screen.width / 2f) / (Screen.height / 2f) * Size, (p.y - Screen.height / 2f) / (Screen.height / 2f) * Size, p.z + Z);

        public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(
            p.x / Size * (Screen.height / 2f) + Screen.width / 2f, p.y / Size * (Screen.height / 2f) + Screen.height / 2f, p.z - Z);

        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 w = ScreenToWorldPoint(p);
            return new Ray(new Vector3(w.x, w.y, Z), Vector3.forward);
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider?.transform;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            BoxCollider c = Nearest(ray, maxDistance, out float distance);
            hit = c == null ? default : new RaycastHit { collider = c, distance = distance, point = ray.origin + ray.direction * distance };
            return c != null;
        }

        // The nearest enabled box on an active object that the ray enters; one that holds the origin is passed over.
        internal static BoxCollider Nearest(Ray ray, float maxDistance, out float nearest)
        {
            BoxCollider best = null;
            nearest = maxDistance;
            foreach (BoxCollider c in Scene.All().Where(g => g.activeInHierarchy).SelectMany(g => g.ml_components).OfType<BoxCollider>())
            {
                if (!c.enabled) continue;
                Transform t = c.transform;
                Vector3 o = t.InverseTransformPoint(ray.origin) - c.center;
                Vector3 d = t.InverseTransformPoint(ray.origin + ray.direction) - c.center - o;
                float scale = (t.TransformPoint(c.center + d) - t.TransformPoint(c.center)).magnitude;
                if (Enter(o, d, c.size * 0.5f, out float s) && s > 0 && scale > 0)
                {
                    float distance = s / scale * ray.direction.magnitude;
                    if (distance <= nearest) { nearest = distance; best = c; }
                }
            }
            return best;
        }

        static bool Enter(Vector3 o, Vector3 d, Vector3 half, out float enter)
        {
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { Math.Abs(half.x), Math.Abs(half.y), Math.Abs(half.z) };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-9f)
                {
                    if (os[i] < -hs[i] || os[i] > hs[i]) { enter = 0; return false; }
                    continue;
                }
                float a = (-hs[i] - os[i]) / ds[i], b = (hs[i] - os[i]) / ds[i];
                tMin = Math.Max(tMin, Math.Min(a, b));
                tMax = Math.Min(tMax, Math.Max(a, b));
            }
            enter = tMin;
            return tMax >= tMin;
        }
    }

    public static class Physics2D
    {
        // The BoxCollider2D on a layer of the mask that lies under the point (the scripts pass a zero direction).
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            // The direction and distance are ignored here; Unity casts along the direction up to
            // the distance.
            foreach (BoxCollider2D c in Scene.All().Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
                .SelectMany(g => g.ml_components).OfType<BoxCollider2D>())
            {
                Vector3 p = c.transform.InverseTransformPoint(new Vector3(origin.x, origin.y, c.transform.position.z));
                if (c.enabled && Math.Abs(p.x - c.offset.x) <= c.size.x / 2 && Math.Abs(p.y - c.offset.y) <= c.size.y / 2)
                    return new RaycastHit2D { collider = c };
            }
            return default;
        }
    }

    public static class Mathf
    {
        public static int Max(int a, int b) => Math.Max(a, b);
        public static int Min(int a, int b) => Math.Min(a, b);
    }

    public static class Random
    {
        internal static System.Random m_random = new System.Random(0);
        public static float Range(float min, float max) => min + (float)m_random.NextDouble() * (max - min);
        public static int Range(int min, int max) => max <= min ? min : m_random.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine($"Debug.Log {message}");
        public static void LogWarning(object message) => Console.WriteLine($"Debug.LogWarning {message}");
        public static void LogError(object message) => Console.WriteLine($"Debug.LogError {message}");
        public static void LogException(Exception e) => Console.WriteLine($"Debug.LogException {e.GetType().Name}: {e.Message} {e.StackTrace?.Split('\n')[0].Trim()}");
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine($"Application.OpenURL {url}");
        /// <summary>
        /// Only logs here; Unity closes the player.
        /// </summary>
        public static void Quit() => Console.WriteLine("Application.Quit");
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> ml_assets = new Dictionary<string, Object>();

        // A registered prefab, or for an AudioClip path a blank placeholder clip of that name.
        public static T Load<T>(string path) where T : Object
        {
            if (ml_assets.TryGetValue(path, out Object asset)) return asset as T;
            // Unity gives null for a path with no asset; here any AudioClip path gets a new clip.
            if (typeof(T) == typeof(AudioClip)) return new AudioClip { name = path.Substring(path.LastIndexOf('/') + 1) } as T;
            return null;
        }
    }

    // The stand-in's own: what Unity's player does for the example (register prefabs, load scene 0,
    // run a frame, move and press the mouse).
    public static class Host
    {
        internal static Action<int> m_builder;

        public static GameObject f_Prefab(string path, string name)
        {
            GameObject prefab = new GameObject(name, false) { m_asset = true };
            Resources.ml_assets[path] = prefab;
            return prefab;
        }

        public static void f_Start(Action<int> sceneBuilder)
        {
            Scene.Clear();
            Resources.ml_assets.Clear();
            Time.time = 0;
            Random.m_random = new System.Random(0);
            Input.m_held = false;
            Input.f_BeginFrame();
            m_builder = sceneBuilder;
            Console.WriteLine("SceneManager.LoadScene 0");
            sceneBuilder(0);
        }

        public static void f_Frame() => Scene.Frame();

        public static void f_Mouse(Vector2 world, bool held)
        {
            Input.m_mouse = Camera.main.WorldToScreenPoint(new Vector3(world.x, world.y, 0));
            Input.m_mouse.z = 0;
            Input.m_held = held;
        }

        public static GameObject f_Find(string name) =>
            Scene.Everything().FirstOrDefault(g => g.name == name);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Unity loads the scene at the end of the frame.
        public static void LoadScene(int index) => Scene.m_pendingLoad = index;
    }
}
