/*
 * Walks the menus from boot, feeding keys through Play and checking the screen number MapScr.scr,
 * the language, the sound flag and the quit request after each step.
 */
using UnityEngine;
using Xunit;

public class FlowTests
{
    [Fact]
    public void StartReachesMainMenuAndNewGameReachesGameScreen()
    {
        Play.Boot();
        Assert.Equal(10, MapScr.scr);
        Assert.True(Play.Drawn(CText.CONFIRM_SOUND));
        Assert.True(Play.Drawn(CText.MENU_TEXT[CText.MENU_MM][0]));
        Play.Key(KeyCode.Space);
        Assert.Equal(3, MapScr.scr);
        Play.Key(KeyCode.Space);
        Assert.Equal(2, MapScr.scr);
        Play.Frames(12);
        Assert.Equal(1, MapScr.scr);
        Assert.Contains(GUI.log, line => line.Contains("#202020"));
    }

    [Fact]
    public void LanguageScreenSwitchesTheTexts()
    {
        Play.Boot();
        Play.Key(KeyCode.Space);
        Assert.True(Play.Drawn("Chơi mới"));
        // Boot sets Vietnamese, so the menu first shows its text; the fourth row opens screen 19,
        // where Space picks English.
        for (int i = 0; i < 3; i++)
            Play.Key(KeyCode.DownArrow);
        Play.Key(KeyCode.Space);
        Assert.Equal(19, MapScr.scr);
        Play.Key(KeyCode.Space);
        Assert.Equal(0, CText.lang);
        Assert.Equal(3, MapScr.scr);
        Assert.True(Play.Drawn("New game"));
        Assert.False(Play.Drawn("Chơi mới"));
    }

    [Fact]
    public void IntroductionShowsHelpUntilAKeyReturnsToTheMenu()
    {
        Play.Boot();
        Play.Key(KeyCode.Space);
        Play.Key(KeyCode.DownArrow);
        Play.Key(KeyCode.DownArrow);
        Play.Key(KeyCode.Space);
        Assert.Equal(11, MapScr.scr);
        Assert.True(Play.Drawn(CText.HELP));
        Play.Key(KeyCode.Space);
        Assert.Equal(3, MapScr.scr);
    }

    [Fact]
    public void SoundQuestionSetsSoundAndExitQuits()
    {
        Play.Boot();
        // Down then Space answers the sound question with sound off; Up then Space on the next
        // screen requests quit.
        Play.Key(KeyCode.DownArrow);
        Play.Key(KeyCode.Space);
        Assert.False(MySound.isSound);
        Play.Key(KeyCode.UpArrow);
        Play.Key(KeyCode.Space);
        Assert.True(Application.quitRequested);
        // quitRequested is static, so it is reset to keep later tests from seeing it.
        Application.quitRequested = false;
    }
}
