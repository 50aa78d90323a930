using Xunit;

public class Level3And4Tests
{
    public static void f_ToLevel3()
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

        int mark = Play.Log.Length;
        Play.f_Do("down -0.6 0.2", "move 0.3 0.2 0.5", "up");
        Assert.Contains("TextureCanvasY stroke colour 1,0,0 width 30", Play.f_Since(mark));

        mark = Play.Log.Length;
        Play.f_Do("down -1.1 -0.7", "move -0.4 0.2 0.5", "up");
        Assert.Contains("TextureCanvasY stroke colour 1,1,1 width 60", Play.f_Since(mark));
        Play.f_Do("wait 1");
        Play.f_Near(-1.1f, Play.f_Pos("Sponge").x);

        Play.f_Do("click 1.55 -0.8", "wait 7");
        Assert.Equal(4, Build.f_Get<int>(C_GameMananger.mc_this, "m_idLevel"));
        Assert.True(Play.f_Find("RoomDecorBg").activeSelf);
    }
}
