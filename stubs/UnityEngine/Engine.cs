// A stand-in for the Unity engine: the frame loop that calls the scripts, and the services they ask for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    // The engine's own part, which the host (the example, the tests) drives and the scripts never call.
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void HoldMouseButton(int button, bool held) => Input.held[button] = held;

        public static void KeepAsset(string path, Object asset) => Resources.assets[path] = asset;

        public static void Clear()
        {
            objects.Clear();
            awoken.Clear();
            started.Clear();
            Resources.assets.Clear();
            Array.Clear(Input.held);
            Array.Clear(Input.heldBefore);
        }

        // Awake, then Start, once on each behaviour of an active object; then Update on each.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            for (int b = 0; b < Input.held.Length; b++)
            {
                Input.down[b] = Input.held[b] && !Input.heldBefore[b];
                Input.heldBefore[b] = Input.held[b];
            }
            Call("Awake", awoken);
            Call("Start", started);
            Call("Update", null);
        }

        static void Call(string method, HashSet<MonoBehaviour> once)
        {
            // A snapshot: scripts may add, destroy, show or hide objects during the pass.
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!objects.Contains(behaviour.gameObject) || !behaviour.gameObject.activeInHierarchy || (once != null && !once.Add(behaviour)))
                {
                    continue;
                }
                behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(behaviour, null);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    public static class Input
    {
        internal static readonly bool[] held = new bool[3], heldBefore = new bool[3], down = new bool[3];

        public static bool GetMouseButton(int button) => held[button];

        // True only in the frame in which the button went down.
        public static bool GetMouseButtonDown(int button) => down[button];
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        // Null when no asset of that type is kept under the path.
        public static T Load<T>(string path) where T : Object => assets.GetValueOrDefault(path) as T;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        // The camera on an active object tagged "MainCamera".
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy && o.CompareTag("MainCamera"))
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        // A perspective ray from the camera through that pixel of the screen.
        public Ray ScreenPointToRay(Vector3 point)
        {
            float halfHeight = MathF.Tan(fieldOfView * MathF.PI / 360f);
            float x = (2f * point.x / Screen.width - 1f) * halfHeight * Screen.width / Screen.height;
            float y = (2f * point.y / Screen.height - 1f) * halfHeight;
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
        }
    }

    public static class Physics
    {
        // The nearest collider of an active object that the ray meets within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
            {
                Collider collider = o.GetComponent<Collider>();
                float? distance = collider == null ? null : Enter(ray, o.transform.position - collider.size / 2f, o.transform.position + collider.size / 2f);
                if (distance <= nearest)
                {
                    nearest = distance.Value;
                    hitInfo = new RaycastHit { collider = collider, point = ray.origin + ray.direction * nearest };
                }
            }
            return hitInfo.collider != null;
        }

        // How far along the ray it enters the box; null when it misses or starts inside.
        static float? Enter(Ray ray, Vector3 min, Vector3 max)
        {
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return null;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                enter = MathF.Max(enter, MathF.Min(t1, t2));
                exit = MathF.Min(exit, MathF.Max(t1, t2));
            }
            return enter >= 0f && enter <= exit ? enter : null;
        }
    }
}
