// Stand-in for the Unity engine: the scene, scene loading, the frame and the messages it sends.
// The host registers the scenes and the prefab function and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Pending { public MonoBehaviour target; public string method; public float due; }

        /// <summary>The objects in the scene, in the order they were made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        /// <summary>The host's prefab function, asked by Resources.Load.</summary>
        public static Func<string, GameObject> prefabs;
        public static string pendingLoad;

        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<GameObject> pendingDestroys = new List<GameObject>();
        internal static readonly Dictionary<string, GameObject> templates = new Dictionary<string, GameObject>();
        internal static bool building;
        internal static int templating;
        internal static float clock;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void RegisterScene(string name, Action builder)
        {
            scenes[name] = builder;
        }

        /// <summary>Makes a template outside the scene: never found, never updated.</summary>
        public static GameObject MakeTemplate(Func<GameObject> make)
        {
            templating++;
            try { return make(); }
            finally { templating--; }
        }

        /// <summary>Empties the scene and the engine's state, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
                go.destroyed = true;
            objects.Clear();
            invokes.Clear();
            pendingDestroys.Clear();
            templates.Clear();
            pendingLoad = null;
            Application.loadedLevelName = "";
            Application.quitRequested = false;
            Time.timeScale = 1;
            clock = 0;
            GUI.labels.Clear();
            AudioSource.TakeStarted();
            Input.Clear();
        }

        /// <summary>One frame; an exception from a script leaves it.</summary>
        public static void Frame()
        {
            try
            {
                if (pendingLoad != null)
                    Load();
                clock += Time.deltaTime;
                ForEach(mb => { if (!mb.started) { mb.started = true; Send(mb, "Start"); } });
                if (Time.timeScale > 0)
                {
                    Message("FixedUpdate");
                    // One FixedUpdate and one physics step run per frame; Unity runs them on a
                    // fixed timestep, which can give none or several in one frame.
                    Physics2D.Step();
                }
                Message("Update");
                foreach (Pending due in invokes.Where(p => p.due <= clock).ToList())
                {
                    invokes.Remove(due);
                    if (!due.target.gameObject.destroyed)
                        Send(due.target, due.method);
                }
                // OnGUI runs once a frame here; Unity calls it at least twice a frame, once for
                // the layout event and once for the repaint event.
                GUI.labels.Clear();
                Message("OnGUI");
                FlushDestroys();
            }
            finally
            {
                Input.Clear();
            }
        }

        static void Load()
        {
            string name = pendingLoad;
            pendingLoad = null;
            foreach (GameObject go in objects.Where(go => !Root(go).persistent).ToList())
                Remove(go);
            invokes.RemoveAll(p => p.target.gameObject.destroyed);
            Application.loadedLevelName = name;
            int first = objects.Count;
            building = true;
            try { scenes[name](); }
            finally { building = false; }
            // Awake and OnEnable run once all the new objects' fields are set.
            foreach (GameObject go in objects.Skip(first).Where(go => go.transform.parent == null && go.active).ToList())
                Activate(go);
            FlushDestroys();
        }

        static GameObject Root(GameObject go)
        {
            return go.transform.parent == null ? go : Root(go.transform.parent.gameObject);
        }

        static void FlushDestroys()
        {
            foreach (GameObject go in pendingDestroys.ToList())
                Remove(go);
            pendingDestroys.Clear();
        }

        static void Remove(GameObject go)
        {
            // Destroying sends no OnDisable or OnDestroy here, unlike Unity, which sends them to a
            // destroyed object's scripts.
            go.destroyed = true;
            go.inScene = false;
            objects.Remove(go);
            foreach (Transform child in go.transform.children)
                Remove(child.gameObject);
        }

        static void ForEach(Action<MonoBehaviour> act)
        {
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour mb && mb.enabled && go.activeInHierarchy)
                        act(mb);
        }

        /// <summary>A frame's message, to the scripts that have had their Start.</summary>
        static void Message(string message)
        {
            ForEach(mb => { if (mb.started) Send(mb, message); });
        }

        /// <summary>Sends a message to every enabled script of an active object.</summary>
        internal static void SendAll(GameObject go, string message, params object[] args)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && mb.enabled && go.activeInHierarchy)
                    Send(mb, message, args);
        }

        /// <summary>Calls the script's method of that name, whatever its access, if it has one.</summary>
        internal static void Send(MonoBehaviour mb, string message, params object[] args)
        {
            Type type = mb.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, args.Select(a => a.GetType()).ToArray(), null);
                methods[(type, message)] = method;
            }
            method?.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Send(mb, "Awake");
            }
            if (mb.enabled)
                Send(mb, "OnEnable");
        }

        /// <summary>The object became active in the hierarchy.</summary>
        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && go.activeInHierarchy)
                    Wake(mb);
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active)
                    Activate(child.gameObject);
        }

        /// <summary>The object stopped being active in the hierarchy.</summary>
        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && mb.awoken && mb.enabled)
                    Send(mb, "OnDisable");
            Physics2D.Stop(go);
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active)
                    Deactivate(child.gameObject);
        }

        /// <summary>A copy with its children: the components' public fields are copied, the rest start fresh.</summary>
        internal static GameObject Clone(GameObject original)
        {
            GameObject copy = CloneTree(original);
            copy.name = original.name + "(Clone)";
            // During a scene build the clone waits for Engine.Load to wake it, whereas Unity's
            // Instantiate runs Awake at once.
            if (!building && copy.active)
                Activate(copy);
            return copy;
        }

        static GameObject CloneTree(GameObject original)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.angle = original.transform.angle;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component n = (Component)Activator.CreateInstance(c.GetType());
                // Only public fields are copied, and shallowly; Unity's Instantiate also copies
                // private fields marked SerializeField and gives the copy its own serialized lists
                // and arrays.
                foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                    field.SetValue(n, field.GetValue(c));
                copy.Attach(n);
            }
            foreach (Transform child in original.transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject);
                childCopy.transform.parent = copy.transform;
                childCopy.transform.localPosition = child.localPosition;
            }
            return copy;
        }
    }
}
