using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game as the host does: Main on a GameObject, then whole frames through Host.Frame,
/// with keys and touches (in logical pixels) fed through the stand-in's Input.
/// </summary>
static class Play
{
    public static void Boot()
    {
        foreach (Main old in Object.FindObjectsOfType<Main>())
            Object.Destroy(old);
        GameCanvas.currentPopup = null;
        GameCanvas.gameTick = 0;
        GameCanvas.clearKey();
        WaitingDlg.gI().close();
        CText.lang = 1;
        MySound.isSound = true;
        new GameObject("Main").AddComponent<Main>();
        Frames(65);
    }

    /// <summary>From the start through the sound question and New game to the game screen.</summary>
    public static void NewGame()
    {
        Boot();
        Key(KeyCode.Space);
        Key(KeyCode.Space);
        Frames(12);
    }

    /// <summary>Plays through the running cut-scene and its dialogue.</summary>
    public static void SkipStory()
    {
        for (int i = 0; i < 500 && (MapScr.cutScreen || MapScr.showDlg); i++)
        {
            if (MapScr.showDlg)
                Key(KeyCode.Space);
            else
                Frames(1);
        }
    }

    public static void Frames(int n)
    {
        for (; n > 0; n--)
            Host.Frame();
    }

    public static void Key(KeyCode key, int frames = 1)
    {
        Input.SetKey(key, true);
        Frames(frames);
        Input.SetKey(key, false);
        Frames(1);
    }

    public static void Touch(int x, int y)
    {
        Input.mousePosition = new Vector3(x * mGraphics.zoomLevel, Screen.height - y * mGraphics.zoomLevel, 0);
        Input.SetMouseButton(0, true);
    }

    public static void Untouch()
    {
        Input.SetMouseButton(0, false);
        Frames(1);
    }

    public static void Tap(int x, int y)
    {
        Touch(x, y);
        Frames(1);
        Untouch();
    }

    /// <summary>Whether the next frame shows a message starting with this text, wrapped or not.</summary>
    public static bool Shown(string text)
    {
        Frames(1);
        return GUI.log.Exists(line => line.StartsWith("Label") && line.Contains(" " + text.Substring(0, System.Math.Min(12, text.Length))));
    }

    public static bool Drawn(string text)
    {
        return GUI.log.Exists(line => line.StartsWith("Label") && line.EndsWith(" " + text));
    }
}
