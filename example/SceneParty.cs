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
        // f_Level takes the game component and returns bg, the object every later part of this
        // level is placed under.
        C_MG_Dressing game = f_Add<C_MG_Dressing>("Dressing", null, 0, 0);
        GameObject bg = f_Level("Dressing", game);
        // The anchor sits at x -1.78, the left edge of the view, and the basket sits 0.45 further
        // left of it, at -2.23. Both transforms go to the game below.
        GameObject anchor = f_Object("KorzinaAnchor", bg, -1.78f, -0.5f, -0.5f);
        GameObject korzina = f_Object("Korzina", anchor, -0.45f, 0, 0);
        f_Renderer(korzina, "Korzina", 0.5f, 0.4f);
        f_Box(korzina, 0.5f, 0.4f, "Korzina");
        // f_Set takes field names and values in pairs. The strings must match the component's
        // field names as they are spelled there, such as mh_korzinaAnhor.
        f_Set(game, "mh_korzinaAnhor", anchor.transform, "mh_korzina", korzina.transform);

        // Reads the characters from the shared player that f_Shared builds, so this level must be
        // built after it, as f_Build does. The loops below assume four characters.
        GameObject[] players = f_Get<GameObject[]>(m_player, "mh_players");
        // Indexed [kind][character]. For each of the four characters, kind 0 is the body anchor at
        // x 0, kind 1 the left arm at -0.22 and kind 2 the right arm at 0.22, all at y 0.15.
        Transform[][] parts = { new Transform[4], new Transform[4], new Transform[4] };
        string[] partNames = { "Body", "ArmLeft", "ArmRight" };
        for (int i = 0; i < 4; i++)
            for (int k = 0; k < 3; k++) parts[k][i] = f_Object($"{partNames[k]}_{i}", players[i], k == 0 ? 0 : k == 1 ? -0.22f : 0.22f, 0.15f, -0.15f).transform;
        C_DirtyClothes dirty = f_Add<C_DirtyClothes>("DirtyClothes", f_Object("DirtyClothesPlace", bg, 0, -0.05f, -2), 0, 0, -0.2f);
        f_Box(dirty.gameObject, 0.6f, 0.4f);
        Transform[] pieces = new Transform[3];
        // There is one piece per kind, so pieces[k] lines up with parts[k]. For example, piece 1,
        // DirtyClothes_ArmLeft, uses sprite DirtyClothes_1.
        for (int k = 0; k < 3; k++) f_Renderer((pieces[k] = f_Object("DirtyClothes_" + partNames[k], dirty.gameObject, 0, 0).transform).gameObject, "DirtyClothes_" + k, 0.25f, 0.35f);
        // Read as time/value pairs, ac_moveX stays at 0 while ac_moveY goes 0, then 0.3 at
        // halfway, then 0: a hop with no sideways drift.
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
            // Kind buttons step down by 0.3: k 0, 1 and 2 sit at y 0.3, 0 and -0.3 under the
            // buttons anchor.
            buttons[k] = f_KindButton<C_ButtonDress>("DressButton", k, buttonsAnchor, -0.2f, 0.3f - 0.3f * k);
            rows[k] = f_Object("DressRow_" + k, panelBody, 0, 0, -0.5f);
            // Each kind is worn at its own place, y 0, -0.3 and -0.6 from bg for k 0, 1 and 2,
            // matching the top, the trousers and the shoes.
            GameObject place = f_Object("DressPlace_" + k, bg, 0, -0.3f * k, -0.5f);
            humans[k] = f_Box(place, 0.3f, 0.25f, "Human");
            // The Human targets start disabled. The panel gets all three of them as mh_collider.
            humans[k].enabled = false;
            dresses[k] = new C_DressMuve[3];
            for (int n = 0; n < 3; n++)
            {
                // Pieces in row k step down by 0.4: n 0, 1 and 2 sit at y 0.5, 0.1 and -0.3.
                // _idDress is the kind k and _idSpriteDress the piece n, the same pair of indices
                // that C_Dress.f_SetDress takes to pick ms_sprite_k[n].
                C_DressMuve dress = dresses[k][n] = f_Add<C_DressMuve>($"DressMuve_{k}_{n}", rows[k], 0, 0.5f - 0.4f * n, 0);
                dress._idDress = k;
                dress._idSpriteDress = n;
                f_Box(dress.gameObject, 0.25f, 0.25f, "Dress");
                // mh_parent is the panel row the piece belongs to, and mh_parentDone is the place
                // on the character where it is worn.
                f_Set(dress, "mh_parent", rows[k], "mh_parentDone", place, "ms_spriteRenderer", f_Renderer(dress.gameObject, $"DressMuve_{k}_{n}", 0.25f, 0.25f),
                    "ms_sprite", f_Sprites($"DressMuve_{k}_{n}", 2));
            }
        }
        // The three kinds are spread over three named fields, c_dressMuve_0 to c_dressMuve_2, so
        // the kind count of 3 is fixed here as well as in the loops.
        f_Set(panel, "c_buttonDress", buttons, "c_dressMuve_0", dresses[0], "c_dressMuve_1", dresses[1], "c_dressMuve_2", dresses[2],
            "mh_dressPanel", rows, "mh_panel", panelBody.transform, "mh_buttons", buttonsAnchor.transform, "mh_collider", humans);
    }

    // Level 9: the bell at (0.6, 0.6), the door at (0.6, 0.05) (click it at (0.6, 0.3)); the box waits behind
    // the door at (0.5, -0.45) and comes with the character to the table (-0.8, -0.55); its gift rises to
    // (-0.8, -0.65) and goes to the shelf at y -0.43 (x 0.4, 0.26, 0.11).
    static void f_Level9()
    {
        GameObject bg = f_Level("Gifts", f_Add<C_MG_Gifts>("Gifts", null, 0, 0));
        // The hold point is kept in m_giftsBoxHold and also handed to the player as mh_giftsBox.
        // C_Player.f_Init records its position as the start, IEGiftsMuve carries it back from the
        // door, and f_GiftsMuveDone returns it to the start.
        m_giftsBoxHold = f_Object("GiftsBoxHold", bg, 0.5f, -0.45f, -0.5f).transform;
        f_Set(m_player, "mh_giftsBox", m_giftsBoxHold);
        C_Bell bell = f_Add<C_Bell>("Bell", bg, 0.6f, 0.6f, -0.5f);
        f_Renderer(bell.gameObject, "Bell_0", 0.2f, 0.2f);
        f_Set(bell, "ms_sprite", f_Sprites("Bell", 3));
        C_Door door = f_Add<C_Door>("GiftsDoor", bg, 0.6f, 0.05f, -0.7f);
        f_Set(door, "ms_spriteRenderer", f_Renderer(door.gameObject, "Door_0", 0.5f, 0.9f), "ms_sprite", f_Sprites("Door", 4),
            "mh_collider", f_Box(door.gameObject, 0.5f, 0.9f));

        GameObject table = f_Object("GiftsTable", bg, -0.8f, -0.55f, -0.5f);
        GameObject light = f_Object("GiftsLight", table, 0, -0.1f, -0.5f);
        // Two rays share one sprite. ac_lightRotation below gives them curves running to 1 and to
        // -1, so they turn opposite ways.
        Transform[] rays = new Transform[2];
        for (int i = 0; i < 2; i++) f_Renderer((rays[i] = f_Object("GiftsLightRay_" + i, light, 0, 0).transform).gameObject, "GiftsLight", 0.6f, 0.6f);
        C_GiftsMuver box = f_Add<C_GiftsMuver>("GiftsBox", table, 0, 0);
        f_Box(box.gameObject, 0.35f, 0.3f);
        GameObject top = f_Object("GiftsBoxTop", box.gameObject, 0, 0.15f, -0.1f);
        GameObject[] gifts = new GameObject[3];
        SpriteRenderer[] giftShapes = new SpriteRenderer[3];
        for (int i = 0; i < 3; i++)
        {
            // Each gift starts 0.3 below the box's origin. With the table at -0.55, that puts it
            // at y -0.85; the level comment has the gifts rise to -0.65.
            gifts[i] = f_Add<C_Gifts>("Gift_" + i, box.gameObject, 0, -0.3f, -0.05f).gameObject;
            giftShapes[i] = f_Renderer(gifts[i], "Gift", 0.2f, 0.2f);
            f_Box(gifts[i], 0.2f, 0.2f);
        }
        // mh_parent lists two parents for the box: index 0 is the table and index 1 is the hold
        // point the player carries. ac_scaleGifts overshoots, going 0.8, then 1.2 at halfway, then
        // 1. The lid curves slide the lid 0.3 to the right while turning it to -0.4. ac_lightScale
        // reaches 1 at 0.2, holds until 0.8 and falls to 0 by 1.
        f_Set(box, "mh_parent", new[] { table, m_giftsBoxHold.gameObject }, "mh_light", light, "mh_lightTrans", rays, "mh_topBox", top.transform, "mh_gifts", gifts,
            "ms_boxSpriteRenderer", f_Renderer(box.gameObject, "GiftsBox_0", 0.35f, 0.3f),
            "ms_boxSpriteRenderer_0", f_Renderer(f_Object("GiftsBoxFront", box.gameObject, 0, -0.05f, -0.1f), "GiftsBoxFront_0", 0.35f, 0.2f),
            "ms_topBoxSpriteRenderer", f_Renderer(top, "GiftsBoxTop_0", 0.4f, 0.08f), "ms_giftsSpriteRenderer", giftShapes, "ms_giftsSprite", f_Sprites("Gift", 5),
            "ms_boxSprite", f_Sprites("GiftsBox", 3), "ms_boxSprite_0", f_Sprites("GiftsBoxFront", 3), "ms_topBoxSprite", f_Sprites("GiftsBoxTop", 3),
            "ac_scaleGifts", f_Curve(0, 0.8f, 0.5f, 1.2f, 1, 1), "ac_muveBoxTopX", f_Curve(0, 0, 1, 0.3f), "ac_rotationBoxTop", f_Curve(0, 0, 1, -0.4f),
            "ac_lightScale", f_Curve(0, 0, 0.2f, 1, 0.8f, 1, 1, 0), "ac_lightRotation", new[] { f_Curve(0, 0, 1, 1), f_Curve(0, 0, 1, -1) });
    }

    // Level 10: the cake at (0.3, -0.17) with the candles set on it in level 7; balloons bob at the edges
    // (x -1.78 to -1.28 and 1.28 to 1.78, y 0.1 to 0.7); the flying balloons rise from below.
    static void f_Level10()
    {
        GameObject bg = f_Level("Final", f_Add<C_MG_Final>("Final", null, 0, 0));
        // The cake hangs 0.27 below its place, at y -0.27 from bg.
        GameObject place = f_Object("FinalCakePlace", bg, 0.3f, 0, -0.5f);
        f_Renderer(f_Object("FinalCake", place, 0, -0.27f, 0), "FinalCake", 0.8f, 0.35f);
        // Puts this place in slot 1 of the cake's mh_parent array. m_cake must already exist, with
        // an mh_parent array of at least two entries, when this runs; f_Build runs f_Level7 before
        // this level.
        f_Get<GameObject[]>(m_cake, "mh_parent")[1] = place;

        C_BalonsFinal balons = f_Add<C_BalonsFinal>("BalonsFinal", bg, 0, 0, -2);
        // The anchors sit at x -1.78 and 1.78, y 1.3, just above the top edge of the view at 1.
        Transform[] anchors = { f_Object("BallonAnchorLeft", balons.gameObject, -1.78f, 1.3f).transform, f_Object("BallonAnchorRight", balons.gameObject, 1.78f, 1.3f).transform };
        C_BallonFinalMuver[] muvers = new C_BallonFinalMuver[8];
        for (int i = 0; i < 8; i++)
        {
            // i / 4 puts balloons 0 to 3 on the left anchor and balloons 4 to 7 on the right one.
            muvers[i] = f_Balloon<C_BallonFinalMuver>("BallonFinal_" + i, anchors[i / 4].gameObject);
            muvers[i]._id = i;
            f_Set(muvers[i], "ac_waitMuve", f_Curve(0, -2, 1, -1));
        }
        GameObject flying = f_Object("BalonParticles", bg, 0, 0, -2.5f);
        C_BalonParticle[] particles = new C_BalonParticle[6];
        // The six flying balloons hang from an object at the bg origin, so f_Balloon's -2.5 puts
        // them below the bottom edge at -1.
        for (int i = 0; i < 6; i++) particles[i] = f_Balloon<C_BalonParticle>("BalonParticle_" + i, flying);
        // The three tints are a red, a blue and a yellow, going by their channel values.
        f_Set(balons, "mt_ballonAnchor", anchors, "c_ballonFinalMuver", muvers, "c_ballonsParticle", particles, "ms_sprite", f_Sprites("BallonFinal", 3),
            "mc_color", new[] { new Color(1, 0.2f, 0.2f), new Color(0.2f, 0.6f, 1), new Color(1, 0.9f, 0.2f) });
    }

    // A balloon that pops when tapped: its sprite, and the pop's frames on a child.
    static T f_Balloon<T>(string name, GameObject parent) where T : MonoBehaviour, new()
    {
        // Each balloon starts 2.5 below its parent: at y -1.2 for the edge balloons under the
        // anchors at 1.3, and at -2.5 for the flying ones.
        T balloon = f_Add<T>(name, parent, 0, -2.5f);
        f_Box(balloon.gameObject, 0.25f, 0.3f);
        // The pop frames get their own child at z -0.01 from the balloon, so the balloon and its
        // pop have separate renderers. The balloon's renderer starts on BallonFinal_0.
        f_Set(balloon, "ms_balonSpriteRenderer", f_Renderer(balloon.gameObject, "BallonFinal_0", 0.25f, 0.3f),
            "ms_usedSpriteRenderer", f_Renderer(f_Object(name + "Pop", balloon.gameObject, 0, 0, -0.01f), "BallonPop_0", 0.3f, 0.3f), "ms_usedSprite", f_Sprites("BallonPop", 4));
        return balloon;
    }
}
