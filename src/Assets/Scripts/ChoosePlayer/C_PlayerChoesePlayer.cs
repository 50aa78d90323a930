/*
 * Slides the player figure one fixed step left or right on the character-select screen.
 * f_MovePlayer turns a direction into a step, starts walk animations on four animators, and
 * rewrites the two keys of ac_move to run from the current position to that position plus the
 * step. It then starts IEMovePlayer, which locks the player buttons, sets the arrows from
 * _idPlayers, eases the figure along the curve, and restores idle animations and buttons.
 * f_StartGame asks C_Player to choose a player and then moves one step right.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_PlayerChoesePlayer : MonoBehaviour
{
    [SerializeField] private C_ButtonPlayer c_buttonPlayer;
    [SerializeField] private AnimationCurve ac_move;
    private float m_stepDirection;
    public void f_StartGame()
    {
        C_Player.mc_this.f_ChoisePlayer();
        f_MovePlayer(1);
    }
    public void f_MovePlayer(int _direction)
    {
        // Stopping by name first lets a new press restart the slide from wherever the figure is
        // now, because the curve keys are rebuilt from f_ReturnPos below.
        StopCoroutine("IEMovePlayer");
        // Values other than -1, 0 and 1 match no case, so the previous m_stepDirection is reused.
        switch (_direction)
        {
            case -1:
                C_Animation.mc_this.f_Walk(0);
                C_Animation.mc_this.f_Walk(1);
                C_Animation.mc_this.f_Walk(2);
                C_Animation.mc_this.f_Walk(3);
                m_stepDirection = -2.85f;
                break;
            case 1:
                C_Animation.mc_this.f_Walk(0);
                C_Animation.mc_this.f_Walk(1);
                C_Animation.mc_this.f_Walk(2);
                C_Animation.mc_this.f_Walk(3);
                m_stepDirection = 2.85f;
                break;
            case 0:
                // Direction 0 only reports the move as done and leaves the step at zero, so no
                // slide is started.
                C_MG_ChoosePlayer.mc_this.f_DoneMove();
                m_stepDirection = 0;
                break;
        }
        if(m_stepDirection != 0)
        {
            Keyframe _startX = new Keyframe(0, C_Player.mc_this.f_ReturnPos());
            // Example: at x 1.0 moving right, the curve runs from 1.0 at time 0 to 3.85 at time 1.
            Keyframe _endX = new Keyframe(1, C_Player.mc_this.f_ReturnPos() + m_stepDirection);
            ac_move.MoveKey(0, _startX);
            ac_move.MoveKey(1, _endX);
            StartCoroutine("IEMovePlayer");
        }
    }
    private IEnumerator IEMovePlayer()
    {
        c_buttonPlayer.f_ActivButton(false);
        // The arrow argument is 1 when _idPlayers is 0, -1 when it is 3, and 0 for 1 or 2; any
        // other id calls nothing.
        if (C_Player.mc_this._idPlayers == 0)
        {
            C_MG_ChoosePlayer.mc_this.f_DiactivArrow(1);
        }
        else if (C_Player.mc_this._idPlayers == 3)
        {
            C_MG_ChoosePlayer.mc_this.f_DiactivArrow(-1);
        }
        else if (C_Player.mc_this._idPlayers < 3 && C_Player.mc_this._idPlayers > 0)
        {
            C_MG_ChoosePlayer.mc_this.f_DiactivArrow(0);
        }
        C_SaundMananger.mc_this.f_PlayerMuve(0);
        float _step = 0;
        while (_step < 1)
        {
            // At 0.5 per second the step reaches 1 after about two seconds of frames.
            _step += 0.5f * Time.deltaTime;
            C_Player.mc_this.f_MuvePlayer(ac_move.Evaluate(_step));
            yield return null;
        }
        C_SaundMananger.mc_this.f_PlayerStop();
        C_MG_ChoosePlayer.mc_this.f_DoneMove();
        C_Animation.mc_this.f_Iddle(0);
        C_Animation.mc_this.f_Iddle(1);
        C_Animation.mc_this.f_Iddle(2);
        C_Animation.mc_this.f_Iddle(3);
        c_buttonPlayer.f_ActivButton(true);
    }
    public void f_DoneChoise()
    {
        // Only locks the player buttons; nothing here unlocks them again.
        c_buttonPlayer.f_ActivButton(false);
    }
}
