// Stand-in for the Unity engine, not Unity's code: the built-in components and assets that the
// game's scripts use. No rendering, physics or sound output: what a player would see or hear is
// reported as one line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// The position and volume arguments are ignored here, unlike Unity, which plays the clip from
    /// a temporary source placed at that point at that volume.
    /// </summary>
    public sealed class AudioClip : Object
    {
        // Host API, not Unity's: a placeholder clip with a name and a length in seconds.
        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }

        public float length { get; }
    }

    public class AudioSource : Behaviour
    {
        float end = -1f;

        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public AudioClip clip { get; set; }
        public bool isPlaying => Host.realTime < end;

        public void Play()
        {
            if (clip == null) return;
            end = Host.realTime + clip.length;
            Host.Output("[sound] " + clip.name);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f) =>
            Host.Output("[sound] " + clip.name);
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
        public static float volume { get; set; } = 1f;
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
    }

    public class AnimationState
    {
        public float normalizedTime { get; set; }
        public float speed { get; set; } = 1f;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        internal string playing;

        /// <summary>
        /// An unknown name gets a new state, created on the spot, unlike Unity, whose indexer gives
        /// null for a state that the component does not have.
        /// </summary>
        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();

        public bool Play() => Play(playing ?? states.Keys.FirstOrDefault());

        /// <summary>
        /// Any name that is not null counts as played and gives true, unlike Unity, which gives
        /// false when the component has no animation of that name.
        /// </summary>
        public bool Play(string animation)
        {
            playing = animation;
            return animation != null;
        }
    }

    public class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 velocity { get; set; }
        }

        Particle[] particles = new Particle[0];

        public float startSize { get; set; }
        public int particleCount => particles.Length;

        public int GetParticles(Particle[] into)
        {
            int n = Math.Min(into.Length, particles.Length);
            Array.Copy(particles, into, n);
            return n;
        }

        public void SetParticles(Particle[] from, int size) => particles = from.Take(size).ToArray();
    }

    public class Rigidbody : Component
    {
        public float drag { get; set; }
    }

    public class Material
    {
        public Color color { get; set; } = Color.white;
    }

    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }

    public class Camera : Behaviour
    {
        // The first enabled camera on an active object tagged MainCamera.
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
    }

    public struct ContactPoint
    {
        public Vector3 point { get; internal set; }
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
        public ContactPoint[] contacts { get; internal set; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Sprite : Object { }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset { get; set; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        float fill = 1f;

        public float fillAmount { get => fill; set => fill = Mathf.Clamp(value, 0f, 1f); }
        public Color color { get; set; } = Color.white;
        public Transform rectTransform => transform;
    }

    public class Button : Behaviour
    {
        public Image image => GetComponent<Image>();
    }

    // A slider from 0 to 1, so that its value and normalized value are one.
    public class Slider : Behaviour
    {
        float v;

        public float value { get => v; set => v = Mathf.Clamp(value, 0f, 1f); }
        public float normalizedValue { get => value; set => this.value = value; }
    }
}
