/*
 * Owns the level sequence: on Start it runs f_Init on every manager and mini-game, and then each
 * f_NextLevel call moves one step along ids 1 to 10, each mapped to one mini-game. A transition
 * fades the music to the clip for the new id and runs the preloader. It shows an interstitial on
 * every transition but the first, switches off all mini-games and starts the one for the new id.
 * Id 11 reloads scene 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class C_GameMananger : MonoBehaviour
{
    private int m_idLevel;

    public static C_GameMananger mc_this;
    private bool m_isFirst;

    private void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        f_Init();

        if (YManager.Create())
        {
            YFirebase.Init();
        }
    }

    void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        m_idLevel = 0;


        // Each lookup expects the component to be in the scene; if one is missing,
        // FindObjectOfType returns null, the f_Init call throws and the remaining setup does not
        // run.
        FindObjectOfType<C_SaundMananger>().f_Init();
        FindObjectOfType<C_Player>().f_Init();
        FindObjectOfType<C_Drawing>().f_Init();
        FindObjectOfType<C_Finger>().f_Init();
        FindObjectOfType<C_Preloader>().f_Init();
        FindObjectOfType<C_Particle>().f_Init();
        FindObjectOfType<C_ReturnButton>().f_Init();
        FindObjectOfType<C_NextButton>().f_Init();
        FindObjectOfType<C_Variable>().f_Init();

        FindObjectOfType<C_MG_Start>().f_Init();
        FindObjectOfType<C_MG_ChoosePlayer>().f_Init();
        FindObjectOfType<C_MG_Garlands>().f_Init();
        FindObjectOfType<C_MG_DrawingBoard>().f_Init();
        FindObjectOfType<C_MG_RoomDecor>().f_Init();
        FindObjectOfType<C_MG_MakeCake>().f_Init();
        FindObjectOfType<C_MG_Stove>().f_Init();
        FindObjectOfType<C_MG_CakeMode>().f_Init();
        FindObjectOfType<C_MG_Dressing>().f_Init();
        FindObjectOfType<C_MG_Gifts>().f_Init();
        FindObjectOfType<C_MG_Final>().f_Init();
    }

    public void f_NextLevel()
    {
        // The id is raised before the coroutine starts, so IENextLevel and its music choice
        // already see the new level; from the stove, id 6 becomes 7 and CakeMode opens.
        m_idLevel++;
        StartCoroutine("IENextLevel");
    }

    void f_CloseLevel()
    {
        C_Particle.f_DoneWork();

        // Every mini-game is switched off, whichever one was running, so only the one opened next
        // stays visible.
        C_MG_Start.mc_this.f_DiacivLevel();
        C_MG_ChoosePlayer.mc_this.f_DiacivLevel();
        C_MG_Garlands.mc_this.f_DiacivLevel();
        C_MG_DrawingBoard.mc_this.f_DiacivLevel();
        C_MG_RoomDecor.mc_this.f_DiacivLevel();
        C_MG_MakeCake.mc_this.f_DiacivLevel();
        C_MG_Stove.mc_this.f_DiacivLevel();
        C_MG_CakeMode.mc_this.f_DiacivLevel();
        C_MG_Dressing.mc_this.f_DiacivLevel();
        C_MG_Gifts.mc_this.f_DiacivLevel();
        C_MG_Final.mc_this.f_DiacivLevel();

        C_Player.mc_this.f_OnOffPlayer(6);
    }

    void f_OpenLevel()
    {
        switch (m_idLevel)
        {
            case 1:
            C_MG_ChoosePlayer.mc_this.f_StartGame();
                break;
            case 2:
            C_MG_Garlands.mc_this.f_StartGame();
                break;
            case 3:
            C_MG_DrawingBoard.mc_this.f_StartGame();
                break;
            case 4:
            C_MG_RoomDecor.mc_this.f_StartGame();
                break;
            case 5:
            C_MG_MakeCake.mc_this.f_StartGame();
                break;
            case 6:
            C_MG_Stove.mc_this.f_StartGame();
                break;
            case 7:
           C_MG_CakeMode.mc_this.f_StartGame();
                break;
            case 8:
            C_MG_Dressing.mc_this.f_StartGame();
                break;
            case 9:
            C_MG_Gifts.mc_this.f_StartGame();
                break;
            case 10:
            C_MG_Final.mc_this.f_StartGame();
               break;
        }
    }

    IEnumerator IENextLevel()
    {
        C_SaundMananger.mc_this.f_BGSaund(m_idLevel);
        yield return C_Preloader.IEStartPreloader();


        // The first transition only sets the flag; every later one shows an interstitial between
        // the two preloader calls.
        if (m_isFirst == false)
        {
            m_isFirst = true;
        }
        else
        {
            YManager.InterstitialShow();
        }

        f_CloseLevel();
        
        if (m_idLevel < 11)
        {
            f_OpenLevel();
            yield return C_Preloader.IEDonePreloader();
        }
        else if (m_idLevel >= 11)
        {
            SceneManager.LoadScene(0);
        }
    }
}
