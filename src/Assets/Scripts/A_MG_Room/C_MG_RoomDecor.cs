/*
 * Runs the decorating room. f_Init registers the shared instance and hides the background.
 * f_StartGame shows the background, starts the decor panels and items, and enables the Next and
 * Return buttons one second later. A Next click retracts those buttons, waits for the panel
 * controller's closing animation and then hands over to the game manager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_RoomDecor : MonoBehaviour
{
    [SerializeField] private C_GarlandDecorMuve c_garlandDecorMuve;
    [SerializeField] private C_LettersDecorMuve c_lettersDecorMuve;
    [SerializeField] private Transform mh_lettersGarland;
    [SerializeField] private Transform mh_lettersGarlandParent;
    [SerializeField] private GameObject mh_bg;

    public static C_MG_RoomDecor mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }

        mh_bg.SetActive(false);
    }

    public void f_StartGame()
    {
        // This subscription is removed again in IEDiactivButtons, so each f_StartGame call handles
        // exactly one Next click.
        C_NextButton.OnClicked += f_NextLevel;
        mh_bg.SetActive(true);
        FindObjectOfType<C_PanelController>().f_Init();
        // C_PanelDecor.mc_this must be set here, before the letters item starts, because its
        // f_StartGame reads it.
        FindObjectOfType<C_PanelDecor>().f_Init();
        mh_lettersGarland.parent = mh_lettersGarlandParent;
        c_lettersDecorMuve.f_StartGame();
        c_garlandDecorMuve.f_StartGame();
        StartCoroutine("IEStartGame");

    }

    private IEnumerator IEStartGame()
    {
        yield return new WaitForSeconds(1f);
        C_NextButton.mc_this.f_ActivButton();
        C_ReturnButton.mc_this.f_ActivButton();
    }

    private void f_NextLevel()
    {
        StartCoroutine("IEDiactivButtons");
    }
    private IEnumerator IEDiactivButtons()
    {

        C_Particle.f_NextLevel();
        C_NextButton.mc_this.f_DiactivButton();
        C_NextButton.OnClicked -= f_NextLevel;
        C_ReturnButton.mc_this.f_DiactivButton();
        // IEDoneGame is started by name on the panel controller and awaited, so the level changes
        // only after its slide-out ends.
        yield return C_PanelController.mc_this.StartCoroutine("IEDoneGame");
        yield return new WaitForSeconds(0.5f);
        C_GameMananger.mc_this.f_NextLevel();

    }

    public void f_DiacivLevel()
    {
        mh_bg.SetActive(false);
    }
}
