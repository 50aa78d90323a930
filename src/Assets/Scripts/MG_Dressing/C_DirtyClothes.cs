/*
 * Lets the player drag a set of dirty clothes off the character into a basket. While worn, the
 * three pieces in mt_dress sit on per-character anchors chosen by C_Player._idPlayers; when
 * grabbed, they move to a shared work parent. On release, a ray from this object looks for a
 * collider tagged Korzina. A hit reparents onto the basket, flies in along ac_moveX/ac_moveY and
 * then asks C_MG_Dressing for the next dress; a miss glides back and dresses the character again.
 * C_Variable.m_activMove gates all input and is cleared during each move.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_DirtyClothes : MonoBehaviour
{
    /// <summary>
    /// These three arrays are indexed by _idPlayers, so each needs an entry for every character id.
    /// </summary>
    [SerializeField] Transform[] mt_dressPlayerParent;
    [SerializeField] Transform[] mt_dressPlayerLeftParent;
    [SerializeField] Transform[] mt_dressPlayerRightParent;
    [SerializeField] Transform mt_dressWorkParent;
    [SerializeField] Transform[] mt_dress;
    [SerializeField] SpriteRenderer ms_spriteRendereBady;
    [SerializeField] SpriteRenderer ms_spriteRendereLeft;
    [SerializeField] SpriteRenderer ms_spriteRendereRight;
    [SerializeField] AnimationCurve ac_moveX;
    [SerializeField] AnimationCurve ac_moveY;
    Transform mh_trans;
    public void f_StartGame()
    {
        mh_trans = transform;
        f_OnPlayer();
        // Raising the shared flag is what lets the mouse handlers below accept input.
        C_Variable.mc_this.m_activMove = true;
    }
    private void OnMouseDown()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            C_SaundMananger.mc_this.f_Saund(24);
            C_Finger.mc_this.f_FingerDone();
            C_Animation.mc_this.f_Dealing(C_Player.mc_this._idPlayers);
            f_OffPlayer();
        }
    }
    void OnMouseDrag()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            Vector3 _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            _pos.z = 0f;
            mh_trans.position = _pos;
        }
    }
    private void OnMouseUp()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            // The ray starts at this object and points along its forward axis for up to 10 units,
            // so the basket collider must lie in front of it.
            Ray _ray = new Ray(mh_trans.position, transform.forward);
            RaycastHit _hit;
            if (Physics.Raycast(_ray, out _hit, 10f))
            {
                if (_hit.collider.CompareTag("Korzina"))
                {
                    C_Animation.mc_this.f_Happy(C_Player.mc_this._idPlayers);
                    mh_trans.parent = _hit.collider.transform;
                    // With false, IEMove ignores the path stored in C_Variable and follows
                    // ac_moveX and ac_moveY instead, read in the basket's local space after this
                    // reparent.
                    f_SetPos(0, 0, false);
                }
                else
                {
                    f_SetPos(0, 0, true);
                }
            }
            else
            {
                f_SetPos(0, 0, true);
            }
        }
    }
    void f_SetPos(float _x, float _y, bool _activ)
    {
        // Stops any running glide so two coroutines don't write the position at once.
        StopCoroutine("IEMove");
        C_SaundMananger.mc_this.f_Saund(24);
        C_Variable.mc_this.m_activMove = false;
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IEMove", _activ);
    }
    IEnumerator IEMove(bool _activ)
    {
        C_SaundMananger.mc_this.f_Saund(5);
        float _step = 0;
        if(_activ)
        {
            while (_step < 1)
            {
                _step += 1.5f * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }
            // After gliding back, depth is set to -0.2 before the pieces are reattached to the
            // character.
            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, -0.2f);
            f_OnPlayer();
            C_Variable.mc_this.m_activMove = true;
        }
        else
        {
            // Only the first key of each curve is moved to the current position; the later keys
            // stay as set in the inspector.
            Keyframe _startX = new Keyframe(0, mh_trans.localPosition.x);
            Keyframe _startY = new Keyframe(0, mh_trans.localPosition.y);
            ac_moveX.MoveKey(0, _startX);
            ac_moveY.MoveKey(0, _startY);
            float _z = mh_trans.localPosition.z;
            while (_step < 1)
            {
                _step += 1.2f * Time.deltaTime;
                mh_trans.localPosition = new Vector3(ac_moveX.Evaluate(_step), ac_moveY.Evaluate(_step), _z);
                // Past halfway the depth switches to -0.3 for the rest of the flight; at 1.2 per
                // second that happens after about 0.42 seconds.
                if(_step > 0.5f)
                {
                    _z = -0.3f;
                }
                yield return null;
            }
            // This branch leaves m_activMove false and hands control to C_MG_Dressing to slide the
            // basket out.
            C_Particle.f_ActivParticle(mh_trans.position, -2);
            C_MG_Dressing.mc_this.f_NextDress();
        }
    }
    void f_OffPlayer()
    {
        // Assigning parent keeps each piece's world pose while detaching it from the character.
        mt_dress[0].parent = mt_dressWorkParent;
        mt_dress[1].parent = mt_dressWorkParent;
        mt_dress[2].parent = mt_dressWorkParent;
    }
    void f_OnPlayer()
    {
        // Picks the anchors for the current character, then zeroes local rotation (Quaternion
        // 0,0,0,1 is identity) and position so each piece snaps onto its anchor.
        mt_dress[0].parent = mt_dressPlayerParent[C_Player.mc_this._idPlayers];
        mt_dress[1].parent = mt_dressPlayerLeftParent[C_Player.mc_this._idPlayers];
        mt_dress[2].parent = mt_dressPlayerRightParent[C_Player.mc_this._idPlayers];
        mt_dress[0].localRotation = new Quaternion(0, 0, 0, 1);
        mt_dress[1].localRotation = new Quaternion(0, 0, 0, 1);
        mt_dress[2].localRotation = new Quaternion(0, 0, 0, 1);
        mt_dress[0].localPosition = new Vector3(0, 0, 0);
        mt_dress[1].localPosition = new Vector3(0, 0, 0);
        mt_dress[2].localPosition = new Vector3(0, 0, 0);
    }
}
