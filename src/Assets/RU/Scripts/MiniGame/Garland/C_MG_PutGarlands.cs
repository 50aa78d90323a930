/*
 * Runs the garland-placing mini-game. It shows the scene, resets ten draggable pieces and ten slot
 * highlights, and grows them in while a preview of the finished garland is shown, then fades the
 * preview. While a piece is dragged, it calls f_ActivTarget to light the slots for its id, and it
 * calls f_DiactivTarget on release. The last correct drop calls f_DoneGarland, which swaps in the
 * finished sprite, moves and rescales the garland, then enables the next button. f_Init must run
 * before any piece calls back, since it sets mc_this.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_PutGarlands : MonoBehaviour
{
    [SerializeField]
    private C_GarlandMuve[] c_garlandMuve = null;
    [SerializeField]
    private GameObject mh_bg = null;
    [SerializeField]
    private Transform mh_garland = null;
    [SerializeField]
    private GameObject mh_garlandWork = null;

    [SerializeField]
    private SpriteRenderer ms_garlandSpriteRenderer = null;
    /// <summary>
    /// Slot highlights, grouped by garland id in f_ActivTarget; ten are needed.
    /// </summary>
    [SerializeField]
    private SpriteRenderer[] ms_targetSpriteRenderer = null;

    [SerializeField]
    private Sprite[] ms_garlandSprite = null;

    /// <summary>
    /// Gives the garland's local y over the 0..1 finish animation.
    /// </summary>
    [SerializeField]
    private AnimationCurve ac_muveGarland = null;

    /// <summary>
    /// Static Cod
    /// </summary>
    public static C_MG_PutGarlands mc_this;

    public void f_Init()
    {
        // Static Start
        if (mc_this == null)
        {
            mc_this = this;
        }

        mh_bg.SetActive(false);
    }

    public void f_StartGame()
    {
        mh_bg.SetActive(true);
        // Passes the piece count to C_Variable; pieces decrement m_count and finish the game at 0.
        C_Variable.mc_this.f_SetVariable(c_garlandMuve.Length);

        // Dragging stays blocked until the grow-in in IEStartGame ends.
        C_Variable.mc_this.m_activMove = false;

        c_garlandMuve[0].f_StartGame();
        c_garlandMuve[1].f_StartGame();
        c_garlandMuve[2].f_StartGame();
        c_garlandMuve[3].f_StartGame();
        c_garlandMuve[4].f_StartGame();
        c_garlandMuve[5].f_StartGame();
        c_garlandMuve[6].f_StartGame();
        c_garlandMuve[7].f_StartGame();
        c_garlandMuve[8].f_StartGame();
        c_garlandMuve[9].f_StartGame();

        // Alpha 0 hides every highlight until a piece is dragged.
        ms_targetSpriteRenderer[0].color = new Color(1, 1, 1, 0);
        ms_targetSpriteRenderer[1].color = new Color(1, 1, 1, 0);
        ms_targetSpriteRenderer[2].color = new Color(1, 1, 1, 0);
        ms_targetSpriteRenderer[3].color = new Color(1, 1, 1, 0);
        ms_targetSpriteRenderer[4].color = new Color(1, 1, 1, 0);
        ms_targetSpriteRenderer[5].color = new Color(1, 1, 1, 0);
        ms_targetSpriteRenderer[6].color = new Color(1, 1, 1, 0);
        ms_targetSpriteRenderer[7].color = new Color(1, 1, 1, 0);
        ms_targetSpriteRenderer[8].color = new Color(1, 1, 1, 0);
        ms_targetSpriteRenderer[9].color = new Color(1, 1, 1, 0);

        ms_garlandSpriteRenderer.sprite = ms_garlandSprite[0];

        // Resets the garland to its start spot, which IEDoneGame moves it away from on completion.
        mh_garland.localPosition = new Vector3(0, 0.48f, -9);

        StartCoroutine("IEStartGame");
    }

    private IEnumerator IEStartGame()
    {
        float _step = 0;

        // At 1 per second this grow-in takes about 1.05 s.
        while(_step < 1.05f)
        {
            _step += 1 * Time.deltaTime;

            c_garlandMuve[0].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_garlandMuve[1].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_garlandMuve[2].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_garlandMuve[3].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_garlandMuve[4].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_garlandMuve[5].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_garlandMuve[6].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_garlandMuve[7].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_garlandMuve[8].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_garlandMuve[9].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));

            mh_garland.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1);

            yield return null;
        }

        // Pieces become draggable as soon as they are full size, while the preview is still
        // fading.
        C_Variable.mc_this.m_activMove = true;

        _step = 1;

        while (_step > 0)
        {
            // Fades the preview alpha from 1 to 0 in about 0.83 s at 1.2 per second.
            _step -= 1.2f * Time.deltaTime;

            ms_garlandSpriteRenderer.color = new Color(1, 1, 1, _step);

            yield return null;
        }

        C_Finger.mc_this.f_FingerMuve(-0.5f, 0.5f, false);
    }

    public void f_ActivTarget(int _idTarget)
    {
        // Id 0 lights slots 0–3, id 1 lights slots 4–6 and id 2 lights slots 7–9; any other id
        // lights nothing.
        switch(_idTarget)
        {
            case 0:
                ms_targetSpriteRenderer[0].color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(0.7f));
                ms_targetSpriteRenderer[1].color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(0.7f));
                ms_targetSpriteRenderer[2].color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(0.7f));
                ms_targetSpriteRenderer[3].color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(0.7f));
                break;

            case 1:
                ms_targetSpriteRenderer[4].color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(0.7f));
                ms_targetSpriteRenderer[5].color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(0.7f));
                ms_targetSpriteRenderer[6].color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(0.7f));
                break;

            case 2:
                ms_targetSpriteRenderer[7].color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(0.7f));
                ms_targetSpriteRenderer[8].color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(0.7f));
                ms_targetSpriteRenderer[9].color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(0.7f));
                break;
        }
    }

    public void f_DiactivTarget()
    {
        ms_targetSpriteRenderer[0].color = new Color(1, 1, 1, 0f);
        ms_targetSpriteRenderer[1].color = new Color(1, 1, 1, 0f);
        ms_targetSpriteRenderer[2].color = new Color(1, 1, 1, 0f);
        ms_targetSpriteRenderer[3].color = new Color(1, 1, 1, 0f);
        ms_targetSpriteRenderer[4].color = new Color(1, 1, 1, 0f);
        ms_targetSpriteRenderer[5].color = new Color(1, 1, 1, 0f);
        ms_targetSpriteRenderer[6].color = new Color(1, 1, 1, 0f);
        ms_targetSpriteRenderer[7].color = new Color(1, 1, 1, 0f);
        ms_targetSpriteRenderer[8].color = new Color(1, 1, 1, 0f);
        ms_targetSpriteRenderer[9].color = new Color(1, 1, 1, 0f);
    }

    public void f_DoneGarland()
    {
        C_Particle.f_NextLevel();

        ms_garlandSpriteRenderer.sprite = ms_garlandSprite[1];
        // Alpha goes back to 1 because IEStartGame left the renderer faded to 0.
        ms_garlandSpriteRenderer.color = new Color(1, 1, 1, 1);

        mh_garlandWork.SetActive(false);

        StartCoroutine("IEDoneGame");
    }

    private IEnumerator IEDoneGame()
    {
        float _step = 0;

        // For the first second, y follows ac_muveGarland; the second loop then rescales over about
        // 1.05 s.
        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;

            mh_garland.localPosition = new Vector3(0, ac_muveGarland.Evaluate(_step), -9);

            yield return null;
        }

        _step = 0;

        while (_step < 1.05f)
        {
            _step += 1 * Time.deltaTime;

            mh_garland.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1);

            yield return null;
        }

        // The next button appears only after both animations end.
        C_ButtonNext_Garlands.mc_this.f_ActivButton();
    }

    public void f_DoneGame()
    {
        mh_bg.SetActive(false);
    }
}
