/*
 * A draggable wisp that paints a wide stroke from the mh_ray point, using diameter 60 and
 * mh_color. It starts off to the side at x -2.5 and glides to its resting x of -1.1 when the game
 * activates. Every placement goes through f_SetPos, which hands the current position and the
 * target to C_Variable. IEMoveWisp then samples that path and, at the end, sets the shared move
 * flag again and enables the collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_WispBoard : MonoBehaviour
{
    [SerializeField] Transform mh_ray;
    [SerializeField] Color mh_color;
    Transform mh_trans;
    public void f_StartGame()
    {
        mh_trans = transform;
        mh_trans.localPosition = new Vector3(-2.5f, -0.7f, mh_trans.localPosition.z);
        // The collider stays off until f_ActivGame's glide finishes, so the wisp can't be grabbed
        // early.
        GetComponent<BoxCollider>().enabled = false;
    }
    public void f_ActivGame()
    {
        f_SetPos(-1.1f, -0.7f, true);
    }
    void f_SetPos(float _x, float _y, bool _activ)
    {
        // Disabled for the whole glide so the wisp can't be picked up mid-move.
        GetComponent<BoxCollider>().enabled = false;
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IEMoveWisp", _activ);
    }
    IEnumerator IEMoveWisp(bool _activ)
    {
        C_SaundMananger.mc_this.f_Saund(5);
        float _step = 0;
        while(_step < 1)
        {
            // At 2 per second the glide takes about half a second.
            _step += 2 * Time.deltaTime;
            mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
            yield return null;
        }
        C_Variable.mc_this.m_activMove = true;
        GetComponent<BoxCollider>().enabled = _activ;
    }

    private void OnMouseDown()
    {
        // Clearing the shared flag stops C_DrawBoard from drawing with the mouse while the wisp is
        // held.
        C_Variable.mc_this.m_activMove = false;
        C_Drawing.mc_this.f_Diametr(60f);
        C_Drawing.mc_this.f_ChangeColor(mh_color);
        C_Drawing.mc_this.f_Down(mh_ray.position);
    }
    private void OnMouseDrag()
    {
        C_SaundMananger.mc_this.f_SaundLoop(6);
        Vector3 _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Keeps the wisp's own depth instead of the z that ScreenToWorldPoint returns.
        _pos.z = mh_trans.position.z;
        mh_trans.position = _pos;
        C_Drawing.mc_this.f_Draw(mh_ray.position);
    }
    private void OnMouseUp()
    {
        C_SaundMananger.mc_this.f_StopSaundLoop();
        C_Drawing.mc_this.f_Up(mh_ray.position);
        // After release the wisp glides back to its resting spot, which also sets m_activMove
        // again.
        f_SetPos(-1.1f, -0.7f, true);
    }
    public void f_DoneGame()
    {
        f_SetPos(-2.5f, -0.7f, true);
    }
}
