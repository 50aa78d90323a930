/*
 * Runs the stove mini-game as a chain of callbacks. The cake drop arms the door, and closing the
 * door sets a 10-second timer and arms the start button. The button runs the countdown with a
 * looping sound, and the finished countdown arms the door again so that opening it ends the level.
 * C_Variable.m_doneWork tells the door which way to move, and the stove parts call back here
 * through mc_this.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_Stove : MonoBehaviour
{
    [SerializeField] C_StoveDoor c_stoveDoor;
    [SerializeField] C_CakeStove c_cakeStove;
    [SerializeField] C_ButtonStove c_buttonStove;

    [SerializeField] GameObject mh_bg;
    [SerializeField] Transform mh_timerTransform;
    [SerializeField] TextMesh mt_timer;

    public static C_MG_Stove mc_this;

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
        mh_bg.SetActive(true);
        c_stoveDoor.f_StartGame();
        c_cakeStove.f_StartGame();
        c_buttonStove.f_StartGame();
        mt_timer.text = string.Empty;
        StartCoroutine("IEActivButtons");
    }

    IEnumerator IEActivButtons()
    {
        yield return new WaitForSeconds(1);
        C_ReturnButton.mc_this.f_ActivButton();
    }

    public void f_CakeDrop()
    {
        C_Variable.mc_this.m_doneWork = false;
        c_stoveDoor.f_ActivDoor();
    }

    public void f_DoorClose()
    {
        C_Variable.mc_this.m_count = 10;
        mt_timer.text = C_Variable.mc_this.m_count.ToString();
        StartCoroutine("IETextScale");
    }

    IEnumerator IETextScale()
    {
        float _step = 0;
        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;
            mh_timerTransform.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1);
            yield return null;
        }
        c_buttonStove.f_ActivButton();
    }

    public void f_StoveWork()
    {
        StartCoroutine("IEStoveWork");
    }

    IEnumerator IEStoveWork()
    {
        C_SaundMananger.mc_this.f_SaundLoop(20);
        // The float drops by one per second of game time and the shown value truncates it: after
        // the first frame, 10 minus a small delta shows 9, and a final value such as -0.01 still
        // shows 0.
        float _step = C_Variable.mc_this.m_count;
        while (_step > 0)
        {
            _step -= 1 * Time.deltaTime;
            C_Variable.mc_this.m_count = (int)_step;
            mt_timer.text = C_Variable.mc_this.m_count.ToString(); 
            yield return null;
        }
        C_SaundMananger.mc_this.f_StopSaundLoop();
        C_Particle.f_ActivParticle(mh_timerTransform.position, -5);
        c_buttonStove.f_DoneWork();
        // Set before the door is armed so that the next door tap opens it instead of closing it.
        C_Variable.mc_this.m_doneWork = true;
        c_stoveDoor.f_ActivDoor();
    }

    public void f_NextLevel()
    {
        StartCoroutine("IEDiactivButtons");
    }

    IEnumerator IEDiactivButtons()
    {
        // Disarms the return button at once, then waits one second before handing over to
        // C_GameMananger.
        C_ReturnButton.mc_this.f_DiactivButton();
        yield return new WaitForSeconds(1);
        C_GameMananger.mc_this.f_NextLevel();
    }

    public void f_DiacivLevel()
    {
        mh_bg.SetActive(false);
    }
}
