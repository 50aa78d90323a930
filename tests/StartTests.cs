/*
 * Checks the first two seconds after launch: menu buttons at their positions, the menu music, the
 * ad SDK started with admob and facebook in that order, Firebase Analytics collection on, and the
 * _YManager object created, with no logged exceptions.
 */
using System.Linq;
using Firebase.Analytics;
using Xunit;
using YPlugins.Common;
using YPlugins.Core;

public class StartTests
{
    [Fact]
    public void Start_ShowsMenu_PlaysMenuMusic_StartsAdsAndAnalytics()
    {
        Play.f_Start("wait 2");

        Play.f_Near(0.2f, Play.f_Pos("PlayButton").y);
        Play.f_Near(-0.3f, Play.f_Pos("RateButton").y);
        Play.f_Near(-0.3f, Play.f_Pos("SiteButton").y);
        Play.f_Near(1.45f, Play.f_Pos("QuitButton").x);
        Assert.Contains("AudioSource bgAudio Play BG_0", Play.Log);
        Assert.True(YSDK.m_started);
        Assert.Equal(new[] { AdUnitNetwork.admob, AdUnitNetwork.facebook }, YSDK.ml_networks.ToArray());
        Assert.Contains("YSDK.AddNetwork admob  banner=admob-banner", Play.Log);
        Assert.True(FirebaseAnalytics.m_collectionEnabled);
        Assert.NotNull(Play.f_Find("_YManager"));
        Play.f_NoErrors();
    }
}
