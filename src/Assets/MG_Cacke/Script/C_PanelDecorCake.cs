/*
 * Drives cake decoration: four choice buttons slide in one after another, then a panel slides in
 * showing decoration 0. Picking a decoration swaps which of the four decor objects is visible,
 * behind a panel slide out and back. IEDoneGame plays the entry in reverse when the level ends.
 * All motion samples C_Variable's f_MoveX as _step rises from 0 past 1, and m_doneWork is false
 * while a slide runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_PanelDecorCake : MonoBehaviour
{
    /// <summary>
    /// Matched by index to mh_decor; both arrays are indexed 0..3 directly.
    /// </summary>
    [SerializeField] private C_ButtonsDecorCake[] c_buttonsDecorCake;

    [SerializeField] private Transform mh_panel;
    [SerializeField] private Transform mh_buttons;
    [SerializeField] private GameObject[] mh_decor;
    public int m_idDecor;
    public static C_PanelDecorCake mc_this;


    public void f_Init()
    {
        if (mc_this == null) mc_this = this;
        // Takes the world x of the right screen edge for this object and of the left edge for the
        // button column.
        transform.position = new Vector3(
            Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0)).x,
            transform.position.y, transform.position.z);

        mh_buttons.position = new Vector3(Camera.main.ScreenToWorldPoint(Vector3.zero).x,
            mh_buttons.position.y, mh_buttons.position.z);

        // 0.3 is the panel's hidden x; -0.26 is where it rests when shown.
        mh_panel.localPosition = new Vector3(0.3f, mh_panel.localPosition.y,
            mh_panel.localPosition.z);

        mh_decor[0].SetActive(false);
        mh_decor[1].SetActive(false);
        mh_decor[2].SetActive(false);
        mh_decor[3].SetActive(false);

        c_buttonsDecorCake[0].f_StartGame();
        c_buttonsDecorCake[1].f_StartGame();
        c_buttonsDecorCake[2].f_StartGame();
        c_buttonsDecorCake[3].f_StartGame();
    }

    public void f_ActivDecor()
    {
        StartCoroutine("IEActivDecor");
    }

    /// <summary>
    /// Button 0 is disabled because decoration 0 is the one shown when the panel arrives.
    /// </summary>
    IEnumerator IEActivDecor()
    {
        f_OnOffButtons(0);
        // Each button travels from x -0.25 to 0.2 in about 0.4 s at 2.5 per second, about 1.6 s
        // for all four.
        C_Variable.mc_this.f_SetMove(new Vector2(-0.25f, 0), 0.2f, 0);
        float _step = 0;
        while (_step < 1)
        {
            _step += 2.5f * Time.deltaTime;
            c_buttonsDecorCake[0].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }

        _step = 0;
        while (_step < 1)
        {
            _step += 2.5f * Time.deltaTime;
            c_buttonsDecorCake[1].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }

        _step = 0;
        while (_step < 1)
        {
            _step += 2.5f * Time.deltaTime;
            c_buttonsDecorCake[2].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }

        _step = 0;
        while (_step < 1)
        {
            _step += 2.5f * Time.deltaTime;
            c_buttonsDecorCake[3].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }

        C_Variable.mc_this.f_SetMove(new Vector2(0.3f, 0), -0.26f, 0);
        f_OnOffDecor(0);
        _step = 0;
        while (_step < 1)
        {
            _step += 2 * Time.deltaTime;
            mh_panel.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step),
                mh_panel.localPosition.y,
                mh_panel.localPosition.z);
            yield return null;
        }
        // Only from here can decorations be chosen and the next button used.
        C_Variable.mc_this.m_doneWork = true;
        C_Variable.mc_this.m_activMove = true;
        C_NextButton.mc_this.f_ActivButton();
    }

    public void f_ChoeseDecor(int _id)
    {
        // The string overload passes _id as the coroutine's single argument.
        m_idDecor = _id;
        StartCoroutine("IEChoeseDecor", _id);
    }

    /// <summary>
    /// m_doneWork stays false for the whole out-and-in slide, about 1 s at 2 per second.
    /// </summary>
    IEnumerator IEChoeseDecor(int _id)
    {
        C_Variable.mc_this.m_doneWork = false;
        f_OnOffButtons(_id);
        C_Variable.mc_this.f_SetMove(new Vector2(-0.26f, 0), 0.3f, 0);
        float _step = 0;
        while (_step < 1)
        {
            _step += 2 * Time.deltaTime;
            mh_panel.localPosition = new Vector3
                (C_Variable.mc_this.f_MoveX(_step),
                    mh_panel.localPosition.y,
                    mh_panel.localPosition.z);
            yield return null;
        }

        // The swap happens while the panel is out at x 0.3.
        f_OnOffDecor(_id);
        C_Variable.mc_this.f_SetMove(new Vector2(0.3f, 0), -0.26f, 0);
        _step = 0;
        while (_step < 1)
        {
            _step += 2 * Time.deltaTime;
            mh_panel.localPosition = new Vector3
                (C_Variable.mc_this.f_MoveX(_step),
                    mh_panel.localPosition.y,
                    mh_panel.localPosition.z);
            yield return null;
        }

        C_Variable.mc_this.m_doneWork = true;
    }

    /// <summary>
    /// Enables all four, then disables the chosen one, so the current decoration can't be picked
    /// again; an index outside 0..3 throws after all four are enabled.
    /// </summary>
    void f_OnOffButtons(int _idButton)
    {
        c_buttonsDecorCake[0].f_ActivButtons(true);
        c_buttonsDecorCake[1].f_ActivButtons(true);
        c_buttonsDecorCake[2].f_ActivButtons(true);
        c_buttonsDecorCake[3].f_ActivButtons(true);
        c_buttonsDecorCake[_idButton].f_ActivButtons(false);
    }

    void f_OnOffDecor(int _idDecor)
    {
        mh_decor[0].SetActive(false);
        mh_decor[1].SetActive(false);
        mh_decor[2].SetActive(false);
        mh_decor[3].SetActive(false);
        mh_decor[_idDecor].SetActive(true);
    }

    /// <summary>
    /// Public so C_MG_CakeMode can yield on it and resume only after the last button leg; clears
    /// both flags so nothing can be chosen during the exit.
    /// </summary>
    public IEnumerator IEDoneGame()
    {
        C_Variable.mc_this.m_doneWork = false;
        C_Variable.mc_this.m_activMove = false;
        C_Variable.mc_this.f_SetMove(new Vector2(-0.26f, 0), 0.3f, 0);
        float _step = 0;
        while (_step < 1)
        {
            _step += 2 * Time.deltaTime;
            mh_panel.localPosition = new Vector3
                (C_Variable.mc_this.f_MoveX(_step),
                    mh_panel.localPosition.y,
                    mh_panel.localPosition.z);
            yield return null;
        }

        // Buttons return from 0.2 to -0.25 in reverse order, 3 down to 0.
        C_Variable.mc_this.f_SetMove(new Vector2(0.25f, 0), -0.2f, 0);
        _step = 0;
        while (_step < 1)
        {
            _step += 2.5f * Time.deltaTime;
            c_buttonsDecorCake[3].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }

        _step = 0;
        while (_step < 1)
        {
            _step += 2.5f * Time.deltaTime;
            c_buttonsDecorCake[2].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }

        _step = 0;
        while (_step < 1)
        {
            _step += 2.5f * Time.deltaTime;
            c_buttonsDecorCake[1].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }

        _step = 0;
        while (_step < 1)
        {
            _step += 2.5f * Time.deltaTime;
            c_buttonsDecorCake[0].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }
    }
}
