// Plain stand-in for Unity: rendering, animation, audio and effects keep the values that code sets and draw
// nothing. Sprites, atlases, textures and materials are blank placeholders (there is no art here).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
        public FilterMode filterMode { get; set; }
    }

    public enum FilterMode
    {
        Point,
        Bilinear,
        Trilinear,
    }

    public class Texture2D : Texture
    {
        private readonly Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            this.pixels = new Color[width * height];
        }

        /// <summary>
        /// Out of range, an x past the width lands on the next row and a point outside the array
        /// throws, unlike Unity, which clamps or repeats it by the wrap mode.
        /// </summary>
        public void SetPixel(int x, int y, Color color) => this.pixels[y * this.width + x] = color;

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
            {
                for (int i = 0; i < blockWidth; i++)
                {
                    this.SetPixel(x + i, y + j, colors[j * blockWidth + i]);
                }
            }
        }

        public Color GetPixel(int x, int y) => this.pixels[y * this.width + x];

        /// <summary>
        /// Does nothing here, as GetPixel reads the pixel array directly; in Unity, Apply uploads
        /// pixel changes to the GPU.
        /// </summary>
        public void Apply()
        {
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture()
        {
        }

        public RenderTexture(RenderTexture textureToCopy)
        {
            this.width = textureToCopy.width;
            this.height = textureToCopy.height;
        }
    }

    public class Sprite : Object
    {
        public Rect rect { get; private set; } = new Rect(0, 0, 100, 100);
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, name = texture?.name ?? "" };
    }

    public class Material : Object
    {
        /// <summary>
        /// Copies nothing in this stub, unlike Unity, which copies the other material's properties.
        /// </summary>
        public void CopyPropertiesFromMaterial(Material mat)
        {
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public Material[] materials { get; set; } = { new Material() };
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class Light : Behaviour
    {
    }

    public enum RenderMode
    {
        ScreenSpaceOverlay,
        ScreenSpaceCamera,
        WorldSpace,
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
        public RenderMode renderMode { get; set; }
        public float planeDistance { get; set; } = 100;
        public float scaleFactor { get; set; } = 1;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Stays true until Stop, unlike Unity, where it turns false when a clip that does not loop
        /// ends.
        /// </summary>
        public void Play() => this.isPlaying = true;
        public void Stop() => this.isPlaying = false;
        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public enum ParticleSystemStopBehavior
    {
        StopEmittingAndClear,
        StopEmitting,
    }

    public class ParticleSystem : Component
    {
        private bool playing;

        /// <summary>A struct as in Unity, whose setters still reach the particle system it came from.</summary>
        public struct MainModule
        {
            private readonly Settings settings;

            internal MainModule(Settings settings)
            {
                this.settings = settings;
            }

            public int maxParticles
            {
                get => this.settings.maxParticles;
                set => this.settings.maxParticles = value;
            }
        }

        internal class Settings
        {
            public int maxParticles = 1000;
        }

        private readonly Settings settings = new Settings();

        public MainModule main => new MainModule(this.settings);

        public bool IsAlive(bool withChildren) => this.playing;
        public void Play() => this.playing = true;
        public void Play(bool withChildren) => this.playing = true;
        public void Stop() => this.playing = false;
        /// <summary>
        /// Stops at once whatever the behavior, so IsAlive is false right away, unlike Unity, where
        /// live particles can keep it true after emission stops.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) => this.playing = false;
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public enum AnimatorControllerParameterType
    {
        Float = 1,
        Int = 3,
        Bool = 4,
        Trigger = 9,
    }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public AnimatorControllerParameterType type { get; set; }
    }

    public struct AnimatorStateInfo
    {
        internal string stateName;

        public float normalizedTime { get; internal set; }
        /// <summary>
        /// Not Unity's hash of the layer-qualified state path, so it matches no hash from
        /// Animator.StringToHash.
        /// </summary>
        public int fullPathHash => this.stateName?.GetHashCode() ?? 0;

        public bool IsName(string name) => this.stateName == name;
    }

    /// <summary>Keeps the parameters that code sets; there are no clips, so every layer rests in its "Empty" state.</summary>
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, (AnimatorControllerParameterType type, object value)> values = new Dictionary<string, (AnimatorControllerParameterType, object)>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1;

        public AnimatorControllerParameter[] parameters =>
                this.values.Select(p => new AnimatorControllerParameter { name = p.Key, type = p.Value.type }).ToArray();

        public bool GetBool(string name) => this.values.TryGetValue(name, out var v) && v.value is bool b && b;
        public float GetFloat(string name) => this.values.TryGetValue(name, out var v) && v.value is float f ? f : 0;
        public int GetInteger(string name) => this.values.TryGetValue(name, out var v) && v.value is int i ? i : 0;
        /// <summary>
        /// A name not yet set is added here, unlike Unity, which warns about an unknown parameter
        /// and changes nothing.
        /// </summary>
        public void SetBool(string name, bool value) => this.values[name] = (AnimatorControllerParameterType.Bool, value);
        public void SetFloat(string name, float value) => this.values[name] = (AnimatorControllerParameterType.Float, value);
        public void SetInteger(string name, int value) => this.values[name] = (AnimatorControllerParameterType.Int, value);
        public void SetTrigger(string name) => this.values[name] = (AnimatorControllerParameterType.Trigger, true);
        public void ResetTrigger(string name) => this.values[name] = (AnimatorControllerParameterType.Trigger, false);

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { stateName = "Empty", normalizedTime = 1 };
    }
}

namespace UnityEngine.U2D
{
    /// <summary>A blank atlas: every sprite asked for is a blank sprite of that name.</summary>
    public class SpriteAtlas : Object
    {
        public Sprite GetSprite(string name) => new Sprite { name = name };
    }
}

namespace UnityEditor
{
    public static class EditorApplication
    {
        public static bool isPlaying { get; set; }
    }
}
