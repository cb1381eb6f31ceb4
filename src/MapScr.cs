/*
 * Advances the map screen's enemies and effects by one tick each: enemy ninjas, a pig boss, a sea
 * boss, a sumo boss, dropped potions, splash sprites and a notification timer. All state lives in
 * static MapScr fields, either parallel arrays indexed by slot (ninjas, potions, splashes) or
 * scalar fields per boss. An action code picks each actor's behaviour, and counters such as P1
 * time its phases. Most timing comes from GameCanvas.gameTick taken modulo small numbers, so a
 * given tick always yields the same choice. Attacks aim at and test against the character position
 * cx/cy.
 */
using System;
using General;
using Mod.CandyEvent;
using UnityEngine;

public partial class MapScr : MyScreen
{
    /// <summary>
    /// Runs one tick for each of the njCount ninja slots. The switch moves the leg point
    /// (njXL/njYL), and the tail of the loop re-anchors the body point (njXB/njYB) to it.
    /// </summary>
    public static void updateNj()
    {
        // Each enemy ninja by its state: 1 knocked back, 2 walk, 3 idle, 4 attack, 5 down until it
        // respawns, 6 about to charge, 7 dash.
        for (int i = 0; i < MapScr.njCount; i++)
        {
            // Counts down by one per tick and stops at zero.
            if (MapScr.njShowHP[i] > 0)
            {
                MapScr.njShowHP[i]--;
            }
            switch (MapScr.njAct[i])
            {
                case 3:
                    // Adding i shifts each ninja's ten-tick bob cycle, so ninjas do not bob in
                    // step. The raised pose shows on four of every ten ticks (remainders 6 to 9).
                    if ((GameCanvas.gameTick + i) % 10 > 5)
                    {
                        MapScr.njBU[i] = 1;
                    }
                    else
                    {
                        MapScr.njBU[i] = 0;
                    }
                    MapScr.njP1[i]++;
                    // The chained assignment zeroes both njBF and njLF.
                    MapScr.njLF[i] = (MapScr.njBF[i] = 0);
                    // After more than 50 idle ticks the ninja picks a new target point.
                    if (MapScr.njP1[i] > 50)
                    {
                        // The offset is pushed 20 px away from zero, so the target is never right
                        // under the ninja. Example: i=0 and gameTick=100 give 100%80-40=-20, which
                        // becomes -40, so the target is 40 px to the left.
                        int offset = (GameCanvas.gameTick - i) % (80 + i) - 40;
                        if (offset > 0)
                        {
                            offset += 20;
                        }
                        else
                        {
                            offset -= 20;
                        }
                        MapScr.njP2[i] = MapScr.njXL[i] + offset;
                        // An offset of 0 has already become -20, so the direction always agrees
                        // with the target side.
                        MapScr.njDir[i] = ((offset <= 0) ? -1 : 1);
                        // On half the ticks (remainder 2 or 3) the ninja walks at 2 px per step.
                        // Otherwise it dashes at 4 px per tick.
                        if (GameCanvas.gameTick % 4 > 1)
                        {
                            MapScr.njAct[i] = 2;
                            MapScr.njVxL[i] = MapScr.njDir[i] << 1;
                        }
                        else
                        {
                            MapScr.njAct[i] = 7;
                            MapScr.njVxL[i] = MapScr.njDir[i] << 2;
                        }
                        // The target is clamped to the ninja's patrol range after the direction is
                        // chosen.
                        if (MapScr.njP2[i] < MapScr.njLeft[i])
                        {
                            MapScr.njP2[i] = MapScr.njLeft[i];
                        }
                        if (MapScr.njP2[i] > MapScr.njRight[i])
                        {
                            MapScr.njP2[i] = MapScr.njRight[i];
                        }
                    }
                    // The sight and attack-range checks run once every 30 ticks, not every frame.
                    if (GameCanvas.gameTick % 30 == 28)
                    {
                        MapScr.checkCharInNJSeeRange(i);
                        MapScr.checkCharInNJAttackRange(i);
                    }
                    break;

                case 7:
                    // The 12 px arrival window is 23 px wide, so steps of 4 or 8 px set in this
                    // method cannot skip past it.
                    if (Math.Abs(MapScr.njXL[i] - MapScr.njP2[i]) < 12)
                    {
                        // Both counters are reset so the idle state starts a fresh 50-tick wait,
                        // and the attack range is tested right away.
                        MapScr.njP1[i] = (MapScr.njP2[i] = 0);
                        MapScr.njAct[i] = 3;
                        MapScr.checkCharInNJAttackRange(i);
                        break;
                    }
                    MapScr.njXL[i] += MapScr.njVxL[i];
                    // The leg and bob frames swap every tick while dashing.
                    if (GameCanvas.gameTick % 2 == 1)
                    {
                        MapScr.njBU[i] = 1;
                        MapScr.njLF[i] = 3;
                        break;
                    }
                    MapScr.njLF[i] = 2;
                    MapScr.njBU[i] = 0;
                    break;

                case 2:
                    // A walk step happens only on ticks with remainder 8 or 9 of 12. At speed 2
                    // that moves the ninja 4 px every 12 ticks. The raised pose and the sight
                    // check cover remainders 8 to 11.
                    if (GameCanvas.gameTick % 12 > 7)
                    {
                        MapScr.njBU[i] = 1;
                        MapScr.njLF[i] = 1;
                        if (GameCanvas.gameTick % 12 < 10)
                        {
                            // Arrival is tested before the step, and the 4 px window suits the 2
                            // px walk speed.
                            if (Math.Abs(MapScr.njXL[i] - MapScr.njP2[i]) < 4)
                            {
                                MapScr.njP1[i] = (MapScr.njP2[i] = 0);
                                MapScr.njAct[i] = 3;
                                break;
                            }
                            MapScr.njXL[i] += MapScr.njVxL[i];
                        }
                        MapScr.checkCharInNJSeeRange(i);
                        break;
                    }
                    MapScr.njLF[i] = 0;
                    MapScr.njBU[i] = 0;
                    break;

                case 4:
                    // Attack timeline by P1: 1 and 2 are wind-up, 3 to 13 are the strike pose, and
                    // 14 returns to idle. The idle counter then restarts at 1, not 0.
                    MapScr.njP1[i]++;
                    if (MapScr.njP1[i] < 3)
                    {
                        MapScr.njBU[i] = 0;
                        MapScr.njLF[i] = (MapScr.njBF[i] = 0);
                    }
                    else if (MapScr.njP1[i] < 14)
                    {
                        MapScr.njBU[i] = 1;
                        MapScr.njLF[i] = 1;
                        MapScr.njBF[i] = 1;
                    }
                    else
                    {
                        MapScr.njAct[i] = 3;
                        MapScr.njP1[i] = 1;
                    }
                    // The hit fires once, on the tick P1 reaches 3.
                    if (MapScr.njP1[i] == 3)
                    {
                        // Types 0 and 4 shoot at 12 px per tick, and types 1 and 5 shoot slower at
                        // 8 with the powerful-bow origin. Types 2, 3 and 6 strike in melee, and
                        // any other type does nothing. Shots start 8 px ahead and 15 px up, and
                        // damage comes from NJDAM by type.
                        switch (MapScr.njType[i])
                        {
                            case 0:
                            case 4:
                                MapScr.startArrow(MapScr.njXL[i] + (MapScr.njDir[i] << 3), MapScr.njYL[i] - 15, MapScr.njDir[i] * 12, MapScr.NJDAM[MapScr.njType[i]], 0);
                                break;
                            case 1:
                            case 5:
                                MapScr.startArrow(MapScr.njXL[i] + (MapScr.njDir[i] << 3), MapScr.njYL[i] - 15, MapScr.njDir[i] << 3, MapScr.NJDAM[MapScr.njType[i]], AORIGIN.ARROW_MONSTER_BOW_POWERFUL);
                                break;
                            case 2:
                            case 3:
                            case 6:
                                MapScr.attackChar(i);
                                break;
                        }
                    }
                    break;

                // Bobs while P1 counts up to 5, then aims a dash at a point 80 px past the
                // character, on the side away from the ninja.
                case 6:
                    if ((GameCanvas.gameTick + i) % 10 > 5)
                    {
                        MapScr.njBU[i] = 1;
                    }
                    else
                    {
                        MapScr.njBU[i] = 0;
                    }
                    MapScr.njLF[i] = (MapScr.njBF[i] = 0);
                    MapScr.njP1[i]++;
                    if (MapScr.njP1[i] >= 5)
                    {
                        // Example: a ninja at x=100 with cx=200 gets target 280 and direction +1.
                        // The direction compares the target with cx, so it always points toward
                        // the character's side, and the later clamp does not change it.
                        MapScr.njP2[i] = MapScr.cx;
                        if (MapScr.njXL[i] < MapScr.cx)
                        {
                            MapScr.njP2[i] += 80;
                        }
                        else
                        {
                            MapScr.njP2[i] -= 80;
                        }
                        MapScr.njP1[i] = 0;
                        MapScr.njDir[i] = ((MapScr.njP2[i] < MapScr.cx) ? -1 : 1);
                        MapScr.njAct[i] = 7;
                        MapScr.njVxL[i] = MapScr.njDir[i] << 3;
                        if (MapScr.njP2[i] < MapScr.njLeft[i])
                        {
                            MapScr.njP2[i] = MapScr.njLeft[i];
                        }
                        if (MapScr.njP2[i] > MapScr.njRight[i])
                        {
                            MapScr.njP2[i] = MapScr.njRight[i];
                        }
                    }
                    break;

                case 5:
                    // Respawn
                    MapScr.njP1[i]++;
                    // The respawn delay grows by 5 ticks per slot index. Slot 0 comes back when P1
                    // reaches 551 and slot 2 at 561, which staggers respawns.
                    if (MapScr.njP1[i] > 550 + i * 5)
                    {
                        MapScr.njXL[i] = MapScr.njSpwX[i];
                        MapScr.njYL[i] = MapScr.njSpwY[i];
                        MapScr.njP1[i] = 0;
                        MapScr.njAct[i] = 3;
                        // Respawn restores full HP for the type as well as the spawn position.
                        MapScr.njHP[i] = MapScr.NJMAXHP[MapScr.njType[i]];
                    }
                    break;

                case 1:
                    // Knocked back: the leg and body points fly on separate velocities. The legs
                    // keep their horizontal speed and get no gravity for the first 14 ticks, while
                    // the body decays and falls from the start.
                    MapScr.njBF[i] = 1;
                    MapScr.njP1[i]++;
                    MapScr.njXL[i] += MapScr.njVxL[i];
                    MapScr.njYL[i] += MapScr.njVyL[i];
                    MapScr.njXB[i] += MapScr.njVxB[i];
                    MapScr.njYB[i] += MapScr.njVyB[i];
                    if (MapScr.njP1[i] > 14)
                    {
                        // Horizontal speed decays toward ±1 and never reaches zero.
                        if (MapScr.njVxL[i] > 1)
                        {
                            MapScr.njVxL[i]--;
                        }
                        else if (MapScr.njVxL[i] < -1)
                        {
                            MapScr.njVxL[i]++;
                        }
                        MapScr.njVyL[i]++;
                    }
                    if (MapScr.njVxB[i] > 1)
                    {
                        MapScr.njVxB[i]--;
                    }
                    else if (MapScr.njVxB[i] < -1)
                    {
                        MapScr.njVxB[i]++;
                    }
                    MapScr.njVyB[i]++;
                    // While the ninja is still above the view bottom plus 32 and the map height,
                    // continue skips the re-anchoring at the loop's end, so the body keeps its own
                    // flight. Once it falls past either limit it goes to state 5 with counters
                    // zeroed, which starts the respawn wait.
                    if (MapScr.njYL[i] <= MapScr.cmy + MapScr.gsh + 32 && MapScr.njYL[i] < MapScr.pxh)
                    {
                        continue;
                    }
                    MapScr.njP1[i] = (MapScr.njP2[i] = 0);
                    MapScr.njAct[i] = 5;
                    break;
            }
            // For every other state the body sits at the leg x. Its y is 9 px up plus the bob plus
            // a per-type, per-frame offset from NJ_BODYDY.
            MapScr.njXB[i] = MapScr.njXL[i];
            MapScr.njYB[i] = MapScr.njYL[i] - 9 + MapScr.njBU[i] + MapScr.NJ_BODYDY[MapScr.njType[i]][MapScr.njBF[i]];
        }
    }

	/// <summary>
	/// Counts ticks since the notification started and hides it at 150. The counter is not reset
	/// here.
	/// </summary>
	private static void updateNotify()
	{
		MapScr.notifyState++;
		if (MapScr.notifyState >= 150)
		{
			MapScr.showNotify = false;
		}
	}

	public static void updatePigBozz()
	{
		// Does nothing unless the pig boss is active.
		if (!MapScr.isPigBozz)
		{
			return;
		}
		if (MapScr.pigBozzShowHPBar > 0)
		{
			MapScr.pigBozzShowHPBar--;
		}
		switch (MapScr.pigBozzAct)
		{
		case 1:
			// Action 1 waits while P1 counts down, then picks a walk target.
			if (MapScr.pigBozzP1 > 0)
			{
				MapScr.pigBozzP1--;
			}
			else
			{
				// The offset range is -40..39, pushed out by 20, so the target lies 20 to 60 px to
				// the left or 21 to 59 px to the right.
				int offset = GameCanvas.gameTick % 80 - 40;
				if (offset > 0)
				{
					offset += 20;
				}
				else
				{
					offset -= 20;
				}
				MapScr.pigBozzP4 = MapScr.pigBozzX + offset;
				MapScr.pigBozzDir = ((offset <= 0) ? -1 : 1);
				MapScr.pigBozzVx = MapScr.pigBozzDir * 4;
				// Below half HP (the shift halves max HP) the speed doubles to 8. Example: max 100
				// and HP 49 gives 49 < 50, so the fast speed applies.
				if (MapScr.pigBozzHP < MapScr.pigBozzMaxHP >> 1)
				{
					MapScr.pigBozzVx = MapScr.pigBozzDir << 3;
				}
				MapScr.pigBozzAct = 2;
				// Only one in five target picks also attempts an attack.
				if (GameCanvas.gameTick % 5 == 0)
				{
					MapScr.pigBozzAttackChar();
				}
			}
			MapScr.pigBozzF = 0;
			// Dust is spawned every 10 ticks, 28 px ahead of the boss and aimed backward.
			if (GameCanvas.gameTick % 10 == 6)
			{
				MapScr.startDust(-MapScr.pigBozzDir, MapScr.pigBozzX + MapScr.pigBozzDir * 28, MapScr.pigBozzY - 5);
			}
			break;
		case 2:
			if (GameCanvas.gameTick % 8 == 0)
			{
				MapScr.pigBozzAttackChar();
			}
			// Probes 16 px ahead and 1 px below the boss for a tile of type 2. Without one the
			// boss stops with no pause and picks a new target on its next idle tick.
			if (!MapScr.tileTypeAt(MapScr.pigBozzX + (MapScr.pigBozzDir << 4), MapScr.pigBozzY + 1, 2))
			{
				MapScr.pigBozzAct = 1;
				MapScr.pigBozzP1 = 0;
			}
			else
			{
				// After arrival the step below still runs this tick, and a 20-tick pause follows.
				if (Math.Abs(MapScr.pigBozzX - MapScr.pigBozzP4) < 8)
				{
					MapScr.pigBozzAct = 1;
					MapScr.pigBozzP1 = 20;
				}
				// Moves only on even ticks, so the effective speed is half of pigBozzVx, and the
				// frame alternates 0/1.
				if (GameCanvas.gameTick % 2 == 0)
				{
					MapScr.pigBozzX += MapScr.pigBozzVx;
					MapScr.pigBozzF = 0;
				}
				else
				{
					MapScr.pigBozzF = 1;
				}
			}
			break;
		case 5:
			// Action 5 uses the same 16 px probe for a tile ahead, but moves every tick and cycles
			// frames 0 to 2.
			if (!MapScr.tileTypeAt(MapScr.pigBozzX + (MapScr.pigBozzDir << 4), MapScr.pigBozzY + 1, 2))
			{
				MapScr.pigBozzAct = 1;
				MapScr.pigBozzP1 = 0;
			}
			else
			{
				if (Math.Abs(MapScr.pigBozzX - MapScr.pigBozzP4) < 4)
				{
					MapScr.pigBozzAct = 1;
					MapScr.pigBozzP1 = 35;
				}
				// A hit needs the point 16 px ahead within 10 px of cx and the heights within 18
				// px. A hit ends the move with a 45-tick pause, or 18 ticks below half HP.
				if (Math.Abs(MapScr.cy - MapScr.pigBozzY) < 18 && Math.Abs(MapScr.pigBozzX + (MapScr.pigBozzDir << 4) - MapScr.cx) < 10)
				{
					MapScr.injureChar(MapScr.pigBozzDam, MapScr.pigBozzDir);
					MapScr.pigBozzAct = 1;
					MapScr.pigBozzP1 = 45;
					if (MapScr.pigBozzHP < MapScr.pigBozzMaxHP >> 1)
					{
						MapScr.pigBozzP1 = 18;
					}
				}
				MapScr.pigBozzX += MapScr.pigBozzVx;
				MapScr.pigBozzF = GameCanvas.gameTick % 3;
			}
			break;
		case 7:
			// Action 7 slides the boss back 1 px per tick against its facing and ends when P1
			// equals 4.
			MapScr.pigBozzX -= MapScr.pigBozzDir;
			MapScr.pigBozzF = 2;
			MapScr.pigBozzP1++;
			if (MapScr.pigBozzP1 == 4)
			{
				MapScr.pigBozzAct = 1;
				// The pause length is read from pigBozzP4, the same field that holds the walk
				// target elsewhere. A positive value is cut to 5 below half HP.
				MapScr.pigBozzP1 = MapScr.pigBozzP4;
				if (MapScr.pigBozzP1 > 0 && MapScr.pigBozzHP < MapScr.pigBozzMaxHP >> 1)
				{
					MapScr.pigBozzP1 = 5;
				}
			}
			break;
		case 6:
			// Action 6 falls with growing speed, since P1 is added to y and then incremented.
			// Horizontal speed decays toward ±1.
			MapScr.pigBozzY += MapScr.pigBozzP1;
			MapScr.pigBozzP1++;
			MapScr.pigBozzX += MapScr.pigBozzVx;
			if (MapScr.pigBozzVx > 1)
			{
				MapScr.pigBozzVx--;
			}
			if (MapScr.pigBozzVx < -1)
			{
				MapScr.pigBozzVx++;
			}
			// The fall ends when the boss passes the view bottom or the map height, each plus its
			// height. It then switches to action 22, which this method does not handle.
			if (MapScr.pigBozzY > MapScr.cmy + MapScr.gsh + MapScr.pigBozzH || MapScr.pigBozzY >= MapScr.pxh + MapScr.pigBozzH)
			{
				MapScr.pigBozzP1 = 0;
				MapScr.pigBozzAct = 22;
			}
			break;
		}
	}

	public static void updatePotion()
	{
		// A potion slot is in use while ptStat is nonzero.
		for (int i = 0; i < MapScr.ptCount; i++)
		{
			if (MapScr.ptStat[i] != 0)
            {
				// Pickup compares the character's middle (cy minus half its height) with a point 7
				// px above the potion, within 10 px on each axis.
				if (Mathf.Abs(MapScr.cy - (MapScr.ch >> 1) - (MapScr.ptY[i] - 7)) < 10 && Mathf.Abs(MapScr.cx - MapScr.ptX[i]) < 10)
				{
					if (MapScr.ptType[i] == 0)
					{
						// Type 0 restores HP and any other type restores MP, each capped at its
						// maximum. The fly text uses style 0 for HP and 2 for MP.
						MapScr.cHP += MapScr.ptValue[i];
						if (MapScr.cHP > MapScr.cmaxHP)
						{
							MapScr.cHP = MapScr.cmaxHP;
						}
						MapScr.startFlyText("+" + MapScr.ptValue[i], 0, MapScr.ptX[i], MapScr.ptY[i] - 15, 0, -1);
					}
					else
					{
						MapScr.cMP += MapScr.ptValue[i];
						if (MapScr.cMP > MapScr.cmaxMP)
						{
							MapScr.cMP = MapScr.cmaxMP;
						}
						MapScr.startFlyText("+" + MapScr.ptValue[i], 2, MapScr.ptX[i], MapScr.ptY[i] - 15, 0, -1);
					}
					MapScr.paintCmdBar = true;
					// Setting 301 means the increment below makes it 302, which exceeds 200, so
					// the slot is freed on the same tick as the pickup.
					MapScr.ptStat[i] = 301;
				}
				MapScr.ptX[i] += MapScr.ptVx[i];
				MapScr.ptY[i] += MapScr.ptVy[i];
				// Horizontal speed decays toward ±1, and gravity adds 1 per tick up to a cap of
				// 20.
				if (MapScr.ptVx[i] > 1)
				{
					MapScr.ptVx[i]--;
				}
				else if (MapScr.ptVx[i] < -1)
				{
					MapScr.ptVx[i]++;
				}
				if (MapScr.ptVy[i] < 20)
				{
					MapScr.ptVy[i]++;
				}
				// ptStat doubles as an age counter that frees the slot once it passes 200.
				MapScr.ptStat[i]++;
				if (MapScr.ptStat[i] > 200)
				{
					MapScr.ptStat[i] = 0;
				}
				// Leaving the map on any side frees the slot.
				if (MapScr.ptY[i] >= MapScr.pxh || MapScr.ptY[i] < 0 || MapScr.ptX[i] >= MapScr.pxw || MapScr.ptX[i] < 0)
				{
					MapScr.ptStat[i] = 0;
				}
				else if (MapScr.ptVy[i] > 2 && (MapScr.tileTypeAtPixel(MapScr.ptX[i], MapScr.ptY[i]) & 2) == 2)
				{
					MapScr.ptY[i] = MapScr.tileYofPixel(MapScr.ptY[i]);
					if (MapScr.ptVy[i] > 2)
					{
						MapScr.ptVy[i] = -(MapScr.ptVy[i] >> 1);
					}
					else
					{
						MapScr.ptVx[i] = 0;
						MapScr.ptVy[i] = 0;
					}
				}
			}
		}
	}

	public static void updateSeaBozz()
	{
		// Does nothing unless the sea boss is active.
		if (!MapScr.isSeaBozz)
		{
			return;
		}
		// tick is the position in the ten-tick cycle and drives firing and bobbing.
		int tick = GameCanvas.gameTick % 10;
		if (MapScr.seaBozzShowHPBar > 0)
		{
			MapScr.seaBozzShowHPBar--;
		}
		switch (MapScr.sbact)
		{
		case 1:
			// Action 1 lowers the boss by 2 px per tick along with the three yRau offsets, and
			// after 50 ticks switches to action 5, which is not handled here.
			MapScr.sbp1++;
			MapScr.sby += 2;
			MapScr.yRau1++;
			MapScr.yRau2++;
			MapScr.yRau3++;
			if (MapScr.sbp1 > 50)
			{
				MapScr.sbact = 5;
			}
			break;
		case 2:
			// Patrol speed is 2, or 4 below half HP. Direction flips only after the boss passes a
			// bound, so it can overshoot by one step.
			if (MapScr.sbHP < MapScr.sbMaxHP >> 1)
			{
				MapScr.sbx += MapScr.sbdir << 2;
			}
			else
			{
				MapScr.sbx += MapScr.sbdir << 1;
			}
			if (MapScr.sbx < MapScr.sbleft)
			{
				MapScr.sbdir = 1;
			}
			if (MapScr.sbx > MapScr.sbright)
			{
				MapScr.sbdir = -1;
			}
			if (MapScr.sbp1 > 0)
			{
				MapScr.sbp1--;
			}
			MapScr.checkCharInAttkRange();
			// Every 122 ticks three balls fly up in a fan (vx -1, 0, 1). Because of the else, a
			// tick divisible by both 122 and 200 fires balls instead of starting action 7.
			if (GameCanvas.gameTick % 122 == 0)
			{
				MapScr.startBall(MapScr.sbx, MapScr.sby - 45, -1, -12, MapScr.sbAttkDam);
				MapScr.startBall(MapScr.sbx, MapScr.sby - 50, 0, -15, MapScr.sbAttkDam);
				MapScr.startBall(MapScr.sbx, MapScr.sby - 45, 1, -12, MapScr.sbAttkDam);
			}
			else if (GameCanvas.gameTick % 200 == 0)
            {
				MapScr.sbact = 7;
				MapScr.sbp1 = 0;
			}
			break;
		case 4:
			// Action 4 timeline by sbp1: rise 1 px per tick below 35, hold, then sink from 75
			// while firing balls. It returns to patrol at 110 with sbp1 = 30.
			if (MapScr.sbp1 == 110)
			{
				MapScr.sbact = 2;
				MapScr.sbp1 = 30;
			}
			else if (MapScr.sbp1 < 35)
			{
				MapScr.sby--;
			}
			else if (MapScr.sbp1 >= 75)
			{
				MapScr.sby++;
				// The side balls fire on cycle ticks 5 and 9, and the middle one on tick 7 only
				// below half HP.
				if (tick == 5)
				{
					MapScr.startBall(MapScr.sbx, MapScr.sby - 45, -2, -10, MapScr.sbAttkDam);
				}
				else if (tick == 7 && MapScr.sbHP < MapScr.sbMaxHP >> 1)
				{
					MapScr.startBall(MapScr.sbx, MapScr.sby - 50, 0, -11, MapScr.sbAttkDam);
				}
				else if (tick == 9)
				{
					MapScr.startBall(MapScr.sbx, MapScr.sby - 45, 2, -10, MapScr.sbAttkDam);
				}
			}
			// Arrows fire on cycle tick 0 while sbp1 is 21 to 49.
			if (MapScr.sbp1 > 20 && MapScr.sbp1 < 50 && tick == 0)
			{
				MapScr.startArrow(MapScr.sbx + MapScr.sbdir * 20, MapScr.sby - 29, MapScr.sbdir << 3, MapScr.sbAttkDam, AORIGIN.ARROW_SEA_BOSS_CATCH_MY);
			}
			// The third part shifts forward 4 px over 46 to 49 and back 4 px over 51 to 54, a net
			// change of zero.
			if (MapScr.sbp1 > 45 && MapScr.sbp1 < 50)
			{
				MapScr.xRau3 += MapScr.sbdir;
			}
			else if (MapScr.sbp1 > 50 && MapScr.sbp1 < 55)
			{
				MapScr.xRau3 -= MapScr.sbdir;
			}
			MapScr.sbp1++;
			break;
		case 7:
			MapScr.sbp1++;
			// Action 7 lasts 50 ticks. The boss sinks 10 px per tick for P1 1 to 9, relocates at
			// 30, and rises 10 px per tick for 41 to 49, so the 90 px drop and rise cancel out.
			if (MapScr.sbp1 == 50)
			{
				MapScr.sbact = 2;
				MapScr.sbp1 = 1;
			}
			else if (MapScr.sbp1 == 30)
			{
				// Reappears 64 px in front of where the character faces, kept 30 px inside the
				// bounds, and turns to face the character.
				MapScr.sbx = MapScr.cx + (MapScr.cdir << 6);
				if (MapScr.sbx > MapScr.sbright)
				{
					MapScr.sbx = MapScr.sbright - 30;
				}
				if (MapScr.sbx < MapScr.sbleft)
				{
					MapScr.sbx = MapScr.sbleft + 30;
				}
				MapScr.sbdir = ((MapScr.sbx >= MapScr.cx) ? -1 : 1);
			}
			else if (MapScr.sbp1 < 10)
			{
				MapScr.sby += 10;
			}
			else if (MapScr.sbp1 > 40)
			{
				MapScr.sby -= 10;
			}
			break;
		}
		// The ten-tick bob goes up on 0 to 3, down on 4 to 7 and holds on 8 and 9, for a net
		// change of zero.
		if (tick < 4)
		{
			MapScr.sby--;
		}
		else if (tick < 8)
		{
			MapScr.sby++;
		}
		// yRau1 and yRau2 move in opposite directions for five ticks each, which keeps their
		// average steady.
		if (tick > 4)
		{
			MapScr.yRau1--;
			MapScr.yRau2++;
		}
		else
		{
			MapScr.yRau1++;
			MapScr.yRau2--;
		}
		// The part offsets are added when the boss faces left and subtracted when it faces right,
		// which mirrors the parts horizontally.
		if (MapScr.sbdir == -1)
		{
			MapScr.sbxr1 = MapScr.sbx + MapScr.xRau1;
			MapScr.sbyr1 = MapScr.sby + MapScr.yRau1;
			MapScr.sbxr2 = MapScr.sbx + MapScr.xRau2;
			MapScr.sbyr2 = MapScr.sby + MapScr.yRau2;
			MapScr.sbxr3 = MapScr.sbx + MapScr.xRau3;
			MapScr.sbyr3 = MapScr.sby + MapScr.yRau3;
		}
		else
		{
			MapScr.sbxr1 = MapScr.sbx - MapScr.xRau1;
			MapScr.sbyr1 = MapScr.sby + MapScr.yRau1;
			MapScr.sbxr2 = MapScr.sbx - MapScr.xRau2;
			MapScr.sbyr2 = MapScr.sby + MapScr.yRau2;
			MapScr.sbxr3 = MapScr.sbx - MapScr.xRau3;
			MapScr.sbyr3 = MapScr.sby + MapScr.yRau3;
		}
	}

	public static void updateSplash()
	{
		// Two splash slots, with -1 marking a free one.
		for (int i = 0; i < 2; i++)
		{
			if (MapScr.splashState[i] != -1)
			{
				MapScr.splashState[i]++;
				// Each tick a splash moves 4 px along its direction and 1 px up. It is freed at
				// state 6.
				MapScr.splashX[i] += MapScr.splashDir[i] << 2;
				MapScr.splashY[i]--;
				if (MapScr.splashState[i] >= 6)
				{
					MapScr.splashState[i] = -1;
				}
				else
				{
					// States 1 to 5 give frames 0, 1, 1, 2, 2.
					MapScr.splashF[i] = (MapScr.splashState[i] >> 1) % 3;
				}
			}
		}
	}

	public static void updateSumoBozz()
	{
		// Does nothing unless the sumo boss is active.
		if (!MapScr.isSumoBozz)
		{
			return;
		}
		int tick = GameCanvas.gameTick % 10;
		int distX = Math.Abs(MapScr.cx - MapScr.smbx);
		int distY = Math.Abs(MapScr.cy - MapScr.smby);
		switch (MapScr.smbact)
		{
		case 0:
			// Standing uses pose 0 for seven of every ten ticks and pose 1 for the rest.
			if (tick < 7)
			{
				MapScr.smDXPart = MapScr.smDXPartStand[0];
				MapScr.smDYPart = MapScr.smDYPartStand[0];
			}
			else
			{
				MapScr.smDXPart = MapScr.smDXPartStand[1];
				MapScr.smDYPart = MapScr.smDYPartStand[1];
			}
			break;
		case 1:
			if (tick < 7)
			{
				MapScr.smDXPart = MapScr.smDXPartStand[0];
				MapScr.smDYPart = MapScr.smDYPartStand[0];
			}
			else
			{
				MapScr.smDXPart = MapScr.smDXPartStand[1];
				MapScr.smDYPart = MapScr.smDYPartStand[1];
			}
			// The branches are tried in order, so the first match wins. Example: distX 95 on cycle
			// tick 0 starts the throw (23), not the dash (24). A distX of exactly 40 matches no
			// branch.
			if (distX > 90 && distX < 100 && tick < 2)
			{
				MapScr.smbdir = ((MapScr.smbx >= MapScr.cx) ? -1 : 1);
				MapScr.smbact = 23;
				MapScr.smbp1 = 0;
			}
			else if (((distX > 120 && distX < 150) || (MapScr.cy < MapScr.smby && distX > 40)) && tick < 2)
			{
				MapScr.smbdir = ((MapScr.smbx >= MapScr.cx) ? -1 : 1);
				MapScr.smbp1 = 0;
				MapScr.smbact = 8;
			}
			else if (distX < 40 && tick == 1)
			{
				MapScr.smbdir = ((MapScr.smbx >= MapScr.cx) ? -1 : 1);
				MapScr.smbp1 = 0;
				MapScr.smbact = 5;
			}
			else if (distX > 40 && distX < 100 && tick < 3)
			{
				// The dash target is the character's x, clamped to the arena bounds.
				MapScr.smbdir = ((MapScr.smbx >= MapScr.cx) ? -1 : 1);
				MapScr.smbp1 = 0;
				MapScr.smbp2 = MapScr.cx;
				if (MapScr.smbp2 > MapScr.smright)
				{
					MapScr.smbp2 = MapScr.smright;
				}
				else if (MapScr.smbp2 < MapScr.smleft)
				{
					MapScr.smbp2 = MapScr.smleft;
				}
				MapScr.smbact = 24;
			}
			else if (distX > 80 && tick == 2)
			{
				MapScr.smbp1 = 0;
				MapScr.smbact = 2;
				MapScr.smbp2 = MapScr.cx;
				if (MapScr.smbp2 > MapScr.smright)
				{
					MapScr.smbp2 = MapScr.smright;
				}
				else if (MapScr.smbp2 < MapScr.smleft)
				{
					MapScr.smbp2 = MapScr.smleft;
				}
			}
			break;
		case 2:
		{
			// Running moves 4 px per tick, and the frame index (P1 % 6) / 2 stays within 0 to 2.
			MapScr.smbp1++;
			int frame = MapScr.smbp1 % 6 >> 1;
			if (frame == 3)
			{
				MapScr.currentCmVibrate = 0;
			}
			MapScr.smDXPart = MapScr.smDXPartRun[frame];
			MapScr.smDYPart = MapScr.smDYPartRun[frame];
			MapScr.smbx += MapScr.smbdir << 2;
			// The run ends on passing the target, leaving the arena, or after 100 ticks.
			if ((MapScr.smbx > MapScr.smbp2 && MapScr.smbdir > 0) || (MapScr.smbx < MapScr.smbp2 && MapScr.smbdir < 0) || MapScr.smbx > MapScr.smright || MapScr.smbx < MapScr.smleft || MapScr.smbp1 > 100)
			{
				MapScr.smbp1 = 0;
				MapScr.smbact = 1;
			}
			// This check comes after the stop test, so it can switch a run that just ended into a
			// throw.
			if (distX > 50 && distX < 100 && tick == 1)
			{
				MapScr.smbdir = ((MapScr.smbx >= MapScr.cx) ? -1 : 1);
				MapScr.smbact = 23;
				MapScr.smbp1 = 0;
			}
			break;
		}
		case 5:
			// Melee poses by P1: 1 stands, 2 to 11 use attack pose 1, 12 and 13 use pose 0, and 14
			// returns to action 1.
			MapScr.smbp1++;
			if (MapScr.smbp1 < 2)
			{
				MapScr.smDXPart = MapScr.smDXPartStand[0];
				MapScr.smDYPart = MapScr.smDYPartStand[0];
			}
			else if (MapScr.smbp1 < 2)
			{
				MapScr.smDXPart = MapScr.smDXPartAttack[0];
				MapScr.smDYPart = MapScr.smDYPartAttack[0];
			}
			else if (MapScr.smbp1 < 12)
			{
				MapScr.smDXPart = MapScr.smDXPartAttack[1];
				MapScr.smDYPart = MapScr.smDYPartAttack[1];
			}
			else if (MapScr.smbp1 < 14)
			{
				MapScr.smDXPart = MapScr.smDXPartAttack[0];
				MapScr.smDYPart = MapScr.smDYPartAttack[0];
			}
			else if (MapScr.smbp1 == 14)
			{
				MapScr.smbp1 = 0;
				MapScr.smbact = 1;
			}
			// Damage lands once, at P1 == 3, only within 40 px horizontally and 10 px vertically.
			if (MapScr.smbp1 == 3 && distX < 40 && distY < 10)
			{
				MapScr.injureChar(MapScr.smbAttkDam, MapScr.smbdir);
			}
			break;
		case 8:
			MapScr.smbp1++;
			if (MapScr.smbp1 < 2)
			{
				MapScr.smDXPart = MapScr.smDXPartStand[0];
				MapScr.smDYPart = MapScr.smDYPartStand[0];
			}
			else if (MapScr.smbp1 < 2)
			{
				MapScr.smDXPart = MapScr.smDXPartAttack[0];
				MapScr.smDYPart = MapScr.smDYPartAttack[0];
			}
			else if (MapScr.smbp1 < 12)
			{
				MapScr.smDXPart = MapScr.smDXPartAttack[1];
				MapScr.smDYPart = MapScr.smDYPartAttack[1];
			}
			else if (MapScr.smbp1 < 14)
			{
				MapScr.smDXPart = MapScr.smDXPartAttack[0];
				MapScr.smDYPart = MapScr.smDYPartAttack[0];
			}
			else if (MapScr.smbp1 == 14)
			{
				MapScr.smbp1 = 0;
				MapScr.smbact = 1;
			}
			// Fires at P1 5 and 10, and again on the ending tick because P1 has just been reset to
			// 0. Vertical speed is 2 minus the cycle tick, so it ranges from 2 down to -7.
			if (MapScr.smbp1 % 5 == 0)
			{
				MapScr.startFiTieu(MapScr.smbx + (MapScr.smbdir << 3), MapScr.smby - 20, MapScr.smbdir << 3, -tick + 2, false);
			}
			break;
		case 23:
		{
			MapScr.smbp1++;
			int frame = MapScr.smbp1 % 4 >> 1;
			MapScr.smDXPart = MapScr.smDXPartAttack[frame];
			MapScr.smDYPart = MapScr.smDYPartAttack[frame];
			// Arrows start after P1 passes 20 and fire every 10 ticks from 30 to 100 inclusive,
			// eight in all. The 100 shot happens before the switch below.
			if (MapScr.smbp1 > 20 && MapScr.smbp1 % 10 == 0)
			{
				MapScr.startArrow(MapScr.smbx + (MapScr.smbdir << 3), MapScr.smby - 24, MapScr.smbdir << 3, MapScr.smbAttkDam, AORIGIN.ARROW_SUMO_BOOM);
			}
			// After the volley the boss faces the character and dashes at it.
			if (MapScr.smbp1 == 100)
			{
				MapScr.smbdir = ((MapScr.smbx >= MapScr.cx) ? -1 : 1);
				MapScr.smbp1 = 0;
				MapScr.smbp2 = MapScr.cx;
				if (MapScr.smbp2 > MapScr.smright)
				{
					MapScr.smbp2 = MapScr.smright;
				}
				else if (MapScr.smbp2 < MapScr.smleft)
				{
					MapScr.smbp2 = MapScr.smleft;
				}
				MapScr.smbact = 24;
			}
			break;
		}
		case 24:
		{
			MapScr.smbp1++;
			int frame = MapScr.smbp1 % 6 >> 1;
			MapScr.smDXPart = MapScr.smDXPartRun[frame];
			MapScr.smDYPart = MapScr.smDYPartRun[frame];
			// The dash moves at 8 px per tick, twice the run speed, and ends the same way as the
			// run but goes into melee.
			MapScr.smbx += MapScr.smbdir << 3;
			if ((MapScr.smbx > MapScr.smbp2 && MapScr.smbdir > 0) || (MapScr.smbx < MapScr.smbp2 && MapScr.smbdir < 0) || MapScr.smbx > MapScr.smright || MapScr.smbx < MapScr.smleft || MapScr.smbp1 > 100)
			{
				MapScr.smbp1 = 0;
				MapScr.smbact = 5;
			}
			break;
		}
		case 6:
			MapScr.smbp1++;
			// For 50 ticks the parts scatter: each drops |i-3|+2 px and spreads (i-3)*2 px
			// sideways, so part 3 only falls. Then the boss switches to action 22.
			for (int i = 0; i < MapScr.smDefYPart.Length; i++)
			{
                MapScr.smDefYPart[i] += Math.Abs(i - 3) + 2;
				MapScr.smDefXPart[i] += i - 3 << 1;
			}
			if (MapScr.smbp1 >= 50)
			{
				MapScr.smbact = 22;
			}
			break;
		}
		// Each of the six parts is placed at the base offset plus the pose offset, mirrored by
		// facing. Only x is mirrored.
		for (int i = 0; i < 6; i++)
		{
			if (MapScr.smbdir == 1)
			{
				MapScr.smXPart[i] = MapScr.smbx + MapScr.smDefXPart[i] + MapScr.smDXPart[i];
			}
			else
			{
				MapScr.smXPart[i] = MapScr.smbx - MapScr.smDefXPart[i] - MapScr.smDXPart[i];
			}
			MapScr.smYPart[i] = MapScr.smby + MapScr.smDefYPart[i] + MapScr.smDYPart[i];
		}
	}
}
