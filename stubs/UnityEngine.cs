// Stand-in for the Unity engine (namespace UnityEngine): only the members the game's scripts call,
// plus Engine, the engine's own part (scene load, frame loop) used by example/ and tests. No physics
// and no rendering: a renderer's or a camera's enabled flag is all there is of them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        /// <summary>
        /// Copies a GameObject with its components; a field that pointed at the original or one of
        /// its components points at the copy's.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied here, since any other original leaves source null
            // and throws, while Unity also copies components. Children are not copied, unlike
            // Unity, which copies the whole hierarchy. The copy's Awake waits for the next
            // Engine.Play, while Unity runs Awake during Instantiate.
            var source = original as GameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.localEulerAngles = source.transform.localEulerAngles;
            copy.transform.position = source.transform.position;
            var map = new Dictionary<object, object> { [source] = copy, [source.transform] = copy.transform };
            foreach (var c in source.components.Skip(1))
            {
                var clone = (Component)c.MemberwiseClone();
                if (clone is MonoBehaviour b)
                {
                    b.awoken = b.started = false;
                }
                copy.Add(clone);
                map[c] = clone;
            }
            foreach (var c in copy.components.Skip(1))
            {
                for (var t = c.GetType(); t != null; t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var value = f.GetValue(c);
                        if (value != null && map.TryGetValue(value, out var mapped))
                        {
                            f.SetValue(c, mapped);
                        }
                    }
                }
            }
            return copy as T;
        }

        /// <summary>
        /// Only a GameObject is accepted here; a component throws InvalidCastException, while Unity
        /// keeps that component's object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        /// <summary>
        /// Only the object and its own components are flagged. Its children are not destroyed,
        /// unlike Unity, which destroys the whole hierarchy.
        /// </summary>
        public static void DestroyImmediate(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                Engine.objects.Remove(go);
                foreach (var c in go.components)
                {
                    c.destroyed = true;
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal bool prefab;
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            Add(new Transform());
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal void Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                Engine.behaviours.Add(b);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Only the flag changes; no OnEnable or OnDisable is called, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>The first active object in the scene with this name, or null.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && !o.prefab);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy && !o.prefab);
        }
    }

    /// <summary>
    /// Position is kept as it is given; world angles are the parent's plus the local ones.
    /// </summary>
    public class Transform : Component
    {
        Vector3 local;
        /// <summary>
        /// Unlike Unity's world position, this is never combined with the parent's, so moving a
        /// parent leaves its children's positions as they were.
        /// </summary>
        public Vector3 position;
        public Transform parent { get; private set; }

        public Vector3 localEulerAngles
        {
            get => new Vector3(Wrap(local.x), Wrap(local.y), Wrap(local.z));
            set => local = value;
        }

        public Vector3 eulerAngles
        {
            get
            {
                var p = parent == null ? new Vector3(0, 0, 0) : parent.eulerAngles;
                return new Vector3(Wrap(p.x + local.x), Wrap(p.y + local.y), Wrap(p.z + local.z));
            }
            set
            {
                var p = parent == null ? new Vector3(0, 0, 0) : parent.eulerAngles;
                local = new Vector3(value.x - p.x, value.y - p.y, value.z - p.z);
            }
        }

        public Quaternion rotation
        {
            get => Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
            set => eulerAngles = value.eulerAngles;
        }

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            var world = eulerAngles;
            parent = p;
            if (worldPositionStays)
            {
                eulerAngles = world;
            }
        }

        static float Wrap(float a)
        {
            a %= 360;
            return a < 0 ? a + 360 : a;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static float Distance(Vector2 a, Vector2 b)
        {
            return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
        }
    }

    /// <summary>Holds Euler angles only: the stand-in does no rotation maths.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = 180 / MathF.PI;

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Atan2(float y, float x)
        {
            return MathF.Atan2(y, x);
        }

        /// <summary>The shortest signed turn from current to target, in degrees.</summary>
        public static float DeltaAngle(float current, float target)
        {
            var d = (target - current) % 360;
            return d > 180 ? d - 360 : d < -180 ? d + 360 : d;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>An int from min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>Kept in memory for the process: DeleteAll is a fresh install.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        static T Get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>The device's tilt, set by whoever plays the device's part.</summary>
    public static class Input
    {
        public static Vector3 acceleration;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;
    }

    public struct WheelFrictionCurve
    {
        public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness;
    }

    public class WheelCollider : Component
    {
        public float suspensionDistance;
        public float brakeTorque;
        public float motorTorque;
        public float steerAngle;
        public WheelFrictionCurve sidewaysFriction;

        /// <summary>The wheel's place, and its turn by steerAngle.</summary>
        public void GetWorldPose(out Vector3 pos, out Quaternion quat)
        {
            // Unlike Unity's, which places the wheel by suspension compression and includes its
            // rolling, this returns the collider's own position and adds only steerAngle to the y
            // angle.
            var e = transform.eulerAngles;
            pos = transform.position;
            quat = Quaternion.Euler(e.x, e.y + steerAngle, e.z);
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public Color color;

        public Material(string name)
        {
            this.name = name;
        }

        public float GetFloat(string property) => floats.TryGetValue(property, out var v) ? v : 0;
        public void SetFloat(string property, float value) => floats[property] = value;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Camera : Behaviour
    {
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type type)
        {
        }
    }

    /// <summary>
    /// The engine's own part, for example/ and tests: loads scenes and plays frames.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        /// <summary>Drops every object not kept by DontDestroyOnLoad, then builds the new scene.</summary>
        public static void Load(Action build)
        {
            foreach (var o in objects.Where(o => !o.kept).ToList())
            {
                Object.DestroyImmediate(o);
            }
            build();
        }

        /// <summary>Closes the game: every object goes, kept ones too.</summary>
        public static void Quit()
        {
            foreach (var o in objects.ToList())
            {
                Object.DestroyImmediate(o);
            }
        }

        /// <summary>Marks an object as a prefab: it stays out of the scene until it is copied.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            return go;
        }

        /// <summary>
        /// Runs Awake once, then Start once, then Update, for the components of active objects, in
        /// the order they were added.
        /// </summary>
        public static void Play(int frames = 1, float deltaTime = 0.02f)
        {
            // Only Awake, Start and Update are called; unlike Unity, no OnEnable, FixedUpdate or
            // LateUpdate ever runs. Components added during a frame wait for the next one, because
            // each frame works from a snapshot.
            for (int n = 0; n < frames; n++)
            {
                Time.deltaTime = deltaTime;
                behaviours.RemoveAll(b => b.destroyed);
                var list = behaviours.ToArray();
                foreach (var b in list.Where(b => !b.awoken && Live(b)))
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
                foreach (var b in list.Where(b => !b.started && b.enabled && Live(b)))
                {
                    b.started = true;
                    Call(b, "Start");
                }
                foreach (var b in list.Where(b => b.started && b.enabled && Live(b)))
                {
                    Call(b, "Update");
                }
            }
        }

        static bool Live(MonoBehaviour b)
        {
            return !b.destroyed && !b.gameObject.prefab && b.gameObject.activeInHierarchy;
        }

        static void Call(MonoBehaviour b, string method)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
