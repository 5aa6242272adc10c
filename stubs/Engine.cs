// Stand-in for the engine's host side, the one part no script calls: the build list, the scene
// builder, frames, coroutines, scene loads and trigger contacts. There is no physics: the host
// says which objects touch with Touch, Stay and Leave.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal string name;
            internal int frame;
            internal double at;
        }

        internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroys = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static int? pendingLoad;
        static int frame;
        static double time;

        // Scene names in build index order.
        public static List<string> Scenes = new List<string>();
        // Called with the scene's name when it loads, to build its objects.
        public static Action<string> Build;
        public static string Scene { get; private set; }

        public static void Reset()
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            destroys.Clear();
            routines.Clear();
            loads.Clear();
            pendingLoad = null;
            Build = null;
            Scene = null;
            frame = 0;
            time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            RenderSettings.skybox = null;
            RenderSettings.ambientLight = default;
            PlayerPrefs.DeleteAll();
        }

        // One frame: Awake and OnEnable for new objects, Start, Update, coroutines, then pending
        // destroys and loads.
        public static void Frame(float dt)
        {
            frame++;
            Time.deltaTime = dt * Time.timeScale;
            time += Time.deltaTime;
            Scripts().ForEach(Wake);
            foreach (var script in Scripts().Where(s => Running(s) && !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var script in Scripts().Where(s => Running(s) && s.started)) Send(script, "Update");
            foreach (var routine in routines.ToList())
            {
                if (routines.Contains(routine) && frame >= routine.frame && time >= routine.at - 1e-9) Step(routine);
            }
            Remove(destroys.SelectMany(Tree).ToList());
            destroys.Clear();
            foreach (var operation in loads.ToList())
            {
                // Loading here is timed by frames, not by work. Progress rises 0.3 per frame and
                // stops at 0.9, and the frame after that completes the load, whereas Unity reports
                // the real loading progress.
                if (operation.progress < 0.9f)
                {
                    operation.progress = Math.Min(0.9f, operation.progress + 0.3f);
                    continue;
                }
                loads.Remove(operation);
                operation.isDone = true;
                pendingLoad = operation.scene;
            }
            if (pendingLoad is int scene)
            {
                pendingLoad = null;
                Load(scene);
            }
        }

        public static void Run(float seconds, float dt = 0.1f)
        {
            for (int i = 0; i < Math.Ceiling(seconds / dt - 0.001); i++) Frame(dt);
        }

        public static void Touch(GameObject a, GameObject b) => Contact(a, b, "OnTriggerEnter");

        public static void Stay(GameObject a, GameObject b) => Contact(a, b, "OnTriggerStay");

        public static void Leave(GameObject a, GameObject b) => Contact(a, b, "OnTriggerExit");

        static void Contact(GameObject a, GameObject b, string message)
        {
            if (!a.activeInHierarchy || !b.activeInHierarchy) return;
            foreach (var script in a.components.OfType<MonoBehaviour>().ToList()) Send(script, message, b.GetComponent<Collider>());
            foreach (var script in b.components.OfType<MonoBehaviour>().ToList()) Send(script, message, a.GetComponent<Collider>());
        }

        // Every object not kept by DontDestroyOnLoad goes, then the host builds the new scene.
        static void Load(int index)
        {
            Remove(objects.Where(o => !o.keptOnLoad).ToList());
            Scene = Scenes[index];
            Build?.Invoke(Scene);
            Scripts().ForEach(Wake);
        }

        // Destroyed objects leave the scene, and their coroutines end.
        static void Remove(List<GameObject> gone)
        {
            // Objects removed here, by Destroy or by a scene load, get no OnDestroy message,
            // unlike Unity, which sends one to each destroyed object's scripts.
            foreach (var obj in gone)
            {
                obj.destroyed = true;
                objects.Remove(obj);
            }
            routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        internal static bool InBuild(int index, object scene)
        {
            if (index >= 0 && index < Scenes.Count) return true;
            Console.WriteLine($"Error: scene {scene} is not in the build list; nothing loaded");
            return false;
        }

        internal static void ActiveChanged(GameObject changed)
        {
            foreach (var o in Tree(changed)) o.components.OfType<MonoBehaviour>().ToList().ForEach(Wake);
            routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        // Awake when the object is first active, OnEnable whenever it becomes active or enabled.
        internal static void Wake(MonoBehaviour script)
        {
            // Going inactive or disabled only clears live. No OnDisable is ever sent, unlike
            // Unity, which calls OnDisable when a script is disabled or its object deactivated.
            if (!script.gameObject.activeInHierarchy || !script.enabled)
            {
                script.live = false;
            }
            if (!script.gameObject.activeInHierarchy) return;
            if (!script.awake)
            {
                script.awake = true;
                Send(script, "Awake");
            }
            if (script.enabled && !script.live)
            {
                script.live = true;
                Send(script, "OnEnable");
            }
        }

        // A coroutine runs at once up to its first yield.
        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body, string name)
        {
            var routine = new Routine { owner = owner, body = body, name = name };
            routines.Add(routine);
            Step(routine);
        }

        // null waits one frame; WaitForSeconds waits scaled time.
        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frame + 1;
            routine.at = routine.body.Current is WaitForSeconds wait ? time + wait.seconds : 0;
        }

        static bool Running(MonoBehaviour script) => script.awake && script.enabled && script.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static IEnumerable<GameObject> Tree(GameObject root) =>
            root.transform.children.SelectMany(c => Tree(c.gameObject)).Prepend(root);

        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            script.GetType().GetMethod(message, Flags)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }
}
