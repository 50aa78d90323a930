/*
 * Main menu. f_Init registers the instance, shows the background, brings in Play, the Dradetec
 * button and Rate together, then Quit half a second later. f_StartGame stops that sequence so Quit
 * cannot appear after the menu closes, sends all four buttons out and asks the game manager for
 * the next level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_Start : MonoBehaviour
{
    [SerializeField] private C_Button_Quit c_quit;
    [SerializeField] private C_Button_Play c_play;
    [SerializeField] private C_Button_Rate c_rate;
    [SerializeField] private C_Button_Dradetec c_dradetec;
    [SerializeField] private GameObject mh_bg;

    public static C_MG_Start mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        mh_bg.SetActive(true);
        StartCoroutine("IEActivButtons");
    }

    private IEnumerator IEActivButtons()
    {
        C_SaundMananger.mc_this.f_Saund(0);
        c_play.f_ActivButton();
        c_dradetec.f_ActivButton();
        c_rate.f_ActivButton();
        yield return new WaitForSeconds(0.5f);
        c_quit.f_ActivButton();
    }

    public void f_StartGame()
    {
        StopCoroutine("IEActivButtons");
        C_SaundMananger.mc_this.f_Saund(0);
        c_play.f_DiactivButton();
        c_dradetec.f_DiactivButton();
        c_rate.f_DiactivButton();
        c_quit.f_DiactivButton();
        C_GameMananger.mc_this.f_NextLevel();
    }

    public void f_DiacivLevel()
    {
        mh_bg.SetActive(false);
    }

}
