// Stand-in for the Unity engine's runtime services: Resources (files under the build output's
// Resources/ folder), Debug (to standard error), Screen, Application, Input (key and mouse state
// that the host sets each frame) and audio, whose output device is not rebuilt.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>No sound device here: the clip is only remembered as the last one played.</summary>
        public AudioClip lastPlayed;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            lastPlayed = clip;
        }
    }

    public static class Resources
    {
        /// <summary>Loads Resources/path with its extension: .png a texture, .ttf a font, .txt a
        /// text, .wav a clip; null when there is no such file.</summary>
        public static Object Load(string path)
        {
            string basePath = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string name = Path.GetFileName(path);
            if (File.Exists(basePath + ".png"))
            {
                byte[] head = new byte[24];
                using (FileStream f = File.OpenRead(basePath + ".png")) f.ReadExactly(head);
                return new Texture2D { name = name, width = bigEndian(head, 16), height = bigEndian(head, 20) };
            }
            if (File.Exists(basePath + ".ttf")) return new Font { name = name };
            if (File.Exists(basePath + ".txt")) return new TextAsset { name = name, text = File.ReadAllText(basePath + ".txt") };
            if (File.Exists(basePath + ".wav")) return new AudioClip { name = name };
            return null;
        }

        static int bigEndian(byte[] b, int at)
        {
            return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
    }

    public static class Application
    {
        /// <summary>Set by Quit; the host stops when it sees it.</summary>
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public enum KeyCode
    {
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly bool[] mouseHeld = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];
        /// <summary>In screen pixels, from the bottom left, as Unity gives it.</summary>
        public static Vector3 mousePosition;

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetMouseButton(int button) { return mouseHeld[button]; }
        public static bool GetMouseButtonDown(int button) { return mouseDown[button]; }
        public static bool GetMouseButtonUp(int button) { return mouseUp[button]; }

        /// <summary>The host presses or releases a key before the frame.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key)) down.Add(key);
            if (!pressed && held.Remove(key)) up.Add(key);
        }

        /// <summary>The host presses or releases a mouse button before the frame.</summary>
        public static void SetMouseButton(int button, bool pressed)
        {
            if (pressed && !mouseHeld[button]) mouseDown[button] = true;
            if (!pressed && mouseHeld[button]) mouseUp[button] = true;
            mouseHeld[button] = pressed;
        }

        /// <summary>The host ends the frame: what went down or up is now only held or free.</summary>
        public static void EndFrame()
        {
            down.Clear();
            up.Clear();
            Array.Clear(mouseDown);
            Array.Clear(mouseUp);
        }
    }
}
