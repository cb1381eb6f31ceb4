/*
 * Tests the story chain through the static MapScr flags: cut-scenes and captions, dialogue steps
 * advanced by taps, trigger steps set off by position, and boss deaths that load the next map.
 * Tests jump ahead with loadMap or by writing a boss's action code, then play on with frames, taps
 * and SkipStory.
 */
using UnityEngine;
using Xunit;

public class StoryTests
{
    [Fact]
    public void NewGameStartsTheFirstCutSceneWhoseDialogueTapsMoveOnToItsGoal()
    {
        Play.NewGame();
        Assert.True(MapScr.cutScreen);
        Assert.True(Play.Drawn(CText.csTexts[0]));
        // The dialogue opens once the caption time has passed, and its lines are CSDLG[3]; each
        // tap before the last moves it on one step.
        Play.Frames(MapScr.CS_CAPTION_TIME);
        Assert.True(MapScr.showDlg);
        int lines = CText.CSDLG[3].Length;
        Assert.Equal(lines, MapScr.nStepToShow);
        for (int i = 1; i < lines; i++)
        {
            Play.Tap(200, 120);
            Assert.Equal(i, MapScr.currentDlgStep);
        }
        Assert.True(Play.Drawn(CText.TIEPTUC));
        Play.Tap(200, 120);
        Assert.False(MapScr.showDlg);
        Assert.True(MapScr.showNotify);
        Assert.Equal(CText.doEndDlgForChar[8], MapScr.notifyText);
        // The notice shown when the dialogue ends is gone within 150 frames.
        Play.Frames(150);
        Assert.False(MapScr.showNotify);
    }

    [Fact]
    public void PassStepFiresOnlyOnceThePlayerPassesItsX()
    {
        Play.NewGame();
        Play.SkipStory();
        MapScr.njCount = 0;
        Assert.Equal(1, MapScr.triggerStep);
        // The step's x is triggerPara1s[0][1]: 10 pixels short of it nothing fires, and 10 past it
        // the step moves to 2 and cut-scene 1 starts.
        MapScr.cx = MapScr.triggerPara1s[0][1] - 10;
        Play.Frames(3);
        Assert.Equal(1, MapScr.triggerStep);
        MapScr.cx += 20;
        Play.Frames(1);
        Assert.Equal(2, MapScr.triggerStep);
        Assert.Equal(1, MapScr.currentCS);
    }

    [Fact]
    public void LeavingTheStartMapOnTheRightLoadsTheNextMapAndItsChain()
    {
        Play.NewGame();
        Play.SkipStory();
        MapScr.njCount = 0;
        MapScr.triggerStep = 2;
        // Putting the player 8 pixels past the map width pxw leaves the map on the right; the next
        // map starts the player at x 40 with its chain at step 1.
        MapScr.cx = MapScr.pxw + 8;
        Play.Frames(2);
        Play.SkipStory();
        Assert.Equal(1, MapScr.currentMap);
        Assert.Equal(40, MapScr.cx);
        Assert.Equal(1, MapScr.triggerStep);
    }

    [Fact]
    public void PigDeathFiresItsStepAndLoadsTheRiverMap()
    {
        Play.NewGame();
        MapScr.loadMap(1);
        Play.SkipStory();
        MapScr.njCount = 0;
        MapScr.cx = 360;
        Play.Frames(1);
        Play.SkipStory();
        Assert.True(MapScr.isPigBozz);
        // 22 is the action the pig test reaches after the kill; one frame later cut-scene 5
        // starts.
        MapScr.pigBozzAct = 22;
        Play.Frames(1);
        Assert.Equal(5, MapScr.currentCS);
        Play.SkipStory();
        Assert.Equal(2, MapScr.currentMap);
        Assert.True(MapScr.isSeaBozz);
        Assert.Equal(CText.doEndDlgForChar[10], MapScr.notifyText);
    }

    [Fact]
    public void ArrivingOnTheTnMapShowsNothingUntilThePlayerWalksPastItsStep()
    {
        Play.NewGame();
        MapScr.loadMap(2);
        Play.SkipStory();
        MapScr.njCount = 0;
        MapScr.cx = 604;
        // sbact 5 is the value the sea boss test reaches after its kill; with the player at x 604
        // it moves the game on to map 3.
        MapScr.sbact = 5;
        Play.Frames(1);
        Play.SkipStory();
        Assert.Equal(3, MapScr.currentMap);
        Play.Frames(30);
        Assert.False(MapScr.showDlg);
        Assert.Equal(40, MapScr.cx);
        // Holding Right for 35 frames walks the player past the step that opens cut-scene 8's
        // dialogue.
        Play.Key(KeyCode.RightArrow, 35);
        Play.Frames(1);
        Assert.True(MapScr.showDlg);
        Assert.Equal(8, MapScr.currentCS);
    }

    [Fact]
    public void DyingWithADialogueOpenRestartsWithOnlyTheNewCaption()
    {
        Play.NewGame();
        Play.Frames(MapScr.CS_CAPTION_TIME);
        Play.Tap(200, 120);
        Assert.True(MapScr.showDlg);
        // Deals exactly the remaining hit points, so the player dies while the dialogue is open.
        MapScr.injureChar(MapScr.cHP, 1);
        Play.Tap(200, 120);
        Assert.False(MapScr.showDlg);
        Assert.True(Play.Shown(CText.csTexts[0]));
        Play.Tap(200, 120);
        Assert.False(MapScr.showNotify);
    }

    [Fact]
    public void TnUnderTenHPLocksThenRunsAway()
    {
        Play.NewGame();
        MapScr.loadMap(3);
        MapScr.cx = 200;
        Play.Frames(1);
        Play.SkipStory();
        Play.Frames(1);
        Play.SkipStory();
        // Below 10 hit points the boss is locked; after the caption and 40 more frames it is in
        // action 2 and more than 100 pixels to the right.
        MapScr.tnHP = 5;
        Play.Frames(1);
        Play.SkipStory();
        Assert.True(MapScr.lockTn);
        Play.Frames(MapScr.CS_CAPTION_TIME + 5);
        Assert.True(MapScr.mtSCRun);
        int x = MapScr.mtX[0];
        Play.Frames(40);
        Assert.Equal(2, MapScr.mtAct[0]);
        Assert.True(MapScr.mtX[0] > x + 100);
    }

    [Fact]
    public void SumoDeathEndsTheStoryWithTheWinMessageThenTheMenu()
    {
        Play.NewGame();
        MapScr.loadMap(4);
        Play.SkipStory();
        Assert.True(MapScr.isSumoBozz);
        MapScr.smbact = 22;
        Play.Frames(1);
        Assert.True(MapScr.killSumoBozz);
        Play.SkipStory();
        Assert.Equal(7, MapScr.scr);
        Play.Tap(200, 120);
        // The tap dismisses the win message on screen 7; the trigger chain is then off and back at
        // 0, so a new game replays the first caption.
        Play.Frames(1);
        Assert.False(MapScr.trigger);
        Assert.Equal(0, MapScr.currentTrigger);
        Assert.Equal(3, MapScr.scr);
        Play.Key(KeyCode.Space);
        Play.Frames(12);
        Assert.True(Play.Drawn(CText.csTexts[0]));
    }

    [Fact]
    public void EveryActivationTypeIsUsedAndEveryBossShown()
    {
        System.Collections.Generic.List<int> types = new System.Collections.Generic.List<int>();
        foreach (int[] chain in MapScr.triggerActivateTypes)
            types.AddRange(chain);
        foreach (int type in new[] { 1, 2, 4, 5, 6, 7, 8, 9 })
            Assert.Contains(type, types);
        Assert.Equal(4, System.Array.FindAll(MapScr.CS_DATA, cs => cs[3] == 2).Length);
    }
}
