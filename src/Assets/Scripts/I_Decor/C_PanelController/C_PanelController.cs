/*
 * Drives the side panel of decor buttons. On init it pins the anchors to the screen edges, sets
 * button 0 on and the others off, then slides in the panel and then the four buttons in turn.
 * f_ActivButtons with index 0–2 slides the panel out, switches the decor set through C_PanelDecor
 * while the panel is hidden, and slides it back. Index 3 toggles the board. IEDoneGame reverses
 * the intro at the end of a level. Every motion first sets C_Variable's move, then samples f_MoveX
 * as a step runs from 0 up to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_PanelController : MonoBehaviour
{
    [SerializeField] private C_ButtonDecor[] c_buttonDecor;
    [SerializeField] private GameObject mh_board;

    [SerializeField] private Transform mh_leftAnchor;
    [SerializeField] private Transform mh_rightAnchor;

    [SerializeField] private Transform mh_panel;

    [SerializeField] private Sprite[] ms_OnButton;
    [SerializeField] private Sprite[] ms_OffButton;

    public static C_PanelController mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }

        f_StartGame();
    }

    private void f_StartGame()
    {
        // ScreenToWorldPoint of screen x 0 and Screen.width gives the world x of the left and
        // right edges, so the anchors follow the aspect ratio. Only x changes.
        mh_leftAnchor.position = new Vector3(Camera.main.ScreenToWorldPoint(Vector3.zero).x, mh_leftAnchor.position.y, mh_leftAnchor.position.z);
        mh_rightAnchor.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x, mh_rightAnchor.position.y, mh_rightAnchor.position.z);
        // Sprites are read through mc_this, so if another instance registered first, its arrays
        // are used.
        c_buttonDecor[0].f_SetSprite(mc_this.ms_OnButton[0], false);
        c_buttonDecor[1].f_SetSprite(mc_this.ms_OffButton[1], false);
        c_buttonDecor[2].f_SetSprite(mc_this.ms_OffButton[2], false);
        c_buttonDecor[3].f_SetSprite(mc_this.ms_OffButton[3], false);

        mh_board.SetActive(false);

        C_Variable.mc_this.f_SetMove(new Vector2(0.3f, 0f), -0.25f, 0f);
        StartCoroutine("IEStartGame");

    }

    private IEnumerator IEStartGame()
    {
        C_SaundMananger.mc_this.f_Saund(0);
        float _step = 0f;
        while (_step < 1f)
        {
            // Rate 2 makes the panel slide last about half a second. Each button move uses rate 4,
            // about a quarter second, so the whole intro takes about 1.5 seconds.
            _step += 2f * Time.deltaTime;
            mh_panel.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_panel.localPosition.y, mh_panel.localPosition.z);
            yield return null;
        }
        C_Variable.mc_this.f_SetMove(new Vector2(-0.2f, 0f), 0.2f, 0f);
        C_SaundMananger.mc_this.f_Saund(0);
        _step = 0f;
        while (_step < 1f)
        {
            _step += 4f * Time.deltaTime;
            c_buttonDecor[0].f_MoveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }
        C_SaundMananger.mc_this.f_Saund(0);
        _step = 0f;
        while (_step < 1f)
        {
            _step += 4f * Time.deltaTime;
            c_buttonDecor[1].f_MoveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }
        C_SaundMananger.mc_this.f_Saund(0);
        _step = 0f;
        while (_step < 1f)
        {
            _step += 4f * Time.deltaTime;
            c_buttonDecor[2].f_MoveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }
        C_SaundMananger.mc_this.f_Saund(0);
        _step = 0f;
        while (_step < 1f)
        {
            _step += 4f * Time.deltaTime;
            c_buttonDecor[3].f_MoveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }
        // Buttons 1–3 are set again with true only after all four have arrived. Button 0 keeps the
        // state set in f_StartGame.
        c_buttonDecor[1].f_SetSprite(mc_this.ms_OffButton[1], true);
        c_buttonDecor[2].f_SetSprite(mc_this.ms_OffButton[2], true);
        c_buttonDecor[3].f_SetSprite(mc_this.ms_OffButton[3], true);
    }

    /// <summary>
    /// _id indexes c_buttonDecor and both sprite arrays. Any value of 3 or more takes the board
    /// branch, so only 0–2 select decor sets.
    /// </summary>
    public void f_ActivButtons(int _id)
    {
        if (_id < 3)
        {
            c_buttonDecor[0].f_SetSprite(ms_OffButton[0], false);
            c_buttonDecor[1].f_SetSprite(ms_OffButton[1], false);
            c_buttonDecor[2].f_SetSprite(ms_OffButton[2], false);
            // The chosen button is set on after the three are set off. For example, with _id 1
            // buttons 0, 1 and 2 go off, then button 1 goes on.
            c_buttonDecor[_id].f_SetSprite(ms_OnButton[_id], false);
            StartCoroutine("IEChoiseDecor", _id);
        }
        else
        {
            C_SaundMananger.mc_this.f_Saund(7);
            // The board's visibility follows the bool returned by this f_SetSprite overload.
            mh_board.SetActive(c_buttonDecor[3].f_SetSprite(ms_OnButton[3], ms_OffButton[3]));
        }
    }

    private IEnumerator IEChoiseDecor(int _id)
    {
        // Both moves start from the panel's current local position, so they chain from wherever
        // the panel happens to be.
        C_Variable.mc_this.f_SetMove(mh_panel.localPosition, 0.3f, 0f);
        C_SaundMananger.mc_this.f_Saund(0);
        float _step = 0f;
        while (_step < 1f)
        {
            _step += 2f * Time.deltaTime;
            mh_panel.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_panel.localPosition.y, mh_panel.localPosition.z);
            yield return null;
        }
        C_Variable.mc_this.f_SetMove(mh_panel.localPosition, -0.25f, 0f);
        // Switches the set while the panel is out of view. This also updates _idDecorWork and
        // disables the decor collider.
        C_PanelDecor.mc_this.f_SetDecor(_id);
        C_SaundMananger.mc_this.f_Saund(0);
        _step = 0f;
        while (_step < 1f)
        {
            _step += 2f * Time.deltaTime;
            mh_panel.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_panel.localPosition.y, mh_panel.localPosition.z);
            yield return null;
        }
        // Buttons 0–2 are set again with true after the panel returns, and the chosen button goes
        // back on.
        c_buttonDecor[0].f_SetSprite(ms_OffButton[0], true);
        c_buttonDecor[1].f_SetSprite(ms_OffButton[1], true);
        c_buttonDecor[2].f_SetSprite(ms_OffButton[2], true);
        c_buttonDecor[_id].f_SetSprite(ms_OnButton[_id], false);
    }


    /// <summary>
    /// Public and started by name from C_MG_RoomDecor, which waits for it to finish, so renaming it
    /// breaks that call.
    /// </summary>
    public System.Collections.IEnumerator IEDoneGame()
    {
        // Enables the C_PanelDecor collider before the buttons retract.
        C_PanelDecor.mc_this.f_OnOffCollider(true);
        C_Variable.mc_this.f_SetMove(new Vector2(0.2f, 0f), -0.2f, 0f);
        float _step = 0f;
        while (_step < 1f)
        {
            _step += 4f * Time.deltaTime;
            c_buttonDecor[0].f_MoveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }
        _step = 0f;
        while (_step < 1f)
        {
            _step += 4f * Time.deltaTime;
            c_buttonDecor[1].f_MoveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }
        _step = 0f;
        while (_step < 1f)
        {
            _step += 4f * Time.deltaTime;
            c_buttonDecor[2].f_MoveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }
        _step = 0f;
        while (_step < 1f)
        {
            _step += 4f * Time.deltaTime;
            c_buttonDecor[3].f_MoveButton(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }
        // The final slide starts from wherever the panel currently is.
        C_Variable.mc_this.f_SetMove(mh_panel.localPosition, 0.3f, 0f);
        _step = 0f;
        while (_step < 1f)
        {
            _step += 2f * Time.deltaTime;
            mh_panel.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_panel.localPosition.y, mh_panel.localPosition.z);
            yield return null;
        }

    }

}
