// Scene 0, the characters and the ten levels.
using UnityEngine;
using static Build;

public static partial class SceneZero
{
    /// <summary>
    /// Set by f_Player.
    /// </summary>
    static C_Player m_player;
    static Transform m_giftsBoxHold;
    /// <summary>
    /// Set by f_Level2 and read by f_Level4, so level 2 has to be built first or level 4 hands on
    /// null.
    /// </summary>
    static Transform m_lettersGarland;
    /// <summary>
    /// Set by f_Level7.
    /// </summary>
    static C_Cake m_cake;

    // The four characters in a row, 2.85 apart, each with its animator and its three kinds of clothes.
    static void f_Player()
    {
        // The player root sits parentless at the origin; its animation and dress components go on
        // the same object.
        m_player = f_Add<C_Player>("Player", null, 0, 0);
        C_Animation animation = f_Add<C_Animation>(m_player.gameObject);
        C_Dress dress = f_Add<C_Dress>(m_player.gameObject);
        // The row is at x -2.85 and each character another 2.85 to the left, at local 0, -2.85,
        // -5.7 and -8.55, so with the root at the origin they start at x -2.85 down to -11.4.
        GameObject row = f_Object("PlayerRow", m_player.gameObject, -2.85f, -0.25f, -1);
        GameObject[] players = new GameObject[4];
        Animator[] animators = new Animator[4];
        // Twelve clothes renderers, three per character, stored flat at index i * 3 + k: character
        // 2's second piece lands at 7.
        SpriteRenderer[] clothes = new SpriteRenderer[12];
        for (int i = 0; i < 4; i++)
        {
            players[i] = f_Object("Player_" + i, row, -2.85f * i, 0);
            f_Renderer(players[i], "Player_" + i, 0.6f, 1.2f);
            animators[i] = f_Add<Animator>(players[i]);
            // The three pieces sit at local y 0.2, -0.1 and -0.4 on each character.
            for (int k = 0; k < 3; k++) clothes[i * 3 + k] = f_Renderer(f_Object($"Dress_{i}_{k}", players[i], 0, 0.2f - 0.3f * k, -0.1f), "Dress");
        }
        f_Set(animation, "ma_anim", animators);
        // Four sprites for each of the three kinds of clothes, under ms_sprite_0 to ms_sprite_2.
        f_Set(dress, "ms_spriteRenderer", clothes, "ms_sprite_0", f_Sprites("Dress_0", 4), "ms_sprite_1", f_Sprites("Dress_1", 4),
            "ms_sprite_2", f_Sprites("Dress_2", 4));
        // The five fixed points from m_posCake to m_posFinal all share z -1 with the row.
        f_Set(m_player, "mh_players", players, "mh_row", row.transform, "m_posCake", new Vector3(-1.3f, -0.3f, -1),
            "m_posDressing", new Vector3(0, -0.2f, -1), "m_posGifts", new Vector3(-0.9f, -0.3f, -1), "m_posDoor", new Vector3(0.4f, -0.2f, -1),
            "m_posFinal", new Vector3(-1, -0.3f, -1));
    }

    /// <summary>
    /// Every level built this way gets a parentless background at z 1, 3.6 x 2, with the sprite
    /// name plus Background; the manager receives it as mh_bg before anything else hangs from it.
    /// </summary>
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
        // The arrows start at x -2.2 and 2.2, and their curves end at -1.4 and 1.4.
        f_Set(left, "ac_moveButton", f_Curve(0, -2.2f, 1, -1.4f));
        f_Set(right, "ac_moveButton", f_Curve(0, 2.2f, 1, 1.4f));
        foreach (C_ButtonArrow arrow in new[] { left, right })
        {
            // The sprite name is the arrow's own object name, ArrowLeft or ArrowRight.
            f_Renderer(arrow.gameObject, arrow.name);
            f_Box(arrow.gameObject, 0.3f, 0.3f);
        }
        C_PlayerChoesePlayer choose = f_Add<C_PlayerChoesePlayer>("PlayerChoose", bg, 0, 0);
        C_ButtonPlayer button = f_Add<C_ButtonPlayer>("PlayerButton", bg, 0, -0.25f, -3);
        // The character button is 0.6 x 1.2, a character's size, at y -0.25, the row's height.
        f_Box(button.gameObject, 0.6f, 1.2f);
        f_Set(choose, "c_buttonPlayer", button, "ac_move", f_Curve(0, 0, 1, 1));
        // Balloons at x -1.2 and 1.2, y 0.3, each with its own curve.
        GameObject ballon0 = f_Object("ChooseBallon_0", bg, -1.2f, 0.3f, -0.5f);
        GameObject ballon1 = f_Object("ChooseBallon_1", bg, 1.2f, 0.3f, -0.5f);
        f_Renderer(ballon0, "Ballon");
        f_Renderer(ballon1, "Ballon");
        f_Set(game, "c_buttonArrow_left", left, "c_buttonArrow_Right", right, "c_playerChoesePlayer", choose,
            "mh_ballon_0", ballon0.transform, "mh_ballon_1", ballon1.transform, "ac_moveBallon_0", f_Curve(0, 0, 1, 1), "ac_moveBallon_1", f_Curve(0, 0, 1, 1));
    }

    // Level 2, the garlands. Painted shapes are blank opaque bitmaps (400 canvas pixels a unit).
    static void f_Level2()
    {
        // The garland manager needs no background or wiring here.
        f_Add<C_MG_Garlands>("Garlands", null, 0, 0);

        // Letters: painted in a row at y 0.35, glittered, then hung on the targets at y 0.55.
        C_MG_Latters latters = f_Add<C_MG_Latters>("Latters", null, 0, 0);
        // These two backgrounds are made with f_Object, not f_Level, because the letters manager
        // takes both as an array.
        GameObject bg0 = f_Object("LattersBg_0", null, 0, 0, 1), bg1 = f_Object("LattersBg_1", null, 0, 0, 1);
        GameObject group = f_Object("LattersGroup", bg0, 0, 0, -5);
        C_Latters[] letters = new C_Latters[13];
        SpriteRenderer[] letterShapes = new SpriteRenderer[13];
        Vector2[] starts = new Vector2[13];
        GameObject garlandOfLetters = f_Object("LattersGarland", bg1, 0, 0.55f, 0);
        m_lettersGarland = garlandOfLetters.transform;
        for (int i = 0; i < 13; i++)
        {
            // Thirteen letters 0.2 apart, from x -1.2 to 1.2, at y 0.35.
            letters[i] = f_Add<C_Latters>("Latter_" + i, group, -1.2f + 0.2f * i, 0.35f);
            letters[i]._idLatters = i;
            letterShapes[i] = f_Renderer(letters[i].gameObject, "Latter_" + i, 0.15f, 0.15f);
            f_Box(letters[i].gameObject, 0.15f, 0.15f, "Latters");
            SpriteRenderer[] sequins = new SpriteRenderer[7];
            // Seven sequins per letter, from x -0.06 to 0.06, 0.02 apart.
            for (int k = 0; k < 7; k++) sequins[k] = f_Renderer(f_Object("Sequin", letters[i].gameObject, -0.06f + 0.02f * k, 0, -0.1f), "Sequin", 0.02f, 0.02f);
            // The targets are spaced wider, 0.25 apart from -1.5 to 1.5, on the garland at y 0.55;
            // each letter gets its own target alone in a one-element array.
            C_LattersTrigger target = f_Add<C_LattersTrigger>("LatterTarget_" + i, garlandOfLetters, -1.5f + 0.25f * i, 0, 0);
            f_Renderer(target.gameObject, "LatterTarget", 0.18f, 0.18f);
            f_Box(target.gameObject, 0.18f, 0.18f, "Target");
            f_Set(letters[i], "mh_startParent", group.transform, "mh_sequins", sequins, "c_lattersTrigger", new[] { target });
            // Each start is half its target's x, at y -0.225: letter 0 gets (-0.75, -0.225),
            // letter 12 gets (0.75, -0.225).
            starts[i] = new Vector2((-1.5f + 0.25f * i) / 2, -0.225f);
        }
        // The suffix Latters makes the brush's fields mh_textureLatters, mh_transLatters and
        // ms_spriteLatters.
        C_BrushLatters brush = f_Brush<C_BrushLatters>("BrushLatters", bg0, "Latters", letterShapes);
        C_SequinsLatters sequinsCannon = f_Add<C_SequinsLatters>("Sequins", bg0, 2.5f, -0.4f, -9);
        f_Renderer(sequinsCannon.gameObject, "Sequins", 0.25f, 0.25f);
        f_Box(sequinsCannon.gameObject, 0.25f, 0.25f);
        f_Set(sequinsCannon, "mh_ray", f_Object("SequinsRay", sequinsCannon.gameObject, 0, 0).transform, "ac_moveX", f_Curve(0, 0, 1, 1), "ac_moveY", f_Curve(0, 0, 1, 1),
            "mh_particle", f_Object("SequinsParticle", sequinsCannon.gameObject, 0, 0));
        f_Set(latters, "c_laters", letters, "c_brushLatters", brush, "c_sequinsLatters", sequinsCannon, "m_posStart", starts,
            "mh_latters", group, "mh_bg", new[] { bg0, bg1 });

        // Hearts: three painted at y 0.2.
        C_MG_Heart hearts = f_Add<C_MG_Heart>("Hearts", null, 0, 0);
        GameObject heartsBg = f_Level("Hearts", hearts);
        C_Heart[] heart = new C_Heart[3];
        SpriteRenderer[] heartShapes = new SpriteRenderer[3];
        for (int i = 0; i < 3; i++)
        {
            // Hearts at x -0.6, 0 and 0.6.
            heart[i] = f_Add<C_Heart>("Heart_" + i, heartsBg, -0.6f + 0.6f * i, 0.2f, -1);
            heart[i]._idHeart = i;
            heartShapes[i] = f_Renderer(heart[i].gameObject, "Heart", 0.2f, 0.2f);
        }
        f_Set(hearts, "c_heart", heart, "c_brushHeart", f_Brush<C_BrushHeart>("BrushHeart", heartsBg, "Heart", heartShapes));

        // People: three painted at y 0.2, then their faces (below) put on them.
        C_MG_Human humans = f_Add<C_MG_Human>("Humans", null, 0, 0);
        GameObject humansBg0 = f_Object("HumansBg_0", null, 0, 0, 1), humansBg1 = f_Object("HumansBg_1", null, 0, 0, 1);
        C_Human[] human = new C_Human[3];
        SpriteRenderer[] humanShapes = new SpriteRenderer[3];
        C_HumanFace[] humanFace = new C_HumanFace[3];
        C_Face[] face = new C_Face[3];
        for (int i = 0; i < 3; i++)
        {
            human[i] = f_Add<C_Human>("Human_" + i, humansBg0, -0.6f + 0.6f * i, 0.2f, -1);
            // The person's index goes in a field named _idHeart.
            human[i]._idHeart = i;
            humanShapes[i] = f_Renderer(human[i].gameObject, "Human", 0.2f, 0.2f);
            humanFace[i] = f_Add<C_HumanFace>("HumanFace_" + i, humansBg1, -0.6f + 0.6f * i, 0.3f, 0);
            // Each face target has a child 0.05 above its centre and a 0.3 collider tagged Human;
            // the loose faces wait at y -0.6.
            f_Set(humanFace[i], "mh_target", f_Object("HumanFaceTarget", humanFace[i].gameObject, 0, 0.05f).transform,
                "mh_boxCollider", f_Box(humanFace[i].gameObject, 0.3f, 0.3f, "Human"), "mh_SpriteRenderer", f_Renderer(humanFace[i].gameObject, "HumanFace"));
            face[i] = f_Add<C_Face>("Face_" + i, humansBg1, -0.6f + 0.6f * i, -0.6f, -2);
            f_Renderer(face[i].gameObject, "Face", 0.2f, 0.2f);
            f_Box(face[i].gameObject, 0.2f, 0.2f);
        }
        // The people's brush uses the suffix Heart, so its field names are the same as the hearts'
        // brush's.
        f_Set(humans, "c_human", human, "c_humanFace", humanFace, "c_face", face, "mh_bg", new[] { humansBg0, humansBg1 },
            "c_brushHuman", f_Brush<C_BrushHuman>("BrushHuman", humansBg0, "Heart", humanShapes));

        // Flowers: four painted at y 0.2, then their centres (below) put on them.
        C_MG_Flowers flowers = f_Add<C_MG_Flowers>("Flowers", null, 0, 0);
        GameObject flowersBg0 = f_Object("FlowersBg_0", null, 0, 0, 1), flowersBg1 = f_Object("FlowersBg_1", null, 0, 0, 1);
        C_Flowers[] flower = new C_Flowers[4];
        SpriteRenderer[] flowerShapes = new SpriteRenderer[4];
        C_FlowersTarget[] flowerTarget = new C_FlowersTarget[4];
        C_FlowersCenter[] flowerCenter = new C_FlowersCenter[4];
        for (int i = 0; i < 4; i++)
        {
            // Flowers at x -0.9, -0.3, 0.3 and 0.9, index in _idLatters.
            flower[i] = f_Add<C_Flowers>("Flower_" + i, flowersBg0, -0.9f + 0.6f * i, 0.2f, -1);
            flower[i]._idLatters = i;
            flowerShapes[i] = f_Renderer(flower[i].gameObject, "Flower", 0.2f, 0.2f);
            flowerTarget[i] = f_Add<C_FlowersTarget>("FlowerTarget_" + i, flowersBg1, -0.9f + 0.6f * i, 0.3f, 0);
            // Each flower target has a 0.3 collider tagged Flower.
            f_Set(flowerTarget[i], "mh_boxCollider", f_Box(flowerTarget[i].gameObject, 0.3f, 0.3f, "Flower"),
                "mh_SpriteRenderer", f_Renderer(flowerTarget[i].gameObject, "FlowerTarget"));
            flowerCenter[i] = f_Add<C_FlowersCenter>("FlowerCenter_" + i, flowersBg1, -0.9f + 0.6f * i, -0.6f, -2);
            f_Renderer(flowerCenter[i].gameObject, "FlowerCenter", 0.15f, 0.15f);
            f_Box(flowerCenter[i].gameObject, 0.15f, 0.15f);
        }
        f_Set(flowers, "c_flowers", flower, "c_flowersTarget", flowerTarget, "c_flowersCenter", flowerCenter, "mh_bg", new[] { flowersBg0, flowersBg1 },
            "c_brushFlowers", f_Brush<C_BrushFlowers>("BrushFlowers", flowersBg0, "Flowers", flowerShapes));

        // The big garland: 4 flowers, 3 hearts, 3 people (y -0.7) onto their targets (y 0.3).
        C_MG_PutGarlands put = f_Add<C_MG_PutGarlands>("PutGarlands", null, 0, 0);
        GameObject putBg = f_Level("PutGarlands", put);
        GameObject work = f_Object("GarlandWork", putBg, 0, 0, -1);
        GameObject garland = f_Object("Garland", putBg, 0, 0.48f, -9);
        C_GarlandMuve[] pieces = new C_GarlandMuve[10];
        SpriteRenderer[] targets = new SpriteRenderer[10];
        string[] tags = { "Flower", "Heart", "Human" };
        for (int i = 0; i < 10; i++)
        {
            // Pieces 0 to 3 are flowers, 4 to 6 hearts and 7 to 9 people: i = 5 gives kind 1.
            int kind = i < 4 ? 0 : i < 7 ? 1 : 2;
            // Pieces 0.33 apart from x -1.5 to 1.47 at y -0.7; each target sits directly above at
            // y 0.3 in the work group.
            pieces[i] = f_Add<C_GarlandMuve>("GarlandPiece_" + i, putBg, -1.5f + 0.33f * i, -0.7f, -2);
            pieces[i]._idGarland = kind;
            f_Renderer(pieces[i].gameObject, "GarlandPiece_" + tags[kind], 0.2f, 0.2f);
            f_Box(pieces[i].gameObject, 0.2f, 0.2f);
            GameObject target = f_Object("GarlandTarget_" + i, work, -1.5f + 0.33f * i, 0.3f, 0);
            targets[i] = f_Renderer(target, "GarlandTarget", 0.2f, 0.2f);
            // The target's tag names its piece's kind, Flower, Heart or Human.
            f_Box(target, 0.2f, 0.2f, tags[kind]);
        }
        // The garland sprite is 3 x 0.3 with two frames; ac_muveGarland starts at 0.48, the
        // garland's own height, and ends at 0.7.
        f_Set(put, "c_garlandMuve", pieces, "mh_garland", garland.transform, "mh_garlandWork", work,
            "ms_garlandSpriteRenderer", f_Renderer(garland, "Garland", 3, 0.3f), "ms_targetSpriteRenderer", targets,
            "ms_garlandSprite", f_Sprites("Garland", 2), "ac_muveGarland", f_Curve(0, 0.48f, 1, 0.7f));

        // Parentless at (2.2, 0.8); its curve ends at x 1.55.
        C_ButtonNext_Garlands next = f_Add<C_ButtonNext_Garlands>("GarlandsNext", null, 2.2f, 0.8f, 0);
        f_Renderer(next.gameObject, "Next");
        f_Box(next.gameObject, 0.3f, 0.3f);
        f_Set(next, "ac_moveButton", f_Curve(0, 2.2f, 1, 1.55f));
    }

    // A painting brush: its tip (the ray) is where the mouse holds it; it paints the given shapes.
    static T f_Brush<T>(string name, GameObject bg, string suffix, SpriteRenderer[] shapes) where T : MonoBehaviour, new()
    {
        // Every brush starts at (-2.5, -0.2), z -9.
        T brush = f_Add<T>(name, bg, -2.5f, -0.2f, -9);
        f_Renderer(brush.gameObject, name, 0.2f, 0.2f);
        f_Box(brush.gameObject, 0.2f, 0.2f);
        Texture2D[] textures = new Texture2D[shapes.Length];
        Transform[] transforms = new Transform[shapes.Length];
        Sprite[] sprites = new Sprite[shapes.Length];
        // Copies each shape's sprite, texture and transform into three arrays with matching
        // indices; each renderer must already hold a sprite for this to read.
        for (int i = 0; i < shapes.Length; i++)
        {
            sprites[i] = shapes[i].sprite;
            textures[i] = sprites[i].texture;
            transforms[i] = shapes[i].transform;
        }
        // The field names are built from the suffix; every brush gets the same colour (1, 0.3,
        // 0.5).
        f_Set(brush, "mh_ray", f_Object(name + "Ray", brush.gameObject, 0, 0).transform, "mh_texture" + suffix, textures, "mh_trans" + suffix, transforms,
            "ms_sprite" + suffix, sprites, "m_color", new Color(1, 0.3f, 0.5f), "ac_rotate", f_Curve(0, 0, 1, 0));
        return brush;
    }

    // Level 3: the board (-0.2, 0.1), 2 x 1.4; the palette slides in at x 1.45 with four colours
    // at y 0.45, 0.15, -0.15, -0.45; the sponge waits at (-1.1, -0.7).
    static void f_Level3()
    {
        C_MG_DrawingBoard game = f_Add<C_MG_DrawingBoard>("DrawingBoard", null, 0, 0);
        GameObject bg = f_Level("DrawingBoard", game);
        GameObject board = f_Object("BoardSurface", bg, -0.2f, 0.1f, -1);
        SpriteRenderer surface = f_Renderer(board, "Board", 2, 1.4f);
        C_DrawBoard pen = f_Add<C_DrawBoard>("BoardPen", bg, 0, 0, -2);
        // The pen gets the board's one texture, transform and sprite, each in a one-element array,
        // and starts on colour 0 of the palette.
        f_Set(pen, "mh_textureBoard", new[] { surface.sprite.texture }, "mh_transBoard", new[] { board.transform },
            "ms_spriteBoard", new[] { surface.sprite }, "m_color", new Color(0, 0, 1));
        GameObject panel = f_Object("ColorPanel", bg, 2.3f, 0, -2);
        // Colour index 0 to 3 runs blue, red, green, yellow, at y 0.45, 0.15, -0.15 and -0.45.
        Color[] colors = { new Color(0, 0, 1), new Color(1, 0, 0), new Color(0, 0.8f, 0), new Color(1, 1, 0) };
        for (int i = 0; i < 4; i++)
        {
            C_ColorDraw color = f_Add<C_ColorDraw>("Color_" + i, panel, 0, 0.45f - 0.3f * i, 0);
            f_Renderer(color.gameObject, "Color_" + i, 0.25f, 0.25f);
            f_Box(color.gameObject, 0.25f, 0.25f);
            f_Set(color, "_color", colors[i]);
        }
        // The marker starts at y 0.45, over colour 0, matching the pen's starting colour.
        f_Renderer(f_Add<C_TargetColor>("ColorMarker", panel, 0, 0.45f, -0.5f).gameObject, "ColorMarker");
        C_WispBoard wisp = f_Add<C_WispBoard>("Sponge", bg, -2.5f, -0.7f, -3);
        f_Renderer(wisp.gameObject, "Sponge", 0.25f, 0.2f);
        f_Box(wisp.gameObject, 0.25f, 0.2f);
        // The sponge's ray sits at its centre and its colour is white.
        f_Set(wisp, "mh_ray", f_Object("SpongeRay", wisp.gameObject, 0, 0).transform, "mh_color", new Color(1, 1, 1));
        // The panel starts at x 2.3; its curve ends at 1.45.
        f_Set(game, "c_wispBoard", wisp, "mh_panelTrans", panel.transform, "ac_movePanel", f_Curve(0, 2.3f, 1, 1.45f));
    }

    // Level 4: the side buttons at x -1.58 (y 0.45 balloons, 0.15 letters and garland, -0.15 cupcakes,
    // -0.45 board); the panel at x 1.53 (its items at y 0.3 and -0.1); the cupcake places at y -0.5.
    static void f_Level4()
    {
        C_MG_RoomDecor game = f_Add<C_MG_RoomDecor>("RoomDecor", null, 0, 0);
        GameObject bg = f_Level("RoomDecor", game);
        C_PanelController controller = f_Add<C_PanelController>("DecorPanelController", bg, 0, 0, -1);
        GameObject leftAnchor = f_Object("DecorLeftAnchor", bg, -1.78f, 0, -1);
        // The left anchor carries the buttons, the right anchor the panel at local x 0.3.
        GameObject rightAnchor = f_Object("DecorRightAnchor", bg, 1.78f, 0, -1);
        C_ButtonDecor[] buttons = new C_ButtonDecor[4];
        for (int i = 0; i < 4; i++)
        {
            // Buttons at local x -0.2 and y 0.45, 0.15, -0.15 and -0.45, with _idButton 0 to 3.
            buttons[i] = f_Add<C_ButtonDecor>("DecorButton_" + i, leftAnchor, -0.2f, 0.45f - 0.3f * i, 0);
            buttons[i]._idButton = i;
            f_Renderer(buttons[i].gameObject, "DecorButton", 0.25f, 0.25f);
            f_Box(buttons[i].gameObject, 0.25f, 0.25f);
        }
        C_PanelDecor panel = f_Add<C_PanelDecor>("DecorPanel", rightAnchor, 0.3f, 0, 0);
        f_Renderer(panel.gameObject, "DecorPanel", 0.5f, 2);
        f_Box(panel.gameObject, 0.5f, 2, "Panel");
        // Parents 0 to 2 are item groups on the panel, so they move with it; 3 to 5 sit on the
        // background.
        GameObject[] parents = new GameObject[6];
        for (int i = 0; i < 3; i++) parents[i] = f_Object("DecorPanelItems_" + i, panel.gameObject, 0, 0, -0.5f);
        parents[3] = f_Object("RoomBallons", bg, 0, 0, -1);
        parents[4] = f_Object("RoomGarlands", bg, 0, 0, -1);
        parents[5] = f_Object("RoomKekses", bg, 0, 0, -1);
        f_Set(panel, "mh_parentDecor", parents);

        // Host.f_Prefab gives the balloon's object; its component, renderer and collider are added
        // here.
        GameObject ballon = Host.f_Prefab("Prefabs/BallonDecor", "BallonDecor");
        f_Add<C_BallonDecor>(ballon);
        f_Renderer(ballon, "Ballon", 0.25f, 0.3f);
        f_Box(ballon, 0.25f, 0.3f);
        GameObject keks = Host.f_Prefab("Prefabs/KeksDecor", "KeksDecor");
        f_Add<C_KeksDekor>(keks);
        f_Renderer(keks, "Keks", 0.25f, 0.25f);
        // The cupcake's collider is tagged Keks.
        f_Box(keks, 0.25f, 0.25f, "Keks");
        for (int i = 0; i < 2; i++)
        {
            // Two buttons per kind at y 0.3 and -0.1: balloons in group 0, cupcakes in group 2;
            // group 1 takes the letters and garland below.
            C_PanelButtonRoom ballonButton = f_Add<C_PanelButtonRoom>("BallonButton_" + i, parents[0], 0, 0.3f - 0.4f * i, 0);
            C_PanelButtonRoom keksButton = f_Add<C_PanelButtonRoom>("KeksButton_" + i, parents[2], 0, 0.3f - 0.4f * i, 0);
            // Only the cupcake buttons get _idButton 1.
            keksButton._idButton = 1;
            f_Set(ballonButton, "mh_prefabs", ballon);
            f_Set(keksButton, "mh_prefabs", keks);
            foreach (C_PanelButtonRoom b in new[] { ballonButton, keksButton })
            {
                f_Renderer(b.gameObject, b.name, 0.25f, 0.25f);
                f_Box(b.gameObject, 0.25f, 0.25f);
            }
        }
        for (int i = 0; i < 3; i++)
        {
            // Three places at x -1, -0.5 and 0, y -0.5, each a 0.1 square 2D collider on layer 8
            // tagged KeksTarget.
            GameObject place = f_Object("KeksTarget_" + i, bg, -1 + 0.5f * i, -0.5f, -0.5f);
            place.tag = "KeksTarget";
            place.layer = 8;
            f_Add<BoxCollider2D>(place).size = new Vector2(0.1f, 0.1f);
        }

        C_LettersDecorMuve letters = f_Add<C_LettersDecorMuve>("LettersDecor", parents[1], 0, 0);
        // The letters decoration gets a collider but no renderer of its own.
        f_Box(letters.gameObject, 0.4f, 0.3f);
        C_GarlandDecorMuve garland = f_Add<C_GarlandDecorMuve>("GarlandDecor", parents[1], 0, 0);
        f_Renderer(garland.gameObject, "GarlandDecor", 0.5f, 0.3f);
        f_Box(garland.gameObject, 0.5f, 0.3f);
        GameObject board = f_Object("RoomBoard", bg, 0.3f, 0.4f, -0.5f);
        f_Renderer(board, "RoomBoard", 0.8f, 0.5f);
        f_Set(controller, "c_buttonDecor", buttons, "mh_board", board, "mh_leftAnchor", leftAnchor.transform, "mh_rightAnchor", rightAnchor.transform,
            "mh_panel", panel.transform, "ms_OnButton", f_Sprites("DecorButtonOn", 4), "ms_OffButton", f_Sprites("DecorButtonOff", 4));
        // mh_lettersGarland is the letters' garland from level 2, null if that level was not built
        // first.
        f_Set(game, "c_garlandDecorMuve", garland, "c_lettersDecorMuve", letters, "mh_lettersGarland", m_lettersGarland,
            "mh_lettersGarlandParent", letters.transform);
    }
}
