// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour, renderers and TextMesh), with only the members this project calls. Unity is not
// rebuilt: a GameObject keeps its components in a list, and the live objects are listed so that
// the host can call Update and OnGUI on every live MonoBehaviour, as Unity does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        static readonly List<GameObject> live = new List<GameObject>();
        public string name;

        /// <summary>
        /// Unity destroys only the component when given one, and does so at the end of the frame.
        /// This stub removes the whole GameObject and its children from the live list at once, and
        /// ignores any other kind of object.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (go == null) return;
            live.Remove(go);
            foreach (Transform child in go.transform.children.ToArray()) Destroy(child.gameObject);
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in live.ToArray())
            {
                // Only the object's own flag is checked, so, unlike in Unity, a child of an
                // inactive parent still counts.
                if (!go.activeSelf) continue;
                foreach (Component c in go.components)
                    if (c is T t) found.Add(t);
            }
            return found.ToArray();
        }

        internal static void register(GameObject go)
        {
            live.Add(go);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = new Transform();
            attach(transform);
            foreach (Type t in types) AddComponent(t);
            register(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(req.type) == null) AddComponent(req.type);
            Component c = (Component)Activator.CreateInstance(type);
            attach(c);
            return c;
        }

        public T GetComponent<T>()
        {
            object c = GetComponent(typeof(T));
            return c == null ? default(T) : (T)c;
        }

        Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        void attach(Component c)
        {
            c.gameObject = this;
            c.name = name;
            components.Add(c);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Unlike in Unity, the parent's rotation and scale are ignored: the world position is
            // just the sum of the local positions.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Material : Object
    {
    }

    public class Renderer : Component
    {
        public Material material;
        public int sortingOrder;

        /// <summary>The world-space box of what the object draws: a TextMesh's measured text.</summary>
        public Bounds bounds
        {
            get
            {
                TextMesh mesh = GetComponent<TextMesh>();
                if (mesh == null) return new Bounds();
                float size = mesh.characterSize * Font.sizeOrDefault(mesh.fontSize) / 10f;
                return new Bounds { size = new Vector3(Font.widthOf(mesh.text, size), size, 0) };
            }
        }
    }

    public class MeshRenderer : Renderer
    {
        public bool castShadows = true;
        public bool receiveShadows = true;
    }

    [RequireComponent(typeof(MeshRenderer))]
    public class TextMesh : Component
    {
        public string text = string.Empty;
        public float characterSize = 1f;
        public int fontSize;
        public Color color = Color.white;
        public Font font;
    }
}
