// Stand-in for the Unity engine's audio, renderers, materials, particles, camera, textures, sprites and skins: plain holders, not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object { public float length; }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1f;
        public bool playOnAwake = true;
        public float volume = 1f;
        public bool mute;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        internal override void Live(bool on) { if (on && playOnAwake && clip != null) isPlaying = true; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        Dictionary<string, float> floats = new Dictionary<string, float>();
        public Material() { }
        public Material(Material source) { color = source.color; mainTexture = source.mainTexture; mainTextureOffset = source.mainTextureOffset; floats = new Dictionary<string, float>(source.floats); }
        public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
        public void SetFloat(string name, float value) { floats[name] = value; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        [SerializeField] Material sharedMaterialValue;
        Material own;
        public Material sharedMaterial { get { return sharedMaterialValue; } set { sharedMaterialValue = value; own = null; } }
        // As in Unity, this renderer's own copy of its shared material.
        public Material material
        {
            get { return own ?? (own = sharedMaterialValue == null ? new Material() : new Material(sharedMaterialValue)); }
            set { own = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    // Plays from activation (playOnAwake) or Play(); alive while playing and, unless it loops,
    // for duration seconds.
    public sealed class ParticleSystem : Component
    {
        public float duration = 3f;
        public bool loop;
        public bool playOnAwake = true;
        float startTime;
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public void Play() { if (!isPaused) startTime = Time.time; isPlaying = true; isPaused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; isPaused = true; } }
        public void Stop() { isPlaying = isPaused = false; }
        public bool IsAlive(bool withChildren = true)
        {
            if (!isPlaying && !isPaused) return false;
            return loop || isPaused || Time.time - startTime < duration;
        }
        internal override void Live(bool on) { if (on && playOnAwake) Play(); }
    }

    public class ParticleEmitter : Component
    {
        public bool enabled = true;
        public bool emit = true;
        public float minEmission = 50f;
        public float maxEmission = 50f;
    }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        // The first active camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }
    }

    public class Texture : Object
    {
        public int width = 64;
        public int height = 64;
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12 }

    public sealed class Texture2D : Texture
    {
        public TextureFormat format = TextureFormat.RGBA32;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { this.format = format; }
        Texture2D() { }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture;
    }

    public sealed class GUISkin : Object { }
}
