/*
 * Moves the cake in the stove mini-game: it slides in from the left, follows the pointer while
 * dragged, and on release either settles onto a collider tagged KeksTarget and reports the drop to
 * C_MG_Stove, or slides back to its start. f_StartGame must run first because it caches the
 * transform that every other method uses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_CakeStove : MonoBehaviour
{
    Transform mh_trans;

    Vector3 m_startPos;

    public void f_StartGame()
    {
        mh_trans = transform;
        mh_trans.localPosition = new Vector3(-2.5f, mh_trans.localPosition.y, mh_trans.localPosition.z);
        // The rest x is the world x of the screen's bottom-left corner plus 0.5, applied as a
        // local x.
        m_startPos = new Vector3(Camera.main.ScreenToWorldPoint(Vector3.zero).x+0.5f, mh_trans.localPosition.y, mh_trans.localPosition.z);
        C_SaundMananger.mc_this.f_Saund(0);
        f_SetPos(m_startPos.x, m_startPos.y, true);
    }

    private void f_SetPos(float _x, float _y, bool _activ)
    {
        // The collider stays off during a slide so the cake can't be grabbed mid-move; IEMove
        // turns it back on only after a return to the start.
        GetComponent<BoxCollider>().enabled = false;
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IEMove",_activ);
    }

    IEnumerator IEMove(bool _activ)
    {
        float _step = 0;
        while (_step < 1)
        {
            // At 1.5 per second a slide lasts about 0.67 s.
            _step += 1.5f * Time.deltaTime;
            mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
            yield return null;
        }
        if (_activ)
        {
            GetComponent<BoxCollider>().enabled = true;
            C_Finger.mc_this.f_FingerMuve(mh_trans.position, new Vector2(0, 0), true);
        }
        else
        {
            C_MG_Stove.mc_this.f_CakeDrop();
        }
    }

    private void OnMouseDown()
    {
        C_Finger.mc_this.f_FingerDone();
    }

    private void OnMouseDrag()
    {
        Vector3 _mousePoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        _mousePoint.z = mh_trans.position.z;
        mh_trans.position = _mousePoint;
    }

    private void OnMouseUp()
    {
        Ray _ray = new Ray(mh_trans.position, transform.forward);
        RaycastHit _hit;
        // The ray runs 10 units along the cake's forward axis; a miss, or a hit on any collider
        // without the KeksTarget tag, sends the cake back to its start.
        if (Physics.Raycast(_ray, out _hit, 10))
        {
            if (_hit.collider.CompareTag("KeksTarget"))
            {
                C_SaundMananger.mc_this.f_Saund(17);
                mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, _hit.collider.transform.localPosition.z);
                f_SetPos(_hit.collider.transform.localPosition.x, _hit.collider.transform.localPosition.y, false);
            }
            else
            {
                C_SaundMananger.mc_this.f_Saund(0);
                f_SetPos(m_startPos.x, m_startPos.y, true); 
            }
        }
        else
        {
            C_SaundMananger.mc_this.f_Saund(0);
            f_SetPos(m_startPos.x, m_startPos.y, true); 
        }
    }
}
