// Stand-in for the Unity engine: what the screen and the speakers would show. Nothing is drawn or
// heard; these hold the state for the host to read back.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Color color = Color.white;
        public void SetTexture(string propertyName, Texture texture) => textures[propertyName] = texture;
        public Texture GetTexture(string propertyName) => textures.TryGetValue(propertyName, out Texture t) ? t : null;
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class Light : Behaviour
    {
        public Color color = Color.white;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        /// <summary>The enabled cameras of the scene.</summary>
        public static Camera[] allCameras => Engine.Live<Camera>().Where(c => c.enabled).ToArray();

        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360), aspect = (float)Screen.width / Screen.height;
            var local = new Vector3((position.x / Screen.width * 2 - 1) * tan * aspect, (position.y / Screen.height * 2 - 1) * tan, 1);
            // The ray starts at the camera's own position here, unlike Unity, which starts it on
            // the near clip plane.
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
    }

    /// <summary>A 2D element placed at its transform position in viewport units plus pixelInset in pixels.</summary>
    public class GUIElement : Behaviour
    {
        public Rect pixelInset;
        internal Rect ScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
        public bool HitTest(Vector3 screenPosition) => ScreenRect().Contains(screenPosition);
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    }

    public class GUIText : GUIElement
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1, minDistance = 1, time;
        public bool isPlaying { get; private set; }
        /// <summary>Every clip this source played, one-shots and Play alike, in order.</summary>
        public List<AudioClip> played { get; private set; } = new List<AudioClip>();
        internal override void Reset(GameObject owner) { base.Reset(owner); played = new List<AudioClip>(); isPlaying = false; }
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
        /// <summary>
        /// isPlaying stays true until Stop in this stub, unlike Unity, which clears it when a
        /// non-looping clip ends.
        /// </summary>
        public void Play() { isPlaying = true; played.Add(clip); }
        public void Stop() => isPlaying = false;
    }

    public class AnimationState
    {
        public string name;
        public float speed = 1, normalizedTime, time;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        /// <summary>The clip that plays now, or null.</summary>
        public string playing { get; private set; }
        internal override void Reset(GameObject owner) { base.Reset(owner); states = new Dictionary<string, AnimationState>(); playing = null; }
        public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState { name = name };
        public bool isPlaying => playing != null;
        /// <summary>
        /// Any name plays and true is returned even with no such clip, unlike Unity, which returns
        /// false when the clip is missing.
        /// </summary>
        public bool Play(string name) { playing = name; return true; }
        public void CrossFade(string name) => playing = name;
        public void Stop(string name) { if (playing == name) playing = null; }
        public void Stop() => playing = null;
    }

    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientLight;
        internal static void Reset() { skybox = null; ambientLight = new Color(0.2f, 0.2f, 0.2f); }
    }

    public static class QualitySettings
    {
        static int level = 2;
        internal static void Reset() => level = 2;
        /// <summary>
        /// applyExpensiveChanges is ignored, and the index is stored as given.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
        /// <summary>Host: the level in use.</summary>
        public static int GetQualityLevel() => level;
    }

    public static class Screen
    {
        /// <summary>The device's own size, before any SetResolution.</summary>
        public const int NativeWidth = 1920, NativeHeight = 1080;
        public static int width { get; private set; } = NativeWidth;
        public static int height { get; private set; } = NativeHeight;
        public static bool fullScreen { get; private set; }
        public static int sleepTimeout;
        internal static void Reset() { width = NativeWidth; height = NativeHeight; fullScreen = false; sleepTimeout = 0; }
        /// <summary>
        /// The size changes at once in this stub, unlike Unity, which applies a resolution switch
        /// when the current frame ends.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; fullScreen = fullscreen; }
    }
}
