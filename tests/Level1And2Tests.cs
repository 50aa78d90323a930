/*
 * Plays the character choice (level 1) and all of level 2 by sending typed mouse commands in world
 * units, then checks positions, the captured log and private fields read with Build.f_Get. f_Drag,
 * f_DragOnto and f_Paint each turn one gesture into commands, and f_PlayLevel2 chains them so
 * later files can reach level 3 after the first Next click.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class Level1And2Tests
{
    /// <summary>
    /// Formats with at most three decimals and the invariant culture, so commands always use a dot
    /// whatever the locale: 1.2f gives "1.2", 2f gives "2" and -0.35f gives "-0.35".
    /// </summary>
    public static string F(float v) => v.ToString("0.###", CultureInfo.InvariantCulture);

    // Drags the named object with the mouse so that the object (held `lift` above the mouse) lands on (x, y).
    internal static void f_Drag(string name, float x, float y, float lift)
    {
        Vector3 from = Play.f_Pos(name);
        // The mouse goes to y - lift, so with lift 0.3 and a target at y 0.5 it stops at 0.2 and
        // the object held 0.3 above it ends on 0.5; the game then gets 0.8 s after the release
        // before the next command.
        Play.f_Do($"down {F(from.x)} {F(from.y)}", $"move {F(x)} {F(y - lift)} 0.5", "up", "wait 0.8");
    }

    internal static void f_DragOnto(string name, string target, float lift) => f_Drag(name, Play.f_Pos(target).x, Play.f_Pos(target).y, lift);

    // Paints rows from y0 to y1 (world) across x0..x1 with the brush that waits at (bx, by).
    internal static void f_Paint(float bx, float by, float x0, float x1, params float[] rows)
    {
        Play.f_Do($"down {F(bx)} {F(by)}");
        // The button stays down over all rows, so the path zigzags: with rows 0.39 and 0.31 it
        // runs x0 to x1 on 0.39, then x1 to x0 on 0.31, each pass taking 1.5 s after a 0.3 s move
        // to its start.
        bool right = true;
        foreach (float y in rows)
        {
            Play.f_Do($"move {F(right ? x0 : x1)} {F(y)} 0.3", $"move {F(right ? x1 : x0)} {F(y)} 1.5");
            right = !right;
        }
        Play.f_Do("up", "wait 3");
    }

    [Fact]
    public void Level1_ArrowsMoveBetweenFourCharacters_CharacterButtonPicks()
    {
        Play.f_Start(MenuTests.ToLevel1);
        Play.f_Near(-2.2f, Play.f_Pos("ArrowLeft").x);
        // At the first character the left arrow sits at x -2.2, and a click there leaves the
        // choice at 0.
        Play.f_Do("click -2.2 -0.1", "wait 2.5");
        Assert.Equal(0, C_Player.mc_this._idPlayers);

        Play.f_Do("click 1.4 -0.1", "wait 2.5", "click 1.4 -0.1", "wait 2.5", "click 1.4 -0.1", "wait 2.5");
        Assert.Equal(3, C_Player.mc_this._idPlayers);
        Play.f_Near(0, Play.f_Pos("Player_3").x);
        Play.f_Near(2.2f, Play.f_Pos("ArrowRight").x);
        // After three steps right the choice is the last character, index 3, and the right arrow
        // has moved to 2.2, so another click at 1.4 changes nothing.
        Play.f_Do("click 1.4 -0.1", "wait 2.5");
        Assert.Equal(3, C_Player.mc_this._idPlayers);

        Play.f_Do("click -1.4 -0.1", "wait 2.5");
        Play.f_Near(0, Play.f_Pos("Player_2").x);
        Play.f_Do("click 0 -0.25", "wait 5");
        Assert.Equal(2, C_Player.mc_this._idPlayers);
        Assert.True(Play.f_Find("LattersBg_0").activeInHierarchy);
        Play.f_NoErrors();
    }

    [Fact]
    public void Level2_AllGarlandStages_ThenLevel3()
    {
        Play.f_Start(MenuTests.ToLevel1);
        Play.f_Do("click 1.55 -0.8", "wait 6");
        f_PlayLevel2();

        Assert.Equal(3, Build.f_Get<int>(C_GameMananger.mc_this, "m_idLevel"));
        Assert.False(Play.f_Find("PutGarlandsBg").activeSelf);
        Assert.True(Play.f_Find("DrawingBoardBg").activeSelf);
        Play.f_NoErrors();
    }

    internal static void f_PlayLevel2()
    {
        // Letters: paint, glitter, Next; hang each on its target (a miss goes back first), Next.
        f_Paint(-0.9f, -0.25f, -1.35f, 1.35f, 0.39f, 0.31f);
        Assert.Contains("TextureCanvasY bitmap 12 painted 100 %", Play.Log);
        Play.f_Do("down 1 -0.4", "move -1.35 0.35 1", "move 1.35 0.35 30", "up", "wait 2");
        Assert.True(Play.f_Find("Latter_12").transform.GetComponent<BoxCollider>().enabled == false);
        Play.f_Do("click 1.55 0.8", "wait 6");
        Vector3 start = Play.f_Pos("Latter_0");
        f_Drag("Latter_0", 0, 0, 0.3f);
        Assert.Equal(start, Play.f_Pos("Latter_0"));
        for (int i = 0; i < 13; i++) f_DragOnto("Latter_" + i, "LatterTarget_" + i, 0.3f);
        Assert.Equal("LatterTarget_5", Play.f_Find("Latter_5").transform.parent.name);
        Play.f_Do("wait 2", "click 1.55 0.8", "wait 6");

        // Hearts, then people and their faces, then flowers and their centres.
        f_Paint(-0.93f, -0.25f, -0.8f, 0.8f, 0.14f, 0.2f, 0.26f);
        Play.f_Do("wait 2", "click 1.55 0.8", "wait 6");
        f_Paint(-0.57f, -0.4f, -0.8f, 0.8f, 0.14f, 0.2f, 0.26f);
        Play.f_Do("wait 2", "click 1.55 0.8", "wait 6");
        for (int i = 0; i < 3; i++) f_DragOnto("Face_" + i, "HumanFace_" + i, 0.3f);
        Play.f_Do("wait 2", "click 1.55 0.8", "wait 6");
        f_Paint(1.2f, -0.25f, -1.1f, 1.1f, 0.14f, 0.2f, 0.26f);
        Play.f_Do("wait 2", "click 1.55 0.8", "wait 6");
        for (int i = 0; i < 4; i++) f_DragOnto("FlowerCenter_" + i, "FlowerTarget_" + i, 0.3f);
        Play.f_Do("wait 2", "click 1.55 0.8", "wait 6");

        // The big garland: each piece onto a target of its kind.
        for (int i = 0; i < 10; i++) f_DragOnto("GarlandPiece_" + i, "GarlandTarget_" + i, 0.2f);
        Play.f_Do("wait 3", "click 1.55 0.8", "wait 6");
    }
}
