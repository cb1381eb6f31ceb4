/*
 * Holds the game's shared input and screen state as statics and runs one tick of it. Key and
 * pointer events set flags here. update routes keys to the popup if there is one, else to the
 * screen, then advances the screen, bumps gameTick and clears the one-frame flags. So keyPressed
 * and the pointer's click, just-down and just-release flags last one update. paint draws the
 * screen, the popup and the waiting dialog in that order.
 */
using UnityEngine;

/// <summary>
/// The J2ME canvas: key and pointer state, the current screen and popup, and the per-frame update
/// and paint that Main drives.
/// </summary>
public class GameCanvas
{
    /// <summary>
    /// Counts update calls; other code uses it for timing and for parity.
    /// </summary>
    public static int gameTick;
    public static MyScreen currentScreen;
    public static Popup currentPopup;
    public static bool enableTouch = true;
    public static string test = string.Empty;
    public static float perZoom = 1f, perWScreen = 1f, perHScreen = 1f;

    /// <summary>
    /// Indexed by key code 0 to 9. keyHold lasts until the key is released; keyPressed lasts only
    /// until the next update.
    /// </summary>
    public static bool[] keyHold = new bool[10];
    public static bool[] keyPressed = new bool[10];

    public static int[] px = new int[2], py = new int[2];
    static int[] pxFirst = new int[2], pyFirst = new int[2];
    public static bool[] isPointerDown = new bool[2], isPointerClick = new bool[2], isPointerJustDown = new bool[2], isPointerJustRelease = new bool[2];

    /// <summary>
    /// currentScreen must be set first, and a code outside 0 to 9 throws.
    /// </summary>
    public static void keyPressedz(int keyCode)
    {
        keyPressed[keyCode] = true;
        keyHold[keyCode] = true;
        currentScreen.keyPress(keyCode);
    }

    public static void keyReleasedz(int keyCode)
    {
        keyHold[keyCode] = false;
    }

    public static void pointerPressed(int x, int y, int i)
    {
        if (!enableTouch) return;
        px[i] = pxFirst[i] = x;
        py[i] = pyFirst[i] = y;
        isPointerDown[i] = isPointerClick[i] = isPointerJustDown[i] = true;
    }

    public static void pointerDragged(int x, int y, int i)
    {
        if (!isPointerDown[i]) return;
        px[i] = x;
        py[i] = y;
        isPointerJustDown[i] = true;
    }

    public static void pointerReleased(int x, int y, int i)
    {
        if (!isPointerDown[i]) return;
        px[i] = x;
        py[i] = y;
        isPointerDown[i] = false;
        isPointerJustRelease[i] = true;
    }

    public static bool isPoint(float x, float y, float w, float h, int i)
    {
        // The edges count as inside, so a point at exactly x + w still hits.
        return px[i] >= x && px[i] <= x + w && py[i] >= y && py[i] <= y + h;
    }

    /// <summary>How far pointer i has moved since it went down.</summary>
    public static int dx(int i)
    {
        return Mathf.Abs(px[i] - pxFirst[i]);
    }

    public static int dy(int i)
    {
        return Mathf.Abs(py[i] - pyFirst[i]);
    }

    public static void clearKey()
    {
        clearKeyPressed();
        clearKeyHold();
    }

    public static void clearKeyPressed()
    {
        System.Array.Clear(keyPressed);
    }

    public static void clearKeyHold()
    {
        System.Array.Clear(keyHold);
    }

    /// <summary>Loads an image from Resources; the path is given as "/dir/name.png".</summary>
    public static Image loadImageX(string path)
    {
        // "/dir/name.png" becomes "dir/name.png" and then "dir/name", dropping the extension as
        // Resources.Load expects; a path with no dot makes Substring throw.
        string name = path.TrimStart('/');
        Texture2D texture = Resources.Load(name.Substring(0, name.LastIndexOf('.'))) as Texture2D;
        if (texture == null) return null;
        Image img = new Image();
        img.texture = texture;
        img.w = texture.width;
        img.h = texture.height;
        return img;
    }

    public static void update()
    {
        // While the waiting dialog shows, neither the screen nor the popup reads keys, yet the
        // screen still updates.
        if (!WaitingDlg.gI().isShow)
        {
            if (currentPopup != null)
                currentPopup.updateKey();
            else
                currentScreen.updateKey();
        }
        currentScreen.update();
        gameTick++;
        // Cleared after the screen has run, so each press is seen in exactly one update.
        clearKeyPressed();
        for (int i = 0; i < isPointerClick.Length; i++)
            isPointerClick[i] = isPointerJustDown[i] = isPointerJustRelease[i] = false;
    }

    public static void paint(mGraphics g)
    {
        // The popup is drawn after the screen so it sits on top, and the dialog is drawn last of
        // all.
        currentScreen.paint(g);
        if (currentPopup != null)
            currentPopup.paint(g);
        WaitingDlg.gI().paint(g);
    }
}
