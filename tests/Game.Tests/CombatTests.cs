/*
 * Tests fights by writing the static MapScr state directly. Each test starts a new game on one map
 * through OnMap. It stages an encounter by setting enemy counts, positions, hit points and action
 * codes. It then runs frames or keys through Play and checks the hit points, action codes, gold
 * and draw log that result.
 */
using UnityEngine;
using Xunit;

public class CombatTests
{
    /// <summary>A new game on the given map, its opening played through; on the start map the
    /// story stops there.</summary>
    static void OnMap(int map)
    {
        Play.NewGame();
        Play.SkipStory();
        // On map 0 trigger is turned off, so the story stops after the opening; other maps keep it
        // on, and the second SkipStory plays through any cut-scene that loadMap starts.
        MapScr.trigger = map > 0;
        if (map > 0)
        {
            MapScr.loadMap(map);
            Play.SkipStory();
        }
    }

    /// <summary>Runs frames until the player is hurt; whether that happened.</summary>
    static bool HurtWithin(int frames, string drawn = null)
    {
        bool seen = drawn == null;
        // Stops at the first frame that lowers cHP, so an asked-for colour counts only if it was
        // logged at or before the hit; with no colour asked, seen starts true.
        for (int i = 0; i < frames && MapScr.cHP == MapScr.cmaxHP; i++)
        {
            Play.Frames(1);
            seen |= drawn != null && GUI.log.Exists(line => line.Contains(drawn));
        }
        return seen && MapScr.cHP < MapScr.cmaxHP;
    }

    static void StandBeside(int x, int y, int dir)
    {
        // Places the player 20 pixels behind the target: dir 1 gives x - 20 facing right, and dir
        // -1 gives x + 20 facing left.
        MapScr.cx = x - dir * 20;
        MapScr.cy = y;
        MapScr.cdir = dir;
        MapScr.cact = 1;
    }

    [Fact]
    public void ShootingEnemyThatSeesThePlayerShootsAndHurtsIt()
    {
        OnMap(0);
        MapScr.njCount = 1;
        MapScr.cx = 240;
        Assert.True(HurtWithin(200, "#603000"));
    }

    [Theory]
    [InlineData(450)]
    [InlineData(580)]
    public void MeleeEnemyChargesAndStrikesFromEitherSide(int playerX)
    {
        OnMap(0);
        MapScr.njCount = 2;
        MapScr.njAct[0] = 5;
        MapScr.cx = playerX;
        Assert.True(HurtWithin(300));
        // Exactly one strike of NJDAM[2] is expected, since HurtWithin stops on the first frame
        // that hurts.
        Assert.Equal(MapScr.cmaxHP - MapScr.NJDAM[2], MapScr.cHP);
    }

    [Fact]
    public void SwordKnocksAnEnemyBackThenKillsItAndItComesBack()
    {
        OnMap(0);
        MapScr.njCount = 1;
        int x = MapScr.njXL[0], gold = MapScr.cgold;
        StandBeside(x, MapScr.njYL[0], 1);
        Play.Key(KeyCode.Space);
        // One sword hit takes 10 hit points and pushes the enemy 8 pixels the way the player
        // faces, so the player is placed beside the new spot before the second hit, which is
        // expected to pay 10 gold.
        Assert.Equal(MapScr.NJMAXHP[0] - 10, MapScr.njHP[0]);
        Assert.Equal(x + 8, MapScr.njXL[0]);
        Play.Frames(8);
        StandBeside(MapScr.njXL[0], MapScr.njYL[0], 1);
        Play.Key(KeyCode.Space);
        Assert.Equal(1, MapScr.njAct[0]);
        Assert.Equal(gold + 10, MapScr.cgold);
        Play.Frames(60);
        Assert.Equal(5, MapScr.njAct[0]);
        // After 60 frames in action 5, another 560 frames bring the enemy back in a different
        // action with full hit points.
        Play.Frames(560);
        Assert.NotEqual(5, MapScr.njAct[0]);
        Assert.Equal(MapScr.NJMAXHP[0], MapScr.njHP[0]);
    }

    [Fact]
    public void PigChargesThePlayerAndDiesUnderTheSword()
    {
        OnMap(1);
        MapScr.njCount = 0;
        MapScr.cx = 360;
        Play.Frames(1);
        Play.SkipStory();
        Assert.True(MapScr.isPigBozz);
        MapScr.cx = 500;
        Assert.True(HurtWithin(200));
        Play.Frames(20);
        // Hit points of 5 make the next 10-point sword hit fatal; StandBeside puts the player at
        // pigBozzX - 44, facing right.
        MapScr.pigBozzHP = 5;
        MapScr.pigBozzAct = 1;
        MapScr.pigBozzP1 = 100;
        StandBeside(MapScr.pigBozzX - 24, MapScr.pigBozzY, 1);
        Play.Key(KeyCode.Space);
        Assert.Equal(6, MapScr.pigBozzAct);
        Play.Frames(40);
        Assert.Equal(22, MapScr.pigBozzAct);
    }

    [Fact]
    public void SeaBossRisesToShootAndSinksWhenKilled()
    {
        OnMap(2);
        MapScr.njCount = 0;
        Assert.True(MapScr.isSeaBozz);
        MapScr.cx = 316;
        MapScr.sbx = 400;
        Assert.True(HurtWithin(300, "#00a0a0"));
        Play.Frames(120);
        MapScr.sbHP = 5;
        MapScr.sbx = 360;
        // Again sbHP 5 falls to one hit; StandBeside(336) leaves the player at 316, which is 44
        // left of the boss at 360.
        StandBeside(336, 192, 1);
        Play.Key(KeyCode.Space);
        Assert.Equal(1, MapScr.sbact);
        Play.Frames(52);
        Assert.Equal(5, MapScr.sbact);
    }

    [Fact]
    public void SumoBossAttacksAndFallsApartWhenKilled()
    {
        OnMap(4);
        Assert.True(MapScr.isSumoBozz);
        MapScr.cx = 480;
        Assert.True(HurtWithin(300));
        Play.Frames(30);
        MapScr.smbHP = 5;
        MapScr.smbact = 0;
        StandBeside(MapScr.smbx - 20, MapScr.smby, 1);
        Play.Key(KeyCode.Space);
        Assert.Equal(6, MapScr.smbact);
        Play.Frames(50);
        Assert.Equal(22, MapScr.smbact);
    }

    [Fact]
    public void TnBossFightsThePlayerAndTheSwordLowersItsHP()
    {
        OnMap(3);
        MapScr.cx = 200;
        Play.Frames(1);
        Play.SkipStory();
        Play.Frames(1);
        Play.SkipStory();
        Assert.True(MapScr.isTnBozz);
        Assert.True(HurtWithin(400));
        Play.Frames(20);
        // The sword strikes the body at mtX[0]/mtY[0], but the 10 damage is taken off tnHP.
        MapScr.mtAct[0] = 0;
        StandBeside(MapScr.mtX[0] - 10, MapScr.mtY[0], 1);
        Play.Key(KeyCode.Space);
        Assert.Equal(MapScr.tnMaxHP - 10, MapScr.tnHP);
        Assert.True(MapScr.showTNHPBar);
        Assert.Equal(3, MapScr.mtAct[0]);
    }

    [Fact]
    public void PotionPickedUpRaisesHPToAtMostTheMaximum()
    {
        OnMap(0);
        MapScr.njCount = 0;
        MapScr.cHP = MapScr.cmaxHP - 5;
        // The potion starts 5 pixels above the player and is picked up in one frame: max - 5 plus
        // 20 is clamped to cmaxHP. The kind 1 potion then adds 20 to MP 10, giving 30.
        MapScr.startPotion(MapScr.cx, MapScr.cy - 5, 0, 20);
        Play.Frames(1);
        Assert.Equal(MapScr.cmaxHP, MapScr.cHP);
        Assert.Equal(0, MapScr.ptStat[0]);
        MapScr.cMP = 10;
        MapScr.startPotion(MapScr.cx, MapScr.cy - 5, 1, 20);
        Play.Frames(1);
        Assert.Equal(30, MapScr.cMP);
    }

    [Fact]
    public void SwordSplashRunsItsFramesAndFreesItsSlot()
    {
        OnMap(0);
        MapScr.njCount = 0;
        Play.Key(KeyCode.Space);
        Assert.NotEqual(-1, MapScr.splashState[0]);
        Assert.Contains(GUI.log, line => line.Contains(" 24x32 #ffffff"));
        Play.Frames(5);
        Assert.Equal(-1, MapScr.splashState[0]);
    }

    [Fact]
    public void ShurikenModeThrowsOneThatHitsAnEnemy()
    {
        OnMap(0);
        MapScr.njCount = 1;
        MapScr.njXL[0] = MapScr.cx + 60;
        MapScr.njAct[0] = 3;
        Play.Key(KeyCode.Alpha1);
        Assert.True(MapScr.isPhiTieu);
        Play.Key(KeyCode.Space);
        Assert.Equal(MapScr.NJMAXHP[0], MapScr.njHP[0]);
        // Right after Space, the enemy 60 pixels ahead is still untouched while the shuriken
        // flies; within 6 frames it loses 10 and every fiState slot is free again.
        Play.Frames(6);
        Assert.Equal(MapScr.NJMAXHP[0] - 10, MapScr.njHP[0]);
        Assert.DoesNotContain(true, MapScr.fiState);
    }

    [Fact]
    public void SkillsCostMPAndTooLittleMPOnlyShowsANotice()
    {
        OnMap(0);
        MapScr.njCount = 0;
        Play.Key(KeyCode.Alpha7);
        Assert.Equal(MapScr.cmaxMP - MapScr.GONG_MP, MapScr.cMP);
        Assert.Equal(20, MapScr.charDamage());
        Play.Key(KeyCode.Alpha3);
        Assert.Equal(MapScr.cmaxMP - MapScr.GONG_MP - MapScr.TANHINH_MP, MapScr.cMP);
        Assert.True(MapScr.tanHinhTime > 0);
        MapScr.startArrow(MapScr.cx + 30, MapScr.cy - 15, -12, 10, 0);
        Play.Frames(4);
        Assert.Equal(MapScr.cmaxHP, MapScr.cHP);
        // Cleared so that the StartsWith check proves this press set the notice; this Alpha7 is
        // expected to leave MP unchanged.
        MapScr.notifyText = null;
        Play.Key(KeyCode.Alpha7);
        Assert.Equal(MapScr.cmaxMP - MapScr.GONG_MP - MapScr.TANHINH_MP, MapScr.cMP);
        Assert.True(MapScr.showNotify);
        Assert.StartsWith("MP", MapScr.notifyText);
    }

    [Fact]
    public void BallFallingIntoWaterStartsAWaterSplash()
    {
        OnMap(2);
        MapScr.isSeaBozz = false;
        MapScr.njCount = 0;
        MapScr.cx = 400;
        Play.Frames(1);
        MapScr.startBall(480, 150, 0, 0, 10);
        // Waits up to 20 frames for the ball dropped at (480, 150) to end, with the sea boss off
        // so nothing else is in play.
        for (int i = 0; i < 20 && MapScr.blState[0]; i++)
            Play.Frames(1);
        Assert.Contains(0, MapScr.wsState);
        Assert.DoesNotContain(true, MapScr.blState);
    }
}
