/*
 * Runs the player-choice screen. The arrows step C_Player._idPlayers within 0..3, and
 * C_PlayerChoesePlayer animates each change. Two balloons drift on random paths while their
 * coroutine runs. f_NextLevel, reached through the next button's event or a C_ButtonPlayer click,
 * confirms the choice and removes the buttons before C_GameMananger moves on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_ChoosePlayer : MonoBehaviour
{
    [SerializeField] private C_ButtonArrow c_buttonArrow_left;
    [SerializeField] private C_ButtonArrow c_buttonArrow_Right;
    [SerializeField] private C_PlayerChoesePlayer c_playerChoesePlayer;

    [SerializeField] private Transform mh_ballon_0, mh_ballon_1;
    [SerializeField] private AnimationCurve ac_moveBallon_0, ac_moveBallon_1;

    [SerializeField] private GameObject mh_bg;

    public int _idPlayer = 0;
    public static C_MG_ChoosePlayer mc_this;

    public void f_Init()
    {
        if (mc_this == null) mc_this = this;
        _idPlayer = 0;
        
        // Also removes any leftover next-button handler; removing one that isn't subscribed does
        // nothing.
        f_DiacivLevel();
    }

    public void f_StartGame()
    {
        C_NextButton.OnClicked += f_NextLevel;
        
        mh_bg.SetActive(true);
        // Only the right arrow slides in here; the left one slides in only through
        // f_DiactivArrow(0).
        c_buttonArrow_Right.f_ActivButton();
        c_playerChoesePlayer.f_StartGame();
        StartCoroutine("IEActivBallon");
        StartCoroutine("IEActivButtons");
    }

    public void f_NextLevel()
    {
        c_playerChoesePlayer.f_DoneChoise();
        StartCoroutine("IEDiactivButtons");
    }

    IEnumerator IEActivButtons()
    {
        yield return new WaitForSeconds(1);
        C_NextButton.mc_this.f_ActivButton();
        C_ReturnButton.mc_this.f_ActivButton();
    }
    /// <summary>
    /// Next and return buttons go at once, the arrows leave after 0.5 s, and the level changes 1 s
    /// later.
    /// </summary>
    IEnumerator IEDiactivButtons()
    {
        C_NextButton.mc_this.f_DiactivButton();
        C_NextButton.OnClicked -= f_NextLevel;
        
        C_ReturnButton.mc_this.f_DiactivButton();

        C_Player.mc_this.f_DoneChoisePlayer();
        
        yield return new WaitForSeconds(0.5f);
        c_buttonArrow_left.f_DiactivButton();
        c_buttonArrow_Right.f_DiactivButton();
        yield return new WaitForSeconds(1);
        C_GameMananger.mc_this.f_NextLevel();
    }

    /// <summary>
    /// Both arrow colliders stay off until f_DoneMove. Example: index 3 with _id 1 gives 4, clamped
    /// back to 3 with _move 0, so the character moves by zero.
    /// </summary>
    public void f_ChoosePlayer(int _id)
    {
        int _move = _id;
        C_Player.mc_this._idPlayers += _id;

        c_buttonArrow_left.f_OnOffButton(false);
        c_buttonArrow_Right.f_OnOffButton(false);
        if (C_Player.mc_this._idPlayers < 0)
        {
            C_Player.mc_this._idPlayers = 0;
            _move = 0;
        }
        else if (C_Player.mc_this._idPlayers > 3)
        {
            C_Player.mc_this._idPlayers = 3;
            _move = 0;
        }

        c_playerChoesePlayer.f_MovePlayer(_move);
    }

    public void f_DiactivArrow(int _direction)
    {
        if (_direction < 0)
            c_buttonArrow_Right.f_DiactivButton();
        else if (_direction > 0)
            c_buttonArrow_left.f_DiactivButton();
        else if (_direction == 0)
        {
            c_buttonArrow_left.f_ActivButton();
            c_buttonArrow_Right.f_ActivButton();
        }
    }

    public void f_DoneMove()
    {
        c_buttonArrow_left.f_OnOffButton(true);
        c_buttonArrow_Right.f_OnOffButton(true);
    }

    /// <summary>
    /// Key 0 is reset to the balloon's current y, so each leg starts where the last ended; key 1
    /// gets a random target between -0.1 and 0.4. Each curve needs keys at index 0 and 1.
    /// </summary>
    void f_ActivBallon()
    {
        ac_moveBallon_0.MoveKey(0, 
            new Keyframe(0, mh_ballon_0.localPosition.y));
        ac_moveBallon_0.MoveKey(1, 
            new Keyframe(1, Random.Range(-0.1f, 0.4f)));
        
        ac_moveBallon_1.MoveKey(0,
            new Keyframe(0, mh_ballon_1.localPosition.y));
        ac_moveBallon_1.MoveKey(1, 
            new Keyframe(1, Random.Range(-0.1f, 0.4f)));
    }
    
    /// <summary>
    /// Each leg lasts about 5 s at 0.2 per second; after two legs the coroutine restarts itself by
    /// name, so it never ends on its own.
    /// </summary>
    IEnumerator IEActivBallon()
    {
        f_ActivBallon();
        float _step = 0;
        while (_step < 1)
        {
            _step += 0.2f * Time.deltaTime;
            mh_ballon_0.localPosition = new Vector3(mh_ballon_0.localPosition.x,
                ac_moveBallon_0.Evaluate(_step),
                mh_ballon_0.localPosition.z);

            mh_ballon_1.localPosition = new Vector3(mh_ballon_1.localPosition.x,
                ac_moveBallon_1.Evaluate(_step),
                mh_ballon_1.localPosition.z);
            yield return null;
        }

        f_ActivBallon();
        _step = 0;
        while (_step < 1)
        {
            _step += 0.2f * Time.deltaTime;
            mh_ballon_0.localPosition = new Vector3(mh_ballon_0.localPosition.x,
                ac_moveBallon_0.Evaluate(_step),
                mh_ballon_0.localPosition.z);

            mh_ballon_1.localPosition = new Vector3(mh_ballon_1.localPosition.x,
                ac_moveBallon_1.Evaluate(_step),
                mh_ballon_1.localPosition.z);
            yield return null;
        }

        StartCoroutine("IEActivBallon");
    }
    
    public void f_DiacivLevel()
    {
        mh_bg.SetActive(false);
        
        C_NextButton.OnClicked -= f_NextLevel;
        
    }
}
