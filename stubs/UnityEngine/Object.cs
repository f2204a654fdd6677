// Stand-in for Unity: Object, GameObject, Component, Behaviour and MonoBehaviour, written from what the
// project's scripts call. It is not Unity: it holds only those members and the few the host (example/) needs.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// Gives only the name, while Unity's ToString also adds the type in brackets.
        /// </summary>
        public override string ToString() { return name; }

        /// <summary>
        /// Only a GameObject original is copied here. Unity also takes a component, clones its
        /// whole GameObject and returns the matching component of the clone.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject copy = Serialization.Copy(original as GameObject);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Activate(copy);
            return copy as T;
        }

        /// <summary>
        /// Only GameObjects can be destroyed here: any other Object fails the cast. Unity also
        /// destroys a single component or asset.
        /// </summary>
        public static void Destroy(Object obj)
        {
            var go = (GameObject)obj;
            if (!Engine.toDestroy.Contains(go)) Engine.toDestroy.Add(go);
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in Engine.objects)
                if (!go.prefab && go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c)) found.Add(c);
            Array result = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
            return (Object[])result;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab;
        bool activeField = true;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            // Any object made before the first scene loads is marked a prefab here, whereas
            // Unity's new GameObject always joins the active scene.
            prefab = SceneManager.loaded < 0;
            transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            Engine.objects.Add(this);
            foreach (Type type in components)
                if (type != typeof(RectTransform)) AddComponent(type);
        }

        public bool activeSelf { get { return activeField; } }
        public bool activeInHierarchy { get { return activeField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public bool active { get { return activeInHierarchy; } }

        public void SetActive(bool value)
        {
            if (activeField == value) return;
            var before = new List<GameObject>();
            foreach (GameObject go in Hierarchy()) if (go.activeInHierarchy) before.Add(go);
            activeField = value;
            if (prefab) return;
            if (value) Engine.Activate(this);
            else foreach (GameObject go in before) Engine.Call(go, "OnDisable", null, true);
        }

        internal List<GameObject> Hierarchy()
        {
            var list = new List<GameObject> { this };
            for (int i = 0; i < list.Count; i++)
                foreach (Transform child in list[i].transform) list.Add(child.gameObject);
            return list;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                Serialization.Fill(b, 0);
                Engine.behaviours.Add(b);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default(T);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value)
        {
            if (activeInHierarchy) Engine.Call(this, methodName, value, false);
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.objects)
                if (!go.prefab && go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    /// <summary>
    /// The body is empty in this stub, unlike Unity's Behaviour, which has enabled and
    /// isActiveAndEnabled.
    /// </summary>
    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            if (coroutine.Step()) Engine.coroutines.Add(coroutine);
            return coroutine;
        }

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, time, () => Engine.Call(gameObject, methodName, null, false, this));
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
        internal double realTime;

        internal bool Step()
        {
            if (!routine.MoveNext()) return false;
            frame = Engine.frame + 1;
            realTime = routine.Current is WaitForSecondsRealtime wait ? Engine.realTime + wait.waitTime : 0;
            return true;
        }
    }

    public class WaitForSecondsRealtime
    {
        public float waitTime;
        public WaitForSecondsRealtime(float time) { waitTime = time; }
    }
}
