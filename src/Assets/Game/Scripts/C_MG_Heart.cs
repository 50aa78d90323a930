/*
 * Runs the heart round. f_Init claims the static mc_this and hides the background. f_StartGame
 * sets m_count to the number of hearts, starts the brush and three hearts, and grows them over
 * about a second before f_ActivGame brings the brush in. After the last heart is painted,
 * f_ReturnBrush parks the brush and f_DoneGame clears the drawing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_Heart : MonoBehaviour
{
    [SerializeField] private C_Heart[] c_heart;
    [SerializeField] private C_BrushHeart c_brushHeart;
    [SerializeField] private GameObject mh_bg;

    public static C_MG_Heart mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            // Only the first instance to call f_Init becomes mc_this.
            mc_this = this;
        }

        mh_bg.SetActive(false);
    }

    public void f_StartGame()
    {
        mh_bg.SetActive(true);
        // m_count uses c_heart.Length, but only indices 0 to 2 are started and scaled, so the
        // array must hold at least three hearts.
        C_Variable.mc_this.f_SetVariable(c_heart.Length);
        c_brushHeart.f_StartGame();
        c_heart[0].f_StartGame();
        c_heart[1].f_StartGame();
        c_heart[2].f_StartGame();

        StartCoroutine("IEStartGame");
    }
    IEnumerator IEStartGame()
    {
        float _step = 0f;

        while(_step < 1f)
        {
            _step += 1f * Time.deltaTime;
            c_heart[0].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_heart[1].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_heart[2].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            yield return null;
        }

        c_brushHeart.f_ActivGame();
    }

    public void f_ReturnBrush()
    {
        // (-2.5, -0.2) is where f_StartGame placed the brush. Passing false leaves m_activMove
        // off, so the parked brush ignores the mouse.
        c_brushHeart.f_SetPos(-2.5f, -0.2f, false);
    }

    public void f_DoneGame()
    {
        C_Drawing.mc_this.f_ClearDraw();
        mh_bg.SetActive(false);
    }
}
