/*
 * Runs a tick-based state machine for index 0 of the shared MapScr mt* arrays, steps scripted
 * triggers that call startCS, animates two water-splash slots and picks what to draw from the scr
 * code. Input is read each frame: updateKey first hands the item, message and buy screens their
 * own handlers, then reads held keys and the on-screen touch buttons from the GameCanvas pointer
 * arrays. Touch buttons light up when pressed and act either at once or only when released still
 * over the button. A purchase restore chains callbacks on UM_InAppPurchaseManager.Client, and each
 * callback removes the handlers it no longer needs. All shared state sits in static MapScr fields,
 * so the order of calls within a frame decides which write wins.
 */
using UnityEngine;

public partial class MapScr : MyScreen
{
    /// <summary>
    /// Advances index 0 of the mt* arrays by one tick, keyed by mtAct. mtP1 and mtP2 are per-state
    /// counters or targets whose meaning changes with the state. mtF receives the frame, mtWp a
    /// second per-frame value, and mtL and mtR bound the horizontal range. Each transition clears
    /// or sets the counters that the next state reads, so a new transition must prepare them the
    /// same way.
    /// </summary>
    public static void updateTnBozz()
    {
        if (!isTnBozz)
        {
            return;
        }
        // tick runs 0..49 and drives the timed choices below: state 1 starts a dash only on tick
        // 0, and tick 42 forces a reposition.
        int tick = GameCanvas.gameTick % 50;
        // mate is fixed at 0, so the mate offsets below add nothing: 18 + mate is 18, 6 + mate is
        // 6 and mate % 2 is 0.
        int mate = 0;
        // dist is measured once, before any movement this tick. Branches that move mtX later in
        // the tick still compare against this starting value.
        int dist = MapScr.abs(MapScr.mtX[mate] - MapScr.cx);
        switch (MapScr.mtAct[mate])
        {
            // State 0 idles: mtP1 counts 0..30 and wraps. The frame is 0 while mtP1 % 18 is under
            // 6 and 1 otherwise, so mtP1 0-5 and 18-23 show frame 0 and the rest show frame 1.
            case 0:
                MapScr.mtP1[mate]++;
                if (MapScr.mtP1[mate] > 30)
                {
                    MapScr.mtP1[mate] = 0;
                }
                if (MapScr.mtP1[mate] % (18 + mate) < 6 + mate)
                {
                    MapScr.mtF[mate] = 0;
                }
                else
                {
                    MapScr.mtF[mate] = 1;
                }
                // While mtSCRun is set, the object runs toward mtSCRunX with the HP bar hidden.
                // State 2 skips its arrival test in this mode, so the run continues until the flag
                // is cleared.
                if (MapScr.mtSCRun)
                {
                    MapScr.showTNHPBar = false;
                    MapScr.mtP2[mate] = MapScr.mtSCRunX;
                    MapScr.mtDir[mate] = ((MapScr.mtSCRunX <= MapScr.mtX[mate]) ? -1 : 1);
                    // Speed is mtDir shifted left by two, so 1 gives 4 and -1 gives -4.
                    MapScr.mtVx[mate] = MapScr.mtDir[mate] << 2;
                    MapScr.mtVx[mate] = ((MapScr.mtDir[mate] <= 0) ? (MapScr.mtVx[mate] - mate % 2) : (MapScr.mtVx[mate] + mate % 2));
                    MapScr.mtAct[mate] = 2;
                    break;

                }
                // When cx is within 40 and cact is 5, the object is launched into the rising state
                // 3 with mtVy -9 and the HP bar is shown.
                if (dist < 40 && MapScr.cact == 5)
                {
                    MapScr.showTNHPBar = true;
                    MapScr.mtAct[mate] = 3;
                    MapScr.mtDir[mate] = -MapScr.cdir;
                    // The horizontal launch depends on the tick: above 35 it is cdir * 5,
                    // otherwise -cdir * 6 in the opposite direction.
                    if (tick > 35)
                    {
                        MapScr.mtVx[mate] = MapScr.cdir * 5;
                        MapScr.mtVy[mate] = -9;
                    }
                    else
                    {
                        MapScr.mtVx[mate] = -MapScr.cdir * 6;
                        MapScr.mtVy[mate] = -9;
                    }
                    // Within 40 of either range edge, the launch is replaced by a speed of 10 away
                    // from that edge, with mtDir set opposite the travel.
                    if (MapScr.mtX[mate] < MapScr.mtL[mate] + 40)
                    {
                        MapScr.mtVx[mate] = 10;
                        MapScr.mtDir[mate] = -1;
                    }
                    else
                    {
                        if (MapScr.mtX[mate] > MapScr.mtR[mate] - 40)
                        {
                            MapScr.mtVx[mate] = -10;
                            MapScr.mtDir[mate] = 1;
                        }
                    }
                    MapScr.mtP1[mate] = (MapScr.mtP2[mate] = 0);
                    break;
                }
                break;
            // State 1 decides the next action: after the same idle animation as state 0, it tries
            // the tests below in order and takes at most one. When none matches it stays idle; at
            // exactly 40, 100 or 160 units of dist, for example, only tick 42 moves it.
            case 1:
                MapScr.mtP1[mate]++;
                if (MapScr.mtP1[mate] > 30)
                {
                    MapScr.mtP1[mate] = 0;
                }
                if (MapScr.mtP1[mate] % (18 + mate) < 6 + mate)
                {
                    MapScr.mtF[mate] = 0;
                }
                else
                {
                    MapScr.mtF[mate] = 1;
                }
                // lockTn puts the object back in state 0, but the tests below still run this tick
                // and can replace that state.
                if (MapScr.lockTn)
                {
                    MapScr.mtAct[mate] = 0;
                    MapScr.mtP1[mate] = (MapScr.mtP2[mate] = 0);
                }
                // Unlike state 0, a launch from here also needs cdir to differ from mtDir, and it
                // leaves showTNHPBar unchanged.
                if (dist < 40 && MapScr.cact == 5 && MapScr.cdir != MapScr.mtDir[mate])
                {
                    MapScr.mtAct[mate] = 3;
                    MapScr.mtDir[mate] = -MapScr.cdir;
                    if (tick > 35)
                    {
                        MapScr.mtVx[mate] = MapScr.cdir * 5;
                        MapScr.mtVy[mate] = -9;
                    }
                    else
                    {
                        MapScr.mtVx[mate] = -MapScr.cdir * 6;
                        MapScr.mtVy[mate] = -9;
                    }
                    if (MapScr.mtX[mate] < MapScr.mtL[mate] + 40)
                    {
                        MapScr.mtVx[mate] = 10;
                        MapScr.mtDir[mate] = -1;
                    }
                    else
                    {
                        if (MapScr.mtX[mate] > MapScr.mtR[mate] - 40)
                        {
                            MapScr.mtVx[mate] = -10;
                            MapScr.mtDir[mate] = 1;
                        }
                    }
                    MapScr.mtP1[mate] = (MapScr.mtP2[mate] = 0);
                    break;
                }
                // Under 40 units on ticks 0-9, the object faces cx and starts the state 5 sequence
                // with mtP1, mtP2 and mtE cleared.
                if (dist < 40 && tick < 10)
                {
                    MapScr.mtDir[mate] = ((MapScr.cx <= MapScr.mtX[mate]) ? -1 : 1);
                    MapScr.mtAct[mate] = 5;
                    MapScr.mtP1[mate] = (MapScr.mtP2[mate] = (MapScr.mtE[mate] = 0));
                }
                else
                {
                    // Between 40 and 100 units the object dashes, only on tick 0, at one eighth of
                    // the gap: at a distance of 80 the speed is 10 toward cx.
                    if (dist < 100 && dist > 40 && tick < 1)
                    {
                        MapScr.mtDir[mate] = ((MapScr.cx <= MapScr.mtX[mate]) ? -1 : 1);
                        MapScr.mtAct[mate] = 24;
                        MapScr.mtP1[mate] = (MapScr.mtP2[mate] = (MapScr.mtE[mate] = 0));
                        MapScr.mtVx[mate] = (MapScr.abs(MapScr.mtX[mate] - MapScr.cx) >> 3) * MapScr.mtDir[mate];
                    }
                    else
                    {
                        // Between 100 and 160 units, on ticks 0-29, it starts state 8, which calls
                        // startFiTieu partway through.
                        if (dist > 100 && dist < 160 && tick < 30)
                        {
                            MapScr.mtDir[mate] = ((MapScr.cx <= MapScr.mtX[mate]) ? -1 : 1);
                            MapScr.mtAct[mate] = 8;
                            MapScr.mtP1[mate] = (MapScr.mtP2[mate] = (MapScr.mtE[mate] = 0));
                        }
                        else
                        {
                            // Under 20 units, or on tick 42 at any distance, it heads 64 units the
                            // way opposite cdir at speed 8. If that target falls outside mtL..mtR,
                            // it turns round and heads 64 units the other way.
                            if (dist < 20 || tick == 42)
                            {
                                MapScr.mtDir[mate] = -MapScr.cdir;
                                MapScr.mtP2[mate] = MapScr.mtX[mate] + (MapScr.mtDir[mate] << 6);
                                if (MapScr.mtP2[mate] < MapScr.mtL[mate] || MapScr.mtP2[mate] > MapScr.mtR[mate])
                                {
                                    MapScr.mtDir[mate] = -MapScr.mtDir[mate];
                                    MapScr.mtP2[mate] = MapScr.mtX[mate] + (MapScr.mtDir[mate] << 6);
                                }
                                MapScr.mtP1[mate] = 0;
                                MapScr.mtAct[mate] = 2;
                                MapScr.mtVx[mate] = MapScr.mtDir[mate] << 3;
                            }
                            else
                            {
                                // Beyond 160 units it runs 128 units toward cx at speed 4, with
                                // the target clamped to the range: mtX 300 and cx 600 give 428,
                                // cut to 400 when mtR is 400.
                                if (dist > 160)
                                {
                                    MapScr.mtDir[mate] = ((MapScr.cx <= MapScr.mtX[mate]) ? -1 : 1);
                                    MapScr.mtP2[mate] = MapScr.mtX[mate] + (MapScr.mtDir[mate] << 7);
                                    if (MapScr.mtP2[mate] < MapScr.mtL[mate])
                                    {
                                        MapScr.mtP2[mate] = MapScr.mtL[mate];
                                    }
                                    else
                                    {
                                        if (MapScr.mtP2[mate] > MapScr.mtR[mate])
                                        {
                                            MapScr.mtP2[mate] = MapScr.mtR[mate];
                                        }
                                    }
                                    MapScr.mtP1[mate] = 0;
                                    MapScr.mtAct[mate] = 2;
                                    MapScr.mtVx[mate] = MapScr.mtDir[mate] << 2;
                                }
                            }
                        }
                    }
                }
                break;
            // State 2 runs: mtP1 cycles 0..9 and the frame is mtP1 / 2 + 2, so frames 2 to 6 show
            // for two ticks each. mtX is not clamped to mtL..mtR in this state.
            case 2:
                MapScr.mtP1[mate]++;
                if (MapScr.mtP1[mate] >= 10)
                {
                    MapScr.mtP1[mate] = 0;
                }
                MapScr.mtF[mate] = (MapScr.mtP1[mate] >> 1) + 2;
                MapScr.mtX[mate] = MapScr.mtX[mate] + MapScr.mtVx[mate];
                if (!MapScr.mtSCRun)
                {
                    // The run ends once mtX passes mtP2 in the travel direction; the object then
                    // faces cx and returns to state 1. A target already behind it ends the run on
                    // the first tick.
                    if ((MapScr.mtDir[mate] > 0 && MapScr.mtX[mate] > MapScr.mtP2[mate]) || (MapScr.mtDir[mate] < 0 && MapScr.mtX[mate] < MapScr.mtP2[mate]))
                    {
                        MapScr.mtDir[mate] = ((MapScr.cx <= MapScr.mtX[mate]) ? -1 : 1);
                        MapScr.mtP2[mate] = (MapScr.mtP1[mate] = 0);
                        MapScr.mtAct[mate] = 1;
                        break;
                    }
                    break;
                }
                break;
            // States 3 and 7 rise: mtX moves by mtVx inside mtL..mtR, and mtY moves by mtVy, which
            // grows by one each tick. Starting from -9, the rise lasts nine ticks and changes mtY
            // by -45 in total before state 4 takes over with mtVy 1.
            case 3:
            case 7:
                MapScr.mtX[mate] = MapScr.mtX[mate] + MapScr.mtVx[mate];
                if (MapScr.mtX[mate] < MapScr.mtL[mate])
                {
                    MapScr.mtX[mate] = MapScr.mtL[mate];
                }
                if (MapScr.mtX[mate] > MapScr.mtR[mate])
                {
                    MapScr.mtX[mate] = MapScr.mtR[mate];
                }
                MapScr.mtY[mate] = MapScr.mtY[mate] + MapScr.mtVy[mate];
                MapScr.mtF[mate] = 23;
                // Only a positive mtVx loses one per tick; a negative mtVx keeps its value until
                // the state changes.
                if (MapScr.mtVx[mate] > 0)
                {
                    MapScr.mtVx[mate]--;
                }
                MapScr.mtVy[mate]++;
                if (MapScr.mtVy[mate] == 0)
                {
                    MapScr.mtAct[mate] = 4;
                    MapScr.mtP1[mate] = 0;
                    MapScr.mtVy[mate] = 1;
                    break;
                }
                break;
            // State 4 falls: mtVy grows by one per tick up to 18, and mtX stays inside mtL..mtR.
            case 4:
                MapScr.mtX[mate] = MapScr.mtX[mate] + MapScr.mtVx[mate];
                if (MapScr.mtX[mate] < MapScr.mtL[mate])
                {
                    MapScr.mtX[mate] = MapScr.mtL[mate];
                }
                if (MapScr.mtX[mate] > MapScr.mtR[mate])
                {
                    MapScr.mtX[mate] = MapScr.mtR[mate];
                }
                MapScr.mtY[mate] = MapScr.mtY[mate] + MapScr.mtVy[mate];
                MapScr.mtF[mate] = 7;
                if (MapScr.mtVy[mate] < 18)
                {
                    MapScr.mtVy[mate]++;
                }
                if (MapScr.mtVx[mate] > 0)
                {
                    MapScr.mtVx[mate]--;
                }
                MapScr.mtF[mate] = 7;
                // Reaching pxh moves the object to state 6, which has no case in this switch, so
                // this method stops changing it.
                if (MapScr.mtY[mate] >= MapScr.pxh)
                {
                    MapScr.mtAct[mate] = 6;
                    break;

                }
                // Landing is detected by bit 2 of the tile type at the object's point. Speeds and
                // counters are cleared, mtY is replaced by tileXofPixel of itself, and dust starts
                // 8 units to each side.
                if ((MapScr.tileTypeAtPixel(MapScr.mtX[mate], MapScr.mtY[mate]) & 2) == 2)
                {
                    MapScr.mtAct[mate] = 1;
                    MapScr.mtP1[mate] = (MapScr.mtP2[mate] = 0);
                    MapScr.mtVx[mate] = (MapScr.mtVy[mate] = 0);
                    MapScr.mtY[mate] = MapScr.tileXofPixel(MapScr.mtY[mate]);
                    MapScr.startDust(-1, MapScr.mtX[mate] + 8, MapScr.mtY[mate]);
                    MapScr.startDust(1, MapScr.mtX[mate] - 8, MapScr.mtY[mate]);
                    // This test uses the distance after the fall, while the next test uses dist
                    // from the start of the tick. When dist is under 40, the run-away below
                    // replaces the state 5 choice made here.
                    if (MapScr.abs(MapScr.mtX[mate] - MapScr.cx) < 40 && tick < 25)
                    {
                        MapScr.mtDir[mate] = ((MapScr.cx <= MapScr.mtX[mate]) ? -1 : 1);
                        MapScr.mtAct[mate] = 5;
                        MapScr.mtP1[mate] = (MapScr.mtP2[mate] = (MapScr.mtE[mate] = 0));
                    }
                    if (dist < 40)
                    {
                        // The run-away heads 110 units in cdir's direction at speed 10. If that
                        // target leaves mtL..mtR, it heads 64 units the other way instead.
                        MapScr.mtDir[mate] = MapScr.cdir;
                        MapScr.mtP2[mate] = MapScr.mtX[mate] + MapScr.mtDir[mate] * 110;
                        if (MapScr.mtP2[mate] < MapScr.mtL[mate] || MapScr.mtP2[mate] > MapScr.mtR[mate])
                        {
                            MapScr.mtDir[mate] = -MapScr.mtDir[mate];
                            MapScr.mtP2[mate] = MapScr.mtX[mate] + (MapScr.mtDir[mate] << 6);
                        }
                        MapScr.mtP1[mate] = 0;
                        MapScr.mtAct[mate] = 2;
                        MapScr.mtVx[mate] = MapScr.mtDir[mate] * 10;
                        break;
                    }
                    break;
                }
                break;
            // State 5 plays a fixed sequence of phases held in mtP2, with mtP1 counting ticks
            // inside a phase and choosing mtF and mtWp. Each handoff sets mtP1 to 1 and the next
            // tick increments it first, so each later phase starts at mtP1 2. Traced from entry:
            // phase 0 runs 8 ticks, phase 2 six, phase 3 three, phase 1 one and phase 10 three, 21
            // ticks in all. mateAttackCloseChar is called at mtP1 6 of phases 0 and 2.
            case 5:
                MapScr.mtP1[mate]++;
                switch (MapScr.mtP2[mate])
                {
                    case 0:
                        switch (MapScr.mtP1[mate])
                        {
                            case 1:
                            case 2:
                            case 3:
                                MapScr.mtWp[mate] = -1;
                                MapScr.mtF[mate] = 13;
                                break;
                            case 4:
                                MapScr.mtWp[mate] = 0;
                                MapScr.mtF[mate] = 14;
                                break;
                            case 5:
                                MapScr.mtWp[mate] = 1;
                                MapScr.mtF[mate] = 15;
                                break;
                            case 6:
                                MapScr.mtWp[mate] = 1;
                                MapScr.mtF[mate] = 15;
                                MapScr.mateAttackCloseChar(mate);
                                break;
                            case 7:
                                MapScr.mtWp[mate] = 2;
                                MapScr.mtF[mate] = 16;
                                break;
                            case 8:
                                MapScr.mtWp[mate] = 2;
                                MapScr.mtF[mate] = 16;
                                MapScr.mtP2[mate] = 2;
                                MapScr.mtP1[mate] = 1;
                                break;
                        }
                        break;
                    case 3:
                        switch (MapScr.mtP1[mate])
                        {
                            case 1:
                                MapScr.mtWp[mate] = 1;
                                MapScr.mtF[mate] = 15;
                                break;
                            case 2:
                                MapScr.mtWp[mate] = 1;
                                MapScr.mtF[mate] = 15;
                                break;
                            case 3:
                                MapScr.mtWp[mate] = 2;
                                MapScr.mtF[mate] = 16;
                                break;
                            case 4:
                                MapScr.mtWp[mate] = 2;
                                MapScr.mtF[mate] = 16;
                                MapScr.mtP2[mate] = 1;
                                MapScr.mtP1[mate] = 1;
                                break;
                        }
                        break;
                    case 1:
                        switch (MapScr.mtP1[mate])
                        {
                            case 1:
                                MapScr.mtWp[mate] = 1;
                                MapScr.mtF[mate] = 15;
                                break;
                            case 2:
                                MapScr.mtWp[mate] = 1;
                                MapScr.mtF[mate] = 15;
                                MapScr.mtP2[mate] = 10;
                                break;
                        }
                        break;
                    case 2:
                        switch (MapScr.mtP1[mate])
                        {
                            case 1:
                            case 2:
                            case 3:
                                MapScr.mtWp[mate] = 3;
                                MapScr.mtF[mate] = 17;
                                break;
                            case 4:
                                MapScr.mtWp[mate] = 4;
                                MapScr.mtF[mate] = 18;
                                break;
                            case 5:
                                MapScr.mtWp[mate] = 5;
                                MapScr.mtF[mate] = 19;
                                break;
                            case 6:
                                MapScr.mtWp[mate] = 6;
                                MapScr.mtF[mate] = 20;
                                MapScr.mateAttackCloseChar(mate);
                                break;
                            case 7:
                                MapScr.mtWp[mate] = 6;
                                MapScr.mtF[mate] = 20;
                                MapScr.mtP2[mate] = 3;
                                MapScr.mtP1[mate] = 1;
                                break;
                        }
                        break;
                    case 10:
                        switch (MapScr.mtP1[mate])
                        {
                            case 1:
                                MapScr.mtWp[mate] = 2;
                                MapScr.mtF[mate] = 16;
                                break;
                            case 2:
                                MapScr.mtWp[mate] = 0;
                                MapScr.mtF[mate] = 14;
                                break;
                            case 3:
                            case 4:
                                MapScr.mtF[mate] = 13;
                                MapScr.mtWp[mate] = -1;
                                break;
                            case 5:
                                MapScr.mtF[mate] = 13;
                                MapScr.mtWp[mate] = -1;
                                MapScr.mtAct[mate] = 1;
                                // mtP2 is left at 120 on the way out, but state 1 never reads
                                // mtP2, and each exit from state 1 either clears or assigns it.
                                MapScr.mtP2[mate] = 120;
                                MapScr.mtP1[mate] = 0;
                                break;
                        }
                        break;
                }
                break;
            // State 8 shows frames 13 to 16 over eight ticks and calls startFiTieu on tick 6, at 8
            // units ahead of mtX and 12 less than mtY, with mtDir shifted left by 3 as the third
            // argument. On tick 9 it returns to state 1.
            case 8:
                MapScr.mtP1[mate]++;
                switch (MapScr.mtP1[mate])
                {
                    case 1:
                    case 2:
                    case 3:
                        MapScr.mtF[mate] = 13;
                        break;
                    case 4:
                        MapScr.mtF[mate] = 14;
                        break;
                    case 5:
                        MapScr.mtF[mate] = 15;
                        break;
                    case 6:
                        MapScr.mtF[mate] = 15;
                        MapScr.startFiTieu(MapScr.mtX[mate] + (MapScr.mtDir[mate] << 3), MapScr.mtY[mate] - 12, MapScr.mtDir[mate] << 3, 0, false);
                        break;
                    case 7:
                        MapScr.mtF[mate] = 16;
                        break;
                    case 8:
                        MapScr.mtF[mate] = 16;
                        MapScr.mtP2[mate] = 2;
                        break;
                    case 9:
                        MapScr.mtP1[mate] = 0;
                        MapScr.mtAct[mate] = 1;
                        break;
                }
                break;
            // State 24 uses mtP2 as a tick count. Ticks 1-6 dash with the run animation, tick 7
            // clears mtP1, and ticks 8-14 play the same opening as phase 0 of state 5, with
            // mateAttackCloseChar on tick 13. Tick 15 returns to state 1, so an uninterrupted
            // state 24 lasts 15 ticks.
            case 24:
                MapScr.mtP2[mate]++;
                if (MapScr.mtP2[mate] < 7)
                {
                    MapScr.mtP1[mate]++;
                    if (MapScr.mtP1[mate] >= 10)
                    {
                        MapScr.mtP1[mate] = 0;
                    }
                    MapScr.mtF[mate] = (MapScr.mtP1[mate] >> 1) + 2;
                    MapScr.mtX[mate] = MapScr.mtX[mate] + MapScr.mtVx[mate];
                    // Within 30 of cx the dash ends early. If cact is 5 and cdir differs from
                    // mtDir, the object launches into state 3 at cdir * 2, or at 6 away from an
                    // edge within 30. Otherwise mtP2 jumps to 6, so the next tick is tick 7 and
                    // the attack follows.
                    if (MapScr.abs(MapScr.mtX[mate] - MapScr.cx) < 30)
                    {
                        if (MapScr.cact == 5 && MapScr.cdir != MapScr.mtDir[mate])
                        {
                            MapScr.mtAct[mate] = 3;
                            MapScr.mtDir[mate] = -MapScr.cdir;
                            MapScr.mtVx[mate] = MapScr.cdir << 1;
                            if (MapScr.mtX[mate] < MapScr.mtL[mate] + 30)
                            {
                                MapScr.mtVx[mate] = 6;
                                MapScr.mtDir[mate] = -1;
                            }
                            else
                            {
                                if (MapScr.mtX[mate] > MapScr.mtR[mate] - 30)
                                {
                                    MapScr.mtVx[mate] = -6;
                                    MapScr.mtDir[mate] = 1;
                                }
                            }
                            MapScr.mtVy[mate] = -9;
                            MapScr.mtP1[mate] = (MapScr.mtP2[mate] = 0);
                            break;
                        }
                        else
                        {
                            MapScr.mtP2[mate] = 6;
                        }
                    }
                }
                else
                {
                    if (MapScr.mtP2[mate] == 7)
                    {
                        MapScr.mtP1[mate] = 0;
                    }
                    else
                    {
                        if (MapScr.mtP2[mate] < 15)
                        {
                            MapScr.mtP1[mate]++;
                            switch (MapScr.mtP1[mate])
                            {
                                case 1:
                                case 2:
                                case 3:
                                    MapScr.mtWp[mate] = -1;
                                    MapScr.mtF[mate] = 13;
                                    break;
                                case 4:
                                    MapScr.mtWp[mate] = 0;
                                    MapScr.mtF[mate] = 14;
                                    break;
                                case 5:
                                    MapScr.mtWp[mate] = 1;
                                    MapScr.mtF[mate] = 15;
                                    break;
                                case 6:
                                    MapScr.mtWp[mate] = 1;
                                    MapScr.mtF[mate] = 15;
                                    MapScr.mateAttackCloseChar(mate);
                                    break;
                                case 7:
                                    MapScr.mtWp[mate] = 2;
                                    MapScr.mtF[mate] = 16;
                                    break;
                                case 8:
                                    MapScr.mtWp[mate] = 2;
                                    MapScr.mtF[mate] = 16;
                                    MapScr.mtP2[mate] = 2;
                                    MapScr.mtP1[mate] = 1;
                                    break;
                            }
                        }
                        else
                        {
                            MapScr.mtWp[mate] = -1;
                            MapScr.mtAct[mate] = 1;
                            MapScr.mtP1[mate] = (MapScr.mtP2[mate] = 0);
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Steps through the current trigger script one condition at a time, indexing each trigger
    /// array by [currentTrigger][triggerStep]. When a step's condition holds, startCS receives that
    /// step's triggerCSs entry and triggerStep moves on, so the next call tests the next step. The
    /// arrays are indexed without bounds checks, so each row needs an entry for every step reached
    /// while trigger stays true.
    /// </summary>
    public static void updateTrigger()
    {
        if (MapScr.trigger)
        {
            // An activation type with no case here never fires, so the script stays on that step.
            switch (MapScr.triggerActivateTypes[MapScr.currentTrigger][MapScr.triggerStep])
            {
            // Type 2 has no condition and fires on the first call that reaches it.
            case 2:
                MapScr.startCS(MapScr.triggerCSs[MapScr.currentTrigger][MapScr.triggerStep]);
                MapScr.triggerStep++;
                break;
            case 4:
                // Type 4 waits until cx exceeds cmx + gsw.
                if (MapScr.cx > MapScr.cmx + MapScr.gsw)
                {
                    MapScr.startCS(MapScr.triggerCSs[MapScr.currentTrigger][MapScr.triggerStep]);
                    MapScr.triggerStep++;
                }
                break;
            case 5:
                // Type 5 waits for pigBozzAct to equal 22.
                if (MapScr.pigBozzAct == 22)
                {
                    MapScr.startCS(MapScr.triggerCSs[MapScr.currentTrigger][MapScr.triggerStep]);
                    MapScr.triggerStep++;
                }
                break;

            case 6:
                // Type 6 needs cx strictly inside the 96 units just left of para1 and cy equal to
                // para2: with para1 at 500, cx from 405 to 499 passes. Its pigBozzAct test runs
                // afterwards, so both can pass in one call, and the second startCS then reads the
                // next step's entries.
                if (MapScr.cx < MapScr.triggerPara1s[MapScr.currentTrigger][MapScr.triggerStep] && MapScr.cx > MapScr.triggerPara1s[MapScr.currentTrigger][MapScr.triggerStep] - 96 && MapScr.cy == MapScr.triggerPara2s[MapScr.currentTrigger][MapScr.triggerStep])
                {
                    MapScr.startCS(MapScr.triggerCSs[MapScr.currentTrigger][MapScr.triggerStep]);
                    MapScr.triggerStep++;
                }
                if (MapScr.pigBozzAct == 22)
                {
                    MapScr.startCS(MapScr.triggerCSs[MapScr.currentTrigger][MapScr.triggerStep]);
                    MapScr.triggerStep++;
                }
                break;

            case 1:
                // Type 1 fires once cx exceeds para1.
                if (MapScr.cx > MapScr.triggerPara1s[MapScr.currentTrigger][MapScr.triggerStep])
                {
                    MapScr.startCS(MapScr.triggerCSs[MapScr.currentTrigger][MapScr.triggerStep]);
                    MapScr.triggerStep++;
                }
                break;

            case 7:
                // Type 7 waits for sbact to equal 5, and type 8 for tnHP to drop below 10.
                if (MapScr.sbact == 5)
                {
                    MapScr.startCS(MapScr.triggerCSs[MapScr.currentTrigger][MapScr.triggerStep]);
                    MapScr.triggerStep++;
                }
                break;
            case 8:
                if (MapScr.tnHP < 10)
                {
                    MapScr.startCS(MapScr.triggerCSs[MapScr.currentTrigger][MapScr.triggerStep]);
                    MapScr.triggerStep++;
                }
                break;
            case 9:
                // Type 9 waits for smbact to equal 22 and also sets killSumoBozz when it fires.
                if (MapScr.smbact == 22)
                {
                    MapScr.startCS(MapScr.triggerCSs[MapScr.currentTrigger][MapScr.triggerStep]);
                    MapScr.killSumoBozz = true;
                    MapScr.triggerStep++;
                }
                break;
            }
        }
        else
        {
            // With no trigger running, currentTrigger 10 returns to the menu through setCurrent
            // and resets currentTrigger to 0.
            if (MapScr.currentTrigger == 10)
            {
                MapScr.setCurrent();
                MapScr.currentTrigger = 0;
            }
        }
    }

    /// <summary>
    /// Animates two splash slots, where a wsState of -1 marks a free slot. An active slot's wsY
    /// drops by one every tick, and its state advances on even gameTick values and is copied to
    /// wsF. From 0 it shows 1 and 2 on the next two even ticks and frees itself on the third, about
    /// six ticks in all. Nothing runs when lowGraphic is set.
    /// </summary>
    public static void updateWaterSplash()
    {
        if (MapScr.lowGraphic)
        {
            return;
        }
        for (int i = 0; i < 2; i++)
        {
            if (MapScr.wsState[i] != -1)
            {
                MapScr.wsY[i]--;
                if (GameCanvas.gameTick % 2 == 0)
                {
                    MapScr.wsState[i]++;
                    if (MapScr.wsState[i] > 2)
                    {
                        MapScr.wsState[i] = -1;
                    }
                    else
                    {
                        MapScr.wsF[i] = MapScr.wsState[i];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs one updateTrigger pass before calling start on the result of MapScr.gI().
    /// </summary>
    public static void initialize()
    {
        updateTrigger();
        MapScr.gI().start();
    }

    private void doPreValidate()
    {
    }

    private void checkBluetooth()
    {
    }

    public override void keyPress(int keyCode)
    {
		if(GameCanvas.currentScreen != null)
		{
			return;
		}
    }

    /// <summary>
    /// Only loads the menu screen; updateTrigger calls it when trigger script 10 has ended.
    /// </summary>
    public static void setCurrent()
    {
        MapScr.loadMenuScr();
    }

    /// <summary>
    /// Draws the screen chosen by scr. Codes 1 and 6 both draw the game screen, 11 and 12 both draw
    /// the help screen, and any unlisted code draws nothing.
    /// </summary>
    public override void paint(mGraphics g)
    {
        switch (MapScr.scr)
        {
            case 1:
                MapScr.paintGameScr(g);
                return;
            case 2:
                MapScr.paintLoadScr(g);
                return;
            case 3:
                MapScr.paintMenuScr(g);
                return;
            case 4:
                MapScr.paintSplashScr(g);
                return;
            case 5:
                MapScr.paintPauseScr(g);
                return;
            case 6:
                MapScr.paintGameScr(g);
                return;
            case 7:
                MapScr.paintMsgScr(g);
                return;
            case 8:
                MapScr.paintItemScr(g);
                return;
            case 9:
                MapScr.paintBuyScr(g);
                return;
            case 10:
                MapScr.paintMus(g);
                return;
            case 19:
                MapScr.paintLanguage(g);
                return;
            case 11:
                MapScr.paintHelpScr(g);
                return;
            case 12:
                MapScr.paintHelpScr(g);
                return;
            default:
                return;
        }
    }
    /// <summary>
    /// These pointer handlers store the latest position in px and py. Press sets isPointerDown;
    /// release clears it and raises both isPointerClick and isPointerRelease.
    /// </summary>
    protected void pointerDragged(int x, int y)
    {
        MapScr.px = x;
        MapScr.py = y;
    }
    protected void pointerPressed(int x, int y)
    {
        MapScr.isPointerDown = true;
        MapScr.px = x;
        MapScr.py = y;
    }
    protected void pointerReleased(int x, int y)
    {
        MapScr.isPointerDown = false;
        MapScr.isPointerClick = true;
        MapScr.isPointerRelease = true;
        MapScr.px = x;
        MapScr.py = y;
    }

    /// <summary>
    /// Applies a rightward input for the current cact, after resetAction and lighting arrow 3 of
    /// indexTouchArrow. In each listed state, a press while cdir is -1 only turns right; a press
    /// while already facing right sets cvx for that state. The speeds are cspeed for 3 and 4,
    /// cspeed - 2 for 5, cspeed + cBonusSpeed for 2, cwspeed + cBonusSpeed for 11, cbspeed for 19,
    /// 20 and 21, and cuwspeed for 16. Unlisted states get only the reset and the highlight.
    /// </summary>
    private void moveRight()
    {
        resetAction();
        GameCanvas.test = "moveRight";
        MapScr.indexTouchArrow[3] = 1;
        // In state 1, a press while facing right starts state 2 at cspeed. Either way, mateInRange
        // and npcInRange become -1, cmd2 a single space and paintCmdBar true.
        if (MapScr.cact == 1)
        {
            if (MapScr.cdir == -1)
            {
                MapScr.cdir = 1;
            }
            else
            {
                MapScr.cact = 2;
                MapScr.cvx = MapScr.cspeed;
            }
            MapScr.mateInRange = -1;
            MapScr.npcInRange = -1;
            MapScr.cmd2 = " ";
            MapScr.paintCmdBar = true;
        }
        else
        {
            if (MapScr.cact == 2)
            {
                if (MapScr.cdir == -1)
                {
                    MapScr.cdir = 1;
                }
                else
                {
                    MapScr.cvx = MapScr.cspeed + MapScr.cBonusSpeed;
                }
            }
            else
            {
                if (MapScr.cact == 11)
                {
                    if (MapScr.cdir == -1)
                    {
                        MapScr.cdir = 1;
                    }
                    else
                    {
                        MapScr.cvx = MapScr.cwspeed + MapScr.cBonusSpeed;
                    }
                }
                else
                {
                    if (MapScr.cact == 3)
                    {
                        if (MapScr.cdir == -1)
                        {
                            MapScr.cdir = 1;
                        }
                        else
                        {
                            MapScr.cvx = MapScr.cspeed;
                        }
                    }
                    else
                    {
                        if (MapScr.cact == 4)
                        {
                            if (MapScr.cdir == -1)
                            {
                                MapScr.cdir = 1;
                            }
                            else
                            {
                                MapScr.cvx = MapScr.cspeed;
                            }
                        }
                        else
                        {
                            if (MapScr.cact == 5)
                            {
                                if (MapScr.cdir == -1)
                                {
                                    MapScr.cdir = 1;
                                }
                                else
                                {
                                    MapScr.cvx = MapScr.cspeed - 2;
                                }
                            }
                            else
                            {
                                if (MapScr.cact == 18)
                                {
                                    // In states 18 to 21, turning also sets m_bidir[currentBike]
                                    // to 1 alongside cdir. From 18, a press while facing right
                                    // enters 19 with cp1 set to 10.
                                    if (MapScr.cdir == -1)
                                    {
                                        MapScr.cdir = 1;
                                        MapScr.m_bidir[MapScr.currentBike] = 1;
                                    }
                                    else
                                    {
                                        MapScr.cact = 19;
                                        MapScr.cp1 = 10;
                                        MapScr.cvx = MapScr.cbspeed;
                                    }
                                }
                                else
                                {
                                    if (MapScr.cact == 19)
                                    {
                                        if (MapScr.cdir == -1)
                                        {
                                            MapScr.cdir = 1;
                                            MapScr.m_bidir[MapScr.currentBike] = 1;
                                        }
                                        else
                                        {
                                            MapScr.cvx = MapScr.cbspeed;
                                        }
                                    }
                                    else
                                    {
                                        if (MapScr.cact == 21)
                                        {
                                            if (MapScr.cdir == -1)
                                            {
                                                MapScr.cdir = 1;
                                                MapScr.m_bidir[MapScr.currentBike] = 1;
                                            }
                                            else
                                            {
                                                MapScr.cvx = MapScr.cbspeed;
                                            }
                                        }
                                        else
                                        {
                                            if (MapScr.cact == 20)
                                            {
                                                if (MapScr.cdir == -1)
                                                {
                                                    MapScr.cdir = 1;
                                                    MapScr.m_bidir[MapScr.currentBike] = 1;
                                                }
                                                else
                                                {
                                                    MapScr.cvx = MapScr.cbspeed;
                                                }
                                            }
                                            else
                                            {
                                                // State 17 moves to 16 at cuwspeed, the same way
                                                // state 1 moves to 2.
                                                if (MapScr.cact == 17)
                                                {
                                                    if (MapScr.cdir == -1)
                                                    {
                                                        MapScr.cdir = 1;
                                                    }
                                                    else
                                                    {
                                                        MapScr.cact = 16;
                                                        MapScr.cvx = MapScr.cuwspeed;
                                                    }
                                                }
                                                else
                                                {
                                                    if (MapScr.cact == 16)
                                                    {
                                                        if (MapScr.cdir == -1)
                                                        {
                                                            MapScr.cdir = 1;
                                                        }
                                                        else
                                                        {
                                                            MapScr.cvx = MapScr.cuwspeed;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // State 14 faces right at once whatever cdir was,
                                                        // and sets no speed.
                                                        if (MapScr.cact == 14)
                                                        {
                                                            MapScr.cdir = 1;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Handles one frame of input unless a popup is open. The item, message and buy screens run
    /// their own handler first, and held keys and the analog control are read on every screen. Each
    /// pointer index is then checked against the on-screen buttons. A button stores the pointer
    /// index that pressed it and is released by that pointer's isPointerJustRelease; setting a flag
    /// to false marks that event as used.
    /// </summary>
    public override void updateKey()
    {
		if(GameCanvas.currentPopup != null)
		{
			return;
		}
        switch (MapScr.scr)
		{
			case 8:updateKeyItemScr();break;
			case 7:updateKeyMsgScr();break;
			case 9:updateKeyBuyScr();break;
		}
        updateKeyPC();
        updateKeyAnalog();

        // test is cleared after updateKeyPC, so the "moveRight" written earlier in this call is
        // overwritten here.
        GameCanvas.test = string.Empty;
        for (int i = 0; i < GameCanvas.isPointerClick.Length; i++)
        {
            if (GameCanvas.isPointerClick[i])
            {
                // Action buttons respond only when no dialog or cutScreen is showing. Each area is
                // tested separately, so one tap can hit more than one button.
                if (!MapScr.showDlg && !MapScr.cutScreen)
                {
                    // Fire uses a circle of radius 24 and calls doFire on press; the 30 by 30
                    // squares for Gong, PhiTieu and TanHinh also act on press.
                    if (Res.distance(GameCanvas.px[i], GameCanvas.py[i], MapScr.xFire, MapScr.yFire) <= 24)
                    {
                        MapScr.iFire = i;
                        GameCanvas.isPointerClick[i] = false;
                        MapScr.indexTouchFire = 1;
                        MapScr.doFire();
                    }
                    if (GameCanvas.isPoint(MapScr.xGong - 15, MapScr.yGong - 15, 30f, 30f, i))
                    {
                        MapScr.iGong = i;
                        MapScr.indexGong = 1;
                        GameCanvas.isPointerClick[i] = false;
                        MapScr.doGong();
                    }
                    if (GameCanvas.isPoint(MapScr.xPhiTieu - 15, MapScr.yPhiTieu - 15, 30f, 30f, i))
                    {
                        MapScr.iPhiTieu = i;
                        MapScr.indexPhiTieu = 1;
                        GameCanvas.isPointerClick[i] = false;
                        MapScr.doPhiTieu();
                    }

                    if (GameCanvas.isPoint(MapScr.xTanHinh - 15, MapScr.yTanHinh - 15, 30f, 30f, i))
                    {
                        MapScr.iTanHinh = i;
                        MapScr.indexTanHinh = 1;
                        GameCanvas.isPointerClick[i] = false;
                        MapScr.doTanHinh();
                    }

                    // Menu, 50 by 50, and Gift only light up on press and act on release further
                    // down. Gift responds only while timeGift is -1.
                    if (GameCanvas.isPoint(MapScr.xMenu - 25, MapScr.yMenu - 25, 50f, 50f, i))
                    {
                        MapScr.iMenu = i;
                        MapScr.indexMenu = 1;
                        GameCanvas.isPointerClick[i] = false;
                    }
                    if (MapScr.timeGift == -1L && GameCanvas.isPoint(MapScr.xGift - 15, MapScr.yGift - 15, 30f, 30f, i))
                    {
                        MapScr.iGift = i;
                        MapScr.indexGift = 1;
                        GameCanvas.isPointerClick[i] = false;
                    }
                }
                // While a dialog shows, every tap goes to the continue handler.
                if (MapScr.showDlg)
                {
                    GameCanvas.isPointerClick[i] = false;
                    MapScr.iContinue = i;
                    MapScr.indexContinue = 1;
                }
            }
            // For buttons that act on press, release only clears the highlight and the stored
            // pointer index.
            if (MapScr.iGong == i && GameCanvas.isPointerJustRelease[i])
            {
                GameCanvas.isPointerJustRelease[i] = false;
                MapScr.iGong = -1;
                MapScr.indexGong = 0;
            }
            if (MapScr.iPhiTieu == i && GameCanvas.isPointerJustRelease[i])
            {
                GameCanvas.isPointerJustRelease[i] = false;
                MapScr.iPhiTieu = -1;
                MapScr.indexPhiTieu = 0;
            }
            if (MapScr.iTanHinh == i && GameCanvas.isPointerJustRelease[i])
            {
                GameCanvas.isPointerJustRelease[i] = false;
                MapScr.iTanHinh = -1;
                MapScr.indexTanHinh = 0;
            }
            // Sliding the menu pointer off its square clears the highlight, so the release below
            // only resets iMenu without opening the pause screen.
            if ((GameCanvas.isPointerDown[i] || GameCanvas.isPointerJustRelease[i]) && MapScr.indexMenu == 1 && i == MapScr.iMenu && !GameCanvas.isPoint(MapScr.xMenu - 25, MapScr.yMenu - 25, 50f, 50f, i))
            {
                MapScr.indexMenu = 0;
            }
            if (GameCanvas.isPointerJustRelease[i] && MapScr.iMenu == i)
            {
                GameCanvas.isPointerJustRelease[i] = false;
                MapScr.iMenu = -1;
                if (MapScr.indexMenu == 1)
                {
                    MapScr.loadPauseScr();
                    MapScr.indexMenu = 0;
                }
            }
            // Gift follows the same rule: leaving the square while held cancels it, and releasing
            // inside calls openGift.
            if (MapScr.iGift == i)
            {
                if (MapScr.indexGift == 1 && !GameCanvas.isPoint(MapScr.xGift - 15, MapScr.yGift - 15, 30f, 30f, i))
                {
                    MapScr.indexGift = 0;
                }
                if (GameCanvas.isPointerJustRelease[i])
                {
                    GameCanvas.isPointerJustRelease[i] = false;
                    MapScr.iGift = -1;
                    if (MapScr.indexGift == 1)
                    {
                        MapScr.openGift();
                        MapScr.indexGift = 0;
                    }
                }
            }
            if (MapScr.iContinue == i && GameCanvas.isPointerJustRelease[i])
            {
                GameCanvas.isPointerJustRelease[i] = false;
                MapScr.iContinue = -1;
                // A release advances the dialog only when GameCanvas.dx(i) and dy(i) are both
                // under 20. When currentDlgStep reaches nStepToShow, the dialog closes, csWait is
                // cleared and doEndDlgForChar runs.
                if (MapScr.indexContinue == 1 && GameCanvas.dx(i) < 20 && GameCanvas.dy(i) < 20)
                {
                    MapScr.nextDlgStep();
                    if (MapScr.currentDlgStep == MapScr.nStepToShow)
                    {
                        MapScr.showDlg = false;
                        MapScr.csWait = false;
                        MapScr.doEndDlgForChar();
                    }
                }
                MapScr.indexContinue = 0;
            }
            // doFire already ran on press, so drifting beyond radius 24 only clears the highlight;
            // release resets iFire.
            if (MapScr.iFire == i)
            {
                if (GameCanvas.isPointerDown[i] && Res.distance(GameCanvas.px[i], GameCanvas.py[i], MapScr.xFire, MapScr.yFire) > 24)
                {
                    MapScr.indexTouchFire = 0;
                }
                if (GameCanvas.isPointerJustRelease[i])
                {
                    GameCanvas.isPointerJustRelease[i] = false;
                    MapScr.iFire = -1;
                    MapScr.indexTouchFire = 0;
                }
            }
        }
    }
    /// <summary>
    /// Reads held keys in a fixed priority, index 2, then 8, 4 and 6, so only one movement call
    /// runs per frame: holding 2 and 6 together calls moveJump alone.
    /// </summary>
    private void updateKeyPC()
    {
        if (GameCanvas.keyHold[2])
        {
            MapScr.moveJump();
        }
        else
        {
            if (GameCanvas.keyHold[8])
            {
                MapScr.moveDown();
            }
            else
            {
                if (GameCanvas.keyHold[4])
                {
                    MapScr.moveLeft();
                }
                else
                {
                    if (GameCanvas.keyHold[6])
                    {
                        moveRight();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Handles the item screen using pointer 0 only. A click lights OK or Close or picks one of six
    /// slots, and sets isKeyItemScr. While held, moving off a lit button clears it. On release, a
    /// lit OK uses the selected item, and a lit Close frees the screen and calls startMenuLeft.
    /// </summary>
    private void updateKeyItemScr()
    {
		if (GameCanvas.isPointerClick[0])
		{
			if(GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2-MapScr.wButton-5,MapScr.yShopItem+MapScr.hShopItem+2,MapScr.wButton,MapScr.hButton,0))
			{
				GameCanvas.isPointerClick[0] = false;
				MapScr.isKeyItemScr = true;
				MapScr.indexItemScrOK = 1;
			}
			else
			if(GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2+5,MapScr.yShopItem+MapScr.hShopItem+2,MapScr.wButton,MapScr.hButton,0))
			{
				GameCanvas.isPointerClick[0] = false;
				MapScr.isKeyItemScr = true;
				MapScr.indexItemScrClose = 1;
			}
			{
				// The slots are 26 wide, in one row 20 below the panel top. The first test covers
				// offsets -78, -52 and -26 from the centre for items 0 to 2, and the second covers
				// 0, 26 and 52 for items 3 to 5.
				int yIndex = 20;
				for(int i = 0; i < 3; i ++)
				{
					if(GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2 + 26*i - 78,MapScr.yShopItem + yIndex,26,26,0))
					{
						GameCanvas.isPointerClick[0] = false;
						MapScr.isKeyItemScr = true;
						MapScr.isselected = i;
						break;
					}else
					if(GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2 + 26*i,MapScr.yShopItem + yIndex,26,26,0))
					{
						GameCanvas.isPointerClick[0] = false;
						MapScr.isKeyItemScr = true;
						MapScr.isselected = 3+i;
						break;
					}
				}
			}
		}
		if(MapScr.isKeyItemScr)
		{
			if(GameCanvas.isPointerDown[0])
			{
				if (MapScr.indexItemScrOK == 1 && !GameCanvas.isPoint(MapScr.xShopItem + MapScr.wShopItem / 2 - MapScr.wButton - 5, MapScr.yShopItem + MapScr.hShopItem + 2, MapScr.wButton, MapScr.hButton, 0))
				{
					MapScr.indexItemScrOK = 0;
				}
				if (MapScr.indexItemScrClose == 1 && !GameCanvas.isPoint(MapScr.xShopItem + MapScr.wShopItem / 2 + 5, MapScr.yShopItem + MapScr.hShopItem + 2, MapScr.wButton, MapScr.hButton, 0))
				{
					MapScr.indexItemScrClose = 0;
				}
			}
			if(GameCanvas.isPointerJustRelease[0])
			{
				GameCanvas.isPointerJustRelease[0] = false;
				MapScr.isKeyItemScr = false;
				if(MapScr.indexItemScrOK == 1)
				{
					MapScr.indexItemScrOK = 0;
					// Using an item needs a positive count. Items 0 to 2 add isitemRestore to cHP
					// and the others to cMP, only when below the maximum, then clamp: cHP 90 of
					// 100 with a restore of 30 ends at 100. isborderIndex is set to the last
					// isborderColor index.
					if(MapScr.isitemCount[MapScr.isselected] > 0)
					{
						MapScr.isitemCount[MapScr.isselected] --;
						MapScr.isborderIndex = MapScr.isborderColor.Length-1;
						if(MapScr.isselected <= 2)
						{
							if (MapScr.cHP < MapScr.cmaxHP)
							{
								MapScr.cHP += MapScr.isitemRestore[MapScr.isselected];
							}
							if (MapScr.cHP > MapScr.cmaxHP)
							{
								MapScr.cHP = MapScr.cmaxHP;
							}
						}
						else
						{
							if (MapScr.cMP < MapScr.cmaxMP)
							{
								MapScr.cMP += MapScr.isitemRestore[MapScr.isselected];
							}
							if (MapScr.cMP > MapScr.cmaxMP)
							{
								MapScr.cMP = MapScr.cmaxMP;
							}
						}
					}
				}
				else
				if(MapScr.indexItemScrClose == 1)
				{
					MapScr.indexItemScrClose = 0;
					MapScr.freeItemScr();
					MapScr.startMenuLeft();
				}
			}
		}
    }
    /// <summary>
    /// Handles the buy screen using pointer 0 only, with the same pattern as the item screen: OK,
    /// Close and a restore button light up on press and act on release. Slot picks in row 0 or row
    /// 1 happen on press. A click outside the panel sets isCloseShopItem, and the screen closes on
    /// the next release only when nothing lit up.
    /// </summary>
    private void updateKeyBuyScr()
    {
		if (GameCanvas.isPointerClick[0])
		{
			// OK and Close are 62 by 17 boxes, 2 below the panel bottom; their x offsets work out
			// to centre - 67 and centre + 5.
			if(GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2-31-5-31,MapScr.yShopItem+MapScr.hShopItem+8+2-8,62f,17f,0))
			{
				GameCanvas.isPointerClick[0] = false;
				MapScr.isKeyBuyScr = true;
				MapScr.indexShopItemOk = 1;
			}else
			if(GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2+31+5-31,MapScr.yShopItem+MapScr.hShopItem+8+2-8,62f,17f,0))
			{
				GameCanvas.isPointerClick[0] = false;
				MapScr.isKeyBuyScr = true;
				MapScr.indexShopItemClose = 1;
			}
			int yIndex = 20;
			for(int i = 0; i < 3; i ++)
			{
				if(GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2 + 26*i - 78,MapScr.yShopItem + yIndex,26,26,0))
				{
					GameCanvas.isPointerClick[0] = false;
					MapScr.isKeyBuyScr = true;
					MapScr.bsselectedRow = 0;
					MapScr.bsselected = i;
					break;
				}else
				if(GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2 + 26*i,MapScr.yShopItem + yIndex,26,26,0))
				{
					GameCanvas.isPointerClick[0] = false;
					MapScr.isKeyBuyScr = true;
					MapScr.bsselectedRow = 0;
					MapScr.bsselected = 3+i;
					break;
				}
			}
			// Row 1 holds five 26-wide slots, 50 below the panel top, at offsets -65, -39, -13, 13
			// and 39 from the centre.
			yIndex = 50;
			for(int i = 0; i < 5; i ++)
			{
				if(GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2 + 26*i - 65 ,MapScr.yShopItem + yIndex,26,26,0))
				{
					GameCanvas.isPointerClick[0] = false;
					MapScr.isKeyBuyScr = true;
					MapScr.bsselectedRow = 1;
					MapScr.bsselected = i;
					break;
				}
			}
			// The restore button is a 20 by 20 square placed 24 in from the panel's bottom-right
			// corner.
			if (GameCanvas.isPoint(MapScr.xShopItem + MapScr.wShopItem - 14 - 10, MapScr.yShopItem + MapScr.hShopItem - 14 - 10, 20, 20, 0))
			{
				GameCanvas.isPointerClick[0] = false;
				MapScr.isKeyBuyScr = true;
				MapScr.indexRestore = 1;
			}
			if (!GameCanvas.isPoint(MapScr.xShopItem, MapScr.yShopItem, MapScr.wShopItem, MapScr.hShopItem, 0))
			{
				MapScr.isCloseShopItem = true;
				GameCanvas.isPointerClick[0] = false;
			}
		}
		if(MapScr.isKeyBuyScr)
		{
			if(GameCanvas.isPointerDown[0])
			{
				if (MapScr.indexRestore == 1 && !GameCanvas.isPoint(MapScr.xShopItem + MapScr.wShopItem - 14 - 10, MapScr.yShopItem + MapScr.hShopItem - 14 - 10, 20, 20, 0))
				{
					MapScr.indexRestore = 0;
				}
				if(MapScr.indexShopItemOk == 1 && !GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2-31-5-31,MapScr.yShopItem+MapScr.hShopItem+8+2-8,62f,17f,0))
				{
					MapScr.indexShopItemOk = 0;
				}
				if(MapScr.indexShopItemClose == 1 && !GameCanvas.isPoint(MapScr.xShopItem+MapScr.wShopItem/2+31+5-31,MapScr.yShopItem+MapScr.hShopItem+8+2-8,62f,17f,0))
				{
					MapScr.indexShopItemClose = 0;
				}
			}

			if(GameCanvas.isPointerJustRelease[0])
			{
				GameCanvas.isPointerJustRelease[0] = false;
				MapScr.isKeyBuyScr = false;
				// Release acts on at most one lit button, checked in the order OK, Close, restore:
				// OK calls doClickShopItem, Close calls doClickShopItemReal and restore calls
				// doRestore.
				if (MapScr.indexShopItemOk == 1)
				{
					MapScr.indexShopItemOk = 0;
					MapScr.doClickShopItem();
				}
				else
				{

					if (MapScr.indexShopItemClose == 1)
					{
						MapScr.indexShopItemClose = 0;
						MapScr.doClickShopItemReal();
					}
					else
					{
						if (MapScr.indexRestore == 1)
						{
							MapScr.indexRestore = 0;
							doRestore();
						}
					}
				}
			}
		}else
			if(GameCanvas.isPointerJustRelease[0])
			{
				GameCanvas.isPointerJustRelease[0] = false;
				if (MapScr.isCloseShopItem)
				{
					// Closing frees the buy screen, clears pressed and held keys and sets scr to
					// 1, which paint draws as the game screen.
					MapScr.freeBuyScr();
					GameCanvas.clearKeyPressed();
					GameCanvas.clearKeyHold();
					MapScr.scr = 1;
					MapScr.paintCmdBar = true;
				}
				// The flag is cleared on every release, so only a release that follows an outside
				// click closes the screen.
				MapScr.isCloseShopItem = false;
			}
    }

    /// <summary>
    /// Starts a purchase restore: shows the waiting dialog, subscribes
    /// OnBillingConnectFinishedAction1 to OnServiceConnected and connects the client. isRestore
    /// stays true until a later callback clears it.
    /// </summary>
    private void doRestore()
    {
        Out.printLine("doRestore");
        WaitingDlg.gI().start();
        UM_InAppPurchaseManager.Client.OnServiceConnected += OnBillingConnectFinishedAction1;
        UM_InAppPurchaseManager.Client.Connect();
        isRestore = true;
    }

    /// <summary>
    /// Last step of the restore: unsubscribes both handlers added on connection, clears isRestore
    /// and closes the waiting dialog, whatever um.IsSucceeded reports.
    /// </summary>
    private void OnRestoreFinished1(UM_BaseResult um)
    {
        Out.printLine("OnRestoreFinished: " + um.IsSucceeded);
        UM_InAppPurchaseManager.Client.OnRestoreFinished -= OnRestoreFinished1;
        UM_InAppPurchaseManager.Client.OnPurchaseFinished -= OnPurchaseFlowFinishedAction1;
        isRestore = false;
        WaitingDlg.gI().close();
    }

    /// <summary>
    /// The connection callback removes itself first, so a later connection does not run it again.
    /// On success it subscribes the restore and purchase handlers before calling RestorePurchases,
    /// so results raised during that call reach them; on failure it only clears isRestore.
    /// </summary>
    private void OnBillingConnectFinishedAction1(UM_BillingConnectionResult result)
    {
        UM_InAppPurchaseManager.Client.OnServiceConnected -= OnBillingConnectFinishedAction1;
        Out.printLine("OnBillingConnectFinishedAction: " + result.isSuccess);
        if (result.isSuccess)
        {
            UM_InAppPurchaseManager.Client.OnRestoreFinished += OnRestoreFinished1;
            UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction1;
            UM_InAppPurchaseManager.Client.RestorePurchases();
        }
        else
        {
            Out.printLine("Failed to connect");
            isRestore = false;
        }
    }
}
