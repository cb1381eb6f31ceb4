/*
 * Drives the game through the Play helper and checks the player and screen state kept in static
 * MapScr fields. Because that state is static and shared, each test resets it with a new game
 * before acting. The tests cover walking, jumping, the touch pad, injury and restart, the map's
 * right edge, knockback, move rules, the pause menu and the gift cooldown.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
    /// <summary>A new game on the start map, its story played through and its enemies away.</summary>
    static void OnStartMap()
    {
        Play.NewGame();
        Play.SkipStory();
        MapScr.njCount = 0;
    }

    [Fact]
    public void KeysMoveThePlayerRightAndLeftAndStopWhenReleased()
    {
        OnStartMap();
        int x = MapScr.cx;
        Play.Key(KeyCode.RightArrow, 20);
        // The check uses a margin of 50 rather than an exact position, so any walking speed that
        // covers that distance passes.
        Assert.True(MapScr.cx > x + 50);
        Assert.Equal(1, MapScr.cact);
        x = MapScr.cx;
        Play.Key(KeyCode.LeftArrow, 20);
        Assert.Equal(-1, MapScr.cdir);
        Assert.True(MapScr.cx < x - 50);
        Assert.Equal(1, MapScr.cact);
    }

    [Fact]
    public void JumpRisesThenLandsBackOnTheGround()
    {
        OnStartMap();
        int y = MapScr.cy;
        Play.Key(KeyCode.UpArrow);
        Play.Frames(5);
        // The player must rise more than 30 above the start within five frames. The later equality
        // then requires landing at exactly the starting height.
        Assert.True(MapScr.cy < y - 30);
        Play.Frames(30);
        Assert.Equal(y, MapScr.cy);
        Assert.Equal(1, MapScr.cact);
    }

    [Fact]
    public void TouchPadMovesThePlayerByItsSide()
    {
        OnStartMap();
        int x = MapScr.cx;
        Play.Touch(MapScr.xPad + 30, MapScr.yPad);
        Play.Frames(20);
        // Slot 3 of indexTouchArrow is set while the pad is held right of its centre and is
        // cleared one frame after the release.
        Assert.Equal(1, MapScr.indexTouchArrow[3]);
        Play.Untouch();
        Assert.True(MapScr.cx > x + 50);
        Play.Frames(1);
        Assert.Equal(0, MapScr.indexTouchArrow[3]);
        Assert.Equal(1, MapScr.cact);
    }

    [Fact]
    public void InjuryToZeroShowsTheMessageAndRestartsTheMap()
    {
        OnStartMap();
        Play.Key(KeyCode.RightArrow, 20);
        // Injuring by the whole of cHP brings HP to zero. The test expects screen 7, then after
        // one frame the player back at x 40 with full HP, and a tap returns to screen 1.
        MapScr.injureChar(MapScr.cHP, 1);
        Assert.Equal(7, MapScr.scr);
        Play.Frames(1);
        Assert.True(Play.Shown(CText.setMessage[7]));
        Assert.Equal(40, MapScr.cx);
        Assert.Equal(MapScr.cmaxHP, MapScr.cHP);
        Play.Tap(200, 120);
        Assert.Equal(1, MapScr.scr);
    }

    [Fact]
    public void ThePlayerStaysOnTheGroundAtTheMapsRightEdgeAndCanWalkBack()
    {
        Play.NewGame();
        MapScr.loadMap(1);
        Play.SkipStory();
        MapScr.njCount = 0;
        int y = MapScr.cy;
        MapScr.cx = MapScr.pxw - 30;
        Play.Key(KeyCode.RightArrow, 30);
        // Walking right stops at pxw + 8, past the map width, while y stays unchanged.
        Assert.Equal(MapScr.pxw + 8, MapScr.cx);
        Assert.Equal(y, MapScr.cy);
        Play.Key(KeyCode.LeftArrow, 30);
        Assert.True(MapScr.cx < MapScr.pxw - 50);
        Assert.Equal(y, MapScr.cy);
    }

    [Fact]
    public void AHurtKnocksBackAndAnotherHitWaitsUntilItEnds()
    {
        OnStartMap();
        int x = MapScr.cx;
        MapScr.injureChar(10, 1);
        // The second hit comes during the hurt state and is ignored: two hits of 10 leave 90 HP,
        // not 80.
        MapScr.injureChar(10, 1);
        Assert.Equal(90, MapScr.cHP);
        Play.Frames(5);
        Assert.True(MapScr.cx > x);
        Play.Frames(20);
        Assert.Equal(1, MapScr.cact);
    }

    [Fact]
    public void MoveRules()
    {
        OnStartMap();
        // Against the facing, the first press only turns.
        MapScr.cdir = -1;
        int x = MapScr.cx;
        Play.Key(KeyCode.RightArrow);
        Assert.Equal(1, MapScr.cdir);
        Assert.Equal(x, MapScr.cx);
        // No jump in the air, and no going underground there.
        Play.Key(KeyCode.UpArrow);
        int vy = MapScr.cvy;
        Play.Key(KeyCode.UpArrow);
        // cvy changes by only 2 across the second press, so pressing up in the air does not start
        // a new jump.
        Assert.Equal(vy + 2, MapScr.cvy);
        Play.Key(KeyCode.DownArrow);
        Assert.NotEqual(14, MapScr.cact);
        // On the ground, down goes underground while held and costs MP.
        Play.Frames(30);
        Play.Key(KeyCode.DownArrow, 30);
        Assert.True(MapScr.cMP < MapScr.cmaxMP);
        Assert.Equal(1, MapScr.cact);
        Input.SetKey(KeyCode.DownArrow, true);
        Play.Frames(2);
        // While cact is 14 (underground), an injury of 50 leaves HP at its maximum.
        Assert.Equal(14, MapScr.cact);
        MapScr.injureChar(50, 1);
        Assert.Equal(MapScr.cmaxHP, MapScr.cHP);
        Input.SetKey(KeyCode.DownArrow, false);
        Play.Frames(1);
    }

    [Fact]
    public void MenuButtonPausesAndBackResumes()
    {
        OnStartMap();
        Play.Tap(MapScr.xMenu, MapScr.yMenu);
        Assert.Equal(5, MapScr.scr);
        Assert.True(Play.Drawn(CText.pauseMenu[0]));
        Play.Key(KeyCode.UpArrow);
        Play.Key(KeyCode.Space);
        Assert.Equal(1, MapScr.scr);
        Assert.Null(GameCanvas.currentPopup);
        Play.Key(KeyCode.Escape);
        Assert.Equal(5, MapScr.scr);
        // Two presses down reach the sound entry. Space turns sound off, and the label is rebuilt
        // from the text before its colon plus ": " and CText.OFF.
        Play.Key(KeyCode.DownArrow);
        Play.Key(KeyCode.DownArrow);
        Play.Key(KeyCode.Space);
        Assert.False(MySound.isSound);
        Assert.True(Play.Drawn(CText.pauseMenu[3].Split(':')[0] + ": " + CText.OFF));
    }

    [Fact]
    public void GiftGivesGoldThenCoolsDown()
    {
        OnStartMap();
        int gold = MapScr.cgold;
        Play.Tap(MapScr.xGift, MapScr.yGift);
        Assert.True(MapScr.cgold > gold);
        Assert.StartsWith(CText.moneyGift, MapScr.notifyText);
        gold = MapScr.cgold;
        Play.Tap(MapScr.xGift, MapScr.yGift);
        Assert.Equal(gold, MapScr.cgold);
        // After COOL_DOWN frames, timeGift reads -1, which the test takes as the end of the
        // cooldown.
        Play.Frames(Mod.CandyEvent.CandyGift.COOL_DOWN);
        Assert.Equal(-1, MapScr.timeGift);
    }
}
