using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class Level7And8Tests
{
    /// <summary>
    /// Each level test starts from a fresh launch, so reaching level 7 means playing levels 5 and 6
    /// in full first.
    /// </summary>
    internal static void f_ToLevel7()
    {
        Level5And6Tests.f_ToLevel5();
        Level5And6Tests.f_PlayLevel5();
        Level5And6Tests.f_PlayLevel6();
    }

    // Strokes from (x0, y) to (x1, y) with the tool that waits at (tx, ty).
    static void f_Stroke(float tx, float ty, float x0, float x1, float y, string wait)
    {
        string F(float v) => Level1And2Tests.F(v);
        Play.f_Do($"down {F(tx)} {F(ty)}", $"move {F(x0)} {F(y)} 0.3", $"move {F(x1)} {F(y)} 1", "up", "wait " + wait);
    }

    /// <summary>
    /// Each candle on the cake adds one entry to l_fire, so the list's length is the candle count.
    /// </summary>
    static int f_Candles() => Build.f_Get<List<GameObject>>(C_Cake.mc_this, "l_fire").Count;

    // Level 7 played through: one decoration, and two candles unless told.
    internal static void f_PlayLevel7(bool candles = true)
    {
        Play.f_Do("wait 2");
        // The first cut only waits 1 because the second line is cut right after it. The second cut
        // waits 5 so the layers have finished moving apart.
        f_Stroke(1, -0.44f, -0.45f, 0.45f, -0.175f, "1");
        f_Stroke(1, -0.44f, -0.45f, 0.45f, -0.31f, "5");
        for (int i = 0; i < 3; i++)
        {
            Play.f_Do("click 1.1 0.1", "wait 1");
            // The values are the stroke heights for the bottom, middle and top layer, in that
            // order. Every round clicks the same tube spot, so this play-through does not check
            // which cream each layer gets.
            f_Stroke(1.1f, 0.1f, -0.45f, 0.45f, new[] { -0.29f, -0.18f, -0.03f }[i], "5");
        }
        Play.f_Do("down 1.52 0.3", "move -0.2 -0.25 0.5", "up", "wait 1");
        // The click at (-1.58, -0.45) switches the panel to candles. The two drags then set them
        // at x 0.2 and 0.3 on the cake.
        if (candles) Play.f_Do("click -1.58 -0.45", "wait 1.5", "down 1.52 0.3", "move 0.2 -0.25 0.5", "up", "wait 1",
            "down 1.52 -0.1", "move 0.3 -0.25 0.5", "up", "wait 1");
        // (1.55, -0.8) is the Next button, and the 7 seconds cover the change of level.
        Play.f_Do("click 1.55 -0.8", "wait 7");
    }

    /// <summary>
    /// This throws the old clothes into the basket at (-1.33, -0.5), puts on one top, then presses
    /// Next.
    /// </summary>
    internal static void f_PlayLevel8() => Play.f_Do("wait 1", "down 0 -0.05", "move -1.33 -0.5 0.5", "up", "wait 4.5",
        "down 1.52 0.5", "move 0 0 0.5", "up", "wait 1", "click 1.55 -0.8", "wait 7");

    [Fact]
    public void Level7_KnifeCutsTwoLines_ThreeLayersCreamed_DecorAndCandlesOnTheCake_Level8()
    {
        f_ToLevel7();
        Play.f_Do("wait 2");
        f_Stroke(1, -0.44f, -0.45f, 0.45f, -0.175f, "1");
        Assert.True(Play.f_Find("CutLine_0").activeSelf);
        f_Stroke(1, -0.44f, -0.45f, 0.45f, -0.31f, "5");
        Assert.False(Play.f_Find("CutLine_0").activeSelf);
        Assert.False(Play.f_Find("CutLine_1").activeSelf);
        // After the second cut the bottom layer has moved to x = -1.
        Play.f_Near(-1, Play.f_Pos("CakeLayer_0").x);

        // The yellow tube chosen, the others leave; it creams the bottom layer, then the two others come back in turn.
        Play.f_Do("click 1.1 0.1", "wait 1");
        Play.f_Near(2.5f, Play.f_Pos("Tube_0").x);
        f_Stroke(1.1f, 0.1f, -0.45f, 0.45f, -0.29f, "5");
        Assert.Equal("CreamYelow_0", Play.f_Find("Cream_0").GetComponent<SpriteRenderer>().sprite.name);
        Play.f_Near(0, Play.f_Pos("CakeLayer_1").x);
        Play.f_Do("click 1.1 0.45", "wait 1");
        f_Stroke(1.1f, 0.45f, -0.45f, 0.45f, -0.18f, "5");
        Play.f_Do("click 1.1 -0.25", "wait 1");
        f_Stroke(1.1f, -0.25f, -0.45f, 0.45f, -0.03f, "5");
        Assert.Equal("CreamBrown_2", Play.f_Find("Cream_2").GetComponent<SpriteRenderer>().sprite.name);

        // Decor on the cake; one dropped off the cake goes away; then two candles.
        Play.f_Do("down 1.52 0.3", "move -0.2 -0.25 0.5", "up", "wait 1", "down 1.52 -0.1", "move 0.5 0.5 0.5", "up", "wait 1");
        // The decor dropped at (0.5, 0.5) lands off the cake, so only the first one stays as a
        // child.
        Assert.Equal(1, Play.f_Find("Cake").transform.childCount);
        Play.f_Do("click -1.58 -0.45", "wait 1.5", "down 1.52 0.3", "move 0.2 -0.25 0.5", "up", "wait 1",
            "down 1.52 -0.1", "move 0.3 -0.25 0.5", "up", "wait 1");
        // Three children are one decor and two candles.
        Assert.Equal(3, Play.f_Find("Cake").transform.childCount);
        Assert.Equal(2, f_Candles());
        // A candle on the cake picked up and set down on it again is still one candle.
        Play.f_Do("down 0.2 -0.08", "move 0.2 -0.25 0.5", "up", "wait 1");
        // The count stays 2, so moving a candle that is already on the cake adds no second l_fire
        // entry.
        Assert.Equal(2, f_Candles());
        Play.f_NoErrors();

        Play.f_Do("click 1.55 -0.8", "wait 7");
        Assert.Equal(8, Build.f_Get<int>(C_GameMananger.mc_this, "m_idLevel"));
    }

    /// <summary>
    /// Kind 0 is the top slot and kind 1 the trousers slot on the body.
    /// </summary>
    static SpriteRenderer f_Worn(int kind) => Play.f_Find("Dress_0_" + kind).GetComponent<SpriteRenderer>();

    [Fact]
    public void Level8_OldClothesIntoBasket_PiecesWornSwappedTakenOff_Level9()
    {
        f_ToLevel7();
        f_PlayLevel7();
        // The old clothes dropped off the basket go back on; into it, they leave with it and the panel comes.
        Play.f_Do("wait 1", "down 0 -0.05", "move 0.8 0.6 0.5", "up", "wait 1");
        Assert.Equal("Body_0", Play.f_Find("DirtyClothes_Body").transform.parent.name);
        Play.f_Do("down 0 -0.05", "move -1.33 -0.5 0.5", "up", "wait 4.5");
        Assert.Equal("Korzina", Play.f_Find("DirtyClothes").transform.parent.name);

        // A top worn, another top dropped on it takes its place, then taken off.
        Play.f_Do("down 1.52 0.5", "move 0 0 0.5", "up", "wait 1");
        Assert.Equal("Dress_0_0", f_Worn(0).sprite.name);
        Play.f_Do("down 1.52 0.1", "move 0 0 0.5", "up", "wait 1");
        Assert.Equal("Dress_0_1", f_Worn(0).sprite.name);
        // The top that was replaced goes back to its place in the panel at x = 1.52.
        Play.f_Near(1.52f, Play.f_Pos("DressMuve_0_0").x);
        // Dragging the worn top off the body to (1, 0.7) takes it off, so its sprite is no longer
        // drawn.
        Play.f_Do("down 0 0", "move 1 0.7 0.5", "up", "wait 1");
        Assert.False(f_Worn(0).enabled);

        // Trousers: worn at their place; one dropped at the top's place goes back.
        Play.f_Do("click -1.58 0", "wait 1.5", "down 1.52 -0.3", "move 0 -0.3 0.5", "up", "wait 1");
        Assert.Equal("Dress_1_2", f_Worn(1).sprite.name);
        Play.f_Do("down 1.52 0.5", "move 0 0 0.5", "up", "wait 1");
        // Trousers dropped at the top's place are not worn and return to their panel slot.
        Play.f_Near(1.52f, Play.f_Pos("DressMuve_1_0").x);
        Play.f_NoErrors();

        Play.f_Do("click 1.55 -0.8", "wait 7");
        Assert.Equal(9, Build.f_Get<int>(C_GameMananger.mc_this, "m_idLevel"));
    }
}
