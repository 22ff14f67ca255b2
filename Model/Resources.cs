using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;

namespace ETModel
{
    public static class AssetBundleHelper
    {
        /// <summary>The bundle file name of an asset: lower case, with the bundle extension.</summary>
        public static string ToABExtension(this string name) => (name + ".unity3d").ToLower();
    }

    /// <summary>Loads bundles by name and keeps each until it is unloaded as often as it was loaded.</summary>
    public class AssetBundleComponent : ETModel.Component
    {
        public static AssetBundleComponent Instance { get; private set; }

        private readonly Dictionary<string, (AssetBundle bundle, int refs)> bundles = new Dictionary<string, (AssetBundle, int)>();

        public override void Awake()
        {
            Instance = this;
        }

        public AssetBundle LoadBundle(string bundleName)
        {
            if (!this.bundles.TryGetValue(bundleName, out (AssetBundle bundle, int refs) entry))
            {
                entry.bundle = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, bundleName));
            }
            this.bundles[bundleName] = (entry.bundle, entry.refs + 1);
            return entry.bundle;
        }

        public void UnloadBundle(string bundleName, bool unload)
        {
            if (!this.bundles.TryGetValue(bundleName, out (AssetBundle bundle, int refs) entry))
            {
                return;
            }
            if (entry.refs > 1)
            {
                this.bundles[bundleName] = (entry.bundle, entry.refs - 1);
                return;
            }
            this.bundles.Remove(bundleName);
            entry.bundle.Unload(unload);
        }
    }

    /// <summary>Instantiates prefabs from their bundles and keeps recycled instances for reuse.</summary>
    public class ResourcesComponent : ETModel.Component
    {
        public static ResourcesComponent Instance { get; private set; }

        private readonly Dictionary<string, Stack<GameObject>> pool = new Dictionary<string, Stack<GameObject>>();
        private readonly HashSet<GameObject> built = new HashSet<GameObject>();

        public override void Awake()
        {
            Instance = this;
        }

        /// <summary>The prefab asset of a bundle that holds one prefab of the bundle's name.</summary>
        /// <summary>The prefab a bundle is named after; its name is read back from the view of that name, whatever its case.</summary>
        public UnityEngine.Object Load(string bundleName)
        {
            string name = Path.GetFileNameWithoutExtension(bundleName);
            name = typeof(View).Assembly.GetManifestResourceNames().Where(r => r.StartsWith("View.")).Select(r => r.Substring(5))
                    .FirstOrDefault(v => string.Equals(v, name, StringComparison.OrdinalIgnoreCase)) ?? name;
            GameObject prefab = AssetBundleComponent.Instance.LoadBundle(bundleName).LoadAsset<GameObject>(name);
            if (this.built.Add(prefab))
            {
                View.Build(prefab, name);
            }
            return prefab;
        }

        /// <summary>An instance of the prefab, named as the prefab and kept across scene loads.</summary>
        public GameObject LoadGameObject(string bundleName, string prefabName)
        {
            if (this.pool.TryGetValue(prefabName, out Stack<GameObject> stack) && stack.Count > 0)
            {
                GameObject pooled = stack.Pop();
                pooled.SetActive(true);
                return pooled;
            }
            GameObject prefab = AssetBundleComponent.Instance.LoadBundle(bundleName).LoadAsset<GameObject>(prefabName);
            if (this.built.Add(prefab))
            {
                View.Build(prefab, prefabName);
            }
            GameObject go = UnityEngine.Object.Instantiate(prefab);
            go.name = prefabName;
            UnityEngine.Object.DontDestroyOnLoad(go);
            return go;
        }

        public Task<GameObject> LoadGameObjectAsync(string bundleName, string prefabName)
        {
            return Task.FromResult(this.LoadGameObject(bundleName, prefabName));
        }

        public void RecycleGameObject(GameObject go)
        {
            if (go == null)
            {
                return;
            }
            go.SetActive(false);
            if (!this.pool.TryGetValue(go.name, out Stack<GameObject> stack))
            {
                this.pool.Add(go.name, stack = new Stack<GameObject>());
            }
            if (!stack.Contains(go))
            {
                stack.Push(go);
            }
        }

        public void DestoryGameObjectImmediate(GameObject go, string bundleName)
        {
            UnityEngine.Object.DestroyImmediate(go);
            AssetBundleComponent.Instance.UnloadBundle(bundleName, true);
        }
    }

    /// <summary>
    /// The views that ship with the Model: for a prefab that has no art here, the parts of it that the code
    /// reads by their names (grid cells named by their coordinates, equipment slots by their number). Each
    /// line of View.&lt;prefab&gt; is a path below the prefab ("." is the prefab itself), where {a-b} stands for
    /// each number from a to b, then the components that part has, tag=&lt;tag&gt; for its tag, hidden if it starts hidden,
    /// refers=&lt;path&gt;[;&lt;path&gt;] for parts elsewhere in the prefab that its MonoReference holds (paths from it, ".." a step up),
    /// group=&lt;path&gt; for a toggle of the ToggleGroup at that path from it, which starts off, and on for the toggle that starts on.
    /// </summary>
    public static class View
    {
        public static void Build(GameObject prefab, string prefabName)
        {
            string text;
            using (Stream stream = typeof(View).Assembly.GetManifestResourceStream("View." + prefabName))
            {
                if (stream == null)
                {
                    return;
                }
                text = new StreamReader(stream).ReadToEnd();
            }
            foreach (string line in text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
            {
                string[] words = line.Split(' ');
                foreach (string path in Expand(words[0]))
                {
                    Transform part = prefab.transform;
                    foreach (string name in path.Split('/').Where(n => n != "."))
                    {
                        part = part.Cast<Transform>().FirstOrDefault(c => c.name == name) ?? part.AddBlankChild(name);
                    }
                    foreach (string component in words.Skip(1))
                    {
                        if (component == "hidden")
                        {
                            part.gameObject.SetActive(false);
                        }
                        else if (component.StartsWith("refers="))
                        {
                            part.gameObject.GetMonoReference().refers = component.Substring(7);
                        }
                        else if (component.StartsWith("group="))
                        {
                            // One of a group of toggles, which start off.
                            Transform holder = component.Substring(6).Split('/').Aggregate(part, (at, step) => step == ".." ? at.parent : at.Find(step));
                            Toggle toggle = part.gameObject.GetComponent<Toggle>();
                            toggle.group = holder.gameObject.GetComponent<ToggleGroup>() ?? holder.gameObject.AddComponent<ToggleGroup>();
                            toggle.SetIsOnWithoutNotify(false);
                        }
                        else if (component == "on")
                        {
                            part.gameObject.GetComponent<Toggle>().SetIsOnWithoutNotify(true);
                        }
                        else if (component.StartsWith("tag="))
                        {
                            part.gameObject.tag = component.Substring(4);
                        }
                        else
                        {
                            part.gameObject.GetComponent(ComponentType(component));
                        }
                    }
                }
            }
        }

        private static IEnumerable<string> Expand(string path)
        {
            System.Text.RegularExpressions.Match range = System.Text.RegularExpressions.Regex.Match(path, @"\{(\d+)-(\d+)\}");
            if (!range.Success)
            {
                return new[] { path };
            }
            int from = int.Parse(range.Groups[1].Value), to = int.Parse(range.Groups[2].Value);
            return Enumerable.Range(from, to - from + 1).SelectMany(i => Expand(path.Substring(0, range.Index) + i + path.Substring(range.Index + range.Length)));
        }

        private static Type ComponentType(string name)
        {
            return new[] { typeof(GameObject).Assembly, typeof(View).Assembly }.SelectMany(a => a.GetTypes()).First(t => t.Name == name && typeof(UnityEngine.Component).IsAssignableFrom(t));
        }
    }

    public enum MonoReferenceType
    {
        GameObject,
    }

    /// <summary>
    /// The named references of a prefab. A key is the name of a GameObject below this one; a key that the
    /// prefab doesn't hold gives a blank child of that name with the component asked for, made once.
    /// </summary>
    public class MonoReference : MonoBehaviour
    {
        private readonly Dictionary<string, UnityEngine.Object> assets = new Dictionary<string, UnityEngine.Object>();

        /// <summary>Parts elsewhere in the prefab that this reference holds too: paths from this part, separated by ';'.</summary>
        public string refers = "";

        public GameObject GetGameObject(string key)
        {
            Transform found = this.transform.GetComponentsInChildren<Transform>(true).Skip(1).FirstOrDefault(t => t.name == key)
                    ?? this.refers.Split(';').Where(path => path.Split('/').Last() == key)
                            .Select(path => path.Split('/').Aggregate(this.transform, (part, step) => step == ".." ? part?.parent : part?.Find(step))).FirstOrDefault(t => t != null);
            return (found ?? this.transform.AddBlankChild(key)).gameObject;
        }

        private T Get<T>(string key) where T : UnityEngine.Component => this.GetGameObject(key).GetComponent<T>();

        public Button GetButton(string key) => this.Get<Button>(key);
        public Text GetText(string key) => this.Get<Text>(key);
        public Image GetImage(string key) => this.Get<Image>(key);
        public Toggle GetToggle(string key) => this.Get<Toggle>(key);
        public InputField GetInputField(string key) => this.Get<InputField>(key);
        public Sprite GetSprite(string key) => this.GetAsset<Sprite>(key);
        public SpriteAtlas GetSpriteAtlas(string key) => this.GetAsset<SpriteAtlas>(key);
        /// <summary>A data file that ships with the Model (Model/Data), or null as for a key the prefab doesn't hold.</summary>
        public TextAsset GetTextAsset(string key) => ConfigHelper.GetData(key) is string text ? new TextAsset(text) { name = key } : null;
        public RenderTexture GetRenderTexture(string key) => this.GetAsset<RenderTexture>(key);

        /// <summary>A GameObject or component below this one, or else a blank asset of that name.</summary>
        public T GetAsset<T>(string key) where T : UnityEngine.Object
        {
            if (typeof(T) == typeof(GameObject))
            {
                return (T)(UnityEngine.Object)this.GetGameObject(key);
            }
            if (typeof(UnityEngine.Component).IsAssignableFrom(typeof(T)))
            {
                return (T)(UnityEngine.Object)this.GetGameObject(key).GetComponent(typeof(T));
            }
            if (!this.assets.TryGetValue(key, out UnityEngine.Object asset))
            {
                asset = (UnityEngine.Object)Activator.CreateInstance(typeof(T), true);
                asset.name = key;
                this.assets.Add(key, asset);
            }
            return (T)asset;
        }

        public UnityEngine.Object[] GetAssets(MonoReferenceType type)
        {
            return this.transform.GetComponentsInChildren<Transform>(true).Skip(1).Select(t => (UnityEngine.Object)t.gameObject).ToArray();
        }
    }

    public static class UnityEngineExtend
    {
        public static MonoReference GetMonoReference(this GameObject go) => go.GetComponent<MonoReference>() ?? go.AddComponent<MonoReference>();

        public static MonoReference GetMonoReference(this Transform transform) => transform.gameObject.GetMonoReference();

        public static GameObject GetGameObject(this GameObject go, string key) => go.GetMonoReference().GetGameObject(key);

        public static T GetAsset<T>(this GameObject go, string key) where T : UnityEngine.Object => go.GetMonoReference().GetAsset<T>(key);
    }

    /// <summary>The config tables that ship with the Model, one JSON object a line.</summary>
    public static class ConfigHelper
    {
        public static string GetText(string key)
        {
            using (Stream stream = typeof(ConfigHelper).Assembly.GetManifestResourceStream("Config." + key))
            {
                return stream == null ? "" : new StreamReader(stream).ReadToEnd();
            }
        }

        /// <summary>The data file of that name in Model/Data, or null.</summary>
        public static string GetData(string key)
        {
            using (Stream stream = typeof(ConfigHelper).Assembly.GetManifestResourceStream("Data." + key))
            {
                return stream == null ? null : new StreamReader(stream).ReadToEnd();
            }
        }
    }

    public static class LayerNames
    {
        public const string UI = "UI";

        public static int GetLayerInt(string name) => LayerMask.NameToLayer(name);
    }

    /// <summary>The Init object, where the scene's shared references (the cameras) hang.</summary>
    public class GlobalComponent : ETModel.Component
    {
        public static GlobalComponent Instance { get; private set; }

        public override void Awake()
        {
            Instance = this;
        }

        public MonoBehaviour MonoBehaviour => Init.instance;

        public ResourcesComponent Resources => ResourcesComponent.Instance;
    }
}
