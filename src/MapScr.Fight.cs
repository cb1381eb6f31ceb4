/*
 * Plays the player, the touch pad and the fighting on static state shared with the rest of the
 * partial MapScr. Input calls moveLeft, moveJump, moveDown, doFire and the other do methods, which
 * set the player's state in cact; updateChar then moves the player by that state, and fall applies
 * gravity. Blows reach enemies and bosses through hitEnemies and reach the player through
 * injureChar, and enemy checks skip a hidden player. Arrows, balls, shurikens and effects live in
 * fixed slot arrays. Each start method takes the first free slot or drops the request when all are
 * taken, and each update method advances and frees them.
 */
using System;
using UnityEngine;

/// <summary>
/// The player, the touch pad and the fighting: enemies, bosses, projectiles and effects.
/// </summary>
public partial class MapScr : MyScreen
{
    // Player: feet at (cx, cy). States 1 stand, 2 walk, 3 jump, 4 fall, 5 attack, 9 hurt,
    // 14 underground; water and bike states are not entered on these maps.
    public const int HURT = 9;
    /// <summary>
    /// cvx and cvy are pixels moved per tick, and cp1 counts ticks within the attack and hurt
    /// states. ch is the height hitsChar uses, reaching from cy - ch at the head to cy at the feet.
    /// </summary>
    public static int cx, cy, ch = 24, cdir = 1, cact = 1, cvx, cvy, cp1;
    public static int cHP, cMP, cmaxHP, cmaxMP;
    /// <summary>
    /// Speeds moveLeft picks by state. cjump is the jump's starting upward speed; with fall's
    /// gravity of one per tick, 11 rises 10 + 9 + ... + 1 = 55 pixels.
    /// </summary>
    public static int cspeed = 4, cBonusSpeed, cwspeed = 3, cbspeed = 6, cuwspeed = 2, cjump = 11;
    public static int cgold, cweapon, clevel;
    public static bool isPhiTieu, goldX2;
    /// <summary>
    /// Both count down by one each updateChar; doGong sets 300 ticks and doTanHinh sets 150.
    /// </summary>
    public static int gongTime, tanHinhTime;
    public const int GONG_MP = 30, TANHINH_MP = 20;
    /// <summary>
    /// Indexed by cweapon, which must be -1 for no weapon (10 damage) or 0 to 3.
    /// </summary>
    public static readonly int[] WEAPON_DAM = { 15, 20, 30, 45 };
    public static readonly int[] WEAPON_LEVEL = { 1, 2, 3, 4 };

    // Touch buttons, their pointer and their pressed highlight. indexTouchArrow: up, down, left, right.
    public static int xPad, yPad, padDir;
    /// <summary>
    /// Radius in logical pixels around (xPad, yPad) within which a touch steers.
    /// </summary>
    public const int PAD_R = 40;
    public static int xFire, yFire, xGong, yGong, xPhiTieu, yPhiTieu, xTanHinh, yTanHinh, xMenu, yMenu, xGift, yGift;
    public static int iFire = -1, iGong = -1, iPhiTieu = -1, iTanHinh = -1, iMenu = -1, iGift = -1, iContinue = -1;
    public static int indexTouchFire, indexGong, indexPhiTieu, indexTanHinh, indexMenu, indexGift, indexContinue;
    public static int[] indexTouchArrow = new int[4];

    // Enemy ninjas: legs (L) and body (B), by type 0 to 6; 0, 1, 4 and 5 shoot, the rest strike.
    public const int NJ_MAX = 8;
    /// <summary>
    /// Slots in use; placeNj does not check it, so a ninth placement before njCount is reset
    /// throws.
    /// </summary>
    public static int njCount;
    public static readonly int[] NJDAM = { 5, 8, 6, 8, 7, 10, 10 };
    public static readonly int[] NJMAXHP = { 20, 30, 30, 40, 40, 50, 60 };
    public static readonly int[][] NJ_BODYDY = { new int[] { 0, 1 }, new int[] { 0, 2 }, new int[] { -1, 1 }, new int[] { 0, 1 }, new int[] { 0, 2 }, new int[] { -1, 1 }, new int[] { 0, 1 } };
    /// <summary>
    /// njAct values set here: 3 at placement, 4 to attack, 6 after a hit or, for non-shooters, on
    /// sighting the player, and 1 when flung after death; hitEnemies skips 1 and 5. njShowHP counts
    /// down the HP bar's ticks.
    /// </summary>
    public static int[] njType = new int[NJ_MAX], njAct = new int[NJ_MAX], njHP = new int[NJ_MAX], njShowHP = new int[NJ_MAX], njDir = new int[NJ_MAX];
    /// <summary>
    /// Positions of legs and body; the body starts 9 pixels above the legs.
    /// </summary>
    public static int[] njXL = new int[NJ_MAX], njYL = new int[NJ_MAX], njXB = new int[NJ_MAX], njYB = new int[NJ_MAX];
    public static int[] njVxL = new int[NJ_MAX], njVyL = new int[NJ_MAX], njVxB = new int[NJ_MAX], njVyB = new int[NJ_MAX];
    public static int[] njP1 = new int[NJ_MAX], njP2 = new int[NJ_MAX], njBU = new int[NJ_MAX], njLF = new int[NJ_MAX], njBF = new int[NJ_MAX];
    public static int[] njLeft = new int[NJ_MAX], njRight = new int[NJ_MAX], njSpwX = new int[NJ_MAX], njSpwY = new int[NJ_MAX];

    // Pig boss.
    public static bool isPigBozz;
    /// <summary>
    /// pigBozzAct 5 charges, 6 dies and 7 is hurt, and hitEnemies skips 6 and 22. pigBozzP4 holds
    /// the charge's target x, or 10 after a hit.
    /// </summary>
    public static int pigBozzAct, pigBozzX, pigBozzY, pigBozzVx, pigBozzDir = -1, pigBozzF, pigBozzP1, pigBozzP4;
    public static int pigBozzHP, pigBozzMaxHP = 200, pigBozzDam = 15, pigBozzW = 48, pigBozzH = 32, pigBozzShowHPBar;

    // Sea boss: a body and three parts at xRau/yRau from it.
    public static bool isSeaBozz;
    /// <summary>
    /// sbact 1 is beaten and 4 attacks, and hitEnemies skips 1 and 5. A positive sbp1 stops
    /// checkCharInAttkRange from starting an attack.
    /// </summary>
    public static int sbact, sbx, sby, sbdir = -1, sbp1, sbleft, sbright, sbHP, sbMaxHP = 200, sbAttkDam = 10, seaBozzShowHPBar;
    public static int xRau1, yRau1, xRau2, yRau2, xRau3, yRau3, sbxr1, sbyr1, sbxr2, sbyr2, sbxr3, sbyr3;

    // Sumo boss: six parts (head, arms, body, legs) at their default offsets plus the pose's.
    public static bool isSumoBozz, killSumoBozz;
    public static int smbact, smbx, smby, smbdir = -1, smbp1, smbp2, smleft, smright, smbAttkDam = 12, smbHP, smbMaxHP = 250;
    /// <summary>
    /// Copied by placeBoss into smDefXPart and smDefYPart, so edits to those never change these
    /// defaults.
    /// </summary>
    private static readonly int[] SM_DEF_X = { 0, -14, 14, 0, -7, 7 }, SM_DEF_Y = { -44, -30, -30, -24, -6, -6 };
    public static readonly int[] SM_PART_SIZE = { 14, 10, 10, 24, 10, 10 };
    public static int[] smDefXPart = new int[6], smDefYPart = new int[6], smXPart = new int[6], smYPart = new int[6];
    /// <summary>
    /// Pose tables: each row holds six part offsets for one frame, in the order of SM_DEF_X.
    /// </summary>
    public static int[][] smDXPartStand = { new int[6], new int[6] };
    public static int[][] smDYPartStand = { new int[6], new int[] { 1, 1, 1, 1, 0, 0 } };
    public static int[][] smDXPartRun = { new int[] { 0, 0, 0, 0, -3, 3 }, new int[6], new int[] { 0, 0, 0, 0, 3, -3 } };
    public static int[][] smDYPartRun = { new int[] { 0, 0, 0, 0, -2, 0 }, new int[] { 1, 1, 1, 1, 0, 0 }, new int[] { 0, 0, 0, 0, 0, -2 } };
    public static int[][] smDXPartAttack = { new int[] { 2, 0, 6, 2, 0, 0 }, new int[] { 4, 0, 14, 3, 0, 0 } };
    public static int[][] smDYPartAttack = { new int[] { 0, 0, -2, 0, 0, 0 }, new int[] { 1, 0, -4, 1, 0, 0 } };
    /// <summary>
    /// These refer to a row, not a copy, so writing through smDXPart changes smDXPartStand[0]
    /// itself.
    /// </summary>
    public static int[] smDXPart = smDXPartStand[0], smDYPart = smDYPartStand[0];

    // TN boss, slot 0 of the mate arrays.
    public static bool isTnBozz, lockTn, mtSCRun, showTNHPBar;
    public static int mtSCRunX, tnHP, tnMaxHP = 100, tnDam = 8;
    /// <summary>
    /// One-element arrays that hold the TN boss in slot 0.
    /// </summary>
    public static int[] mtAct = new int[1], mtX = new int[1], mtY = new int[1], mtVx = new int[1], mtVy = new int[1], mtDir = new int[1], mtF = new int[1];
    public static int[] mtP1 = new int[1], mtP2 = new int[1], mtE = new int[1], mtWp = new int[1], mtL = new int[1], mtR = new int[1];

    // Potions, projectiles and effects, each a few slots.
    public static int ptCount = 5;
    public static int[] ptStat = new int[5], ptType = new int[5], ptValue = new int[5], ptX = new int[5], ptY = new int[5], ptVx = new int[5], ptVy = new int[5];
    /// <summary>
    /// FI_DAM is the damage a shuriken not thrown by the player deals to the player.
    /// </summary>
    public const int SLOTS = 10, FI_DAM = 8;
    /// <summary>
    /// true marks a slot in use.
    /// </summary>
    public static bool[] arState = new bool[SLOTS], blState = new bool[SLOTS], fiState = new bool[SLOTS], fiChar = new bool[SLOTS];
    public static int[] arX = new int[SLOTS], arY = new int[SLOTS], arVx = new int[SLOTS], arDam = new int[SLOTS], arOrigin = new int[SLOTS];
    public static int[] blX = new int[SLOTS], blY = new int[SLOTS], blVx = new int[SLOTS], blVy = new int[SLOTS], blDam = new int[SLOTS];
    public static int[] fiX = new int[SLOTS], fiY = new int[SLOTS], fiVx = new int[SLOTS], fiVy = new int[SLOTS];
    /// <summary>
    /// -1 marks a free slot, and 0 a newly started one.
    /// </summary>
    public static int[] splashState = { -1, -1 }, splashX = new int[2], splashY = new int[2], splashDir = new int[2], splashF = new int[2];
    public static int[] wsState = { -1, -1 }, wsX = new int[2], wsY = new int[2], wsF = new int[2];
    /// <summary>
    /// 0 marks a free slot; a used slot counts its age up from 1.
    /// </summary>
    public static int[] dustState = new int[SLOTS], dustX = new int[SLOTS], dustY = new int[SLOTS], dustDir = new int[SLOTS];
    public static string[] flyText = new string[SLOTS];
    public static int[] flyState = new int[SLOTS], flyColor = new int[SLOTS], flyX = new int[SLOTS], flyY = new int[SLOTS], flyVx = new int[SLOTS], flyVy = new int[SLOTS];

    /// <summary>
    /// Places the buttons relative to the corners of the logical screen, so gsw and gsh must be set
    /// first. With gsw 426 and gsh 240, the pad sits at (50, 190), fire at (381, 195), and the 180
    /// by 112 shop box at (123, 54): centred, then raised by 10.
    /// </summary>
    private static void initLayout()
    {
        xPad = 50;
        yPad = gsh - 50;
        xFire = gsw - 45;
        yFire = gsh - 45;
        xPhiTieu = gsw - 95;
        yPhiTieu = gsh - 25;
        xGong = gsw - 100;
        yGong = gsh - 65;
        xTanHinh = gsw - 60;
        yTanHinh = gsh - 95;
        xMenu = gsw - 25;
        yMenu = 25;
        xGift = gsw - 70;
        yGift = 20;
        wShopItem = 180;
        hShopItem = 112;
        xShopItem = gsw / 2 - wShopItem / 2;
        yShopItem = gsh / 2 - hShopItem / 2 - 10;
    }

    private static void placeNj(int type, int x, int y, int left, int right)
    {
        // Takes the next index, then increments the count.
        int i = njCount++;
        njType[i] = type;
        njXL[i] = njXB[i] = njSpwX[i] = x;
        njYL[i] = njSpwY[i] = y;
        njYB[i] = y - 9;
        njLeft[i] = left;
        njRight[i] = right;
        njHP[i] = NJMAXHP[type];
        njAct[i] = 3;
        njDir[i] = -1;
        // Clears the counters so a reused slot keeps nothing from its last enemy.
        njP1[i] = njP2[i] = njShowHP[i] = njBU[i] = njLF[i] = njBF[i] = 0;
    }

    /// <summary>
    /// Sets position, range and full HP for one boss. No is...Bozz flag is set here, an unknown
    /// kind changes nothing, and the pig ignores left and right.
    /// </summary>
    private static void placeBoss(string kind, int x, int y, int left, int right)
    {
        switch (kind)
        {
            case "pig":
                pigBozzX = x;
                pigBozzY = y;
                pigBozzHP = pigBozzMaxHP;
                pigBozzP1 = pigBozzShowHPBar = 0;
                pigBozzDir = -1;
                break;
            case "sea":
                sbx = x;
                sby = y;
                sbleft = left;
                sbright = right;
                sbHP = sbMaxHP;
                sbp1 = seaBozzShowHPBar = 0;
                // Offsets of the three parts from the body.
                xRau1 = 20;
                yRau1 = -30;
                xRau2 = 8;
                yRau2 = -40;
                xRau3 = -16;
                yRau3 = -22;
                break;
            case "sumo":
                smbx = x;
                smby = y;
                smleft = left;
                smright = right;
                smbHP = smbMaxHP;
                smbp1 = 0;
                // Cloned so each placement starts the parts from fresh defaults.
                smDefXPart = (int[])SM_DEF_X.Clone();
                smDefYPart = (int[])SM_DEF_Y.Clone();
                break;
            case "tn":
                mtX[0] = x;
                mtY[0] = y;
                mtL[0] = left;
                mtR[0] = right;
                mtAct[0] = mtP1[0] = mtP2[0] = mtVx[0] = mtVy[0] = 0;
                mtWp[0] = -1;
                mtDir[0] = -1;
                tnHP = tnMaxHP;
                showTNHPBar = false;
                break;
        }
    }

    private static void clearEffects()
    {
        // Frees every slot by its own kind's marker: false, 0 or -1.
        for (int i = 0; i < SLOTS; i++)
        {
            arState[i] = blState[i] = fiState[i] = false;
            dustState[i] = flyState[i] = 0;
        }
        for (int i = 0; i < 2; i++)
            splashState[i] = wsState[i] = -1;
        for (int i = 0; i < ptCount; i++)
            ptStat[i] = 0;
    }

    private static bool onGround()
    {
        // Tests one pixel below the feet. x is clamped to the last column because cx may reach pxw
        // + 8.
        return tileTypeAt(Math.Min(cx, pxw - 1), cy + 1, 2);
    }

    /// <summary>Whether a left or right move is held, by key or on the pad.</summary>
    private static bool dirHeld()
    {
        // 4 and 6 are the codes Main maps the left and right arrows to.
        return GameCanvas.keyHold[4] || GameCanvas.keyHold[6] || padDir == 4 || padDir == 6;
    }

    /// <summary>Underground or vanished: enemies neither see nor hit the player.</summary>
    private static bool charHidden()
    {
        return cact == 14 || tanHinhTime > 0;
    }

    private static void updateChar()
    {
        // The timers run down every tick, whatever the state.
        if (gongTime > 0)
            gongTime--;
        if (tanHinhTime > 0)
            tanHinhTime--;
        switch (cact)
        {
            case 1:
                cvx = 0;
                // A standing player with no ground beneath starts falling.
                if (!onGround())
                    cact = 4;
                break;
            case 2:
                // Walking ends as soon as neither a key nor the pad holds a direction.
                if (!dirHeld())
                {
                    cact = 1;
                    cvx = 0;
                    break;
                }
                cx += cvx;
                if (!onGround())
                    cact = 4;
                break;
            case 3:
            case 4:
                cx += cvx;
                fall();
                break;
            case 5:
                cx += cvx;
                // An attack in the air keeps falling; one made on the ground stays put.
                if (cvy != 0 || !onGround())
                    fall();
                // doFire starts cp1 at 0, so the attack lasts 8 ticks and then ends standing or
                // falling.
                if (++cp1 >= 8)
                    cact = onGround() ? 1 : 4;
                break;
            case HURT:
                cx += cvx;
                fall();
                // Hurt lasts 13 ticks, and injureChar ignores hits in the meantime.
                if (++cp1 > 12)
                    cact = onGround() ? 1 : 4;
                break;
            case 14:
                // Underground costs one MP every 5 ticks, so 10 MP lasts about 50 ticks; it ends
                // when MP runs out or down is released.
                if (GameCanvas.gameTick % 5 == 0)
                    cMP--;
                if (cMP <= 0 || !(GameCanvas.keyHold[8] || padDir == 8))
                    cact = 1;
                break;
        }
        // Keeps x between 8 and pxw + 8.
        if (cx < 8)
            cx = 8;
        if (cx > pxw + 8)
            cx = pxw + 8;
    }

    /// <summary>Gravity for one tick; landing on a ground tile met from above ends a jump or fall.</summary>
    private static void fall()
    {
        // Caps the falling speed at 12 pixels a tick.
        if (cvy < 12)
            cvy++;
        int ny = cy + cvy;
        // Snaps only when moving down into a ground tile whose y from tileYofPixel is not above
        // the feet, so the feet are never pulled upward onto a ledge.
        if (cvy > 0 && tileTypeAt(Math.Min(cx, pxw - 1), ny, 2) && tileYofPixel(ny) >= cy)
        {
            cy = tileYofPixel(ny);
            cvy = 0;
            // Only landing from a jump or fall makes the two dust puffs; attack and hurt simply
            // stop falling.
            if (cact == 3 || cact == 4)
            {
                cact = 1;
                cvx = 0;
                startDust(-1, cx - 6, cy);
                startDust(1, cx + 6, cy);
            }
            return;
        }
        cy = ny;
        // At the top, where cvy reaches 0, the jump turns into a fall.
        if (cact == 3 && cvy >= 0)
            cact = 4;
    }

    private static void resetAction()
    {
        // Clears every pad arrow highlight before the caller lights its own.
        for (int i = 0; i < indexTouchArrow.Length; i++)
            indexTouchArrow[i] = 0;
    }

    /// <summary>The mirror of moveRight: the first press against the facing only turns.</summary>
    private static void moveLeft()
    {
        resetAction();
        GameCanvas.test = "moveLeft";
        MapScr.indexTouchArrow[2] = 1;
        // When standing, the first press against the facing only turns and a second starts
        // walking; the npc and mate ranges and the command bar are reset.
        if (MapScr.cact == 1)
        {
            if (MapScr.cdir == 1)
            {
                MapScr.cdir = -1;
            }
            else
            {
                MapScr.cact = 2;
                MapScr.cvx = -MapScr.cspeed;
            }
            MapScr.mateInRange = -1;
            MapScr.npcInRange = -1;
            MapScr.cmd2 = " ";
            MapScr.paintCmdBar = true;
        }
        else if (MapScr.cact == 2)
        {
            if (MapScr.cdir == 1)
                MapScr.cdir = -1;
            else
                MapScr.cvx = -(MapScr.cspeed + MapScr.cBonusSpeed);
        }
        else if (MapScr.cact == 11)
        {
            if (MapScr.cdir == 1)
                MapScr.cdir = -1;
            else
                MapScr.cvx = -(MapScr.cwspeed + MapScr.cBonusSpeed);
        }
        else if (MapScr.cact == 3 || MapScr.cact == 4)
        {
            if (MapScr.cdir == 1)
                MapScr.cdir = -1;
            else
                MapScr.cvx = -MapScr.cspeed;
        }
        else if (MapScr.cact == 5)
        {
            if (MapScr.cdir == 1)
                MapScr.cdir = -1;
            else
                MapScr.cvx = -(MapScr.cspeed - 2);
        }
        else if (MapScr.cact == 18)
        {
            // Turning on a bike also turns the bike in m_bidir; moving off sets state 19 with cp1
            // at 10.
            if (MapScr.cdir == 1)
            {
                MapScr.cdir = -1;
                MapScr.m_bidir[MapScr.currentBike] = -1;
            }
            else
            {
                MapScr.cact = 19;
                MapScr.cp1 = 10;
                MapScr.cvx = -MapScr.cbspeed;
            }
        }
        else if (MapScr.cact == 19 || MapScr.cact == 20 || MapScr.cact == 21)
        {
            if (MapScr.cdir == 1)
            {
                MapScr.cdir = -1;
                MapScr.m_bidir[MapScr.currentBike] = -1;
            }
            else
                MapScr.cvx = -MapScr.cbspeed;
        }
        else if (MapScr.cact == 17)
        {
            if (MapScr.cdir == 1)
                MapScr.cdir = -1;
            else
            {
                MapScr.cact = 16;
                MapScr.cvx = -MapScr.cuwspeed;
            }
        }
        else if (MapScr.cact == 16)
        {
            if (MapScr.cdir == 1)
                MapScr.cdir = -1;
            else
                MapScr.cvx = -MapScr.cuwspeed;
        }
        else if (MapScr.cact == 14)
        {
            // Underground, the player turns but does not move.
            MapScr.cdir = -1;
        }
    }

    /// <summary>Jumps only from the ground.</summary>
    private static void moveJump()
    {
        resetAction();
        indexTouchArrow[0] = 1;
        // Works only from standing or walking. Holding up on the pad calls this every tick but
        // jumps once per landing.
        if (cact == 1 || cact == 2)
        {
            cact = 3;
            cvy = -cjump;
        }
    }

    /// <summary>Goes underground, only from standing or walking on the ground, and with MP left.</summary>
    private static void moveDown()
    {
        resetAction();
        indexTouchArrow[1] = 1;
        // Needs ground under the feet and at least one MP.
        if ((cact == 1 || cact == 2) && onGround() && cMP > 0)
        {
            cact = 14;
            cvx = 0;
        }
    }

    /// <summary>
    /// Feeds pointer 0 to the screen's own pointer; while it is down on the pad, moves by the
    /// direction from the pad's centre.
    /// </summary>
    private void updateKeyAnalog()
    {
        // Keeps MapScr's own pointer in step with pointer 0: pressed on the first down tick,
        // dragged while held, and released once after it lifts.
        if (GameCanvas.isPointerDown[0])
        {
            if (!MapScr.isPointerDown)
                pointerPressed(GameCanvas.px[0], GameCanvas.py[0]);
            else
                pointerDragged(GameCanvas.px[0], GameCanvas.py[0]);
        }
        else if (MapScr.isPointerDown)
            pointerReleased(GameCanvas.px[0], GameCanvas.py[0]);
        // Reset on each call, so the direction ends as soon as the touch leaves the pad.
        padDir = 0;
        if (!MapScr.isPointerDown || Res.distance(MapScr.px, MapScr.py, xPad, yPad) > PAD_R)
            return;
        int dx = MapScr.px - xPad, dy = MapScr.py - yPad;
        // Touches within a 6-pixel dead zone around the centre do nothing.
        if (abs(dx) < 6 && abs(dy) < 6)
            return;
        // The larger axis wins and ties go vertical; y grows downward, so dy < 0 means up. A touch
        // at (70, 185) with the pad at (50, 190) gives dx 20 and dy -5, so 6, right.
        padDir = abs(dx) > abs(dy) ? (dx > 0 ? 6 : 4) : (dy < 0 ? 2 : 8);
        if (padDir == 2)
            moveJump();
        else if (padDir == 8)
            moveDown();
        else if (padDir == 4)
            moveLeft();
        else
            moveRight();
    }

    /// <summary>Strikes with the sword in front, or in shuriken mode throws one.</summary>
    public static void doFire()
    {
        // No new blow while attacking or hurt: only states 1 to 4 may fire.
        if (!inGame() || (cact != 1 && cact != 2 && cact != 3 && cact != 4))
            return;
        if (isPhiTieu)
            startFiTieu(cx + (cdir << 3), cy - 14, cdir * 10, 0, true);
        else
        {
            startSplash(cx + cdir * 14, cy - 14, cdir);
            // The sword strikes an area centred 18 ahead and 12 up, reaching 20 to each side and
            // 16 up or down.
            hitEnemies(cx + cdir * 18, cy - 12, 20, 16, charDamage(), cdir);
        }
        MySound.playSound(1, 1f);
        // Enters the attack state, which updateChar ends after 8 ticks, with no sideways motion.
        cact = 5;
        cp1 = 0;
        cvx = 0;
    }

    public static void doPhiTieu()
    {
        if (inGame())
            isPhiTieu = !isPhiTieu;
    }

    /// <summary>Power-up: double damage for a while.</summary>
    public static void doGong()
    {
        if (inGame() && useMP(GONG_MP))
            gongTime = 300;
    }

    /// <summary>Vanish: enemies neither see nor hit the player for a while.</summary>
    public static void doTanHinh()
    {
        if (inGame() && useMP(TANHINH_MP))
            tanHinhTime = 150;
    }

    private static bool useMP(int cost)
    {
        // With too little MP, nothing is spent and the shortfall is shown, as "MP 25/30" for a
        // Gong with 25 MP.
        if (cMP < cost)
        {
            notify("MP " + cMP + "/" + cost);
            return false;
        }
        cMP -= cost;
        return true;
    }

    public static int charDamage()
    {
        // Weapon 2 with Gong active gives 30 × 2 = 60.
        return (cweapon < 0 ? 10 : WEAPON_DAM[cweapon]) * (gongTime > 0 ? 2 : 1);
    }

    /// <summary>Hurts the player; at 0 HP the map starts again.</summary>
    public static void injureChar(int dam, int dir)
    {
        // No damage while hidden, hurt or already at 0, so the 13 hurt ticks also protect the
        // player.
        if (charHidden() || cact == HURT || cHP <= 0)
            return;
        cHP -= dam;
        startFlyText("-" + dam, 0, cx, cy - ch - 4, 0, -1);
        MySound.playSound(2, 1f);
        // At 0 HP the hurt state is skipped and the current map is loaded again.
        if (cHP <= 0)
        {
            cHP = 0;
            showMessage(CText.setMessage[7]);
            loadMap(currentMap);
            return;
        }
        cact = HURT;
        cp1 = 0;
        // Knocked back 4 pixels a tick in the blow's direction, with a small hop.
        cvx = dir << 2;
        cvy = -4;
    }

    /// <summary>Hits every enemy and boss near (x, y); returns whether any was hit.</summary>
    private static bool hitEnemies(int x, int y, int rx, int ry, int dam, int dir)
    {
        // Every target inside the area takes the blow, not just the first; one damage number is
        // shown for them all.
        bool hit = false;
        for (int i = 0; i < njCount; i++)
        {
            // A ninja's centre is 10 above its legs; ninjas in state 1 or 5 are skipped.
            if (njAct[i] != 1 && njAct[i] != 5 && abs(njXL[i] - x) < rx && abs(njYL[i] - 10 - y) < ry)
            {
                hitNj(i, dam, dir);
                hit = true;
            }
        }
        // The area is widened by half the pig's size on each axis.
        if (isPigBozz && pigBozzAct != 6 && pigBozzAct != 22 && abs(pigBozzX - x) < rx + pigBozzW / 2 && abs(pigBozzY - pigBozzH / 2 - y) < ry + pigBozzH / 2)
        {
            pigBozzHP -= dam;
            pigBozzShowHPBar = 60;
            if (pigBozzHP <= 0)
            {
                // A dying pig is pushed 4 pixels a tick with the blow; a living one turns toward
                // the attacker.
                pigBozzAct = 6;
                pigBozzP1 = -8;
                pigBozzVx = dir << 2;
            }
            else
            {
                pigBozzAct = 7;
                pigBozzP1 = 0;
                pigBozzDir = -dir;
                pigBozzP4 = 10;
            }
            hit = true;
        }
        // The sea boss's box is 48 square, centred 24 above sby.
        if (isSeaBozz && sbact != 1 && sbact != 5 && abs(sbx - x) < rx + 24 && abs(sby - 24 - y) < ry + 24)
        {
            sbHP -= dam;
            seaBozzShowHPBar = 60;
            if (sbHP <= 0)
            {
                sbact = 1;
                sbp1 = 0;
            }
            hit = true;
        }
        if (isSumoBozz && smbact != 6 && smbact != 22 && abs(smbx - x) < rx + 12 && abs(smby - 24 - y) < ry + 24)
        {
            smbHP -= dam;
            if (smbHP <= 0)
            {
                smbact = 6;
                smbp1 = 0;
            }
            hit = true;
        }
        // TN HP stops at 0; no defeat state is set here.
        if (isTnBozz && !mtSCRun && abs(mtX[0] - x) < rx + 6 && abs(mtY[0] - 12 - y) < ry + 12)
        {
            tnHP = tnHP > dam ? tnHP - dam : 0;
            showTNHPBar = true;
            hit = true;
        }
        if (hit)
            startFlyText("-" + dam, 1, x, y - 16, 0, -1);
        return hit;
    }

    /// <summary>A hit knocks the enemy back; at 0 HP it is flung away, may drop a potion, and
    /// comes back later through state 5.</summary>
    private static void hitNj(int i, int dam, int dir)
    {
        njHP[i] -= dam;
        njShowHP[i] = 40;
        // On death the ninja flies apart: the legs slide at 2 a tick, and the body flies out at 6
        // and upward.
        if (njHP[i] <= 0)
        {
            njAct[i] = 1;
            njP1[i] = 0;
            njVxL[i] = dir << 1;
            njVyL[i] = 0;
            njVxB[i] = dir * 6;
            njVyB[i] = -6;
            // goldX2 doubles the reward from 10 to 20.
            int gold = goldX2 ? 20 : 10;
            cgold += gold;
            startFlyText("+" + gold, 3, njXL[i], njYL[i] - 30, 0, -1);
            // A potion drops on every other kill by the parity of gameTick + i, of type 0 or 1
            // taken from gameTick.
            if ((GameCanvas.gameTick + i) % 2 == 0)
                startPotion(njXL[i], njYL[i] - 10, GameCanvas.gameTick / 2 % 2, 20);
            return;
        }
        // Knocked back 8 pixels but kept within its range; it then faces the attacker.
        njXL[i] += dir << 3;
        if (njXL[i] < njLeft[i])
            njXL[i] = njLeft[i];
        if (njXL[i] > njRight[i])
            njXL[i] = njRight[i];
        njDir[i] = -dir;
        njAct[i] = 6;
        njP1[i] = 0;
    }

    private static bool njShoots(int i)
    {
        return njType[i] == 0 || njType[i] == 1 || njType[i] == 4 || njType[i] == 5;
    }

    /// <summary>An enemy that sees the player turns to it: a shooter shoots, the others charge.</summary>
    public static void checkCharInNJSeeRange(int i)
    {
        // Sight reaches 140 across and 40 up or down; shooters go straight to attack (4) and the
        // others charge (6).
        if (charHidden() || abs(cy - njYL[i]) > 40 || abs(cx - njXL[i]) > 140)
            return;
        njDir[i] = cx < njXL[i] ? -1 : 1;
        njP1[i] = 0;
        njAct[i] = njShoots(i) ? 4 : 6;
    }

    public static void checkCharInNJAttackRange(int i)
    {
        // Striking reach is 30 and shooting reach 140, both within 20 vertically.
        if (charHidden() || abs(cy - njYL[i]) > 20 || abs(cx - njXL[i]) > (njShoots(i) ? 140 : 30))
            return;
        njDir[i] = cx < njXL[i] ? -1 : 1;
        njP1[i] = 0;
        njAct[i] = 4;
    }

    /// <summary>An enemy's strike reaches the player just in front of it.</summary>
    public static void attackChar(int i)
    {
        // Hits within 24 of a point 8 ahead of the enemy and within 20 vertically; the player is
        // pushed the enemy's way.
        if (abs(njXL[i] + (njDir[i] << 3) - cx) < 24 && abs(njYL[i] - cy) < 20)
            injureChar(NJDAM[njType[i]], njDir[i]);
    }

    /// <summary>The pig charges through the player when it is near and on its level.</summary>
    public static void pigBozzAttackChar()
    {
        if (charHidden() || abs(cy - pigBozzY) > 30 || abs(cx - pigBozzX) > 160)
            return;
        pigBozzDir = cx < pigBozzX ? -1 : 1;
        // Aims 32 past the player: with the pig at 300 and the player at 200, direction is -1, the
        // target 168 and the speed -4.
        pigBozzP4 = cx + (pigBozzDir << 5);
        pigBozzVx = pigBozzDir << 2;
        pigBozzAct = 5;
    }

    /// <summary>The sea boss rises to attack when the player comes near and it has rested.</summary>
    public static void checkCharInAttkRange()
    {
        // Starts only once sbp1 has run down, and height is not checked.
        if (sbp1 > 0 || charHidden() || abs(cx - sbx) > 120)
            return;
        sbdir = cx < sbx ? -1 : 1;
        sbact = 4;
        sbp1 = 0;
    }

    public static void mateAttackCloseChar(int mate)
    {
        if (abs(mtX[mate] + (mtDir[mate] << 3) - cx) < 30 && abs(mtY[mate] - cy) < 20)
            injureChar(tnDam, mtDir[mate]);
    }

    private static int freeSlot(bool[] used)
    {
        // Returns the first free slot, or -1 when all are taken, in which case the start methods
        // drop the request.
        return System.Array.IndexOf(used, false);
    }

    public static void startArrow(int x, int y, int vx, int dam, int origin)
    {
        int i = freeSlot(arState);
        if (i < 0)
            return;
        arState[i] = true;
        arX[i] = x;
        arY[i] = y;
        arVx[i] = vx;
        arDam[i] = dam;
        arOrigin[i] = origin;
    }

    public static void startBall(int x, int y, int vx, int vy, int dam)
    {
        int i = freeSlot(blState);
        if (i < 0)
            return;
        blState[i] = true;
        blX[i] = x;
        blY[i] = y;
        blVx[i] = vx;
        blVy[i] = vy;
        blDam[i] = dam;
    }

    /// <summary>A shuriken: the player's hurts enemies and bosses, the others hurt the player.</summary>
    public static void startFiTieu(int x, int y, int vx, int vy, bool fromChar)
    {
        int i = freeSlot(fiState);
        if (i < 0)
            return;
        fiState[i] = true;
        fiChar[i] = fromChar;
        fiX[i] = x;
        fiY[i] = y;
        fiVx[i] = vx;
        fiVy[i] = vy;
    }

    private static bool hitsChar(int x, int y)
    {
        // Hit when within 8 horizontally and between the head (cy - ch) and the feet; a hidden
        // player is never hit.
        return !charHidden() && abs(x - cx) < 8 && y >= cy - ch && y <= cy;
    }

    private static bool outOfView(int x, int y)
    {
        // Gone when more than 32 past either side of the view at cmx, below the map, or inside a
        // tile with bit 2 set.
        return x < cmx - 32 || x > cmx + gsw + 32 || y > pxh || (tileTypeAtPixel(x, y) & 2) == 2;
    }

    private static void updateArrow()
    {
        for (int i = 0; i < SLOTS; i++)
        {
            if (!arState[i])
                continue;
            // Arrows fly level, and a hit is tested before leaving view.
            arX[i] += arVx[i];
            if (hitsChar(arX[i], arY[i]))
            {
                injureChar(arDam[i], arVx[i] > 0 ? 1 : -1);
                arState[i] = false;
            }
            else if (outOfView(arX[i], arY[i]))
                arState[i] = false;
        }
    }

    private static void updateBall()
    {
        for (int i = 0; i < SLOTS; i++)
        {
            if (!blState[i])
                continue;
            blX[i] += blVx[i];
            blY[i] += blVy[i];
            // Gravity adds 1 a tick, capped at 10.
            if (blVy[i] < 10)
                blVy[i]++;
            if (hitsChar(blX[i], blY[i]))
            {
                injureChar(blDam[i], blVx[i] >= 0 ? 1 : -1);
                blState[i] = false;
            }
            else if (blVy[i] > 0 && tileTypeAt(blX[i], blY[i], 4))
            {
                // Falling into a tile that tileTypeAt reports for 4 ends the ball in a splash at
                // that tile's y.
                startWaterSplash(blX[i], tileYofPixel(blY[i]));
                blState[i] = false;
            }
            else if (outOfView(blX[i], blY[i]))
                blState[i] = false;
        }
    }

    private static void updateFiTieu()
    {
        for (int i = 0; i < SLOTS; i++)
        {
            if (!fiState[i])
                continue;
            fiX[i] += fiVx[i];
            fiY[i] += fiVy[i];
            // Gravity acts only every fourth tick, so shurikens arc flatter than balls.
            if (GameCanvas.gameTick % 4 == 0)
                fiVy[i]++;
            int dir = fiVx[i] > 0 ? 1 : -1;
            // The player's shuriken uses hitEnemies with an 8-pixel area and the damage at impact
            // time; other shurikens test the player.
            if (fiChar[i] ? hitEnemies(fiX[i], fiY[i], 8, 8, charDamage(), dir) : hitsChar(fiX[i], fiY[i]))
            {
                // hitEnemies has already dealt its damage, so only an enemy shuriken needs
                // injureChar.
                if (!fiChar[i])
                    injureChar(FI_DAM, dir);
                fiState[i] = false;
            }
            else if (outOfView(fiX[i], fiY[i]))
                fiState[i] = false;
        }
    }

    public static void startPotion(int x, int y, int type, int value)
    {
        // Searches all five slots regardless of ptCount; the potion pops up at 5 a tick.
        int i = System.Array.IndexOf(ptStat, 0);
        if (i < 0)
            return;
        ptStat[i] = 1;
        ptType[i] = type;
        ptValue[i] = value;
        ptX[i] = x;
        ptY[i] = y;
        ptVx[i] = 0;
        ptVy[i] = -5;
    }

    private static void startSplash(int x, int y, int dir)
    {
        // -1 marks a free slot, and the state starts at 0.
        int i = System.Array.IndexOf(splashState, -1);
        if (i < 0)
            return;
        splashState[i] = 0;
        splashF[i] = 0;
        splashX[i] = x;
        splashY[i] = y;
        splashDir[i] = dir;
    }

    private static void startWaterSplash(int x, int y)
    {
        int i = System.Array.IndexOf(wsState, -1);
        if (i < 0)
            return;
        wsState[i] = 0;
        wsF[i] = 0;
        wsX[i] = x;
        wsY[i] = y;
    }

    public static void startDust(int dir, int x, int y)
    {
        int i = System.Array.IndexOf(dustState, 0);
        if (i < 0)
            return;
        dustState[i] = 1;
        dustDir[i] = dir;
        dustX[i] = x;
        dustY[i] = y;
    }

    private static void updateDust()
    {
        for (int i = 0; i < SLOTS; i++)
        {
            if (dustState[i] == 0)
                continue;
            // Slides 1 pixel a tick in dir and is freed once the state passes 8, so a puff lasts 8
            // updates.
            dustX[i] += dustDir[i];
            if (++dustState[i] > 8)
                dustState[i] = 0;
        }
    }

    /// <summary>A rising number or word; colour 0 the player's HP, 1 damage, 2 MP, 3 gold.</summary>
    public static void startFlyText(string text, int color, int x, int y, int vx, int vy)
    {
        int i = System.Array.IndexOf(flyState, 0);
        if (i < 0)
            return;
        // Lives 20 updates; with vy -1 it rises 20 pixels.
        flyState[i] = 1;
        flyText[i] = text;
        flyColor[i] = color;
        flyX[i] = x;
        flyY[i] = y;
        flyVx[i] = vx;
        flyVy[i] = vy;
    }

    private static void updateFlyText()
    {
        for (int i = 0; i < SLOTS; i++)
        {
            if (flyState[i] == 0)
                continue;
            flyX[i] += flyVx[i];
            flyY[i] += flyVy[i];
            if (++flyState[i] > 20)
                flyState[i] = 0;
        }
    }
}
