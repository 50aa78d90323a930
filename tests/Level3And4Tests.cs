/*
 * Reaches level 3 by replaying the menu, the character pick and level 2, then tests drawing with a
 * chosen colour and wiping with the sponge in level 3, and the decoration panel in level 4.
 * Level4Tests and later files reuse f_ToLevel3 as their common start.
 */
using Xunit;

public class Level3And4Tests
{
    internal static void f_ToLevel3()
    {
        Play.f_Start(MenuTests.ToLevel1);
        Play.f_Do("click 1.55 -0.8", "wait 6");
        Level1And2Tests.f_PlayLevel2();
    }

    [Fact]
    public void Level3_PickColour_DrawInIt_WipeWithSponge_Next()
    {
        f_ToLevel3();
        Play.f_Do("wait 3", "click 1.45 0.15");
        Play.f_Near(0.15f, Play.f_Pos("ColorMarker").y);

        // Taking the log length before the stroke lets f_Since return only what this stroke
        // logged, so the colour and width come from this gesture alone.
        int mark = Play.Log.Length;
        Play.f_Do("down -0.6 0.2", "move 0.3 0.2 0.5", "up");
        Assert.Contains("TextureCanvasY stroke colour 1,0,0 width 30", Play.f_Since(mark));

        mark = Play.Log.Length;
        // The gesture starts where the sponge rests, so the stroke is logged white at width 60,
        // and one second after the release the sponge is back at x -1.1.
        Play.f_Do("down -1.1 -0.7", "move -0.4 0.2 0.5", "up");
        Assert.Contains("TextureCanvasY stroke colour 1,1,1 width 60", Play.f_Since(mark));
        Play.f_Do("wait 1");
        Play.f_Near(-1.1f, Play.f_Pos("Sponge").x);

        Play.f_Do("click 1.55 -0.8", "wait 7");
        Assert.Equal(4, Build.f_Get<int>(C_GameMananger.mc_this, "m_idLevel"));
        Assert.True(Play.f_Find("RoomDecorBg").activeSelf);
    }
}

public class Level4Tests
{
    /// <summary>
    /// Counts direct child transforms, which is how these tests count the objects placed in a room
    /// container.
    /// </summary>
    static int f_Children(string name) => Play.f_Find(name).transform.childCount;

    [Fact]
    public void Level4_PanelButtons_DragDecorIntoRoom_ReturnsFromPanel_Next()
    {
        Level3And4Tests.f_ToLevel3();
        Play.f_Do("wait 3", "click 1.55 -0.8", "wait 7", "wait 2");

        // Balloons: two made and dragged into the room, one dropped back on the panel.
        Play.f_Do("down 1.53 0.3", "move -0.5 0.5 0.5", "up", "wait 1.2", "down 1.53 -0.1", "move 0.2 0.6 0.5", "up", "wait 1.2");
        Assert.Equal(2, f_Children("RoomBallons"));
        Play.f_Do("down -0.5 0.5", "move 1.5 -0.6 0.5", "up", "wait 1");
        Assert.Equal(1, f_Children("RoomBallons"));

        // Cupcakes: one on a place, one on that cupcake (it takes the place), one dropped in the room goes back.
        Play.f_Do("click -1.58 -0.15", "wait 1.5");
        Play.f_Do("down 1.53 0.3", "move -1 -0.5 0.5", "up", "wait 1.2");
        Assert.Equal(1, f_Children("RoomKekses"));
        // Dropped at (-0.92, -0.45), close to the first cupcake, the count stays 1 and the only
        // child now sits at x -0.92, so the new cupcake has taken the place rather than been
        // added.
        Play.f_Do("down 1.53 0.3", "move -0.92 -0.45 0.5", "up", "wait 1.2");
        Assert.Equal(1, f_Children("RoomKekses"));
        Play.f_Near(-0.92f, Play.f_Find("RoomKekses").transform.GetChild(0).position.x);
        Play.f_Do("down 1.53 0.3", "move 0.3 0.3 0.5", "up", "wait 1.2");
        Assert.Equal(1, f_Children("RoomKekses"));

        // Letters with their garland, then the board.
        Play.f_Do("click -1.58 0.15", "wait 1.5");
        Assert.Equal("LettersDecor", Play.f_Find("LattersGarland").transform.parent.name);
        UnityEngine.Vector3 letters = Play.f_Pos("LettersDecor");
        Play.f_Do($"down {Level1And2Tests.F(letters.x)} {Level1And2Tests.F(letters.y)}", "move -0.4 0.3 0.5", "up", "wait 1.2");
        Assert.Equal("RoomGarlands", Play.f_Find("LettersDecor").transform.parent.name);
        Play.f_Do("click -1.58 -0.45", "wait 0.5");
        Assert.True(Play.f_Find("RoomBoard").activeSelf);
        Play.f_NoErrors();

        Play.f_Do("click 1.55 -0.8", "wait 7");
        Assert.Equal(5, Build.f_Get<int>(C_GameMananger.mc_this, "m_idLevel"));
    }
}
