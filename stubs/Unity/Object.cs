// Plain stand-in for Unity: objects, GameObjects, components, transforms and MonoBehaviour lifecycles.
// A blank placeholder (what a missing prefab loads as) grows any child or component that is asked of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        private static int nextInstanceId;
        private readonly int instanceId = ++nextInstanceId;
        internal bool destroyed;

        private string nameValue = "";

        public virtual string name
        {
            get => this.nameValue;
            set => this.nameValue = value;
        }

        public int GetInstanceID() => this.instanceId;

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = x is null || x.destroyed;
            bool yNull = y is null || y.destroyed;
            return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public static implicit operator bool(Object exists) => !(exists is null) && !exists.destroyed;

        public override bool Equals(object other) => other is Object o ? this == o : other == null && this.destroyed;
        public override int GetHashCode() => this.instanceId;
        public override string ToString() => this.name;

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null, false);

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            switch (original)
            {
                case GameObject go:
                    return (T)(Object)go.CloneInto(parent, worldPositionStays);
                case Component component:
                    GameObject copy = component.gameObject.CloneInto(parent, worldPositionStays);
                    return (T)(Object)copy.GetComponents(component.GetType())[Array.IndexOf(component.gameObject.GetComponents(component.GetType()), component)];
                default:
                    // This branch makes a shallow MemberwiseClone, so a list or other
                    // reference-typed field is shared with the original. Unity instead copies the
                    // object's serialized data.
                    Object clone = (Object)original.MemberwiseClone();
                    clone.name = original.name + "(Clone)";
                    return (T)clone;
            }
        }

        public static void Destroy(Object obj) => Destroy(obj, 0);

        public static void Destroy(Object obj, float t)
        {
            if (obj == null)
            {
                return;
            }
            // As in Unity, the object goes at the end of the frame (or after the time given).
            EngineLoop.After(t, () => DestroyImmediate(obj));
        }

        public static void DestroyImmediate(Object obj)
        {
            switch (obj)
            {
                case null:
                    return;
                case GameObject go:
                    go.DestroyHierarchy();
                    return;
                // Destroying a Transform here destroys its whole GameObject. Unity refuses and
                // logs an error telling the caller to destroy the GameObject instead.
                case Transform transform:
                    transform.gameObject.DestroyHierarchy();
                    return;
                case Component component:
                    component.gameObject.RemoveComponent(component);
                    return;
                default:
                    obj.destroyed = true;
                    return;
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : target as GameObject;
            // A child object is handled here by moving its root. Unity applies DontDestroyOnLoad
            // only to root objects or components on them, and gives a warning otherwise.
            go?.transform.root.gameObject.MoveToScene(SceneManager.DontDestroyOnLoadScene);
        }
    }

    public enum PrimitiveType
    {
        Sphere,
        Capsule,
        Cylinder,
        Cube,
        Plane,
        Quad,
    }

    public sealed class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool activeSelfValue = true;

        private Scene rootScene;

        /// <summary>The scene of this object's root.</summary>
        public Scene scene => this.transform.root.gameObject.rootScene;

        /// <summary>True for an asset (a loaded prefab): it is in no scene and its behaviours never run.</summary>
        internal bool isAsset;

        /// <summary>True for a blank placeholder: a missing child or component is made when asked for.</summary>
        internal bool isBlank;

        /// <summary>True once a blank object has made its template row, or for a row itself: no (further) row is made.</summary>
        internal bool isRow;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            // Every object here gets a RectTransform as its first component, where a GameObject
            // created in Unity gets a plain Transform.
            this.AddComponentInternal(typeof(RectTransform));
            this.MoveToScene(SceneManager.GetActiveScene());
        }

        internal GameObject(string name, bool isAsset, bool isBlank)
        {
            this.name = name;
            this.isAsset = isAsset;
            this.isBlank = isBlank;
            this.AddComponentInternal(typeof(RectTransform));
            if (!isAsset)
            {
                this.MoveToScene(SceneManager.GetActiveScene());
            }
        }

        /// <summary>A blank placeholder asset of that name, as a missing prefab loads.</summary>
        public static GameObject CreateBlankAsset(string name) => new GameObject(name, true, true);

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            // Every primitive here gets a MeshRenderer and a SphereCollider and no MeshFilter.
            // Unity adds a MeshFilter and a collider that matches the shape, such as a BoxCollider
            // for a cube.
            go.AddComponent<MeshRenderer>();
            go.AddComponent<SphereCollider>();
            return go;
        }

        public static GameObject Find(string name)
        {
            foreach (GameObject root in SceneManager.AllRootObjects())
            {
                if (!root.activeSelf)
                {
                    continue;
                }
                if (name.Contains("/"))
                {
                    string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                    if (root.name == parts[0])
                    {
                        Transform found = parts.Length == 1 ? root.transform : root.transform.Find(parts[1]);
                        if (found != null && found.gameObject.activeInHierarchy)
                        {
                            return found.gameObject;
                        }
                    }
                    continue;
                }
                GameObject match = root.transform.Descendants().Select(t => t.gameObject).FirstOrDefault(g => g.name == name && g.activeInHierarchy);
                if (match != null)
                {
                    return match;
                }
            }
            return null;
        }

        public GameObject gameObject => this;
        public Transform transform => (Transform)this.components[0];
        /// <summary>
        /// Any string is accepted as a tag here, where Unity throws when a tag that is not defined
        /// in the project's tag list is assigned.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf => this.activeSelfValue;

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = this.transform; t != null; t = t.parent)
                {
                    if (!t.gameObject.activeSelfValue)
                    {
                        return false;
                    }
                }
                return !this.destroyed;
            }
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public void SetActive(bool value)
        {
            if (this.activeSelfValue == value)
            {
                return;
            }
            List<Transform> hierarchy = this.transform.Descendants().ToList();
            this.activeSelfValue = value;
            foreach (Transform t in hierarchy)
            {
                t.gameObject.RefreshBehaviours();
            }
        }

        /// <summary>Calls the named method that takes the value on each script of this object; what it throws is logged.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToList())
            {
                // Only a method whose one parameter accepts the value's type is found. Unity also
                // calls a receiver that has no parameters, and by default it logs an error when no
                // script has the method, which this stub silently skips.
                MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { value.GetType() }, null);
                EngineLoop.Guard(() => method?.Invoke(behaviour, new[] { value }));
            }
        }

        public T AddComponent<T>() where T : Component => (T)this.AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component component = this.AddComponentInternal(type);
            this.RefreshBehaviours();
            return component;
        }

        private Component AddComponentInternal(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            this.components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                EngineLoop.Register(behaviour);
            }
            return component;
        }

        public T GetComponent<T>() => (T)(object)this.GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            Component found = this.components.FirstOrDefault(c => type.IsInstanceOfType(c));
            if (found == null && this.isBlank && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                found = this.AddComponent(type);
            }
            return found;
        }

        public T[] GetComponents<T>() => this.components.OfType<T>().ToArray();

        internal Component[] GetComponents(Type type) => this.components.Where(type.IsInstanceOfType).ToArray();

        public T GetComponentInChildren<T>() => this.GetComponentInChildren<T>(false);

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T found = this.GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
            return found != null ? found : this.isBlank ? this.GetComponent<T>() : found;
        }

        public T[] GetComponentsInChildren<T>() => this.GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return this.transform.Descendants()
                    .Where(t => includeInactive || t.gameObject.activeInHierarchy)
                    .SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
        }

        internal void RemoveComponent(Component component)
        {
            if (component is MonoBehaviour behaviour)
            {
                behaviour.Shutdown();
            }
            component.destroyed = true;
            this.components.Remove(component);
        }

        internal void RefreshBehaviours()
        {
            foreach (MonoBehaviour behaviour in this.components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Refresh();
            }
        }

        internal void MoveToScene(Scene target)
        {
            this.rootScene?.roots.Remove(this);
            this.rootScene = target;
            target?.roots.Add(this);
        }

        internal void DestroyHierarchy()
        {
            if (this.destroyed)
            {
                return;
            }
            this.transform.SetParent(null, false);
            this.MoveToScene(null);
            foreach (Transform t in this.transform.Descendants().Reverse().ToList())
            {
                foreach (Component component in t.gameObject.components.ToList())
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        behaviour.Shutdown();
                    }
                    component.destroyed = true;
                }
                t.gameObject.destroyed = true;
            }
        }

        /// <summary>Copies this hierarchy with its components, as Instantiate does.</summary>
        internal GameObject CloneInto(Transform parent, bool worldPositionStays)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = this.CopyTree(map);
            copy.name = this.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map.Where(p => p.Key is Component).ToList())
            {
                CopyFields((Component)pair.Key, (Component)pair.Value, map);
            }
            if (parent != null)
            {
                copy.transform.SetParent(parent, worldPositionStays);
            }
            foreach (Transform t in copy.transform.Descendants())
            {
                t.gameObject.RefreshBehaviours();
            }
            return copy;
        }

        private GameObject CopyTree(Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(this.name, true, this.isBlank) { tag = this.tag, layer = this.layer, activeSelfValue = this.activeSelfValue, isRow = this.isRow };
            map[this] = copy;
            map[this.transform] = copy.transform;
            foreach (Component component in this.components.Skip(1))
            {
                Component c = (Component)Activator.CreateInstance(component.GetType(), true);
                c.gameObject = copy;
                copy.components.Add(c);
                map[component] = c;
            }
            foreach (Transform child in this.transform)
            {
                child.gameObject.CopyTree(map).transform.SetParent(copy.transform, false);
            }
            copy.isAsset = false;
            copy.MoveToScene(SceneManager.GetActiveScene());
            foreach (MonoBehaviour behaviour in copy.components.OfType<MonoBehaviour>())
            {
                EngineLoop.Register(behaviour);
            }
            return copy;
        }

        /// <summary>Copies the serialized state: values, strings and references to objects (remapped into the copy).</summary>
        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Only value types, strings and Object references are copied, and private
                    // non-serialized fields are copied along with serialized ones. Unity copies
                    // just the serialized fields but deep-copies serialized arrays, lists and
                    // serializable classes. Here such fields keep the clone's own initial values.
                    if (field.IsInitOnly || field.Name == nameof(Component.gameObjectField) || field.Name == "parentValue" || field.Name.StartsWith("lifecycle"))
                    {
                        continue;
                    }
                    object value = field.GetValue(from);
                    if (value is Object reference)
                    {
                        field.SetValue(to, map.TryGetValue(reference, out Object mapped) ? mapped : reference);
                    }
                    else if (field.FieldType.IsValueType || field.FieldType == typeof(string))
                    {
                        field.SetValue(to, value);
                    }
                }
            }
        }
    }

    public class Component : Object
    {
        internal GameObject gameObjectField;

        public GameObject gameObject
        {
            get => this.gameObjectField;
            internal set => this.gameObjectField = value;
        }

        public Transform transform => this.gameObjectField.transform;

        public override string name
        {
            get => this.gameObject.name;
            set => this.gameObject.name = value;
        }

        public string tag { get => this.gameObject.tag; set => this.gameObject.tag = value; }

        public bool CompareTag(string tag) => this.gameObject.tag == tag;
        public T GetComponent<T>() => this.gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => this.gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => this.gameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => this.gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => this.gameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => this.gameObject.GetComponentsInChildren<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        private bool enabledValue = true;

        public bool enabled
        {
            get => this.enabledValue;
            set
            {
                if (this.enabledValue == value)
                {
                    return;
                }
                this.enabledValue = value;
                (this as MonoBehaviour)?.Refresh();
            }
        }

        public bool isActiveAndEnabled => this.enabledValue && this.gameObject != null && this.gameObject.activeInHierarchy;
    }

    /// <summary>
    /// A script. Awake, OnEnable, Start, Update, LateUpdate, OnDisable and OnDestroy are found by name and
    /// called as Unity calls them: Awake and OnEnable when the object is first active, Start before its first
    /// Update, and Update and LateUpdate once a frame from EngineLoop.Tick.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool lifecycleAwoken;
        internal bool lifecycleStarted;
        internal bool lifecycleEnabled;

        internal bool Runs => !this.destroyed && !this.gameObject.isAsset && this.isActiveAndEnabled;

        internal void Refresh()
        {
            if (this.destroyed || this.gameObject.isAsset)
            {
                return;
            }
            if (this.gameObject.activeInHierarchy && !this.lifecycleAwoken)
            {
                this.lifecycleAwoken = true;
                EngineLoop.Call(this, "Awake");
            }
            bool runs = this.Runs;
            if (runs != this.lifecycleEnabled)
            {
                this.lifecycleEnabled = runs;
                EngineLoop.Call(this, runs ? "OnEnable" : "OnDisable");
            }
        }

        internal void Shutdown()
        {
            if (this.lifecycleEnabled)
            {
                this.lifecycleEnabled = false;
                EngineLoop.Call(this, "OnDisable");
            }
            if (this.lifecycleAwoken)
            {
                EngineLoop.Call(this, "OnDestroy");
            }
            this.destroyed = true;
        }

        public void Invoke(string methodName, float time)
        {
            EngineLoop.After(time, () =>
            {
                if (!this.destroyed)
                {
                    EngineLoop.Call(this, methodName);
                }
            });
        }
    }

    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform parentValue;

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get => this.parentValue;
            set => this.SetParent(value);
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.parentValue != null)
                {
                    t = t.parentValue;
                }
                return t;
            }
        }

        /// <summary>
        /// The number of children. An empty blank placeholder holds one blank child, Item0, the first time it
        /// is counted, as a list in a prefab holds its template row.
        /// </summary>
        public int childCount
        {
            get
            {
                if (this.children.Count == 0 && this.gameObject.isBlank && !this.gameObject.isRow)
                {
                    this.gameObject.isRow = true;
                    this.AddBlankChild("Item0").gameObject.isRow = true;
                }
                return this.children.Count;
            }
        }

        public Vector3 lossyScale => this.parentValue == null ? this.localScale : Vector3.Scale(this.parentValue.lossyScale, this.localScale);

        public Vector3 position
        {
            get => this.parentValue == null ? this.localPosition : this.parentValue.TransformPoint(this.localPosition);
            set => this.localPosition = this.parentValue == null ? value : this.parentValue.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => this.parentValue == null ? this.localRotation : this.parentValue.rotation * this.localRotation;
            set => this.localRotation = this.parentValue == null ? value : Quaternion.Inverse(this.parentValue.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => this.rotation.eulerAngles;
            set => this.rotation = Quaternion.Euler(value);
        }

        public Vector3 localEulerAngles
        {
            get => this.localRotation.eulerAngles;
            set => this.localRotation = Quaternion.Euler(value);
        }

        public Vector3 forward => this.rotation * Vector3.forward;

        public Vector3 TransformPoint(Vector3 point) => this.rotation * Vector3.Scale(this.lossyScale, point) + this.position;

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 local = Quaternion.Inverse(this.rotation) * (point - this.position);
            Vector3 scale = this.lossyScale;
            return new Vector3(Div(local.x, scale.x), Div(local.y, scale.y), Div(local.z, scale.z));
        }

        private static float Div(float a, float b) => b == 0 ? 0 : a / b;

        public void SetParent(Transform p) => this.SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == this.parentValue)
            {
                return;
            }
            Vector3 worldPosition = this.position;
            Quaternion worldRotation = this.rotation;
            this.parentValue?.children.Remove(this);
            this.parentValue = p;
            if (p != null)
            {
                p.children.Add(this);
                this.gameObject.MoveToScene(null);
            }
            else if (!this.gameObject.isAsset && !this.destroyed)
            {
                this.gameObject.MoveToScene(SceneManager.GetActiveScene());
            }
            // Only world position and rotation are kept here. When worldPositionStays is true,
            // Unity also adjusts localScale so that the world scale stays the same.
            if (worldPositionStays)
            {
                this.position = worldPosition;
                this.rotation = worldRotation;
            }
            // An asset object parented under a scene object becomes a scene object here. Unity
            // does not allow setting the parent of a transform that resides in a prefab asset.
            if (p != null && !p.gameObject.isAsset && this.gameObject.isAsset)
            {
                foreach (Transform t in this.Descendants())
                {
                    t.gameObject.isAsset = false;
                }
            }
            foreach (Transform t in this.Descendants().ToList())
            {
                t.gameObject.RefreshBehaviours();
            }
        }

        /// <summary>The child at that path of names; on a blank placeholder a missing step is made.</summary>
        public Transform Find(string n)
        {
            Transform current = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = current.children.FirstOrDefault(c => c.gameObject.name == part);
                if (next == null)
                {
                    if (!current.gameObject.isBlank)
                    {
                        return null;
                    }
                    next = current.AddBlankChild(part);
                }
                current = next;
            }
            return current;
        }

        /// <summary>Stand-in only: a blank placeholder child, as a missing part of a prefab loads.</summary>
        public Transform AddBlankChild(string childName)
        {
            GameObject child = new GameObject(childName, this.gameObject.isAsset, true) { layer = this.gameObject.layer };
            child.transform.SetParent(this, false);
            return child.transform;
        }

        /// <summary>The child at that index; on a blank placeholder missing children up to it are made.</summary>
        public Transform GetChild(int index)
        {
            while (this.gameObject.isBlank && index >= this.children.Count)
            {
                this.AddBlankChild("Item" + this.children.Count);
            }
            // On an ordinary object, an index out of range throws the list's
            // ArgumentOutOfRangeException here, where Unity throws a UnityException saying the
            // transform child is out of bounds.
            return this.children[index];
        }

        /// <summary>
        /// A root object gives 0 here. In Unity, a root's sibling index is its place among the
        /// scene's root objects.
        /// </summary>
        public int GetSiblingIndex() => this.parentValue?.children.IndexOf(this) ?? 0;

        public void SetSiblingIndex(int index)
        {
            // On a root object this does nothing here, while Unity reorders the scene's root
            // objects.
            if (this.parentValue == null)
            {
                return;
            }
            List<Transform> siblings = this.parentValue.children;
            siblings.Remove(this);
            siblings.Insert(Math.Max(0, Math.Min(index, siblings.Count)), this);
        }

        public void SetAsFirstSibling() => this.SetSiblingIndex(0);
        public void SetAsLastSibling() => this.SetSiblingIndex(int.MaxValue);

        public void LookAt(Vector3 worldPosition) => this.rotation = Quaternion.LookRotation(worldPosition - this.position);

        public void LookAt(Transform target) => this.LookAt(target.position);

        public void Rotate(Vector3 eulers) => this.localRotation = this.localRotation * Quaternion.Euler(eulers);

        public void Rotate(float xAngle, float yAngle, float zAngle) => this.Rotate(new Vector3(xAngle, yAngle, zAngle));

        /// <summary>
        /// The move is in world space here. Unity's one-argument Translate moves along the
        /// transform's own axes (Space.Self).
        /// </summary>
        public void Translate(Vector3 translation) => this.position += translation;

        public IEnumerator GetEnumerator() => this.children.ToList().GetEnumerator();

        /// <summary>This transform and every transform below it, depth first.</summary>
        internal IEnumerable<Transform> Descendants()
        {
            yield return this;
            foreach (Transform child in this.children.ToList())
            {
                foreach (Transform t in child.Descendants())
                {
                    yield return t;
                }
            }
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            // Here anchoredPosition is always the x and y of localPosition, whatever the anchors.
            // In Unity it is measured from the anchor reference point, so the two differ once the
            // anchors or the parent's pivot are not centred.
            get => this.localPosition;
            set => this.localPosition = new Vector3(value.x, value.y, this.localPosition.z);
        }

        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        /// <summary>
        /// The rect size here is always sizeDelta. In Unity, sizeDelta equals the size only when
        /// both anchors meet at one point; stretched anchors add a share of the parent's size.
        /// </summary>
        public Rect rect => new Rect(-this.pivot.x * this.sizeDelta.x, -this.pivot.y * this.sizeDelta.y, this.sizeDelta.x, this.sizeDelta.y);
    }

    /// <summary>
    /// The frame loop the host drives: Tick runs one frame (Start, Update, tweens, LateUpdate, scene loads).
    /// </summary>
    public static class EngineLoop
    {
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<(float time, Action action)> delayed = new List<(float, Action)>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static event Action FrameUpdate;
        internal static event Action FrameLateUpdate;

        internal static void Register(MonoBehaviour behaviour) => behaviours.Add(behaviour);

        internal static void After(float seconds, Action action) => delayed.Add((Time.time + seconds, action));

        /// <summary>Calls the named parameterless method on the behaviour, if its type has one.</summary>
        public static void Call(MonoBehaviour behaviour, string methodName)
        {
            Type type = behaviour.GetType();
            if (!methods.TryGetValue((type, methodName), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(type, methodName)] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError($"{type.Name}.{methodName}: {e.InnerException}");
            }
        }

        /// <summary>Runs one frame of deltaTime seconds, with one FixedUpdate step.</summary>
        public static void Tick(float deltaTime)
        {
            Time.Advance(deltaTime);
            Input.NextFrame();
            behaviours.RemoveAll(b => b.destroyed);
            List<MonoBehaviour> running = behaviours.Where(b => b.Runs).ToList();
            foreach (MonoBehaviour behaviour in running.Where(b => !b.lifecycleStarted))
            {
                behaviour.lifecycleStarted = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in running.Where(b => b.Runs))
            {
                Call(behaviour, "FixedUpdate");
            }
            foreach (MonoBehaviour behaviour in running.Where(b => b.Runs))
            {
                Call(behaviour, "Update");
            }
            List<(float time, Action action)> due = delayed.Where(d => d.time <= Time.time).ToList();
            delayed.RemoveAll(due.Contains);
            due.ForEach(d => Guard(d.action));
            Array.ForEach(FrameUpdate?.GetInvocationList() ?? new Delegate[0], d => Guard((Action)d));
            foreach (MonoBehaviour behaviour in running.Where(b => b.Runs))
            {
                Call(behaviour, "LateUpdate");
            }
            Array.ForEach(FrameLateUpdate?.GetInvocationList() ?? new Delegate[0], d => Guard((Action)d));
        }

        /// <summary>Runs the action; what it throws is logged and the frame goes on, as in Unity.</summary>
        internal static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }

        /// <summary>Sends the application-quit message to every live behaviour.</summary>
        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.destroyed).ToList())
            {
                Call(behaviour, "OnApplicationQuit");
            }
        }
    }
}
