// Stand-in for the Unity engine's audio, renderers, materials, particles, camera, textures, sprites and skins: plain holders, not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// 20: Plays nothing in this stub; Unity creates a temporary AudioSource at the position, plays
    /// the clip on it and removes it afterwards.
    /// </summary>
    public sealed class AudioClip : Object { }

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
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        internal override void Live(bool on) { if (on && playOnAwake && clip != null) isPlaying = true; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        Dictionary<string, float> floats = new Dictionary<string, float>();
        public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        // Host: the names of the floats set, as the inspector lists them.
        public IEnumerable<string> floatNames { get { return floats.Keys; } }
    }

    public class Renderer : Component
    {
        Material own;
        // As in Unity, this renderer's own material.
        public Material material
        {
            get { return own ?? (own = new Material()); }
            set { own = value; }
        }
    }

    public class MeshRenderer : Renderer { }

    // Plays from activation or Play(); alive while playing, for duration seconds.
    public sealed class ParticleSystem : Component
    {
        public float duration = 3f;
        float startTime;
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public void Play() { if (!isPaused) startTime = Time.time; isPlaying = true; isPaused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; isPaused = true; } }
        public bool IsAlive(bool withChildren = true)
        {
            if (!isPlaying && !isPaused) return false;
            return isPaused || Time.time - startTime < duration;
        }
        internal override void Live(bool on) { if (on) Play(); }
    }

    public class ParticleEmitter : Component
    {
        public bool enabled = true;
        public float minEmission = 50f;
        public float maxEmission = 50f;
    }

    public sealed class Camera : Behaviour { }

    public class Texture : Object
    {
        public int width = 64;
        public int height = 64;
    }

    public enum TextureFormat { DXT1 = 10 }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>
        /// The format and mipmap arguments are dropped here; Unity allocates the texture in that
        /// format, with a mip chain when mipmap is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
    }

    public sealed class Sprite : Object { }

    public sealed class GUISkin : Object { }
}
