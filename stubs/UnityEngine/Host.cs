// Stand-in for the part of the Unity player that runs a scene (the engine is not rebuilt): it
// wakes components (Awake, then OnEnable), plays frames (Start once, Update, coroutines,
// LateUpdate, OnGUI, delayed Destroys) and clears the scene between runs. Tests and the example
// call it in place of the player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<Object> allObjects = new List<Object>();
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<Component> awake = new HashSet<Component>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<KeyValuePair<Object, double>> delayed = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();

        /// <summary>Every line Debug wrote, in order.</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>Every level Application.LoadLevel was asked for, in order.</summary>
        public static readonly List<string> LevelLoads = new List<string>();

        /// <summary>Called by Reset, for the stand-ins that keep state of their own.</summary>
        public static event Action Resetting;

        /// <summary>A prefab: an object outside the scene that only Instantiate brings in; its
        /// children are parented to it before they get components.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            go.asset = true;
            return go;
        }

        /// <summary>Plays one frame of dt seconds.</summary>
        public static void Frame(float dt = 1f / 60f)
        {
            Time.deltaTime = dt;
            Time.now += dt;
            Time.frameCount++;
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (Runnable(b) && started.Add(b)) Call(b, "Start", null);
            }
            Pass("Update");
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) coroutines.Remove(co);
                else if (Time.frameCount > co.yieldFrame && Time.now + 1e-6 >= co.resumeAt) Step(co);
            }
            Pass("LateUpdate");
            GUI.BeginFrame();
            // OnGUI runs once per frame here. Unity calls it several times per frame, once for
            // each GUI event such as layout and repaint.
            Pass("OnGUI");
            foreach (KeyValuePair<Object, double> d in delayed.ToArray())
            {
                if (Time.now + 1e-6 >= d.Value)
                {
                    delayed.Remove(d);
                    DestroyNow(d.Key);
                }
            }
        }

        public static void Frames(int count, float dt = 1f / 60f)
        {
            for (int i = 0; i < count; i++) Frame(dt);
        }

        /// <summary>Destroys the scene and clears PlayerPrefs, time, levels and the log.</summary>
        public static void Reset()
        {
            foreach (GameObject go in gameObjects.ToArray())
            {
                if (go.transform.parent == null) DestroyNow(go);
            }
            gameObjects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            awake.Clear();
            started.Clear();
            delayed.Clear();
            allObjects.Clear();
            PlayerPrefs.DeleteAll();
            Time.now = 0;
            Time.deltaTime = 0f;
            Time.frameCount = 0;
            Application.loadedLevelName = string.Empty;
            Application.loadedLevel = 0;
            Application.levels.Clear();
            LevelLoads.Clear();
            Log.Clear();
            GUI.BeginFrame();
            if (Resetting != null) Resetting();
        }

        static void Pass(string method)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (Runnable(b) && started.Contains(b)) Call(b, method, null);
            }
        }

        static bool Runnable(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy && awake.Contains(b);
        }

        internal static bool IsAwake(Component c) { return awake.Contains(c); }

        /// <summary>Awake, then OnEnable, for a component whose object is active in the scene.</summary>
        internal static void Enable(Component c)
        {
            if (awake.Add(c)) Call(c, "Awake", null);
            if (c is Behaviour && ((Behaviour)c).enabled && !c.destroyed) Call(c, "OnEnable", null);
        }

        internal static List<KeyValuePair<GameObject, bool>> ActiveStates(GameObject root)
        {
            List<KeyValuePair<GameObject, bool>> states = new List<KeyValuePair<GameObject, bool>>();
            Collect(root, states);
            return states;
        }

        static void Collect(GameObject go, List<KeyValuePair<GameObject, bool>> states)
        {
            states.Add(new KeyValuePair<GameObject, bool>(go, go.activeInHierarchy));
            foreach (Transform child in go.transform) Collect(child.gameObject, states);
        }

        internal static void ApplyActiveChanges(List<KeyValuePair<GameObject, bool>> before)
        {
            foreach (KeyValuePair<GameObject, bool> s in before)
            {
                bool now = s.Key.activeInHierarchy;
                if (now == s.Value) continue;
                foreach (Component c in s.Key.components.ToArray())
                {
                    if (now) Enable(c);
                    else if (c is Behaviour && ((Behaviour)c).enabled && awake.Contains(c)) Call(c, "OnDisable", null);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (go == null && obj is Transform) go = ((Transform)obj).gameObject;
            if (go != null)
            {
                List<KeyValuePair<GameObject, bool>> tree = ActiveStates(go);
                foreach (KeyValuePair<GameObject, bool> s in tree)
                {
                    foreach (Component c in s.Key.components.ToArray()) Disable(c, s.Value);
                }
                foreach (KeyValuePair<GameObject, bool> s in tree)
                {
                    foreach (Component c in s.Key.components.ToArray()) Remove(c);
                    s.Key.destroyed = true;
                    gameObjects.Remove(s.Key);
                    allObjects.Remove(s.Key);
                }
                go.transform.SetParentSilently(null);
            }
            else if (obj is Component)
            {
                Component c = (Component)obj;
                Disable(c, c.gameObject.activeInHierarchy);
                c.gameObject.components.Remove(c);
                Remove(c);
            }
            else
            {
                obj.destroyed = true;
                allObjects.Remove(obj);
            }
        }

        static void Disable(Component c, bool wasActive)
        {
            if (wasActive && c is Behaviour && ((Behaviour)c).enabled && awake.Contains(c)) Call(c, "OnDisable", null);
            if (awake.Contains(c)) Call(c, "OnDestroy", null);
        }

        static void Remove(Component c)
        {
            c.destroyed = true;
            allObjects.Remove(c);
            awake.Remove(c);
            if (c is MonoBehaviour)
            {
                behaviours.Remove((MonoBehaviour)c);
                started.Remove((MonoBehaviour)c);
                coroutines.RemoveAll(co => co.owner == c);
            }
        }

        internal static void DestroyLater(Object obj, float t)
        {
            delayed.Add(new KeyValuePair<Object, double>(obj, Time.now + t));
        }

        /// <summary>
        /// Nothing here checks whether the owner's object is active, so the first step runs at
        /// once. Unity refuses to start a coroutine on an inactive object and logs an error
        /// instead.
        /// </summary>
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine();
            co.owner = owner;
            co.routine = routine;
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            if (!co.routine.MoveNext())
            {
                coroutines.Remove(co);
                return;
            }
            WaitForSeconds wait = co.routine.Current as WaitForSeconds;
            co.yieldFrame = Time.frameCount;
            // Any yielded value other than WaitForSeconds resumes on the next frame; this includes
            // null, a nested coroutine and WaitForEndOfFrame. Unity differs: a yielded coroutine
            // is waited on until it finishes, and WaitForEndOfFrame resumes late in the same
            // frame.
            co.resumeAt = wait != null ? Time.now + wait.seconds : 0;
        }

        /// <summary>Calls a method by name, public or private, on the component: the one with no
        /// parameter, or with one that takes the value. False when there is none.</summary>
        internal static bool Call(Component target, string name, object value)
        {
            MethodInfo[] found = Methods(target.GetType(), name);
            if (value != null) Array.Reverse(found = (MethodInfo[])found.Clone());
            foreach (MethodInfo m in found)
            {
                ParameterInfo[] ps = m.GetParameters();
                object[] args;
                if (ps.Length == 0) args = new object[0];
                else if (!Fits(ps[0].ParameterType, ref value)) continue;
                else args = new object[] { value };
                try
                {
                    m.Invoke(target, args);
                }
                catch (TargetInvocationException e)
                {
                    // An exception from the called method is rethrown to whoever called Call, such
                    // as Frame, which stops the rest of that frame. Unity logs such an exception
                    // and goes on calling the other components.
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return true;
            }
            return false;
        }

        static bool Fits(Type type, ref object value)
        {
            if (value == null) return !type.IsValueType;
            if (type.IsInstanceOfType(value)) return true;
            if (type.IsPrimitive && value is IConvertible)
            {
                value = Convert.ChangeType(value, type);
                return true;
            }
            return false;
        }

        static MethodInfo[] Methods(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo[] found;
            if (methods.TryGetValue(key, out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length <= 1 && !list.Exists(o => o.GetBaseDefinition() == m.GetBaseDefinition())) list.Add(m);
                }
            }
            list.Sort((a, b) => a.GetParameters().Length - b.GetParameters().Length);
            found = list.ToArray();
            methods[key] = found;
            return found;
        }
    }
}
