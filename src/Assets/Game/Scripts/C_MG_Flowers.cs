/*
 * Runs the two-step flowers round. f_Init claims the static mc_this and hides both backgrounds.
 * f_StartGame shows the first background, sets m_count to the number of flowers, starts the brush
 * and four paint areas, then grows them before activating the brush. f_NextFlower switches to the
 * second background and starts the drag step with four slots and four centres. f_DoneGame clears
 * the drawing and hides both backgrounds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_Flowers : MonoBehaviour
{
    [SerializeField] private C_Flowers[] c_flowers;
    [SerializeField] private C_FlowersTarget[] c_flowersTarget;
    [SerializeField] private C_FlowersCenter[] c_flowersCenter;
    [SerializeField] private C_BrushFlowers c_brushFlowers;
    [SerializeField] private GameObject[] mh_bg;

    public static C_MG_Flowers mc_this;

    public void f_Init()
    {
        // The first instance to call f_Init keeps mc_this. Later calls leave it unchanged.
        if (mc_this == null)
        {
            mc_this = this;
        }

        mh_bg[0].SetActive(false);
        mh_bg[1].SetActive(false);
    }

    public void f_StartGame()
    {
        mh_bg[0].SetActive(true);
        // The count comes from the array length, but only indices 0 to 3 are started and scaled.
        // The arrays therefore need at least four elements, and the count matches them only when
        // there are exactly four.
        C_Variable.mc_this.f_SetVariable(c_flowers.Length);
        c_brushFlowers.f_StartGame();
        c_flowers[0].f_StartGame();
        c_flowers[1].f_StartGame();
        c_flowers[2].f_StartGame();
        c_flowers[3].f_StartGame();

        StartCoroutine("IEStartGame");
    }
    IEnumerator IEStartGame()
    {
        float _step = 0f;
        while (_step < 1f)
        {
            // At 1 per second the grow-in takes about one second, with every flower given the same
            // f_ScaleItems value each frame.
            _step += 1f * Time.deltaTime;
            c_flowers[0].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_flowers[1].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_flowers[2].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_flowers[3].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            yield return null;
        }

        // The brush is activated only after the grow-in ends, so painting cannot start on
        // half-sized flowers.
        c_brushFlowers.f_ActivGame();
    }
    public void f_ReturnBrush()
    {
        // Sends the brush to (2.5, -0.2) with false once every paint area is counted.
        c_brushFlowers.f_SetPos(2.5f, -0.2f, false);
    }



    /// ///////////////////////////// Цветочки
    public void f_NextFlower()
    {
        mh_bg[0].SetActive(false);
        mh_bg[1].SetActive(true);
        C_Variable.mc_this.f_SetVariable(c_flowersCenter.Length);
        c_flowersTarget[0].f_StartGame();
        c_flowersTarget[1].f_StartGame();
        c_flowersTarget[2].f_StartGame();
        c_flowersTarget[3].f_StartGame();

        c_flowersCenter[0].f_StartGame();
        c_flowersCenter[1].f_StartGame();
        c_flowersCenter[2].f_StartGame();
        c_flowersCenter[3].f_StartGame();
        StartCoroutine("IENextFlowers");
    }
    IEnumerator IENextFlowers()
    {
        // A 0.5 s pause before the grow-in, which itself takes about 1 s.
        yield return new WaitForSeconds(0.5f);
        float _step = 0f;
        while (_step < 1f)
        {
            _step += 1f * Time.deltaTime;
            c_flowersTarget[0].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_flowersTarget[1].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_flowersTarget[2].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_flowersTarget[3].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));

            c_flowersCenter[0].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_flowersCenter[1].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_flowersCenter[2].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_flowersCenter[3].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            yield return null;
        }

        // Random.Range with ints excludes the upper bound, so one of centres 0 to 3 gets the
        // finger hint.
        c_flowersCenter[Random.Range(0,4)].f_ActivFinger();
    }
    public void f_ActivTarget()
    {
        // Called on each drag frame of a centre. Only slots whose collider is still on become
        // visible.
        c_flowersTarget[0].f_ActivTarget(C_Variable.mc_this.f_ScaleColor(0.7f));
        c_flowersTarget[1].f_ActivTarget(C_Variable.mc_this.f_ScaleColor(0.7f));
        c_flowersTarget[2].f_ActivTarget(C_Variable.mc_this.f_ScaleColor(0.7f));
        c_flowersTarget[3].f_ActivTarget(C_Variable.mc_this.f_ScaleColor(0.7f));
    }
    public void f_DiactivTarget()
    {
        // Alpha 0 hides every slot once the drag ends.
        c_flowersTarget[0].f_ActivTarget(0f);
        c_flowersTarget[1].f_ActivTarget(0f);
        c_flowersTarget[2].f_ActivTarget(0f);
        c_flowersTarget[3].f_ActivTarget(0f);
    }
    public void f_DoneGame()
    {
        C_Drawing.mc_this.f_ClearDraw();
        mh_bg[0].SetActive(false);
        mh_bg[1].SetActive(false);
    }
}
