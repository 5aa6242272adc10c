// Stand-in for the Unity engine, which is not rebuilt: just the members the scripts call, each
// doing the plain work, so that they build and run under plain .NET. There is no physics,
// rendering, audio output or input; Engine.cs holds the host's side that drives the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool alive => true;

        public static void Destroy(GameObject obj)
        {
            Engine.destroys.Add(obj);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || !a.alive, bNull = b is null || !b.alive;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => this == other as Object;

        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool destroyed, kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        internal bool keptOnLoad => kept || transform.parent?.gameObject.keptOnLoad == true;
        internal override bool alive => !destroyed;

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            Engine.ActiveChanged(this);
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable runs here; the engine sends them at the start of the next frame
            // or right after a scene is built. Unity instead runs Awake inside AddComponent on an
            // active object, before the caller can set any fields.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // Any tag string is accepted, and a tag that no active object has gives null. Unity
            // instead throws for a tag not defined in the project.
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        internal override bool alive => gameObject.alive;

        public bool CompareTag(string tag) => gameObject.tag == tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                on = value;
                if (this is MonoBehaviour script)
                {
                    Engine.Wake(script);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, live, started;

        // A coroutine named by a string is the script's own method of that name.
        public void StartCoroutine(string methodName)
        {
            Engine.StartRoutine(this, (IEnumerator)GetType().GetMethod(methodName, Engine.Flags).Invoke(this, null), methodName);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(this, routine, null);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.routines.RemoveAll(r => r.owner == this && r.name == methodName);
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// position is stored as it is, with no link to the parent, so moving a parent leaves its
        /// children where they are. In Unity a child's world position follows its parent.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Transform parent { get; private set; }

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle));
        }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position);
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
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

        public static Vector3 right => new Vector3(1, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float left = Distance(current, target);
            return left <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / left);
        }

        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        static Quaternion Turn(float degrees, float x, float y, float z)
        {
            float s = MathF.Sin(degrees * MathF.PI / 360);
            return new Quaternion(x * s, y * s, z * s, MathF.Cos(degrees * MathF.PI / 360));
        }

        // Degrees, applied about z, then x, then y, as in the engine.
        public static Quaternion Euler(float x, float y, float z) => Turn(y, 0, 1, 0) * Turn(x, 1, 0, 0) * Turn(z, 0, 0, 1);

        // Turns the forward axis (z) onto the direction, keeping the world's up.
        public static Quaternion LookRotation(Vector3 forward)
        {
            float yaw = MathF.Atan2(forward.x, forward.z);
            float pitch = -MathF.Atan2(forward.y, MathF.Sqrt(forward.x * forward.x + forward.z * forward.z));
            return Euler(pitch * 180 / MathF.PI, yaw * 180 / MathF.PI, 0);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
    }

    public static class Mathf
    {
        public static float Clamp01(float value) => value < 0 ? 0 : value > 1 ? 1 : value;
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        // The max is excluded, as in the engine's int overload.
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AsyncOperation
    {
        internal int scene;

        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public class Animator : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public bool mute;
        public float volume = 1;

        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Material : Object
    {
    }

    public class MeshRenderer : Component
    {
        public Material material;
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientLight;
    }

    public static class Gizmos
    {
        // Draws nothing: the renderer is not rebuilt.
        public static void DrawSphere(Vector3 center, float radius)
        {
        }
    }

    public static class Application
    {
        // Logs the address: there is no browser.
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for this process, and Engine.Reset clears them, unlike Unity,
        /// which saves PlayerPrefs between runs.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    // A load takes effect at the end of the frame; Engine.cs carries it out.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            int index = Engine.Scenes.IndexOf(sceneName);
            if (Engine.InBuild(index, sceneName)) Engine.pendingLoad = index;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (Engine.InBuild(sceneBuildIndex, sceneBuildIndex)) Engine.pendingLoad = sceneBuildIndex;
        }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            if (!Engine.InBuild(sceneBuildIndex, sceneBuildIndex)) return null;
            var operation = new AsyncOperation { scene = sceneBuildIndex };
            Engine.loads.Add(operation);
            return operation;
        }
    }
}

// Imported by the scripts, nothing in them called.
namespace UnityEngine.Events
{
    class Unused
    {
    }
}

namespace UnityEngine.Advertisements
{
    class Unused
    {
    }
}
