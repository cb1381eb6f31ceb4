/*
 * Turns the paint code's logical-pixel calls into Unity IMGUI draws. anchorX and anchorY shift a
 * point according to the anchor, and rect multiplies it by zoomLevel. The colour set by setColor
 * stays in effect until it is changed.
 */
using UnityEngine;

/// <summary>
/// The J2ME Graphics calls the paint code uses, in logical pixels, scaled by zoomLevel onto GUI.
/// Anchors are J2ME's: HCENTER, VCENTER, LEFT, RIGHT, TOP, BOTTOM.
/// </summary>
public class mGraphics
{
    public static int zoomLevel = 1;
    public const int HCENTER = 1, VCENTER = 2, LEFT = 4, RIGHT = 8, TOP = 16, BOTTOM = 32;
    public const int FONT_SIZE = 12;

    private Color color = Color.white;
    private GUIStyle style = new GUIStyle();

    public void setColor(int rgb)
    {
        color = MyFont.getColor(rgb);
    }

    public void fillRect(int x, int y, int w, int h)
    {
        // GUI.color is global and tints every later GUI draw until it is reset, so drawImage sets
        // it back to white.
        GUI.color = color;
        GUI.DrawTexture(rect(x, y, w, h), Texture2D.whiteTexture);
    }

    public void drawRect(int x, int y, int w, int h)
    {
        // A non-zero border width makes DrawTexture draw only an outline, here one logical pixel
        // thick.
        GUI.DrawTexture(rect(x, y, w, h), Texture2D.whiteTexture, ScaleMode.StretchToFill, true, 0, color, zoomLevel, 0);
    }

    public void drawString(string s, int x, int y, int anchor)
    {
        style.font = MyFont.fontTahoma;
        style.fontSize = FONT_SIZE * zoomLevel;
        style.normal.textColor = color;
        int w = getWidth(s);
        GUI.Label(rect(anchorX(x, w, anchor), anchorY(y, FONT_SIZE, anchor), w, FONT_SIZE), s, style);
    }

    public void drawImage(Image img, int x, int y, int anchor)
    {
        GUI.color = Color.white;
        GUI.DrawTexture(rect(anchorX(x, img.w, anchor), anchorY(y, img.h, anchor), img.w, img.h), img.texture);
    }

    /// <summary>The width of a string in logical pixels.</summary>
    public static int getWidth(string s)
    {
        // The width is measured at the zoomed size and then divided back, and integer division
        // drops any fraction.
        return MyFont.getWidthFont(s, MyFont.fontTahoma, FONT_SIZE * zoomLevel) / zoomLevel;
    }

    private static int anchorX(int x, int w, int anchor)
    {
        // HCENTER wins over RIGHT, and with neither the anchor is the left edge: a 40-wide string
        // at x 120 with HCENTER starts at 100.
        if ((anchor & HCENTER) != 0) return x - w / 2;
        if ((anchor & RIGHT) != 0) return x - w;
        return x;
    }

    private static int anchorY(int y, int h, int anchor)
    {
        if ((anchor & VCENTER) != 0) return y - h / 2;
        if ((anchor & BOTTOM) != 0) return y - h;
        return y;
    }

    private static Rect rect(int x, int y, int w, int h)
    {
        return new Rect(x * zoomLevel, y * zoomLevel, w * zoomLevel, h * zoomLevel);
    }
}
