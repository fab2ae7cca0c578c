// Stand-in for the Unity engine's objects (Unity itself is not rebuilt): only what the scripts in
// src/ call, behaving as Unity does where they rely on it, such as a destroyed object comparing
// equal to null.
#pragma warning disable 660, 661
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool dead
        {
            get { return false; }
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = ReferenceEquals(x, null) || x.dead;
            bool yNull = ReferenceEquals(y, null) || y.dead;
            return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        /// <summary>
        /// Clones a prefab or scene object with a copy of each component: field values are copied,
        /// references to other objects kept.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.tag = original.tag;
            clone.SetActive(original.activeSelf);
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                clone.Attach((Component)component.MemberwiseClone());
            }
            Engine.Wake();
            return clone;
        }

        /// <summary>
        /// Destroys the object at the end of the first frame after t seconds of scaled time.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.Destroy(Owner(obj), t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Owner(target).kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.Find(typeof(T)).Cast<T>().ToArray();
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return Engine.Find(type).ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        static GameObject Owner(Object obj)
        {
            return obj as GameObject ?? ((Component)obj).gameObject;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        internal bool asset;
        internal bool destroyed;
        internal bool kept;

        /// <summary>
        /// An asset (a prefab) stays outside every scene: it gets no Awake, Start or Update, Find
        /// never sees it, and only its clones live in the scene.
        /// </summary>
        public GameObject(string name, bool asset = false)
        {
            this.name = name;
            this.asset = asset;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        internal override bool dead
        {
            get { return destroyed || (!ReferenceEquals(transform.parent, null) && transform.parent.gameObject.dead); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            component.awoken = false;
            component.started = false;
            components.Add(component);
            if (!asset)
            {
                Engine.components.Add(component);
            }
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindObjectsOfType<Transform>().Select(t => t.gameObject).FirstOrDefault(g => g.tag == tag);
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal override bool dead
        {
            get { return gameObject.dead; }
        }

        public T GetComponent<T>() where T : Component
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
        /// <summary>
        /// Runs the routine up to its first WaitForSeconds; the frames resume it once that much
        /// scaled time has passed, until its object is destroyed.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(this, routine);
        }
    }

    /// <summary>
    /// Positions only: a world position is the parent's position plus localPosition, and a rotation
    /// is kept but turns nothing.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        private Transform parentTransform;
        private List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get { return ReferenceEquals(parentTransform, null) ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = ReferenceEquals(parentTransform, null) ? value : value - parentTransform.position; }
        }

        /// <summary>
        /// Setting the parent keeps the world position.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (!ReferenceEquals(parentTransform, null))
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (!ReferenceEquals(value, null))
                {
                    value.children.Add(this);
                }
                position = world;
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void Translate(Vector3 translation)
        {
            localPosition = localPosition + translation;
        }
    }
}
