/*
 * Tests the menu and level changes: the start into level 1, the rate, site and quit buttons, a
 * click on empty space, the Return button, and the ad calls through YSDK and YSupport, whose
 * static counters and flags Play.f_Start restores before each test.
 */
using UnityEngine;
using Xunit;
using YPlugins.Core;

public class MenuTests
{
    /// <summary>
    /// Clicks the Play button at (0, 0.2), the position StartTests checks, between waits of 2 and 6
    /// s; every level test starts with this sequence.
    /// </summary>
    public static readonly string[] ToLevel1 = { "wait 2", "click 0 0.2", "wait 6" };

    [Fact]
    public void Play_FadesPreloader_ChangesMusic_OpensLevel1()
    {
        Play.f_Start(ToLevel1);

        Assert.Contains("AudioSource bgAudio Play BG_1", Play.Log);
        Assert.False(Play.f_Find("PreloaderFade").activeSelf);
        Assert.False(Play.f_Find("MenuBg").activeSelf);
        Assert.True(Play.f_Find("ChooseBg").activeSelf);
        Play.f_Near(1.4f, Play.f_Pos("ArrowRight").x);
        Play.f_Near(1.55f, Play.f_Pos("NextButton").x);
        Play.f_Near(-1.55f, Play.f_Pos("ReturnButton").x);
        Assert.Equal(0, YSDK.m_interstitialsShown);
        Play.f_NoErrors();
    }

    [Fact]
    public void Rate_OpensRateAddress()
    {
        Play.f_Start("wait 2", "click -1 -0.3");
        Assert.Contains("Application.OpenURL market://details?id=party.game", Play.Log);
    }

    [Fact]
    public void SiteButton_OpensSiteAddress()
    {
        Play.f_Start("wait 2", "click 1 -0.3");
        Assert.Contains("Application.OpenURL https://party.game.site", Play.Log);
    }

    [Fact]
    public void Quit_AsksTheAdSdkForTheExitPrompt()
    {
        Play.f_Start("wait 2", "click 1.45 0.8");
        Assert.Contains("YSDK.ShowAppTryExit", Play.Log);
    }

    [Fact]
    public void ClickOnEmptySpace_DoesNothing()
    {
        Play.f_Start("wait 2");
        int mark = Play.Log.Length;
        Play.f_Do("click 0.6 0.6", "wait 1");
        // Only the echoed commands, each prefixed "> ", may appear; carriage returns are removed
        // so the comparison holds whether the log ends lines with \r\n or \n.
        Assert.Equal("> click 0.6 0.6\n> wait 1\n", Play.f_Since(mark).Replace("\r", ""));
    }

    [Fact]
    public void Return_ReloadsSceneZero_MenuBack_NextStillMovesOneLevel()
    {
        Play.f_Start(ToLevel1);
        Play.f_Do("click -1.55 0.82", "wait 3");

        Assert.Contains("SceneManager.LoadScene 0", Play.Log);
        // Reloading scene 0 must not start the ad SDK a second time, so YSDK.Init is logged once.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Play.Log, "YSDK.Init"));
        Assert.True(Play.f_Find("MenuBg").activeInHierarchy);
        Play.f_Near(0.2f, Play.f_Pos("PlayButton").y);

        Play.f_Do(ToLevel1);
        Play.f_Do("click 1.55 -0.8", "wait 5");
        // A missing manager gives -1, so the test fails on the comparison instead of throwing.
        Assert.Equal(2, C_GameMananger.mc_this == null ? -1 : Build.f_Get<int>(C_GameMananger.mc_this, "m_idLevel"));
        Play.f_NoErrors();
    }

    [Fact]
    public void BetweenLevels_EachLevelsMusic_InterstitialAfterTheFirstChange()
    {
        Play.f_Start(ToLevel1);
        Play.f_Do("click 1.55 -0.8", "wait 5");

        Assert.Contains("AudioSource bgAudio Play BG_2", Play.Log);
        Assert.Equal(1, YSDK.m_interstitialsShown);
    }

    [Fact]
    public void AdsHide_HidesBanner_AndStopsSupportInterstitials()
    {
        Play.f_Start();
        Assert.True(YSupport.m_isAds, "isAds");
        YSupport.AdsHide(false);
        Assert.True(YSDK.m_bannerShown);
        YSupport.InterstitialShow();
        Assert.Equal(1, YSDK.m_interstitialsShown);

        // With true the banner is hidden, and a later InterstitialShow leaves the count at 1.
        YSupport.AdsHide(true);
        YSupport.InterstitialShow();
        Assert.False(YSDK.m_bannerShown);
        Assert.Equal(1, YSDK.m_interstitialsShown);
    }
}
