/*
 * Runs the drawing-board level. f_Init registers mc_this and hides the level. f_StartGame
 * subscribes to the next button, shows the background, and initializes the wisp, color marker and
 * board. IEStartGame then slides the panel in along ac_movePanel, turns on the wisp and drawing,
 * and shows the buttons a second later. A next click runs IEDiactivButtons: it unsubscribes, hides
 * the buttons, sends the wisp away, slides the panel back out along the same curve, and then asks
 * C_GameMananger for the next level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_DrawingBoard : MonoBehaviour
{
    [SerializeField] C_WispBoard c_wispBoard;
    [SerializeField] GameObject mh_bg;
    [SerializeField] Transform mh_panelTrans;
    [SerializeField] AnimationCurve ac_movePanel;
    public static C_MG_DrawingBoard mc_this;
    public void f_Init()
    {
        if(mc_this == null)
        {
            mc_this = this;
        }
        f_DiacivLevel();
    }
    public void f_StartGame()
    {
        // Removed again in IEDiactivButtons and f_DiacivLevel, so one next click causes only one
        // level change.
        C_NextButton.OnClicked += f_NextLevel;
        mh_bg.SetActive(true);
        c_wispBoard.f_StartGame();
        // These f_Init calls set the static mc_this on C_TargetColor and C_DrawBoard, which swatch
        // clicks and the board's Update rely on.
        FindObjectOfType<C_TargetColor>().f_Init();
        FindObjectOfType<C_DrawBoard>().f_Init();
        StartCoroutine("IEStartGame");
    }
    IEnumerator IEStartGame()
    {
        float _step = 0;
        while (_step < 1)
        {
            // At 1 per second the slide-in takes about one second.
            _step += 1 * Time.deltaTime;
            mh_panelTrans.localPosition = new Vector3(ac_movePanel.Evaluate(_step), mh_panelTrans.localPosition.y, mh_panelTrans.localPosition.z);
            yield return null;
        }
        c_wispBoard.f_ActivGame();
        // Setting the shared flag lets C_DrawBoard start following the mouse and drawing.
        C_Variable.mc_this.m_activMove = true;
        yield return new WaitForSeconds(1f);
        C_NextButton.mc_this.f_ActivButton();
        C_ReturnButton.mc_this.f_ActivButton();
    }
    void f_NextLevel()
    {
        StartCoroutine("IEDiactivButtons");
    }
    IEnumerator IEDiactivButtons()
    {
        C_Particle.f_NextLevel();
        C_NextButton.mc_this.f_DiactivButton();
        C_NextButton.OnClicked -= f_NextLevel;
        C_ReturnButton.mc_this.f_DiactivButton();
        yield return new WaitForSeconds(0.5f);
        c_wispBoard.f_DoneGame();
        // The step counts down from 1 to 0, so the panel retraces its entry path in reverse.
        float _step = 1;
        while(_step > 0)
        {
            _step -= 1 * Time.deltaTime;
            mh_panelTrans.localPosition = new Vector3(ac_movePanel.Evaluate(_step), mh_panelTrans.localPosition.y, mh_panelTrans.localPosition.z);
            yield return null;
        }
        yield return new WaitForSeconds(0.5f);
        C_GameMananger.mc_this.f_NextLevel();
    }
    public void f_DiacivLevel()
    {
        C_Drawing.mc_this.f_ClearDraw();
        // Removing a handler that was never added has no effect, so this can run at init.
        C_NextButton.OnClicked -= f_NextLevel;
        mh_bg.SetActive(false);
    }
}
