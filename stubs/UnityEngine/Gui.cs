// Stand-in for the Unity engine's immediate-mode GUI, fonts and textures. Nothing is rendered:
// each GUI.DrawTexture or GUI.Label call appends one line to GUI.log (kind, rectangle, colour,
// text or texture name), which the host prints and clears each frame. Text is measured at half
// the font size per character, and as high as the font size.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public enum ScaleMode
    {
        StretchToFill
    }

    public static class GUI
    {
        public static Color color = Color.white;
        public static readonly List<string> log = new List<string>();

        public static void DrawTexture(Rect position, Texture image)
        {
            record("DrawTexture", position, color, image == null ? null : image.name);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect, Color color, float borderWidth, float borderRadius)
        {
            record(borderWidth > 0 ? "DrawBorder" : "DrawTexture", position, color, image == null ? null : image.name);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            record("Label", position, style.normal.textColor, text);
        }

        static void record(string kind, Rect r, Color c, string text)
        {
            log.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1},{2} {3}x{4} {5}{6}", kind, r.x, r.y, r.width, r.height, c.ToHex(), text == null ? "" : " " + text));
        }
    }

    public class GUIContent
    {
        public string text;

        public GUIContent(string text)
        {
            this.text = text;
        }
    }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public Font font;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();

        public Vector2 CalcSize(GUIContent content)
        {
            int size = Font.sizeOrDefault(fontSize);
            return new Vector2(Font.widthOf(content.text, size), size);
        }
    }

    public class Font : Object
    {
        public Material material = new Material();

        internal static int sizeOrDefault(int fontSize)
        {
            return fontSize > 0 ? fontSize : 13;
        }

        internal static float widthOf(string text, float size)
        {
            return (text ?? string.Empty).Length * size / 2f;
        }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public static readonly Texture2D whiteTexture = new Texture2D { name = "white", width = 4, height = 4 };
    }

    public class Sprite : Object
    {
    }
}
