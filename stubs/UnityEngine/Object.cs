// Stand-in for the Unity engine (UnityEngine): objects, game objects and components, only the
// members the scripts call. Not the real engine; see ../../README.md.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>
        /// Only null converts to false here; in Unity a destroyed object also converts to false.
        /// </summary>
        public static implicit operator bool(Object o) { return o != null; }

        /// <summary>Components of the loaded scene's active objects, in creation order.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in Engine.objects)
                if (go.activeInHierarchy)
                    found.AddRange(go.components.FindAll(type.IsInstanceOfType));
            Array result = Array.CreateInstance(type, found.Count);
            Array.Copy(found.ToArray(), result, found.Count);
            return (Object[])result;
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        /// <summary>Copies a game object with its components and children into the scene.</summary>
        public static Object Instantiate(Object original)
        {
            GameObject copy = Engine.Copy((GameObject)original, null);
            copy.name = original.name + "(Clone)";
            Engine.Walk(copy, Engine.Wake);
            return copy;
        }

        internal Object Clone() { return (Object)MemberwiseClone(); }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public bool activeSelf = true;
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            // Deactivating only stops coroutines. No OnDisable is called, unlike Unity, which
            // calls OnDisable on the scripts it disables.
            if (was && !value) Engine.Walk(this, b => b.StopAllCoroutines());
            else if (!was && activeInHierarchy) Engine.Walk(this, Engine.Wake);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour && activeInHierarchy) Engine.Wake(c as MonoBehaviour);
            return c;
        }

        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!Engine.Send(this, methodName) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public Animation animation { get { return gameObject.animation; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public GUIText guiText { get { return gameObject.guiText; } }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Engine.Routine> routines = new List<Engine.Routine>();

        /// <summary>Runs the routine at once to its first yield; the player loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Engine.Routine { body = routine };
            routines.Add(r);
            Engine.Step(this, r);
        }

        public void StopAllCoroutines()
        {
            foreach (Engine.Routine r in routines) r.stopped = true;
            routines.Clear();
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 forward = new Vector3(0, 0, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public Vector3 position
        {
            // The world position is the parent's position plus localPosition. The parent's
            // rotation and scale are ignored, whereas Unity applies both.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        /// <summary>Turns forward towards the point; there is no rotation beyond that.</summary>
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            forward = (worldPosition - position).normalized;
        }
    }
}
