/*
 * Runs the screen flow: update() dispatches on scr each tick, and scrTick counts ticks since the
 * last reset. Splash, loading, introduction and about screens move on by themselves after a set
 * tick count or on a key or click. Menus are popups whose rows hold Command objects, so a chosen
 * row comes back as an id to commandAction, which switches screens or changes settings. start()
 * builds the tile grid from the maps text asset, and tileTypeAtPixel, updateCamera and painting
 * all read that grid and the pixel sizes it sets.
 */
using System;
using Mod.CandyEvent;
using UnityEngine;

/// <summary>
/// Screen flow, the per-tick update and the map: tiles of 16 pixels read from Resources/map/maps.
/// </summary>
public partial class MapScr : MyScreen
{
    private static MapScr instance;

    // Screen ids: 1 game, 2 loading, 3 main menu, 4 splash, 5 pause, 7 message, 8 items, 9 shop,
    // 10 sound question, 11 introduction, 12 about, 19 language.
    public static int scr;
    /// <summary>
    /// Reset to 0 by loadSplashScr and startGame; the splash and loading screens time themselves by
    /// it.
    /// </summary>
    private static int scrTick;
    private static Popup menuPopup;
    private static Image imgLogo;
    private static string msgText;

    public static int gsw = 400, gsh = 240;
    /// <summary>
    /// cmx, cmy is the camera's top-left in world pixels; pxw, pxh is the map size in pixels, set
    /// by start().
    /// </summary>
    public static int cmx, cmy, pxw, pxh;
    public static int currentMap;
    /// <summary>
    /// One int per tile, rows as long as their text lines; pxw is taken from row 0 alone.
    /// </summary>
    private static int[][] tiles;
    public const int TILE = 16;

    public static bool lowGraphic;
    public static bool paintCmdBar;
    public static string cmd2 = " ";
    public static int mateInRange = -1, npcInRange = -1;
    public static int currentCmVibrate = -1;
    public static int currentBike;
    public static int[] m_bidir = new int[1];

    // The screen's own pointer, fed from pointer 0 by updateKeyAnalog.
    public static int px, py;
    public static bool isPointerDown, isPointerClick, isPointerRelease;

    public static MapScr gI()
    {
        if (instance == null)
            instance = new MapScr();
        return instance;
    }

    /// <summary>
    /// Loads the current map: its tiles, the player's start, its enemies and its bosses, which stay
    /// hidden until the story shows them. The story's own state is left as it is.
    /// </summary>
    public void start()
    {
        // The asset is a sequence of blocks: a "map N" line, entity lines up to a "tiles" line,
        // then rows of digits up to an "end" line.
        string[] lines = ((TextAsset)Resources.Load("map/maps")).text.Split('\n');
        // When no "map N" line matches, FindIndex gives -1, so at is 0 and reading begins at the
        // file's first line.
        int at = Array.FindIndex(lines, l => l.Trim() == "map " + currentMap) + 1;
        // Enemy count and boss flags are cleared before the entity lines, because placeNj and
        // placeBoss may set them again.
        njCount = 0;
        isPigBozz = isSeaBozz = isSumoBozz = isTnBozz = false;
        pigBozzAct = sbact = smbact = 0;
        killSumoBozz = lockTn = mtSCRun = false;
        // Stops with at on the "tiles" line itself, which the row count below relies on.
        for (; lines[at].Trim() != "tiles"; at++)
        {
            string[] w = lines[at].Trim().Split(' ');
            if (w[0] == "player")
            {
                cx = int.Parse(w[1]);
                cy = int.Parse(w[2]);
            }
            else if (w[0] == "nj")
                placeNj(int.Parse(w[1]), int.Parse(w[2]), int.Parse(w[3]), int.Parse(w[4]), int.Parse(w[5]));
            else if (w.Length == 5)
                placeBoss(w[0], int.Parse(w[1]), int.Parse(w[2]), int.Parse(w[3]), int.Parse(w[4]));
        }
        int rows = Array.FindIndex(lines, at, l => l.Trim() == "end") - at - 1;
        tiles = new int[rows][];
        for (int r = 0; r < rows; r++)
        {
            string row = lines[at + 1 + r].Trim();
            tiles[r] = new int[row.Length];
            for (int c = 0; c < row.Length; c++)
                tiles[r][c] = row[c] - '0';
        }
        // E.g. a first row of 50 characters makes pxw 800.
        pxw = tiles[0].Length * TILE;
        pxh = rows * TILE;
        cdir = 1;
        cact = 1;
        cvx = cvy = cp1 = 0;
        cHP = cmaxHP;
        cMP = cmaxMP;
        gongTime = tanHinhTime = 0;
        clearEffects();
        // Placing the camera here means the first frame already shows the start position.
        updateCamera();
    }

    public static bool tileTypeAt(int x, int y, int flag)
    {
        // Every bit of flag must be set: tile 5 passes flag 4 but fails flag 6.
        return (tileTypeAtPixel(x, y) & flag) == flag;
    }

    public static int tileTypeAtPixel(int x, int y)
    {
        // Pixels off the map read as 0, so they carry no flags.
        if (x < 0 || y < 0 || y >= pxh || x >= pxw)
            return 0;
        // Integer division turns pixels into tiles: x 35 falls in column 2.
        return tiles[y / TILE][x / TILE];
    }

    public static int tileXofPixel(int x)
    {
        // Rounds down to the tile's edge: 35 gives 32. C# division truncates toward zero, so -5
        // gives 0.
        return x / TILE * TILE;
    }

    public static int tileYofPixel(int y)
    {
        return y / TILE * TILE;
    }

    public static int abs(int a)
    {
        return a < 0 ? -a : a;
    }

    private static void updateCamera()
    {
        // Centres cx horizontally, then clamps to the map; the low clamp runs last, so a map
        // narrower than gsw stays at 0, e.g. cx 100 gives -100, then 0.
        cmx = cx - gsw / 2;
        if (cmx > pxw - gsw)
            cmx = pxw - gsw;
        if (cmx < 0)
            cmx = 0;
        // Puts cy two thirds down the screen: cy 500 gives cmy 340 before clamping.
        cmy = cy - gsh * 2 / 3;
        if (cmy > pxh - gsh)
            cmy = pxh - gsh;
        if (cmy < 0)
            cmy = 0;
    }

    private static bool inGame()
    {
        return scr == 1 || scr == 6;
    }

    public override void update()
    {
        scrTick++;
        switch (scr)
        {
            case 1:
            case 6:
                updateGame();
                break;
            case 2:
                // The loading screen shows for 11 updates before initialize() runs and play
                // starts.
                if (scrTick > 10)
                {
                    initialize();
                    scr = 1;
                }
                break;
            case 4:
                if (scrTick > 60)
                    loadSoundScr();
                break;
            case 8:
                // Counts the selection border colour down every other tick until it reaches -1,
                // where it stops.
                if (isborderIndex >= 0 && scrTick % 2 == 0)
                    isborderIndex--;
                break;
            case 11:
            case 12:
                if (GameCanvas.keyPressed[5] || GameCanvas.keyPressed[0] || GameCanvas.isPointerClick[0])
                    loadMenuScr();
                break;
        }
    }

    /// <summary>
    /// One tick of play: the game keys, the cut-scene, the story's next step once no cut-scene
    /// runs, the player, the enemies and bosses, projectiles, effects and the camera.
    /// </summary>
    private void updateGame()
    {
        // The return skips the rest of this tick once the pause screen is open.
        if (GameCanvas.keyPressed[0])
        {
            loadPauseScr();
            return;
        }
        if (GameCanvas.keyPressed[5])
        {
            // Key 5 steps the dialogue while one is shown; once the step reaches nStepToShow it
            // closes, releases the cut-scene wait and runs doEndDlgForChar. Otherwise it fires.
            if (showDlg)
            {
                nextDlgStep();
                if (currentDlgStep == nStepToShow)
                {
                    showDlg = false;
                    csWait = false;
                    doEndDlgForChar();
                }
            }
            else
                doFire();
        }
        if (GameCanvas.keyPressed[1])
            doPhiTieu();
        if (GameCanvas.keyPressed[3])
            doTanHinh();
        if (GameCanvas.keyPressed[7])
            doGong();
        // With no direction key held and padDir 0, resetAction() runs each tick.
        if (!GameCanvas.keyHold[2] && !GameCanvas.keyHold[4] && !GameCanvas.keyHold[6] && !GameCanvas.keyHold[8] && padDir == 0)
            resetAction();
        if (cutScreen)
            updateCS();
        // A trigger is cleared once triggerStep has passed all of its activate types.
        if (trigger && triggerStep >= triggerActivateTypes[currentTrigger].Length)
            trigger = false;
        // The story advances only while neither cut-scene nor dialogue runs and scr is a game
        // screen.
        if (!cutScreen && !showDlg && inGame())
            updateTrigger();
        updateChar();
        updateNj();
        updateNotify();
        updatePigBozz();
        updateSeaBozz();
        updateSumoBozz();
        updateTnBozz();
        updatePotion();
        updateSplash();
        updateWaterSplash();
        updateArrow();
        updateBall();
        updateFiTieu();
        updateDust();
        updateFlyText();
        CandyGift.update();
        // The camera moves last so the paint follows this tick's positions.
        updateCamera();
    }

    public static void loadSplashScr()
    {
        initLayout();
        imgLogo = GameCanvas.loadImageX("/logo.png");
        scr = 4;
        scrTick = 0;
    }

    private static void loadSoundScr()
    {
        makeMenu();
        scr = 10;
        // The two rows map to command ids 0 and 1, which commandAction turns into the sound
        // setting.
        GameCanvas.currentPopup = new Popup(CText.CONFIRM_SOUND, new string[] { CText.YES, CText.NO }, new IAction[] { new Command(CMD_SOUND_ON), new Command(CMD_SOUND_OFF) });
    }

    private static void makeMenu()
    {
        string[] items = CText.MENU_TEXT[CText.MENU_MM];
        IAction[] actions = new IAction[items.Length];
        // Row i gets id CMD_MENU + i, which commandAction matches row by row.
        for (int i = 0; i < items.Length; i++)
            actions[i] = new Command(CMD_MENU + i);
        menuPopup = new Popup(null, items, actions);
    }

    public static void loadMenuScr()
    {
        makeMenu();
        scr = 3;
        GameCanvas.currentPopup = menuPopup;
    }

    private static void loadLanguageScr()
    {
        scr = 19;
        IAction[] actions = new IAction[CText.LANG_LIST.Length];
        for (int i = 0; i < actions.Length; i++)
            actions[i] = new Command(CMD_LANG + i);
        GameCanvas.currentPopup = new Popup(null, CText.LANG_LIST, actions);
    }

    /// <summary>A new game from the start map; there is no saved game, so Continue does the same.</summary>
    private static void startGame()
    {
        cmaxHP = 100;
        cmaxMP = 60;
        cgold = 300;
        cweapon = -1;
        clevel = 1;
        goldX2 = isPhiTieu = false;
        isitemCount = new int[] { 2, 1, 0, 2, 1, 0 };
        currentMap = currentTrigger = triggerStep = 0;
        trigger = true;
        showNotify = cutScreen = showDlg = false;
        GameCanvas.currentPopup = null;
        // Play resumes through the loading screen, whose tick count starts from 0 here.
        scr = 2;
        scrTick = 0;
    }

    public static void loadPauseScr()
    {
        // Pausing is refused unless scr is 1 or 6.
        if (!inGame())
            return;
        scr = 5;
        // The music row reuses the label before ':' and appends the current ON or OFF text.
        string music = CText.pauseMenu[3].Split(':')[0] + ": " + (MySound.isSound ? CText.ON : CText.OFF);
        GameCanvas.currentPopup = new Popup(CText.PAUSE, new string[] { CText.pauseMenu[0], CText.pauseMenu[2], music, CText.BACK }, new IAction[] { new Command(CMD_ITEMS), new Command(CMD_SHOP), new Command(CMD_MUSIC), new Command(CMD_BACK) });
    }

    private static void showMessage(string text)
    {
        msgText = text;
        scr = 7;
        GameCanvas.currentPopup = null;
    }

    private void updateKeyMsgScr()
    {
        // Both inputs are cleared so the same press is not handled again after returning to screen
        // 1.
        if (GameCanvas.isPointerClick[0] || GameCanvas.keyPressed[5])
        {
            GameCanvas.isPointerClick[0] = false;
            GameCanvas.keyPressed[5] = false;
            scr = 1;
        }
    }

    /// <summary>
    /// Ids are grouped in ranges: 0 and 1 for sound, 10 and up for main menu rows, 20 and up for
    /// languages, 30 to 33 for the pause menu.
    /// </summary>
    private const int CMD_SOUND_ON = 0, CMD_SOUND_OFF = 1, CMD_MENU = 10, CMD_LANG = 20;
    private const int CMD_ITEMS = 30, CMD_SHOP = 31, CMD_MUSIC = 32, CMD_BACK = 33;

    /// <summary>A popup row's action: runs its command id through commandAction.</summary>
    private class Command : IAction
    {
        private int id;

        public Command(int id)
        {
            this.id = id;
        }

        public void perform()
        {
            commandAction(id);
        }
    }

    private static void commandAction(int id)
    {
        switch (id)
        {
            case CMD_SOUND_ON:
            case CMD_SOUND_OFF:
                MySound.isSound = id == CMD_SOUND_ON;
                loadMenuScr();
                return;
            case CMD_MENU:
            case CMD_MENU + 1:
                startGame();
                return;
            case CMD_MENU + 2:
            case CMD_MENU + 4:
                // Row 2 opens screen 11, row 4 screen 12; the popup is dropped so the text screen
                // shows alone.
                scr = id == CMD_MENU + 2 ? 11 : 12;
                GameCanvas.currentPopup = null;
                return;
            case CMD_MENU + 3:
                loadLanguageScr();
                return;
            case CMD_MENU + 5:
                Application.Quit();
                return;
            case CMD_ITEMS:
                loadItemScr();
                return;
            case CMD_SHOP:
                loadBuyScr();
                return;
            case CMD_MUSIC:
                MySound.isSound = !MySound.isSound;
                // scr is set back to 1 first because loadPauseScr returns early off the game
                // screens; this rebuilds the popup with the new ON/OFF label.
                scr = 1;
                loadPauseScr();
                return;
            case CMD_BACK:
                GameCanvas.currentPopup = null;
                scr = 1;
                return;
        }
        // Ids not matched above, from 20 up, are language rows: id 22 selects language 2, whose
        // texts are reloaded before the menu opens again.
        if (id >= CMD_LANG)
        {
            CText.lang = id - CMD_LANG;
            CText.load();
            loadMenuScr();
        }
    }
}
