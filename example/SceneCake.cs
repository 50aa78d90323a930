// Scene 0, the cake levels: 5 (make the cake), 6 (the stove) and 7 (cut, cream and decorate it).
using System.Linq;
using UnityEngine;
using static Build;

public static partial class SceneZero
{
    // Level 5: the bowl (0.035, -0.4) catches what is dropped over its collider (tag Plate, behind the
    // items); eggs come in at x 1.0 to 1.6, y -0.4; the sugar, flour and chocolate wait at (-1, -0.3),
    // the mixer at (1.2, -0.2), the spoon at (1.2, -0.4); the tin comes in to x 0.7; the spills lie at
    // y -0.75 and the scraper waits at (1, -0.5).
    static void f_Level5()
    {
        // The level's manager sits parentless at the origin; f_Level then builds its background,
        // and every object below hangs from that background or from an object built here.
        C_MG_MakeCake game = f_Add<C_MG_MakeCake>("MakeCake", null, 0, 0);
        GameObject bg = f_Level("MakeCake", game);

        // The bowl sits at z -5, and its collider child at local z 4.5, i.e. 4.5 deeper than the
        // bowl (the note above calls this behind the items); the collider box is 0.8 x 0.6, raised
        // 0.1 above the bowl's centre.
        C_PlateMakeCake plate = f_Add<C_PlateMakeCake>("Plate", bg, 0.035f, -0.4f, -5);
        f_Renderer(plate.gameObject, "Plate", 0.7f, 0.35f);
        f_Box(f_Object("PlateCollider", plate.gameObject, 0, 0.1f, 4.5f), 0.8f, 0.6f, "Plate");
        GameObject testo = f_Object("Testo", plate.gameObject, 0, 0, -0.1f);
        // Three dough layers, index 0, 1 and 2, handed to the bowl below as the egg, flour and
        // chocolate dough in that order.
        SpriteRenderer[] dough = new SpriteRenderer[3];
        for (int i = 0; i < 3; i++)
        {
            // Local z steps of 0, -0.01 and -0.02 keep the three layers at distinct depths on the
            // same spot.
            dough[i] = f_Renderer(f_Object("Dough_" + i, testo, 0, 0.05f, -0.01f * i), "Dough_" + i, 0.5f, 0.15f);
            // Alpha 0 makes each dough layer start invisible while its renderer stays enabled; the
            // colour is set on the renderer f_Renderer returned, so it overrides whatever that
            // call set.
            dough[i].color = new Color(1, 1, 1, 0);
        }
        GameObject[] yolks = new GameObject[4];
        // Four yolks 0.1 apart on the bowl: x -0.15, -0.05, 0.05 and 0.15, all 0.05 above its
        // centre.
        for (int i = 0; i < 4; i++) f_Renderer(yolks[i] = f_Object("EggYolk_" + i, plate.gameObject, -0.15f + 0.1f * i, 0.05f, -0.2f), "EggYolk", 0.08f, 0.08f);
        // The falling yolk starts 0.3 above the bowl, the value ac_muveEgg starts from below; that
        // curve ends at 0.05, the resting yolks' height.
        GameObject yolkDrop = f_Object("EggYolkDrop", plate.gameObject, 0, 0.3f, -0.2f);
        f_Renderer(yolkDrop, "EggYolk", 0.08f, 0.08f);
        // The tin starts at x 2.5, the value ac_muveFormaX starts from; that curve ends at 0.7,
        // the x the note above gives.
        GameObject forma = f_Object("Forma", bg, 2.5f, -0.5f, -4);
        f_Renderer(forma, "Forma", 0.5f, 0.25f);
        // The finished dough is a child of the tin, so it moves with it.
        GameObject testoDone = f_Object("TestoDone", forma, 0, 0.05f, -0.1f);
        f_Renderer(testoDone, "TestoDone", 0.45f, 0.15f);
        GameObject[] mud = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // Spills 0.55 apart at x -0.9, -0.35, 0.2 and 0.75, all at y -0.75; each gets a
            // collider tagged Mud and its own renderer as ms_SpriteRenderer.
            C_Mud spill = f_Add<C_Mud>("Mud_" + i, bg, -0.9f + 0.55f * i, -0.75f, -1);
            f_Box(spill.gameObject, 0.2f, 0.12f, "Mud");
            f_Set(spill, "ms_SpriteRenderer", f_Renderer(spill.gameObject, "Mud", 0.2f, 0.12f));
            mud[i] = spill.gameObject;
        }
        // f_Set takes its arguments as name-value pairs. Each curve is given as two points;
        // several start at the object's built position (ac_muvePlateX 0.035 and ac_muvePlateY -0.4
        // for the bowl, ac_muveFormaX 2.5 for the tin), and ac_scaleDoneTesto runs from 1 down to
        // 0.
        f_Set(plate, "mh_mud", mud, "mh_eggYolkDrop", yolkDrop, "mh_eggYolk", yolks,
            "mh_particle", f_Object("PlateParticle", plate.gameObject, 0, 0.2f, -0.3f), "mg_shadow", f_Object("PlateShadow", plate.gameObject, 0, -0.15f, 0.1f),
            "mh_testo", testo.transform, "mh_forma", forma.transform, "mh_testoDone", testoDone.transform,
            "mh_doughEggSpriteRenderer", dough[0], "mh_doughFlourSpriteRenderer", dough[1], "mh_doughChocoladeSpriteRenderer", dough[2],
            "mh_chocoladSpriteRenderer", f_Renderer(f_Object("PlateChocolad", plate.gameObject, 0, 0.05f, -0.15f), "Chocolad", 0.3f, 0.1f),
            "ac_muveEgg", f_Curve(0, 0.3f, 1, 0.05f), "ac_muvePlateX", f_Curve(0, 0.035f, 1, 0.25f), "ac_muvePlateY", f_Curve(0, -0.4f, 1, -0.2f),
            "ac_rotatePlate", f_Curve(0, 0, 1, -0.5f), "ac_muveTestoX", f_Curve(0, 0, 1, 0.2f), "ac_muveTestoY", f_Curve(0, 0, 1, -0.1f),
            "ac_rotateTesto", f_Curve(0, 0, 1, -0.3f), "ac_muveFormaX", f_Curve(0, 2.5f, 1, 0.7f), "ac_xDoneTesto", f_Curve(0, 0, 1, 0.6f),
            "ac_yDoneTesto", f_Curve(0, 0, 1, -0.3f), "ac_zRotateDoneTesto", f_Curve(0, 0, 1, 0), "ac_scaleDoneTesto", f_Curve(0, 1, 1, 0));

        // The eggs hang from this group at local x 0.3, 0.5, 0.7 and 0.9, so moving the group
        // (built at x 2) moves all four together.
        GameObject eggs = f_Object("Eggs", bg, 2, -0.4f, -2);
        C_EggMuver[] egg = new C_EggMuver[4];
        for (int i = 0; i < 4; i++)
        {
            egg[i] = f_Add<C_EggMuver>("Egg_" + i, eggs, 0.3f + 0.2f * i, 0, 0);
            f_Box(egg[i].gameObject, 0.15f, 0.2f);
            // Each egg has a whole and a broken child at its own centre, handed over together as
            // mh_eggObj in that order; the broken one holds two halves at local x -0.04 and 0.04.
            GameObject whole = f_Object("EggWhole_" + i, egg[i].gameObject, 0, 0), broken = f_Object("EggBroken_" + i, egg[i].gameObject, 0, 0);
            f_Renderer(whole, "Egg", 0.15f, 0.2f);
            Transform[] halves = new Transform[2];
            for (int k = 0; k < 2; k++) f_Renderer((halves[k] = f_Object("EggHalf_" + k, broken, -0.04f + 0.08f * k, 0).transform).gameObject, "EggHalf", 0.08f, 0.1f);
            f_Set(egg[i], "mh_eggObj", new[] { whole, broken }, "mh_brokenEgg", halves);
        }

        // Sugar and flour are both given a curve under the name ac_workSugar, the chocolate one
        // under ac_workChocolad; all three bags start at the same spot set in f_Pour.
        C_SugarMuve sugar = f_Pour<C_SugarMuve>("Sugar", bg, "ac_workSugar");
        C_Flour flour = f_Pour<C_Flour>("Flour", bg, "ac_workSugar");
        C_Chocolad chocolad = f_Pour<C_Chocolad>("Chocolad", bg, "ac_workChocolad");

        C_Mixer mixer = f_Add<C_Mixer>("Mixer", bg, 2.8f, -0.2f, -8);
        f_Box(mixer.gameObject, 0.3f, 0.4f);
        // Six whisk sprites are fetched, and the whisk renderer starts on the one named Whisk_0.
        Sprite[] whisk = f_Sprites("Whisk", 6);
        f_Set(mixer, "ms_whiskSpriteRenderer", f_Renderer(f_Object("Whisk", mixer.gameObject, 0, 0), "Whisk_0", 0.3f, 0.4f),
            "ms_whiskSprite", whisk, "ac_workSugar", f_Curve(0, 0, 1, 0));

        C_Spoon spoon = f_Add<C_Spoon>("Spoon", bg, 2.6f, -0.4f, -9);
        f_Box(spoon.gameObject, 0.15f, 0.4f);
        // Three spoon sprites; the renderer starts on Spoon_0.
        f_Set(spoon, "ms_spoonSpriteRenderer", f_Renderer(spoon.gameObject, "Spoon_0", 0.15f, 0.4f), "ms_spoonSprite", f_Sprites("Spoon", 3),
            "ac_workSpoon", f_Curve(0, 0, 1, 0));

        C_Reg reg = f_Add<C_Reg>("Scraper", bg, 2.6f, -0.5f, -7);
        f_Renderer(reg.gameObject, "Scraper", 0.3f, 0.2f);
        f_Box(reg.gameObject, 0.3f, 0.2f);
        // The scraper's ray child sits at its centre, so the ray follows the scraper exactly.
        f_Set(reg, "mh_ray", f_Object("ScraperRay", reg.gameObject, 0, 0).transform);

        // The manager is wired last, once every part it receives has been built and wired.
        f_Set(game, "c_eggs", egg, "c_sugar", sugar, "c_mixer", mixer, "c_flour", flour, "c_spoon", spoon, "c_chocolad", chocolad,
            "c_reg", reg, "mh_eggs", eggs.transform);
    }

    // The sugar, the flour and the chocolate: a bag tipped over the bowl, with its pouring particle.
    static T f_Pour<T>(string name, GameObject bg, string curve) where T : MonoBehaviour, new()
    {
        // Every bag starts at (-2.5, -0.3), z -3, whatever its kind.
        T bag = f_Add<T>(name, bg, -2.5f, -0.3f, -3);
        f_Renderer(bag.gameObject, name, 0.25f, 0.3f);
        f_Box(bag.gameObject, 0.25f, 0.3f);
        // The particle child sits 0.1 right of and 0.15 above the bag; the curve goes under
        // whatever field name the caller passes, so one helper serves all three bags.
        f_Set(bag, "mh_particle", f_Object(name + "Particle", bag.gameObject, 0.1f, 0.15f, -0.1f), curve, f_Curve(0, 0, 1, 0));
        return bag;
    }

    // Level 6: the tin comes in to x -1.28; the oven's place (tag KeksTarget) and its door at (0.2, -0.1);
    // the button at (1.1, 0.4) under the timer.
    static void f_Level6()
    {
        C_MG_Stove game = f_Add<C_MG_Stove>("Stove", null, 0, 0);
        GameObject bg = f_Level("Stove", game);
        f_Renderer(f_Object("Oven", bg, 0.2f, 0, -0.5f), "Oven", 1.4f, 1.2f);
        // The oven's place and the door share the point (0.2, -0.1); the place's tagged box is 0.6
        // x 0.4, smaller than the door's 0.8 x 0.6.
        f_Box(f_Object("OvenPlace", bg, 0.2f, -0.1f, -1), 0.6f, 0.4f, "KeksTarget");
        C_CakeStove tin = f_Add<C_CakeStove>("CakeTin", bg, -2.5f, -0.5f, -3);
        f_Renderer(tin.gameObject, "Forma", 0.4f, 0.2f);
        f_Box(tin.gameObject, 0.4f, 0.2f);
        C_StoveDoor door = f_Add<C_StoveDoor>("StoveDoor", bg, 0.2f, -0.1f, -2);
        // The open door hangs 0.35 below the closed one; both are children of the door, and the
        // door's own box is handed to it as mh_collider.
        GameObject open = f_Object("StoveDoorOpen", door.gameObject, 0, -0.35f), closed = f_Object("StoveDoorClosed", door.gameObject, 0, 0);
        f_Renderer(open, "StoveDoorOpen", 0.8f, 0.15f);
        f_Renderer(closed, "StoveDoorClosed", 0.8f, 0.6f);
        f_Set(door, "mh_openDoor", open, "mh_closeDoor", closed, "mh_collider", f_Box(door.gameObject, 0.8f, 0.6f));
        C_ButtonStove button = f_Add<C_ButtonStove>("StoveButton", bg, 1.1f, 0.4f, -2);
        f_Box(button.gameObject, 0.25f, 0.25f);
        // Two button sprites; the renderer starts on StoveButton_0.
        f_Set(button, "ms_SpriteRenderer", f_Renderer(button.gameObject, "StoveButton_0", 0.25f, 0.25f), "ms_sprite", f_Sprites("StoveButton", 2));
        // The timer sits 0.3 above the button at (1.1, 0.7); its TextMesh is added on that same
        // object and handed to the manager along with its transform.
        GameObject timer = f_Object("StoveTimer", bg, 1.1f, 0.7f, -2);
        f_Set(game, "c_stoveDoor", door, "c_cakeStove", tin, "c_buttonStove", button, "mh_timerTransform", timer.transform,
            "mt_timer", f_Add<TextMesh>(timer));
    }

    // Level 7: the layers at y -0.1, -0.25, -0.36 (x 0, 0.8 wide); the cut lines at y -0.175 and -0.31;
    // the knife waits at (1, -0.44); the tubes at x 1.1 (y 0.45, 0.1, -0.25); each layer's cream 0.07
    // above it; the decor buttons at x -1.58 and the panel at x 1.52 as in level 4 (candles the fourth
    // kind); the cake's top (2D KeksTarget, layer 8) around (0, -0.05).
    static void f_Level7()
    {
        C_MG_CakeMode game = f_Add<C_MG_CakeMode>("CakeMode", null, 0, 0);
        GameObject bg = f_Level("CakeMode", game);
        Transform[] layers = new Transform[3];
        for (int i = 0; i < 3; i++)
        {
            // All three layers are built at the same point (0, -0.1); the separate heights in the
            // note above are not set here.
            layers[i] = f_Object("CakeLayer_" + i, bg, 0, -0.1f, -0.6f).transform;
            f_Renderer(layers[i].gameObject, "CakeLayer", 0.8f, 0.14f);
        }
        // Creamed from the bottom up: cream k lies on layer 2 - k.
        GameObject[] creams = new GameObject[3];
        Vector3[] creamPos = new Vector3[3];
        SpriteRenderer[] creamRenderers = new SpriteRenderer[3];
        for (int k = 0; k < 3; k++)
        {
            creams[k] = f_Object("Cream_" + k, layers[2 - k].gameObject, 0, 0.07f, -0.05f);
            // The cream's local position, (0, 0.07, -0.05) for every k, is recorded before
            // anything can move it, and handed to the cream as pos.
            creamPos[k] = creams[k].transform.localPosition;
            creamRenderers[k] = f_Renderer(creams[k], "Cream", 0.7f, 0.06f);
        }
        // Three sprites per colour, named for example CreamWhite_0 to CreamWhite_2, each 0.7 x
        // 0.06 like the cream renderers above.
        Sprite[] f_Creams(string colour) => new[] { 0, 1, 2 }.Select(k => f_Sprite($"Cream{colour}_{k}", 0.7f, 0.06f)).ToArray();
        // This colour order is shared with the tubes below: tube i is drawn with Tube_ plus
        // colours[i] and has _idCream i.
        string[] colours = { "White", "Yelow", "Brown" };
        Sprite[] white = f_Creams(colours[0]), yelow = f_Creams(colours[1]), brown = f_Creams(colours[2]);
        C_Cream cream = f_Add<C_Cream>("CakeCream", bg, 0, 0);
        // Each texture array is taken from the matching sprite array, index for index.
        f_Set(cream, "mh_textureCakeWhite", white.Select(x => x.texture).ToArray(), "mh_textureCakeYelow", yelow.Select(x => x.texture).ToArray(),
            "mh_textureCakeBrown", brown.Select(x => x.texture).ToArray(), "ms_spriteCakeWhite", white, "ms_spriteCakeYelow", yelow,
            "ms_spriteCakeBrown", brown, "mh_cream", creams, "ms_creamSpriteRenderer", creamRenderers, "pos", creamPos);

        GameObject[] lines = new GameObject[2];
        SpriteRenderer[] lineShapes = new SpriteRenderer[2];
        // Cut lines at y -0.175 and -0.31, 0.135 apart, each 0.7 x 0.02.
        for (int i = 0; i < 2; i++) lineShapes[i] = f_Renderer(lines[i] = f_Object("CutLine_" + i, bg, 0, -0.175f - 0.135f * i, -1), "CutLine", 0.7f, 0.02f);
        C_Knife knife = f_Add<C_Knife>("Knife", bg, 2.5f, -0.44f, -3);
        f_Renderer(knife.gameObject, "Knife", 0.4f, 0.1f);
        f_Box(knife.gameObject, 0.4f, 0.1f);
        // The knife gets each cut line's texture, transform and sprite in the same order, read
        // back from the renderers just built, so those renderers must already hold a sprite.
        f_Set(knife, "mh_ray", f_Object("KnifeRay", knife.gameObject, 0, 0).transform, "mh_textureCake", new[] { lineShapes[0].sprite.texture, lineShapes[1].sprite.texture },
            "mh_transCake", new[] { lines[0].transform, lines[1].transform }, "ms_spriteCake", new[] { lineShapes[0].sprite, lineShapes[1].sprite },
            "mh_line", lines, "m_color", new Color(0.9f, 0.8f, 0.6f));

        C_TubeMove[] tubes = new C_TubeMove[3];
        for (int i = 0; i < 3; i++)
        {
            tubes[i] = f_Add<C_TubeMove>("Tube_" + i, bg, 2.5f, 0, -3);
            // Tube heights are 0.45, 0.1 and -0.25, 0.35 apart; every tube starts at x 2.5.
            tubes[i]._startY = 0.45f - 0.35f * i;
            tubes[i]._idCream = i;
            f_Renderer(tubes[i].gameObject, "Tube_" + colours[i], 0.2f, 0.3f);
            f_Box(tubes[i].gameObject, 0.2f, 0.3f);
            f_Set(tubes[i], "mh_ray", f_Object("TubeRay", tubes[i].gameObject, 0, 0).transform);
        }

        GameObject stand = f_Object("CakeStand", bg, 0, 0, 0);
        C_Cake cake = f_Add<C_Cake>("Cake", stand, 0, 0);
        // The cake's mh_parent array holds the stand first and null second.
        f_Set(cake, "mh_parent", new[] { stand, null });
        // Kept in the static m_cake.
        m_cake = cake;
        GameObject target = f_Object("CakeTop", bg, 0, -0.05f, -1);
        target.tag = "KeksTarget";
        // Layer 8 with a 0.8 x 0.2 BoxCollider2D, the same tag and layer the cupcake places of
        // level 4 use.
        target.layer = 8;
        f_Add<BoxCollider2D>(target).size = new Vector2(0.8f, 0.2f);

        C_PanelDecorCake panel = f_Add<C_PanelDecorCake>("CakeDecorPanel", bg, 1.78f, 0, -1);
        (GameObject panelBody, GameObject buttonsAnchor) = f_SidePanel("CakeDecor", panel, bg);
        C_ButtonsDecorCake[] buttons = new C_ButtonsDecorCake[4];
        GameObject[] groups = new GameObject[4];
        // The decoration templates are parked at y 3 and each is deactivated once built; each
        // panel item holds one of them as mh_prefabs.
        GameObject templates = f_Object("CakeDecorTemplates", bg, 0, 3, 0);
        for (int i = 0; i < 4; i++)
        {
            // Kind buttons at local x -0.25 from the anchor and y 0.45, 0.15, -0.15 and -0.45.
            buttons[i] = f_KindButton<C_ButtonsDecorCake>("CakeDecorButton", i, buttonsAnchor, -0.25f, 0.45f - 0.3f * i);
            groups[i] = f_Object("CakeDecorItems_" + i, panelBody, 0, 0, -0.5f);
            for (int k = 0; k < 2; k++)
            {
                C_DecorCake decor = f_Add<C_DecorCake>($"CakeDecor_{i}_{k}", templates, 0, 0);
                f_Renderer(decor.gameObject, "CakeDecor", 0.12f, 0.12f);
                f_Box(decor.gameObject, 0.12f, 0.12f);
                f_Set(decor, "mh_startParent", cake.gameObject);
                // Only the fourth kind, index 3, gets a fire child with its own collider and three
                // fire sprites, handed to the decoration as mh_fire.
                if (i == 3)
                {
                    C_Fire fire = f_Add<C_Fire>("Fire", decor.gameObject, 0, 0.1f, -0.1f);
                    f_Box(fire.gameObject, 0.08f, 0.1f);
                    f_Set(fire, "ms_spriteRenderer", f_Renderer(fire.gameObject, "Fire_0", 0.08f, 0.1f), "ms_sprite", f_Sprites("Fire", 3));
                    f_Set(decor, "mh_fire", fire.gameObject);
                }
                // Deactivated only after its fire child has been added and wired.
                decor.gameObject.SetActive(false);
                // Two items per kind, at local y 0.3 and -0.1 in that kind's group on the panel
                // body; m_idDecor carries the kind.
                C_ButtonsPanelDecorCake item = f_Add<C_ButtonsPanelDecorCake>($"CakeDecorItem_{i}_{k}", groups[i], 0, 0.3f - 0.4f * k, 0);
                item.m_idDecor = i;
                f_Renderer(item.gameObject, "CakeDecorItem", 0.25f, 0.25f);
                f_Box(item.gameObject, 0.25f, 0.25f);
                f_Set(item, "mh_prefabs", decor.gameObject);
            }
        }
        f_Set(panel, "c_buttonsDecorCake", buttons, "mh_panel", panelBody.transform, "mh_buttons", buttonsAnchor.transform, "mh_decor", groups);
        f_Set(game, "c_knife", knife, "c_tubeMove", tubes, "mh_decorTarget", target, "mh_cake", layers);
    }

    // A panel of levels 7 and 8: its body slides in from the right edge, its kind buttons from the left.
    static (GameObject body, GameObject buttonsAnchor) f_SidePanel(string name, MonoBehaviour panel, GameObject bg)
    {
        // The body is a child of the panel at local x 0.3, so it moves with the panel; its sprite
        // is 0.5 x 2.
        GameObject body = f_Object(name + "PanelBody", panel.gameObject, 0.3f, 0, 0);
        f_Renderer(body, name + "Panel", 0.5f, 2);
        // The buttons' anchor sits on the background at x -1.78, mirroring the panel's x of 1.78.
        return (body, f_Object(name + "Buttons", bg, -1.78f, 0, -1));
    }

    /// <summary>
    /// A kind button: a 0.25 square collider, _idButton set to its index, and two sprites named
    /// from name, the renderer starting on name_0.
    /// </summary>
    static T f_KindButton<T>(string name, int id, GameObject anchor, float x, float y) where T : MonoBehaviour, new()
    {
        T button = f_Add<T>(name + "_" + id, anchor, x, y, 0);
        f_Box(button.gameObject, 0.25f, 0.25f);
        f_Set(button, "_idButton", id, "ms_spriteRenderer", f_Renderer(button.gameObject, name + "_0", 0.25f, 0.25f), "ms_sprite", f_Sprites(name, 2));
        return button;
    }
}
