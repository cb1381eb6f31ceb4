/*
 * Drives the game from Unity. Start sizes the logical screen and loads assets. Update turns keys
 * and the mouse into the game's key codes and pointer 0, then runs one tick. OnGUI paints. Input
 * must come before GameCanvas.update, which clears the one-frame flags.
 */
using UnityEngine;

/// <summary>
/// The behaviour Unity starts: it sets the game up, feeds it the input of each frame and paints it.
/// </summary>
public class Main : MonoBehaviour
{
    private mGraphics g = new mGraphics();

    void Start()
    {
        // Integer zoom against 240 rows: 720 pixels high gives 3, so a 1280-wide screen is 426 by
        // 240 logical; smaller screens fall back to 1.
        mGraphics.zoomLevel = Screen.height / 240;
        if (mGraphics.zoomLevel < 1)
            mGraphics.zoomLevel = 1;
        MapScr.gsw = Screen.width / mGraphics.zoomLevel;
        MapScr.gsh = Screen.height / mGraphics.zoomLevel;
        MyFont.loadFont();
        CText.load();
        MySound.load();
        GameCanvas.currentScreen = MapScr.gI();
        MapScr.loadSplashScr();
    }

    void Update()
    {
        mapKey(KeyCode.UpArrow, 2);
        mapKey(KeyCode.DownArrow, 8);
        mapKey(KeyCode.LeftArrow, 4);
        mapKey(KeyCode.RightArrow, 6);
        mapKey(KeyCode.Space, 5);
        mapKey(KeyCode.Escape, 0);
        for (int i = 0; i < 10; i++)
            mapKey(KeyCode.Alpha0 + i, i);
        int x = (int)Input.mousePosition.x / mGraphics.zoomLevel;
        // Unity counts mouse y from the bottom; flipping it makes y grow downward as the game
        // expects.
        int y = (Screen.height - (int)Input.mousePosition.y) / mGraphics.zoomLevel;
        if (Input.GetMouseButtonDown(0))
            GameCanvas.pointerPressed(x, y, 0);
        else if (Input.GetMouseButton(0))
            GameCanvas.pointerDragged(x, y, 0);
        // Tested apart from the down check, so a press and a release in one frame both reach the
        // game.
        if (Input.GetMouseButtonUp(0))
            GameCanvas.pointerReleased(x, y, 0);
        GameCanvas.update();
    }

    void OnGUI()
    {
        GameCanvas.paint(g);
    }

    private static void mapKey(KeyCode key, int keyCode)
    {
        if (Input.GetKeyDown(key))
            GameCanvas.keyPressedz(keyCode);
        if (Input.GetKeyUp(key))
            GameCanvas.keyReleasedz(keyCode);
    }
}
