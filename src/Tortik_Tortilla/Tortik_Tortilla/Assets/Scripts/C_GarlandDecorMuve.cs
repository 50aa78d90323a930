/*
 * Lets the player drag a garland decoration while C_PanelDecor._idDecorWork is 1, using Unity's
 * mouse events on its own collider. f_StartGame sets a fixed tilt, position and small scale,
 * records that local position as home and parents the item under C_PanelDecor's parent 1.
 * Releasing over a "Panel" collider flies it back home and restores the tilt and scale. Any other
 * spot reparents it under parent 4, spawns particles, straightens it and grows it in place. Both
 * endings call f_OnOffCollider(false) and re-enable the item's BoxCollider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_GarlandDecorMuve : MonoBehaviour
{
    Transform mh_trans;
    Vector3 _startPos;
    public void f_StartGame()
    {
        mh_trans = transform;
        mh_trans.rotation = new Quaternion(0, 0, -0.6f, 1);
        mh_trans.localPosition = new Vector3(0.036f, 0.322f, -0.1f);
        mh_trans.localScale = new Vector3(0.3f, 0.3f, 1);
        _startPos = mh_trans.localPosition;
        mh_trans.parent = C_PanelDecor.mc_this.f_GetParent(1).transform;
    }
    /// <summary>
    /// The collider stays off until IEMove ends, so a new press can't restart the item
    /// mid-animation.
    /// </summary>
    private void f_SetPos(float _x, float _y, bool _activ)
    {
        GetComponent<BoxCollider>().enabled = false;
        if(_activ == false)
        {
            mh_trans.parent = C_PanelDecor.mc_this.f_GetParent(4).transform;
            // z is 1 during the scale-in; IEMove sets it to 0 afterwards.
            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, 1);
        }
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IEMove", _activ);
    }
    IEnumerator IEMove(bool _activ)
    {
        float _step = 0;
        if (_activ == true)
        {
            mh_trans.rotation = new Quaternion(0, 0, -0.6f, 1);
            mh_trans.localScale = new Vector3(0.3f, 0.3f, 1);
            while (_step < 1f)
            {
                // At rate 2 the flight home lasts about half a second. The last frame can push
                // _step past 1, so localPosition is set to _startPos exactly afterwards.
                _step += 2 * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }
            mh_trans.localPosition = _startPos;
        }
        if (_activ == false)
        {
            C_Particle.f_ActivParticle(mh_trans.position, -0.5f);
            mh_trans.rotation = new Quaternion(0, 0, 0, 1);
            while (_step < 1f)
            {
                _step += 1 * Time.deltaTime;
                mh_trans.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1);
                yield return null;
            }
            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, 0);
        }
        C_PanelDecor.mc_this.f_OnOffCollider(false);
        GetComponent<BoxCollider>().enabled = true;
    }
    private void OnMouseDown()
    {
        if (C_PanelDecor._idDecorWork == 1)
        {
            // A press lifts the item under parent 1 at full size with no tilt before dragging,
            // which is why the return path restores the 0.3 scale and the tilt.
            mh_trans.parent = C_PanelDecor.mc_this.f_GetParent(1).transform;
            mh_trans.rotation = new Quaternion(0, 0, 0, 1);
            mh_trans.localScale = new Vector3(1, 1, 1);
            C_PanelDecor.mc_this.f_OnOffCollider(true);
        }
    }
    private void OnMouseDrag()
    {
        if (C_PanelDecor._idDecorWork == 1)
        {
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePos.z = -1;
            mh_trans.position = mousePos;
        }

    }
    private void OnMouseUp()
    {
        if(C_PanelDecor._idDecorWork == 1)
        {
            // The drop test casts from the item along world forward, up to 10 units.
            Ray ray = new Ray(mh_trans.position, Vector3.forward);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 10))
            {
                if (hit.collider.CompareTag("Panel"))
                {
                    f_SetPos(_startPos.x, _startPos.y, true);
                }
                else
                {
                    f_SetPos(mh_trans.localPosition.x, mh_trans.localPosition.y, false);
                }
            }
            else
            {
                f_SetPos(mh_trans.localPosition.x, mh_trans.localPosition.y, false);
            }
        }            
    }
}
