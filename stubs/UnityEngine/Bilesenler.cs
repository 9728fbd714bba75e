// Engine stand-in (UnityEngine): camera, sound, light, rendering records, input, screen, debug.
// There is no renderer, sound device or sensor here: what would be drawn or played is recorded,
// and input is set by the host.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>The enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);

        /// <summary>Perspective projection; z is the depth, below 0 for a point behind.</summary>
        public Vector3 WorldToViewportPoint(Vector3 point)
        {
            var p = Quaternion.Inverse(transform.rotation) * (point - transform.position);
            float h = Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2f) / Mathf.Cos(fieldOfView * Mathf.Deg2Rad / 2f);
            float w = h * pixelWidth / pixelHeight;
            return new Vector3(0.5f + p.x / (p.z * w) / 2f, 0.5f + p.y / (p.z * h) / 2f, p.z);
        }
    }

    public class Material : Object { }
    public class Texture : Object { }
    public class AudioClip : Object { }
    public class Collider : Component { }
    public class Renderer : Component { public Material sharedMaterial; }
    public class Animator : Behaviour { }
    public class Light : Behaviour { public float intensity = 1f; }

    /// <summary>Records what would play.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public readonly List<AudioClip> oneShots = new List<AudioClip>();
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip c) => oneShots.Add(c);
    }

    public static class RenderSettings
    {
        public static Color ambientLight;
        public static Material skybox;
        public static bool fog;
    }

    public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public enum KeyCode { Escape, Menu }

    /// <summary>Set by the host for one frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static Vector3 acceleration { get; set; }
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        /// <summary>The key counts as pressed during the next frame.</summary>
        public static void PressKey(KeyCode key) => down.Add(key);
        internal static void EndFrame() => down.Clear();
    }

    public enum EventType { Repaint }
    public class Event
    {
        public EventType type;
        public static Event current;
    }

    /// <summary>Records what would be drawn this frame, with the rotation in force.</summary>
    public static class Graphics
    {
        public struct DrawCall { public Rect rect; public Texture texture; public float angle; }
        public static readonly List<DrawCall> drawn = new List<DrawCall>();
        public static void DrawTexture(Rect rect, Texture texture) => DrawTexture(rect, texture, null);
        public static void DrawTexture(Rect rect, Texture texture, Material mat) =>
            drawn.Add(new DrawCall { rect = rect, texture = texture, angle = GUIUtility.angle });
    }

    public static class GUIUtility
    {
        internal static float angle;
        public static void RotateAroundPivot(float degrees, Vector2 pivot) => angle += degrees;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
}

// The scripts name these namespaces; nothing in them is used.
namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }
