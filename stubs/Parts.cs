// Stand-in for the Unity engine's input, screen, sound, physics parts, GUI, scene loading and device
// storage, which are not rebuilt: what the scripts call, kept in memory for the host to feed and print.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // The host sets the touches of one frame; the frame loop clears them.
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch (int index) { return touches[index]; }
    }

    public static class Screen
    {
        public static int width = 640, height = 480;
        public static void SetResolution (int width, int height, bool fullscreen, int preferredRefreshRate) { Screen.width = width; Screen.height = height; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class GUIStyle { }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    // The renderer is not rebuilt: it keeps what the last frame drew for the host to print.
    public static class GUI
    {
        public static Color color;
        public static int depth;
        public static List<(string what, Rect rect, float alpha)> drawn = new List<(string, Rect, float)>();
        public static void Label (Rect position, string text, GUIStyle style) { drawn.Add(("label " + text, position, color.a)); }
        public static void DrawTexture (Rect position, Texture image) { drawn.Add(("texture " + image.name, position, color.a)); }
    }

    // A button's screen rectangle, in pixels with the origin at the bottom left.
    public class GUITexture : Component
    {
        public Rect pixelInset;

        public bool HitTest (Vector2 screenPosition)
        {
            return screenPosition.x >= pixelInset.x && screenPosition.x < pixelInset.x + pixelInset.width
                && screenPosition.y >= pixelInset.y && screenPosition.y < pixelInset.y + pixelInset.height;
        }
    }

    // No sound is made: Play only marks the source as playing.
    public class AudioSource : Component
    {
        public bool isPlaying;
        public void Play () { isPlaying = true; }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public static class Application
    {
        public static string loadedLevelName;

        // The frame loop builds the level at the end of the frame.
        public static void LoadLevel (string name) { Engine.pending = name; }
    }

    // Device storage is not rebuilt: the values are kept in memory for the life of the process.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt (string key) { return values.GetValueOrDefault(key); }
        public static void SetInt (string key, int value) { values[key] = value; }
    }
}
