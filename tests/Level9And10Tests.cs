/*
 * Reaches levels 9 and 10 through the earlier files' level helpers and tests the gift door and box
 * in level 9 and the balloons and candles in level 10. The candles flag is passed down to
 * f_PlayLevel7, so a run without candles leaves the level 10 cake without them, which the last
 * test relies on.
 */
using UnityEngine;
using Xunit;

public class Level9And10Tests
{
    internal static void f_ToLevel9(bool candles = true)
    {
        Level7And8Tests.f_ToLevel7();
        Level7And8Tests.f_PlayLevel7(candles);
        Level7And8Tests.f_PlayLevel8();
    }

    // One round: the door opened, the box fetched, opened, its gift sent to the shelf.
    static void f_Round() => Play.f_Do("click 0.6 0.3", "wait 3.5", "click -0.8 -0.55", "wait 6", "click -0.8 -0.65", "wait 4");

    [Fact]
    public void Level9_DoorOpened_BoxFetched_ThreeGiftsTakenOut_Level10()
    {
        f_ToLevel9();
        // The box does nothing while the character fetches it, the door nothing once shut again.
        Play.f_Do("click 0.6 0.3", "wait 0.3", "click 0.5 -0.5", "wait 3.2");
        Assert.Equal("GiftsBoxHold", Play.f_Find("GiftsBox").transform.parent.name);
        Play.f_Near(-0.8f, Play.f_Pos("GiftsBox").x);
        int mark = Play.Log.Length;
        Play.f_Do("click 0.6 0.3", "wait 0.5");
        Assert.DoesNotContain("DoorGiftsOpen", Play.f_Since(mark));

        Play.f_Do("click -0.8 -0.55", "wait 6");
        Play.f_Near(-0.65f, Play.f_Pos("Gift_0").y);
        Play.f_Do("click -0.8 -0.65", "wait 4");
        Play.f_Near(0.4f, Play.f_Pos("Gift_0").x);
        f_Round();
        f_Round();
        Play.f_Near(0.114f, Play.f_Pos("Gift_2").x);
        Play.f_NoErrors();

        Play.f_Do("wait 1", "click 1.55 -0.8", "wait 7");
        Assert.Equal(10, Build.f_Get<int>(C_GameMananger.mc_this, "m_idLevel"));
    }

    internal static void f_ToLevel10(bool candles = true)
    {
        f_ToLevel9(candles);
        // Three rounds, as in the level 9 test, take out the three gifts before Next is clicked.
        for (int i = 0; i < 3; i++) f_Round();
        Play.f_Do("wait 1", "click 1.55 -0.8", "wait 7");
    }

    /// <summary>
    /// Turns a world position into a click command, formatted like every other coordinate through
    /// Level1And2Tests.F.
    /// </summary>
    static string f_At(Vector3 p) => $"click {Level1And2Tests.F(p.x)} {Level1And2Tests.F(p.y)}";

    [Fact]
    public void Level10_BalloonPopsAndComesBack_CandlesBlownOut_BalloonsFly_Return()
    {
        f_ToLevel10();
        Play.f_Near(-1, Play.f_Pos("Player_0").x);
        Play.f_Do("wait 3");
        Play.f_Do(f_At(Play.f_Pos("BallonFinal_3")), "wait 0.1");
        Assert.False(Play.f_Find("BallonFinal_3").GetComponent<SpriteRenderer>().enabled);
        Play.f_Do("wait 1");
        Assert.True(Play.f_Find("BallonFinal_3").GetComponent<SpriteRenderer>().enabled);
        // It comes back at its own depth, not at the first balloon's.
        Assert.Equal(-0.03f, Play.f_Find("BallonFinal_3").transform.localPosition.z, 3);

        // The two candles set in level 7 stand lit on the cake; the balloons fly once the last is blown out.
        Assert.Equal("FinalCakePlace", Play.f_Find("Cake").transform.parent.name);
        // Clicks 0.1 above each candle; after the first, with one still lit, the balloons stay at
        // y -2.5, and only after the second is l_fire empty and the first balloon above -2.
        Play.f_Do(f_At(Play.f_Pos("CakeDecor_3_0(Clone)") + new Vector3(0, 0.1f, 0)), "wait 2");
        Play.f_Near(-2.5f, Play.f_Pos("BalonParticle_0").y);
        Play.f_Do(f_At(Play.f_Pos("CakeDecor_3_1(Clone)") + new Vector3(0, 0.1f, 0)), "wait 2");
        Assert.Empty(Build.f_Get<System.Collections.Generic.List<GameObject>>(C_Cake.mc_this, "l_fire"));
        Assert.True(Play.f_Pos("BalonParticle_0").y > -2);
        Play.f_NoErrors();

        int mark = Play.Log.Length;
        Play.f_Do("click -1.55 0.82", "wait 3");
        Assert.Contains("SceneManager.LoadScene 0", Play.f_Since(mark));
        Assert.True(Play.f_Find("MenuBg").activeSelf);
    }

    [Fact]
    public void Level10_NoCandleOnTheCake_BalloonsFlyAtOnce()
    {
        f_ToLevel10(candles: false);
        Play.f_Do("wait 2");
        Assert.True(Play.f_Pos("BalonParticle_0").y > -2);
        Play.f_NoErrors();
    }
}
