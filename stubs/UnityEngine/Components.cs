// Stand-in for the Unity engine (UnityEngine): the built-in components and assets the scripts use.
// Nothing is drawn or played; each keeps the state it is given. See ../../README.md.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        /// <summary>The clip last played or blended in.</summary>
        public string playing;

        public void Play(string animation) { playing = animation; }
        public void Blend(string animation, float targetWeight, float fadeLength) { playing = animation; }
    }

    public class Animator : Behaviour
    {
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { bool value; return bools.TryGetValue(name, out value) && value; }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
        public Material material = new Material();
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class AudioClip : Object { }

    public class Camera : Behaviour
    {
        /// <summary>The first camera of the loaded scene.</summary>
        public static Camera main { get { return FindObjectOfType(typeof(Camera)) as Camera; } }

        /// <summary>Orthographic: one world unit a pixel, the ray going along +z.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
        }
    }

    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        internal Vector3 min { get { return transform.position + center - size * 0.5f; } }
        internal Vector3 max { get { return transform.position + center + size * 0.5f; } }

        internal bool Overlaps(Collider other)
        {
            return min.x < other.max.x && other.min.x < max.x && min.y < other.max.y && other.min.y < max.y
                && min.z < other.max.z && other.min.z < max.z;
        }
    }

    public class BoxCollider : Collider { }

    public class CharacterController : Component
    {
        public void SimpleMove(Vector3 speed)
        {
            transform.position = transform.position + speed * Time.deltaTime;
        }
    }
}
