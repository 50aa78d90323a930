// Scene 0, the party levels: 8 (dressing), 9 (the gifts) and 10 (the final party).
using UnityEngine;
using static Build;

public static partial class SceneZero
{
    // Level 8: the chosen character stands at (0, -0.2); its old clothes (0, -0.05) go into the basket,
    // which comes in to (-1.33, -0.5); the kind buttons at x -1.58 (y 0.3, 0, -0.3); the panel at x 1.52
    // with three pieces a kind at y 0.5, 0.1, -0.3; each kind is worn at its place on the character
    // (tag Human): the top (0, 0), the trousers (0, -0.3), the shoes (0, -0.6).
    static void f_Level8()
    {
        C_MG_Dressing game = f_Add<C_MG_Dressing>("Dressing", null, 0, 0);
        GameObject bg = f_Level("Dressing", game);
        GameObject anchor = f_Object("KorzinaAnchor", bg, -1.78f, -0.5f, -0.5f);
        GameObject korzina = f_Object("Korzina", anchor, -0.45f, 0, 0);
        f_Renderer(korzina, "Korzina", 0.5f, 0.4f);
        f_Box(korzina, 0.5f, 0.4f, "Korzina");
        f_Set(game, "mh_korzinaAnhor", anchor.transform, "mh_korzina", korzina.transform);

        GameObject[] players = f_Get<GameObject[]>(m_player, "mh_players");
        Transform[][] parts = { new Transform[4], new Transform[4], new Transform[4] };
        string[] partNames = { "Body", "ArmLeft", "ArmRight" };
        for (int i = 0; i < 4; i++)
            for (int k = 0; k < 3; k++) parts[k][i] = f_Object($"{partNames[k]}_{i}", players[i], k == 0 ? 0 : k == 1 ? -0.22f : 0.22f, 0.15f, -0.15f).transform;
        C_DirtyClothes dirty = f_Add<C_DirtyClothes>("DirtyClothes", f_Object("DirtyClothesPlace", bg, 0, -0.05f, -2), 0, 0, -0.2f);
        f_Box(dirty.gameObject, 0.6f, 0.4f);
        Transform[] pieces = new Transform[3];
        for (int k = 0; k < 3; k++) f_Renderer((pieces[k] = f_Object("DirtyClothes_" + partNames[k], dirty.gameObject, 0, 0).transform).gameObject, "DirtyClothes_" + k, 0.25f, 0.35f);
        f_Set(dirty, "mt_dressPlayerParent", parts[0], "mt_dressPlayerLeftParent", parts[1], "mt_dressPlayerRightParent", parts[2],
            "mt_dressWorkParent", dirty.transform, "mt_dress", pieces, "ac_moveX", f_Curve(0, 0, 1, 0), "ac_moveY", f_Curve(0, 0, 0.5f, 0.3f, 1, 0));

        C_PanelDressing panel = f_Add<C_PanelDressing>("DressingPanel", bg, 1.78f, 0, -1);
        (GameObject panelBody, GameObject buttonsAnchor) = f_SidePanel("Dressing", panel, bg);
        C_ButtonDress[] buttons = new C_ButtonDress[3];
        GameObject[] rows = new GameObject[3];
        BoxCollider[] humans = new BoxCollider[3];
        C_DressMuve[][] dresses = new C_DressMuve[3][];
        for (int k = 0; k < 3; k++)
        {
            buttons[k] = f_KindButton<C_ButtonDress>("DressButton", k, buttonsAnchor, -0.2f, 0.3f - 0.3f * k);
            rows[k] = f_Object("DressRow_" + k, panelBody, 0, 0, -0.5f);
            GameObject place = f_Object("DressPlace_" + k, bg, 0, -0.3f * k, -0.5f);
            humans[k] = f_Box(place, 0.3f, 0.25f, "Human");
            humans[k].enabled = false;
            dresses[k] = new C_DressMuve[3];
            for (int n = 0; n < 3; n++)
            {
                C_DressMuve dress = dresses[k][n] = f_Add<C_DressMuve>($"DressMuve_{k}_{n}", rows[k], 0, 0.5f - 0.4f * n, 0);
                dress._idDress = k;
                dress._idSpriteDress = n;
                f_Box(dress.gameObject, 0.25f, 0.25f, "Dress");
                f_Set(dress, "mh_parent", rows[k], "mh_parentDone", place, "ms_spriteRenderer", f_Renderer(dress.gameObject, $"DressMuve_{k}_{n}", 0.25f, 0.25f),
                    "ms_sprite", f_Sprites($"DressMuve_{k}_{n}", 2));
            }
        }
        f_Set(panel, "c_buttonDress", buttons, "c_dressMuve_0", dresses[0], "c_dressMuve_1", dresses[1], "c_dressMuve_2", dresses[2],
            "mh_dressPanel", rows, "mh_panel", panelBody.transform, "mh_buttons", buttonsAnchor.transform, "mh_collider", humans);
    }

    static void f_Level9()
    {
        GameObject bg = f_Level("Gifts", f_Add<C_MG_Gifts>("Gifts", null, 0, 0));
        m_giftsBoxHold = f_Object("GiftsBoxHold", bg, 0.7f, -0.3f, -0.5f).transform;
        f_Set(m_player, "mh_giftsBox", m_giftsBoxHold);
    }

    static void f_Level10()
    {
        GameObject bg = f_Level("Final", f_Add<C_MG_Final>("Final", null, 0, 0));
        f_Get<GameObject[]>(m_cake, "mh_parent")[1] = f_Object("FinalCakePlace", bg, 0, 0, 0);
    }
}
