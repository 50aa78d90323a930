// Scene 0, the characters and the ten levels.
using UnityEngine;
using static Build;

public static partial class SceneZero
{
    static C_Player m_player;
    static Transform m_giftsBoxHold;

    // The four characters in a row, 2.85 apart, each with its animator and its three kinds of clothes.
    static void f_Player()
    {
        m_player = f_Add<C_Player>("Player", null, 0, 0);
        C_Animation animation = f_Add<C_Animation>(m_player.gameObject);
        C_Dress dress = f_Add<C_Dress>(m_player.gameObject);
        GameObject row = f_Object("PlayerRow", m_player.gameObject, -2.85f, -0.25f, -1);
        GameObject[] players = new GameObject[4];
        Animator[] animators = new Animator[4];
        SpriteRenderer[] clothes = new SpriteRenderer[12];
        for (int i = 0; i < 4; i++)
        {
            players[i] = f_Object("Player_" + i, row, -2.85f * i, 0);
            f_Renderer(players[i], "Player_" + i, 0.6f, 1.2f);
            animators[i] = f_Add<Animator>(players[i]);
            for (int k = 0; k < 3; k++) clothes[i * 3 + k] = f_Renderer(f_Object($"Dress_{i}_{k}", players[i], 0, 0.2f - 0.3f * k, -0.1f), "Dress");
        }
        f_Set(animation, "ma_anim", animators);
        f_Set(dress, "ms_spriteRenderer", clothes, "ms_sprite_0", f_Sprites("Dress_0", 4), "ms_sprite_1", f_Sprites("Dress_1", 4),
            "ms_sprite_2", f_Sprites("Dress_2", 4));
        f_Set(m_player, "mh_players", players, "mh_row", row.transform, "m_posCake", new Vector3(-1.3f, -0.3f, -1),
            "m_posDressing", new Vector3(0, -0.2f, -1), "m_posGifts", new Vector3(-0.9f, -0.3f, -1), "m_posDoor", new Vector3(0.4f, -0.2f, -1),
            "m_posFinal", new Vector3(-1, -0.3f, -1));
    }

    static GameObject f_Level(string name, MonoBehaviour manager)
    {
        GameObject bg = f_Object(name + "Bg", null, 0, 0, 1);
        f_Renderer(bg, name + "Background", 3.6f, 2);
        f_Set(manager, "mh_bg", bg);
        return bg;
    }

    // Level 1: the arrows slide in from the sides, the character button covers the middle one.
    static void f_Level1()
    {
        C_MG_ChoosePlayer game = f_Add<C_MG_ChoosePlayer>("ChoosePlayer", null, 0, 0);
        GameObject bg = f_Level("Choose", game);
        C_ButtonArrow left = f_Add<C_ButtonArrow>("ArrowLeft", bg, -2.2f, -0.1f, -2);
        C_ButtonArrow right = f_Add<C_ButtonArrow>("ArrowRight", bg, 2.2f, -0.1f, -2);
        left._direction = -1;
        right._direction = 1;
        f_Set(left, "ac_moveButton", f_Curve(0, -2.2f, 1, -1.4f));
        f_Set(right, "ac_moveButton", f_Curve(0, 2.2f, 1, 1.4f));
        foreach (C_ButtonArrow arrow in new[] { left, right })
        {
            f_Renderer(arrow.gameObject, arrow.name);
            f_Box(arrow.gameObject, 0.3f, 0.3f);
        }
        C_PlayerChoesePlayer choose = f_Add<C_PlayerChoesePlayer>("PlayerChoose", bg, 0, 0);
        C_ButtonPlayer button = f_Add<C_ButtonPlayer>("PlayerButton", bg, 0, -0.25f, -3);
        f_Box(button.gameObject, 0.6f, 1.2f);
        f_Set(choose, "c_buttonPlayer", button, "ac_move", f_Curve(0, 0, 1, 1));
        GameObject ballon0 = f_Object("ChooseBallon_0", bg, -1.2f, 0.3f, -0.5f);
        GameObject ballon1 = f_Object("ChooseBallon_1", bg, 1.2f, 0.3f, -0.5f);
        f_Renderer(ballon0, "Ballon");
        f_Renderer(ballon1, "Ballon");
        f_Set(game, "c_buttonArrow_left", left, "c_buttonArrow_Right", right, "c_playerChoesePlayer", choose,
            "mh_ballon_0", ballon0.transform, "mh_ballon_1", ballon1.transform, "ac_moveBallon_0", f_Curve(0, 0, 1, 1), "ac_moveBallon_1", f_Curve(0, 0, 1, 1));
    }

    static void f_Level2()
    {
        f_Add<C_MG_Garlands>("Garlands", null, 0, 0);
        C_MG_Latters latters = f_Add<C_MG_Latters>("Latters", null, 0, 0);
        f_Set(latters, "mh_bg", new[] { f_Object("LattersBg_0", null, 0, 0, 1), f_Object("LattersBg_1", null, 0, 0, 1) });
        C_MG_Heart heart = f_Add<C_MG_Heart>("Hearts", null, 0, 0);
        f_Level("Hearts", heart);
        C_MG_Human human = f_Add<C_MG_Human>("Humans", null, 0, 0);
        f_Set(human, "mh_bg", new[] { f_Object("HumansBg_0", null, 0, 0, 1), f_Object("HumansBg_1", null, 0, 0, 1) });
        C_MG_Flowers flowers = f_Add<C_MG_Flowers>("Flowers", null, 0, 0);
        f_Set(flowers, "mh_bg", new[] { f_Object("FlowersBg_0", null, 0, 0, 1), f_Object("FlowersBg_1", null, 0, 0, 1) });
        C_MG_PutGarlands put = f_Add<C_MG_PutGarlands>("PutGarlands", null, 0, 0);
        f_Level("PutGarlands", put);
        C_ButtonNext_Garlands next = f_Add<C_ButtonNext_Garlands>("GarlandsNext", null, 2.2f, 0.8f, -9);
        f_Box(next.gameObject, 0.3f, 0.3f);
        f_Set(next, "ac_moveButton", f_Curve(0, 2.2f, 1, 1.55f));
    }

    static void f_Level3() => f_Level("DrawingBoard", f_Add<C_MG_DrawingBoard>("DrawingBoard", null, 0, 0));

    static void f_Level4() => f_Level("RoomDecor", f_Add<C_MG_RoomDecor>("RoomDecor", null, 0, 0));

    static void f_Level5() => f_Level("MakeCake", f_Add<C_MG_MakeCake>("MakeCake", null, 0, 0));

    static void f_Level6() => f_Level("Stove", f_Add<C_MG_Stove>("Stove", null, 0, 0));

    static void f_Level7() => f_Level("CakeMode", f_Add<C_MG_CakeMode>("CakeMode", null, 0, 0));

    static void f_Level8()
    {
        f_Level("Dressing", f_Add<C_MG_Dressing>("Dressing", null, 0, 0));
    }

    static void f_Level9()
    {
        GameObject bg = f_Level("Gifts", f_Add<C_MG_Gifts>("Gifts", null, 0, 0));
        m_giftsBoxHold = f_Object("GiftsBoxHold", bg, 0.7f, -0.3f, -0.5f).transform;
        f_Set(m_player, "mh_giftsBox", m_giftsBoxHold);
    }

    static void f_Level10() => f_Level("Final", f_Add<C_MG_Final>("Final", null, 0, 0));
}
