// Scene 0, built in code: the shared objects, the menu and every level under its own mh_bg.
// Coordinates are world units; the camera sees x from -1.78 to 1.78 and y from -1 to 1.
using UnityEngine;
using YPlugins.Common;
using static Build;

public static partial class SceneZero
{
    /// <summary>
    /// Order matters here. f_Shared runs first and ends with f_Player, and later levels read or
    /// write the player through m_player: f_Level8 reads its characters and f_Level9 sets its gift
    /// box. f_Level10 writes into the cake's mh_parent, so it comes after f_Level7.
    /// </summary>
    public static void f_Build(int sceneId)
    {
        f_Shared();
        f_Menu();
        f_Level1();
        f_Level2();
        f_Level3();
        f_Level4();
        f_Level5();
        f_Level6();
        f_Level7();
        f_Level8();
        f_Level9();
        f_Level10();
    }

    // The ad manager prefab that YManager.Create instantiates, with its ad unit data.
    public static void f_Prefabs()
    {
        GameObject prefab = Host.f_Prefab("_YManager", "_YManager");
        YManager manager = prefab.AddComponent<YManager>();
        f_Set(manager, "m_dradetecAdsAccountId", "party-account", "m_isAdmob", true, "m_isFacebook", true,
            "m_facebookAppId", "party-facebook-app", "m_interstitialPeriodShow", 30, "m_bannerStartAwake", true);
        AdUnitData data = prefab.AddComponent<AdUnitData>();
        data.m_admobBanner = new[] { "admob-banner" };
        data.m_admobInterstitial = new[] { "admob-interstitial" };
        data.m_admobReward = new[] { "admob-reward" };
        data.m_admobNative = new[] { "admob-native" };
        data.m_facebookBanner = new[] { "facebook-banner" };
        data.m_facebookInterstitial = new[] { "facebook-interstitial" };
        data.m_urlRate = "market://details?id=party.game";
        data.m_urlSite = "https://party.game.site";
        data.m_urlMoreGames = "market://search?q=party.game";
    }

    static void f_Shared()
    {
        f_Add<C_GameMananger>("GameMananger", null, 0, 0);

        C_SaundMananger saund = f_Add<C_SaundMananger>("SaundMananger", null, 0, 0);
        // Builds seven sources, each named after its field with the three-character prefix cut
        // off: ma_bgAudio becomes bgAudio, and ma_otherAudio_0 becomes otherAudio_0.
        foreach (string field in new[] { "ma_bgAudio", "ma_UIAudio", "ma_playerAudio", "ma_otherAudioLoop", "ma_otherAudio", "ma_otherAudio_0", "ma_otherAudio_1" })
            f_Set(saund, field, f_Add<AudioSource>(field.Substring(3), saund.gameObject, 0, 0));

        f_Add<C_Drawing>("Drawing", null, 0, 0);

        C_Finger finger = f_Add<C_Finger>("Finger", null, 0, 0);
        // The finger sprite starts at y -3, well below the bottom edge at -1. Its X and Y curves
        // are flat at 0, and its scale pulses 1, 1.2, 1.
        GameObject fingerSprite = f_Object("FingerSprite", finger.gameObject, 0, -3, -9.6f);
        f_Renderer(fingerSprite, "Finger");
        f_Set(finger, "mh_finger", fingerSprite.transform, "ac_fingerMuveX", f_Curve(0, 0, 1, 0), "ac_fingerMuveY", f_Curve(0, 0, 1, 0),
            "ac_fingerScale", f_Curve(0, 1, 0.5f, 1.2f, 1, 1));

        C_Preloader preloader = f_Add<C_Preloader>("Preloader", null, 0, 0);
        GameObject fade = f_Object("PreloaderFade", preloader.gameObject, 0, 0, -9.8f);
        // A size of 3.6 by 2 covers the whole view, which is 3.56 wide and 2 high.
        f_Set(preloader, "mh_preloader", fade, "mh_spriteRenderer", f_Renderer(fade, "Preloader", 3.6f, 2));

        C_Particle particle = f_Add<C_Particle>("Particle", null, 0, 0);
        ParticleSystem[] stars = new ParticleSystem[5];
        // Five star systems, all placed under the Particle object and handed over as one array.
        for (int i = 0; i < 5; i++) stars[i] = f_Add<ParticleSystem>("Star_" + i, particle.gameObject, 0, 0, -5);
        f_Set(particle, "mh_particleStar", stars);

        // The button starts at x -2.2, past the left edge at -1.78, and its curve runs to -1.55,
        // inside the view. The next button mirrors it on the bottom right, going from 2.2 to 1.55.
        C_ReturnButton back = f_Add<C_ReturnButton>("ReturnButton", null, -2.2f, 0.82f, -9);
        f_Renderer(back.gameObject, "Return");
        f_Box(back.gameObject, 0.3f, 0.3f);
        f_Set(back, "ac_moveButton", f_Curve(0, -2.2f, 1, -1.55f));

        C_NextButton next = f_Add<C_NextButton>("NextButton", null, 2.2f, -0.8f, -9);
        f_Renderer(next.gameObject, "Next");
        f_Box(next.gameObject, 0.3f, 0.3f);
        f_Set(next, "ac_moveButton", f_Curve(0, 2.2f, 1, 1.55f));

        C_Variable variable = f_Add<C_Variable>("Variable", null, 0, 0);
        f_Set(variable, "ac_moveItemX", f_Curve(0, 0, 1, 1), "ac_moveItemY", f_Curve(0, 0, 1, 1), "ac_rotateItem", f_Curve(0, -0.1f, 0.5f, 0.1f, 1, -0.1f),
            "ac_scaleItem", f_Curve(0, 0, 0.7f, 1.15f, 1, 1), "ac_scaleColor", f_Curve(0, 0.2f, 0.5f, 1, 1, 0.2f));

        f_Player();
    }

    static void f_Menu()
    {
        C_MG_Start start = f_Add<C_MG_Start>("Menu", null, 0, 0);
        GameObject bg = f_Object("MenuBg", null, 0, 0, 1);
        // The menu background also spans 3.6 by 2, the whole view.
        f_Renderer(bg, "MenuBackground", 3.6f, 2);
        // The menu buttons start at y -1.5, below the view. By their curves, Play goes to 0.2 and
        // Rate and Site go to -0.3; they sit at x 0, -1 and 1.
        C_Button_Play play = f_Add<C_Button_Play>("PlayButton", bg, 0, -1.5f, -2);
        f_Set(play, "ac_muveButton", f_Curve(0, -1.5f, 1, 0.2f));
        C_Button_Rate rate = f_Add<C_Button_Rate>("RateButton", bg, -1, -1.5f, -2);
        f_Set(rate, "ac_muveButton", f_Curve(0, -1.5f, 1, -0.3f));
        C_Button_Dradetec site = f_Add<C_Button_Dradetec>("SiteButton", bg, 1, -1.5f, -2);
        f_Set(site, "ac_muveButton", f_Curve(0, -1.5f, 1, -0.3f));
        GameObject quitAnchor = f_Object("QuitAnchor", bg, 1.2f, 0.8f, -2);
        // The quit button starts at local x 1 under an anchor at x 1.2, which puts it at 2.2, past
        // the right edge. Its curve runs from 1 to 0.25.
        C_Button_Quit quit = f_Add<C_Button_Quit>("QuitButton", quitAnchor, 1, 0);
        f_Set(quit, "ac_muveButton", f_Curve(0, 1, 1, 0.25f));
        foreach (MonoBehaviour button in new MonoBehaviour[] { play, rate, site, quit })
        {
            // Each button's sprite is looked up by the object's name, such as PlayButton. Its
            // renderer and its box are both 0.5 by 0.25.
            f_Renderer(button.gameObject, button.name, 0.5f, 0.25f);
            f_Box(button.gameObject, 0.5f, 0.25f);
        }
        f_Set(start, "c_play", play, "c_rate", rate, "c_dradetec", site, "c_quit", quit, "mh_bg", bg);
    }
}
