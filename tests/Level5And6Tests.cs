/*
 * Drives level 5 (eggs, six things stirred in turn, dough into the tin, spills scraped) and level
 * 6 (the oven) with fixed gestures and waits, and checks the outcome through the log, sprite
 * alphas, colliders and the level index. f_ToLevel5 and f_PlayLevel5 start from f_ToLevel3, and
 * with f_PlayLevel6 they form the path that later files take to level 7.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class Level5And6Tests
{
    internal static void f_ToLevel5()
    {
        Level3And4Tests.f_ToLevel3();
        Play.f_Do("wait 3", "click 1.55 -0.8", "wait 7", "wait 2", "click 1.55 -0.8", "wait 7");
    }

    // Stirs for 4.5 s with the mouse held on (x, y), moving across x0..x1.
    static void f_Stir(float x, float y, float x0, float x1)
    {
        string F(float v) => Level1And2Tests.F(v);
        // The moves last 1 + 1 + 1 + 1 + 0.5 = 4.5 s: two sweeps each way and a return to (x, y),
        // all with the button held.
        Play.f_Do($"down {F(x)} {F(y)}", $"move {F(x0)} {F(y)} 1", $"move {F(x1)} {F(y)} 1", $"move {F(x0)} {F(y)} 1", $"move {F(x1)} {F(y)} 1",
            $"move {F(x)} {F(y)} 0.5", "up");
    }

    internal static void f_PlayLevel5()
    {
        Play.f_Do("wait 2");
        // Eggs are taken at x 1, 1.2, 1.4 and 1.6 (from 1 + 0.2 * i) on y -0.4, and each is
        // dropped at (0.035, -0.3), the point every later item in this level is also dropped on.
        for (int i = 0; i < 4; i++) Play.f_Do($"down {Level1And2Tests.F(1 + 0.2f * i)} -0.4", "move 0.035 -0.3 0.5", "up", "wait 4");
        Play.f_Do("wait 5", "down -1 -0.3", "move 0.035 -0.3 0.5", "up", "wait 1");
        f_Stir(-0.2f, 0, -0.3f, 0);
        Play.f_Do("wait 6", "down 1.2 -0.2", "move 0.035 -0.3 0.5", "up", "wait 2");
        f_Stir(0.4f, 0.32f, 0.3f, 0.5f);
        Play.f_Do("wait 6", "down -1 -0.3", "move 0.035 -0.3 0.5", "up", "wait 1");
        f_Stir(-0.2f, 0, -0.3f, 0);
        Play.f_Do("wait 7", "down 1.2 -0.4", "move 0.035 -0.3 0.5", "up", "wait 2");
        f_Stir(0.12f, 0, 0, 0.2f);
        Play.f_Do("wait 7", "down -1 -0.3", "move 0.035 -0.3 0.5", "up", "wait 1");
        f_Stir(-0.2f, 0, -0.3f, 0);
        Play.f_Do("wait 7", "down 1.2 -0.4", "move 0.035 -0.3 0.5", "up", "wait 2");
        f_Stir(0.12f, 0, 0, 0.2f);
        // The button stays down from (1, -0.5) through four sweeps at y -0.75 whose starts -0.9,
        // -0.35, 0.2 and 0.75 step by 0.55, each pass then moving 0.05 to the right in 1.3 s.
        Play.f_Do("wait 20", "down 1 -0.5");
        for (int i = 0; i < 4; i++)
            Play.f_Do($"move {Level1And2Tests.F(-0.9f + 0.55f * i)} -0.75 0.3", $"move {Level1And2Tests.F(-0.85f + 0.55f * i)} -0.75 1.3");
        Play.f_Do("up", "wait 8");
    }

    internal static void f_PlayLevel6() => Play.f_Do("wait 4", "down -1.28 -0.5", "move 0.2 -0.1 0.5", "up", "wait 1", "click 0.2 -0.1", "wait 2.5",
        "click 1.1 0.4", "wait 10.5", "click 0.2 -0.1", "wait 7");

    [Fact]
    public void Level5_EggsIntoBowl_SixThingsStirred_DoughIntoTin_SpillsScraped_Level6()
    {
        f_ToLevel5();
        // An egg dropped beside the bowl goes back.
        Play.f_Do("wait 2", "down 1 -0.4", "move -1 0.5 0.5", "up", "wait 1");
        Play.f_Near(1, Play.f_Pos("Egg_0").x);
        Assert.False(Play.f_Find("EggYolk_0").activeSelf);

        int mark = Play.Log.Length;
        f_PlayLevel5();
        string log = Play.f_Since(mark);
        // Ending the pattern with a newline keeps a longer log name that merely starts with "Play
        // Egg" from being counted.
        Assert.Equal(4, Regex.Matches(log, "Play Egg\n").Count);
        // The character finishes six stirrings and the dough in the tin.
        Assert.Equal(7, Regex.Matches(log, "Animator Player_0 SetTrigger Finish_").Count);
        foreach (string dough in new[] { "Dough_0", "Dough_1", "Dough_2" })
            Assert.True(Play.f_Find(dough).GetComponent<SpriteRenderer>().color.a > 0.9f);
        for (int i = 0; i < 4; i++) Assert.False(Play.f_Find("Mud_" + i).GetComponent<BoxCollider>().enabled);
        Assert.Equal(6, Build.f_Get<int>(C_GameMananger.mc_this, "m_idLevel"));
        Assert.True(Play.f_Find("StoveBg").activeSelf);
        Play.f_NoErrors();
    }

    [Fact]
    public void Level6_TinIntoOven_DoorClosed_TenSecondCount_DoorOpened_Level7()
    {
        f_ToLevel5();
        f_PlayLevel5();
        // The tin dropped off the oven's place goes back; on it, it goes in.
        Play.f_Do("down -1.28 -0.5", "move 1 0.6 0.5", "up", "wait 1");
        Play.f_Near(-1.28f, Play.f_Pos("CakeTin").x);
        Play.f_Do("down -1.28 -0.5", "move 0.2 -0.1 0.5", "up", "wait 1");
        Play.f_Near(0.2f, Play.f_Pos("CakeTin").x);

        Play.f_Do("click 0.2 -0.1", "wait 2.5");
        Assert.True(Play.f_Find("StoveDoorClosed").activeSelf);
        Assert.Equal("10", Play.f_Find("StoveTimer").GetComponent<TextMesh>().text);
        Play.f_Do("click 1.1 0.4", "wait 5");
        Assert.Equal("4", Play.f_Find("StoveTimer").GetComponent<TextMesh>().text);
        // The door stays shut while the oven counts.
        Play.f_Do("click 0.2 -0.1", "wait 1");
        Assert.True(Play.f_Find("StoveDoorClosed").activeSelf);
        // This door click comes 5 + 1 + 4.5 = 10.5 s after the timer was started, the same wait
        // f_PlayLevel6 uses between those two clicks, and by then the count shows 0 and the door
        // is open.
        Play.f_Do("wait 4.5", "click 0.2 -0.1", "wait 2");
        Assert.Equal("0", Play.f_Find("StoveTimer").GetComponent<TextMesh>().text);
        Assert.True(Play.f_Find("StoveDoorOpen").activeSelf);
        Play.f_Do("wait 5");
        Assert.Equal(7, Build.f_Get<int>(C_GameMananger.mc_this, "m_idLevel"));
        Play.f_NoErrors();
    }
}
