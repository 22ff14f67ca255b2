// Plain stand-in for Unity: time, application paths, PlayerPrefs, logging, input, screen, camera, physics,
// scenes and asset bundles. Nothing is drawn; a ray cast hits the flat ground (y = 0) of the empty scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; private set; }
        /// <summary>
        /// This stub gives game time here, so it advances only as frames are stepped. Unity's value
        /// is real time since startup.
        /// </summary>
        public static float realtimeSinceStartup => time;

        internal static void Advance(float delta)
        {
            deltaTime = delta;
            time += delta;
            frameCount++;
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android,
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// This is a fixed name in this stub, whereas Unity returns the company name set in the
        /// player settings.
        /// </summary>
        public static string companyName => "Program";
        public static bool isMobilePlatform => false;
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

        /// <summary>A folder beside the program; the setting UNITY_PERSISTENT_DATA_PATH points it elsewhere.</summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH") ?? Path.Combine(AppContext.BaseDirectory, "PersistentData");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        public static event Action quitting;

        /// <summary>
        /// The URL is only written to the log here; Unity would open it.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log($"OpenURL {url}");

        public static void Quit()
        {
            EngineLoop.Quit();
            quitting?.Invoke();
        }
    }

    /// <summary>Kept in a JSON file under Application.persistentDataPath.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> values;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Values.TryGetValue(key, out string v) && float.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out string v) ? v : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void SetInt(string key, int value) => Set(key, value.ToString());
        public static void SetFloat(string key, float value) => Set(key, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, value);

        /// <summary>
        /// Every set writes the file at once in this stub. Unity keeps changes in memory until Save
        /// is called or the application quits.
        /// </summary>
        private static void Set(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));

        /// <summary>Forgets what was read, so the next read comes from the file again, as after a restart.</summary>
        public static void Reload() => values = null;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine($"Warning: {message}");
        public static void LogError(object message) => Console.Error.WriteLine($"Error: {message}");
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// System.Text.Json also writes public properties. Unity's JsonUtility writes only
        /// serializable fields.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        Alpha1 = 49,
        Alpha2 = 50,
        Alpha3 = 51,
        Alpha4 = 52,
        Alpha5 = 53,
        Alpha6 = 54,
        A = 97,
        D = 100,
        Q = 113,
        R = 114,
        S = 115,
        W = 119,
        Keypad1 = 257,
        Keypad2 = 258,
        Keypad3 = 259,
        Keypad5 = 261,
        Keypad6 = 262,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    /// <summary>
    /// There is no touch screen here. The host clicks the mouse (Click), which holds the left button down for
    /// the next frame, and holds keys (Hold); the Horizontal and Vertical axes follow W/A/S/D and the arrow
    /// keys as Unity's default input does, easing towards the keys held at 3 a second and snapping to 0 when
    /// turned the other way.
    /// </summary>
    public static class Input
    {
        private static int clickFrame = -1;

        /// <summary>The keys held: the frame each went down, the time it is let go and the frame it went up.</summary>
        private static readonly Dictionary<KeyCode, (int down, float until, int up)> keys = new Dictionary<KeyCode, (int, float, int)>();

        /// <summary>The keys that move each axis up and down.</summary>
        private static readonly Dictionary<string, (KeyCode[] up, KeyCode[] down)> axisKeys = new Dictionary<string, (KeyCode[], KeyCode[])>
        {
            ["Horizontal"] = (new[] { KeyCode.D, KeyCode.RightArrow }, new[] { KeyCode.A, KeyCode.LeftArrow }),
            ["Vertical"] = (new[] { KeyCode.W, KeyCode.UpArrow }, new[] { KeyCode.S, KeyCode.DownArrow }),
        };

        private static readonly Dictionary<string, float> axes = axisKeys.Keys.ToDictionary(name => name, name => 0f);

        public static Vector3 mousePosition { get; private set; }
        public static bool mousePresent => true;
        public static bool touchSupported => false;
        public static int touchCount => 0;

        /// <summary>Stand-in only: a left click at that screen position, seen during the next frame.</summary>
        public static void Click(Vector3 screenPosition)
        {
            mousePosition = screenPosition;
            clickFrame = Time.frameCount + 1;
        }

        /// <summary>Stand-in only: the key goes down in the next frame and is let go after that many seconds.</summary>
        public static void Hold(KeyCode key, float seconds) => keys[key] = (Time.frameCount + 1, Time.time + seconds, int.MaxValue);

        /// <summary>At the start of each frame: keys whose time is up are let go, and the axes follow the keys held.</summary>
        internal static void NextFrame()
        {
            foreach (KeyValuePair<KeyCode, (int down, float until, int up)> key in keys.ToList())
            {
                if (key.Value.up < Time.frameCount)
                {
                    keys.Remove(key.Key);
                }
                else if (key.Value.up == int.MaxValue && key.Value.down < Time.frameCount && key.Value.until <= Time.time)
                {
                    keys[key.Key] = (key.Value.down, key.Value.until, Time.frameCount);
                }
            }
            foreach (string name in axisKeys.Keys)
            {
                float target = GetAxisRaw(name), value = target * axes[name] < 0 ? 0 : axes[name], step = 3 * Time.deltaTime;
                axes[name] = target != 0 ? Mathf.Clamp(value + target * step, -1, 1) : Math.Abs(value) <= step ? 0 : value - Math.Sign(value) * step;
            }
        }

        public static Touch GetTouch(int index) => throw new ArgumentException("Index out of bounds.");
        public static bool GetKeyDown(KeyCode key) => keys.TryGetValue(key, out var k) && k.down == Time.frameCount;
        public static bool GetKeyUp(KeyCode key) => keys.TryGetValue(key, out var k) && k.up == Time.frameCount;
        /// <summary>
        /// This stub reports the button as held only on the click frame. Unity's GetMouseButton
        /// stays true on every frame the button is down.
        /// </summary>
        public static bool GetMouseButton(int button) => GetMouseButtonDown(button);
        public static bool GetMouseButtonDown(int button) => button == 0 && Time.frameCount == clickFrame;
        public static bool GetMouseButtonUp(int button) => button == 0 && Time.frameCount == clickFrame + 1;
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        public static float GetAxisRaw(string axisName) => axisKeys.TryGetValue(axisName, out var keysOf)
                ? (keysOf.up.Any(Held) ? 1 : 0) - (keysOf.down.Any(Held) ? 1 : 0) : 0;

        private static bool Held(KeyCode key) => keys.TryGetValue(key, out var k) && k.down <= Time.frameCount && Time.frameCount < k.up;
    }

    public static class GUIUtility
    {
        public static int hotControl { get; set; }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 1280 by 720 in this stub.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public struct LayerMask
    {
        private static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        /// <summary>
        /// An unknown name is added as a new layer and its index is returned. Unity instead returns
        /// -1 for a layer name that is not defined.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            if (!names.Contains(layerName))
            {
                names.Add(layerName);
            }
            return names.IndexOf(layerName);
        }
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4,
    }

    /// <summary>
    /// Draws nothing. Screen and world points map onto each other as a top-down view: screen x, y is world x, z.
    /// </summary>
    public class Camera : Behaviour
    {
        public static Camera main => SceneManager.AllRootObjects().Where(r => r.activeSelf)
                .SelectMany(r => r.GetComponentsInChildren<Camera>()).FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

        public CameraClearFlags clearFlags { get; set; }
        public Color backgroundColor { get; set; }
        public RenderTexture targetTexture { get; set; }
        public bool orthographic { get; set; }
        public float farClipPlane { get; set; } = 1000;
        public float fieldOfView { get; set; } = 60;
        public int cullingMask { get; set; } = -1;

        public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(position.x, position.z, position.y);
        public Vector3 ScreenToWorldPoint(Vector3 position) => new Vector3(position.x, position.z, position.y);
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x, this.farClipPlane, pos.y), Vector3.down);

        public void Render()
        {
        }
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // This stub ignores the camera and the rect's pivot, rotation and scale, and only
            // subtracts the rect's position.
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }
    }

    public enum CollisionFlags
    {
        None = 0,
        Below = 4,
    }

    public class Collider : Component
    {
        private bool enabledValue = true;

        public bool enabled { get => this.enabledValue; set => this.enabledValue = value; }
        public bool isTrigger { get; set; }
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
    }

    public class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        /// <summary>
        /// This stub always reports the controller as grounded.
        /// </summary>
        public bool isGrounded => true;

        public CollisionFlags Move(Vector3 motion)
        {
            // The move is applied in full with no collision, and the result always says Below.
            // Unity's controller stops at colliders.
            this.transform.position += motion;
            return CollisionFlags.Below;
        }
    }

    public class Rigidbody : Component
    {
    }

    public static class Physics
    {
        private static Collider ground;

        public static bool autoSyncTransforms { get; set; }

        /// <summary>The flat ground of every scene: a collider tagged Ground at y = 0.</summary>
        private static Collider Ground
        {
            get
            {
                if (ground == null)
                {
                    GameObject go = new GameObject("Ground", true, false) { tag = "Ground" };
                    ground = go.AddComponent<Collider>();
                }
                return ground;
            }
        }

        public static RaycastHit[] RaycastAll(Ray ray) => RaycastAll(ray, float.PositiveInfinity);

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) => RaycastAll(ray.origin, ray.direction, maxDistance);

        /// <summary>What a ray hits, nearest first: the colliders that stand within a unit of it, and the ground.</summary>
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance)
        {
            Vector3 d = direction.normalized;
            List<(float distance, RaycastHit hit)> hits = new List<(float, RaycastHit)>();
            foreach (Collider collider in SceneManager.AllRootObjects().Where(r => r.activeInHierarchy).SelectMany(r => r.GetComponentsInChildren<Collider>()))
            {
                Vector3 p = collider.transform.position;
                float along = Vector3.Dot(p - origin, d);
                // The test ignores each collider's shape and size, including a SphereCollider's
                // radius. A collider is hit when its position is within one unit of the ray.
                if (collider.enabled && along >= 0 && along <= maxDistance && (origin + d * along - p).magnitude <= 1)
                {
                    hits.Add((along, new RaycastHit { collider = collider, point = origin + d * along }));
                }
            }
            if (Math.Abs(d.y) > 1e-6f && -origin.y / d.y >= 0 && -origin.y / d.y <= maxDistance)
            {
                hits.Add((-origin.y / d.y, new RaycastHit { collider = Ground, point = origin + d * (-origin.y / d.y) }));
            }
            // The hits are sorted by distance here. Unity returns RaycastAll hits in no particular
            // order.
            return hits.OrderBy(h => h.distance).Select(h => h.hit).ToArray();
        }
    }

    public class AsyncOperation
    {
        private int framesLeft;
        private readonly Action onDone;

        internal AsyncOperation(int frames, Action onDone)
        {
            this.framesLeft = frames;
            this.onDone = onDone;
            if (frames <= 0)
            {
                this.Finish();
                return;
            }
            EngineLoop.FrameUpdate += this.Step;
        }

        public bool isDone { get; private set; }
        public float progress { get; private set; }
        public event Action<AsyncOperation> completed;

        private void Step()
        {
            this.framesLeft--;
            this.progress = Math.Min(0.9f, this.progress + 0.3f);
            if (this.framesLeft <= 0)
            {
                EngineLoop.FrameUpdate -= this.Step;
                this.Finish();
            }
        }

        private void Finish()
        {
            this.onDone?.Invoke();
            this.progress = 1;
            this.isDone = true;
            this.completed?.Invoke(this);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// This stub finishes the operation at once, inside its constructor, so a completed handler
        /// added afterwards is never called.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation(0, null);
    }

    /// <summary>There are no bundles here: every asset a bundle is asked for is a blank placeholder of that name.</summary>
    public class AssetBundle : Object
    {
        private readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static AssetBundle LoadFromFile(string path) => new AssetBundle { name = Path.GetFileName(path) };

        public T LoadAsset<T>(string name) where T : Object => (T)this.LoadAsset(name, typeof(T));

        public Object LoadAsset(string name, Type type)
        {
            if (!this.assets.TryGetValue(name, out Object asset) || !type.IsInstanceOfType(asset))
            {
                asset = type == typeof(GameObject) || type == typeof(Object) ? GameObject.CreateBlankAsset(name) : (Object)Activator.CreateInstance(type, true);
                asset.name = name;
                this.assets[name] = asset;
            }
            return asset;
        }

        /// <summary>
        /// The argument is ignored in this stub: every cached placeholder is forgotten either way.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) => this.assets.Clear();
    }

    public class TextAsset : Object
    {
        public TextAsset() : this("")
        {
        }

        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }
}

namespace UnityEngine.SceneManagement
{
    public class Scene
    {
        internal readonly List<GameObject> roots = new List<GameObject>();

        internal Scene(string name)
        {
            this.name = name;
        }

        public string name { get; }
        public bool isLoaded => true;

        public GameObject[] GetRootGameObjects() => this.roots.ToArray();
    }

    /// <summary>Engine scenes are not written: loading a scene by name gives an empty scene of that name.</summary>
    public static class SceneManager
    {
        private static Scene active = new Scene("Init");
        internal static readonly Scene DontDestroyOnLoadScene = new Scene("DontDestroyOnLoad");

        public static Scene GetActiveScene() => active;

        public static AsyncOperation LoadSceneAsync(string sceneName) => new AsyncOperation(3, () => LoadScene(sceneName));

        /// <summary>
        /// The new scene becomes active and the old roots are destroyed within this call. Unity
        /// loads the scene during the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Scene old = active;
            active = new Scene(sceneName);
            foreach (GameObject root in old.roots.ToList())
            {
                UnityEngine.Object.DestroyImmediate(root);
            }
        }

        internal static IEnumerable<GameObject> AllRootObjects() => DontDestroyOnLoadScene.roots.Concat(active.roots).ToList();
    }
}
