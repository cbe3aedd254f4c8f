// Stand-in for the Unity engine's core, which is not rebuilt: the objects, scripts and scene that the
// game's scripts call, and the frame loop that the host drives. Only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copies a GameObject (given it or one of its scripts) with its children and scripts; fields of
        // the copies that pointed inside the copied hierarchy point at the copies, other references stay.
        public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            var copy = Copy(original as GameObject ?? ((Component)original).gameObject, map);
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object v && map.TryGetValue(v, out var n)) f.SetValue(c, n);
            copy.transform.parentTransform = null;
            copy.transform.localPosition = position;
            copy.transform.localRotation = rotation;
            foreach (var s in map.Values.OfType<MonoBehaviour>().ToList()) { s.started = false; s.Call("Awake"); }
            return map[original];
        }

        static GameObject Copy (GameObject g, Dictionary<Object, Object> map)
        {
            var n = new GameObject(g.name) { tag = g.tag };
            map[g] = n;
            n.components = g.components.Select(c => (Component)(map[c] = c.Clone())).ToList();
            foreach (var child in g.transform.children) n.transform.children.Add(Copy(child.gameObject, map).transform);
            return n;
        }

        // The object and its children leave the scene at the end of the frame, or t seconds later; of
        // several requests the earliest holds.
        public static void Destroy (Object obj, float t = 0)
        {
            var g = (GameObject)obj;
            g.destroyAt = Math.Min(g.destroyAt, Engine.time + t);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public GUITexture guiTexture { get { return (GUITexture)gameObject.GetComponent(typeof(GUITexture)); } }
        internal virtual Component Clone () { return (Component)MemberwiseClone(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Calls a message method such as Update by name, with the value where it takes one.
        internal void Call (string method, object value = null)
        {
            MethodInfo m = GetType().GetMethod(method);
            if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class HideInInspectorAttribute : Attribute { }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        internal double destroyAt = double.MaxValue;
        public Transform transform { get { return (Transform)components[0]; } }

        // A new object joins the scene, as in the engine.
        public GameObject (string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.live.Add(this);
        }

        public static GameObject Find (string name) { return Engine.live.Find(g => g.name == name); }
        public static GameObject FindGameObjectWithTag (string tag) { return Engine.live.Find(g => g.tag == tag); }
        public Component GetComponent (Type type) { return components.Find(type.IsInstanceOfType); }

        public T AddComponent<T> () where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public void SendMessage (string method, object value)
        {
            foreach (var s in components.OfType<MonoBehaviour>().ToList()) s.Call(method, value);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        // Setting the parent keeps the world position and rotation.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (value == parentTransform) return;
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        internal override Component Clone ()
        {
            var t = (Transform)base.Clone();
            t.children = new List<Transform>();
            return t;
        }
    }

    // The host's side: the live scene, the scenes it registers by name, and the frame loop.
    public static class Engine
    {
        public static List<GameObject> live = new List<GameObject>();
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static double time;
        internal static string pending;

        // Every scene object goes, the named scene is built, then its scripts wake.
        public static void Load (string name)
        {
            live.Clear();
            Application.loadedLevelName = name;
            scenes[name]();
            foreach (var s in Scripts()) s.Call("Awake");
        }

        // Takes an object and its children out of the scene: a prefab, or an object destroyed.
        public static GameObject TakeOut (GameObject g)
        {
            live.Remove(g);
            foreach (var c in g.transform.children) TakeOut(c.gameObject);
            return g;
        }

        public static void Frame ()
        {
            foreach (var s in Scripts().Where(s => !s.started)) { s.started = true; s.Call("Start"); }
            foreach (var s in Scripts()) s.Call("Update");
            GUI.drawn.Clear();
            GUI.color = new Color(1, 1, 1, 1);
            foreach (var s in Scripts()) s.Call("OnGUI");
            time += Time.deltaTime;
            foreach (var g in live.Where(g => g.destroyAt <= time).ToList())
            {
                g.transform.parent?.children.Remove(g.transform);
                TakeOut(g);
            }
            Input.touches = new Touch[0];
            if (pending != null)
            {
                string name = pending;
                pending = null;
                Load(name);
            }
        }

        static List<MonoBehaviour> Scripts () { return live.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }
    }
}
