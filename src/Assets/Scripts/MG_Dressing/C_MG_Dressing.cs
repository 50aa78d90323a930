/*
 * Runs the dressing level. f_Init registers mc_this and hides the background. f_StartGame
 * subscribes to the next button, shows the background, initializes C_PanelDressing, aligns the
 * basket anchor with the screen's left edge, and runs IEStartGame to slide the basket, showing the
 * return button a second later. f_NextDress slides the basket along a second path and then
 * restarts C_PanelDressing. A next click plays the done animation, unsubscribes, hides the
 * buttons, and waits for the panel's IEDoneGame before C_GameMananger moves on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_Dressing : MonoBehaviour
{
    [SerializeField] GameObject mh_bg;
    [SerializeField] Transform mh_korzinaAnhor;
    [SerializeField] Transform mh_korzina;
    
    public static C_MG_Dressing mc_this;
    public void f_Init()
    {
        if(mc_this == null)
        {
            mc_this = this;
        }
        mh_bg.SetActive(false);
    }
    public void f_StartGame()
    {
        C_NextButton.OnClicked += f_NextLevel;
        mh_bg.SetActive(true);
        FindObjectOfType<C_PanelDressing>().f_Init();
        // ScreenToWorldPoint of the zero vector gives the world point at the bottom-left screen
        // corner; its x is written into the anchor's local x, so the basket tracks the left edge
        // for any aspect ratio.
        mh_korzinaAnhor.localPosition = new Vector3(Camera.main.ScreenToWorldPoint(Vector3.zero).x, mh_korzinaAnhor.localPosition.y, mh_korzinaAnhor.localPosition.z);
        // The basket's own x starts at -0.45, which matches the start point given to C_Variable in
        // IEStartGame.
        mh_korzina.localPosition = new Vector3(-0.45f, mh_korzina.localPosition.y, mh_korzina.localPosition.z);
        C_Player.mc_this.f_DressingPlayer();
        StartCoroutine("IEStartGame");
    }
    public IEnumerator IEStartGame()
    {
        C_SaundMananger.mc_this.f_Saund(0);
        // The basket's x is sampled from C_Variable along the path set here, starting at -0.45.
        C_Variable.mc_this.f_SetMove(new Vector2(-0.45f, 0f), 0.45f, 0f);
        float _step = 0;
        while(_step < 1)
        {
            // At 1.5 per second each basket slide takes about 0.67 seconds.
            _step += 1.5f * Time.deltaTime;
            mh_korzina.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_korzina.localPosition.y, mh_korzina.localPosition.z);
            yield return null;
        }
        StartCoroutine("IEActivButtons");
    }
    IEnumerator IEActivButtons()
    {
        yield return new WaitForSeconds(1f);
        C_ReturnButton.mc_this.f_ActivButton();
    }
    public void f_NextDress()
    {
        StartCoroutine("IENextDress");
    }
    IEnumerator IENextDress()
    {
        C_SaundMananger.mc_this.f_Saund(0);
        // This path starts at 0.45, and the panel is restarted only after the slide ends.
        C_Variable.mc_this.f_SetMove(new Vector2(0.45f, 0f), -0.45f, 0f);
        float _step = 0;
        while (_step < 1)
        {
            _step += 1.5f * Time.deltaTime;
            mh_korzina.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_korzina.localPosition.y, mh_korzina.localPosition.z);
            yield return null;
        }
        C_PanelDressing.mc_this.f_StartGame();
    }
    void f_NextLevel()
    {
        StartCoroutine("IEDiactivButtons");
    }
    IEnumerator IEDiactivButtons()
    {
        C_Animation.mc_this.f_DoneWork(C_Player.mc_this._idPlayers);
        C_NextButton.mc_this.f_DiactivButton();
        // Unsubscribing here keeps a repeated next click from starting this sequence twice.
        C_NextButton.OnClicked -= f_NextLevel;
        C_ReturnButton.mc_this.f_DiactivButton();
        C_Particle.f_NextLevel();
        // Yielding on a coroutine started on C_PanelDressing waits until it finishes before the
        // level changes.
        yield return C_PanelDressing.mc_this.StartCoroutine("IEDoneGame");
        C_GameMananger.mc_this.f_NextLevel();
    }
    public void f_DiacivLevel()
    {
        mh_bg.SetActive(false);
    }
}
