// Stand-in for the Unity engine's parts and services (UnityEngine.TextMesh, Renderer, Camera,
// AudioSource, Animation, Physics, Input, Resources, Application, ...): they keep the state the
// game's scripts set and read; nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
        public Color color = Color.white;

        /// <summary>The shaders' tint (_Color, _TintColor) is the material's colour.</summary>
        public void SetColor(string propertyName, Color value) => color = value;
    }

    public sealed class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        internal TextMesh() { }
    }

    public class Renderer : Component
    {
        Material own;
        public bool enabled = true;

        public Material material
        {
            get => own ??= new Material { name = name };
            set => own = value;
        }

        internal override void CopyTo(Component copy, Func<object, object> map)
        {
            Renderer r = (Renderer)copy;
            r.enabled = enabled;
            if (own != null) r.own = new Material { name = own.name, mainTexture = own.mainTexture, color = own.color };
        }
    }

    public sealed class MeshRenderer : Renderer { }

    public class Collider : Component { }

    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        /// <summary>
        /// The screen position is ignored: every ray starts at the camera and points along its
        /// local forward axis, while Unity aims the ray through the given screen point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(transform.position, transform.rotation * new Vector3(0, 0, 1)) { camera = this };
    }

    public struct Ray
    {
        internal Camera camera;
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; camera = null; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider == null ? null : collider.transform;
    }

    public static class Physics
    {
        /// <summary>Hits the object the pointer is on when it is active, carries a collider and lies
        /// under the camera's parent (the window the camera belongs to).</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            // The ray's origin, direction and maxDistance are not used; Unity tests the actual
            // line against colliders within maxDistance.
            hitInfo = default;
            GameObject target = Input.pointer;
            if (target == null || ray.camera == null || !target.activeInHierarchy) return false;
            Collider collider = (Collider)target.GetComponent(typeof(Collider));
            if (collider == null) return false;
            Transform window = ray.camera.transform.parent ?? ray.camera.transform;
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                if (t == window)
                {
                    hitInfo.collider = collider;
                    return true;
                }
            }
            return false;
        }
    }

    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1f;
        public float volume = 1f;
        public float time;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            if (!enabled || clip == null) return;
            time = 0;
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
            time = 0;
        }

        internal override void OnEnabledChanged() { if (!enabled) Stop(); }

        internal void Advance(float dt)
        {
            if (!isPlaying) return;
            time += dt * pitch;
            if (time >= clip.length || time < 0) Stop();
        }
    }

    public sealed class AnimationState
    {
        public float normalizedTime;
        public float speed = 1f;
        internal bool playing;
    }

    public sealed class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        /// <summary>
        /// An unknown name makes a new empty state here, and Play always returns true; Unity's
        /// indexer gives null and Play returns false when no clip has that name.
        /// </summary>
        public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState();

        public bool Play(string animation)
        {
            this[animation].playing = true;
            return true;
        }

        internal void Advance(float dt)
        {
            foreach (AnimationState s in states.Values)
            {
                if (!s.playing) continue;
                s.normalizedTime += dt * s.speed;
                if (s.normalizedTime >= 1f || s.normalizedTime < 0f)
                {
                    s.normalizedTime = 0f;
                    s.playing = false;
                }
            }
        }
    }

    public enum KeyCode
    {
        None, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12
    }

    public static class Input
    {
        internal static GameObject pointer;
        internal static int button = -1;
        internal static KeyCode key = KeyCode.None;
        internal static float wheel;

        /// <summary>
        /// Always the screen centre, (640, 360, 0) with the fixed 1280 by 720 size; Unity reports
        /// where the real pointer is.
        /// </summary>
        public static Vector3 mousePosition => new Vector3(Screen.width / 2, Screen.height / 2, 0);
        public static bool GetMouseButtonDown(int b) => button == b;
        public static bool GetKeyDown(KeyCode k) => k != KeyCode.None && key == k;
        public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? wheel : 0f;
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Time
    {
        /// <summary>
        /// A fixed 1/60 second every frame; Unity's value is the measured time of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 60f;
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly Dictionary<(string, Type), Object> placeholders = new Dictionary<(string, Type), Object>();

        /// <summary>The host registers a prefab under its path; it leaves the scene and becomes an asset.</summary>
        public static void Register(string path, Object asset)
        {
            if (asset is GameObject g && !g.isAsset)
            {
                g.transform.parent = null;
                Scene.roots.Remove(g.transform);
                g.isAsset = true;
            }
            assets[path] = asset;
        }

        internal static void Clear()
        {
            assets.Clear();
            placeholders.Clear();
        }

        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (assets.TryGetValue(path, out Object a) && systemTypeInstance.IsInstanceOfType(a)) return a;
            Type type = systemTypeInstance == typeof(Object) ? typeof(GameObject) : systemTypeInstance;
            // Unity returns null for a path with no asset; here a named placeholder is made once
            // per path and type and the same one is returned on later calls.
            if (!placeholders.TryGetValue((path, type), out Object p))
            {
                p = type == typeof(GameObject) ? new GameObject(path, false) : (Object)Activator.CreateInstance(type, true);
                p.name = path;
                placeholders[(path, type)] = p;
            }
            return p;
        }
    }

    public enum SystemLanguage { Chinese, English, Japanese, Korean, Russian, French, German, Spanish, Unknown }

    public static class Application
    {
        public static int targetFrameRate;
        internal static bool quitting;

        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "youxi");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static string dataPath => AppContext.BaseDirectory;

        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
                {
                    case "zh": return SystemLanguage.Chinese;
                    case "ja": return SystemLanguage.Japanese;
                    case "ko": return SystemLanguage.Korean;
                    case "ru": return SystemLanguage.Russian;
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "es": return SystemLanguage.Spanish;
                    case "en": return SystemLanguage.English;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        public static void Quit() => quitting = true;
    }

    public static class RenderSettings
    {
        public static float fogStartDistance;
        public static float fogEndDistance;
        public static Color fogColor;
    }
}

namespace UnityEngine.Audio
{
    // Only imported by the scripts; the namespace needs a type to exist.
    internal static class Namespace { }
}
