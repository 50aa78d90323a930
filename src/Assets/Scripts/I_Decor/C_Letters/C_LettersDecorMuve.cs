/*
 * A letters garland that sits tilted at half scale under decor parent 1 until it is dragged in
 * decor mode 1, using Unity's OnMouse callbacks. Pressing it straightens it, sets it to full scale
 * and enables the panel collider. Releasing it over an object tagged Panel sends it back to its
 * stored start. Releasing it anywhere else places it under decor parent 4 with a particle burst
 * and a grow animation. In both cases IEMove re-enables its collider and turns the panel collider
 * off at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_LettersDecorMuve : MonoBehaviour
{
    private Transform mh_trans;
    private Vector3 _startPos;

    private bool _activ;
    /// <summary>
    /// Resets the pose each round to a fixed tilt, local position and half scale. _startPos is
    /// taken before the parent changes.
    /// </summary>
    public void f_StartGame()
    {
        mh_trans = transform;
        mh_trans.rotation = new Quaternion(0f, 0f, -0.6f, 1f);
        mh_trans.localPosition = new Vector3(0.054f, -0.29f, -0.1f);
        mh_trans.localScale = new Vector3(0.5f, 0.5f, 1f);
        _startPos = mh_trans.localPosition;
        mh_trans.parent = C_PanelDecor.mc_this.f_GetParent(1).transform;
        _activ = true;
        GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// True returns the item to (_x, _y). False moves it under decor parent 4 at z 1.1. f_SetMove
    /// is called in both cases, although only the return branch samples it.
    /// </summary>
    private void f_SetPos(float _x, float _y, bool _activ)
    {
        GetComponent<BoxCollider>().enabled = false;
        if (!_activ)
        {
            mh_trans.parent = C_PanelDecor.mc_this.f_GetParent(4).transform;
            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, 1.1f);
        }
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IEMove", _activ);
    }
    private IEnumerator IEMove(bool _activ)
    {
        float _step = 0f;

        if (_activ)
        {
            // The tilt and half scale are restored before the flight home because OnMouseDown
            // removed them.
            mh_trans.rotation = new Quaternion(0f, 0f, -0.6f, 1f);
            mh_trans.localScale = new Vector3(0.5f, 0.5f, 1f);
            while (_step < 1f)
            {
                _step += 2f * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }
            // The step stops just past 1, so the position is snapped to _startPos exactly.
            mh_trans.localPosition = _startPos;
        }
        if (!_activ)
        {
            C_Particle.f_ActivParticle(mh_trans.position, -0.5f);
            mh_trans.rotation = new Quaternion(0f, 0f, 0f, 1f);
            // The step is still 0 here, and at rate 1 the grow lasts about one second.
            while (_step < 1f)
            {
                _step += 1f * Time.deltaTime;
                mh_trans.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1f);
                yield return null;
            }
            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, 1.5f);
        }
        C_PanelDecor.mc_this.f_OnOffCollider(false);
        GetComponent<BoxCollider>().enabled = true;
    }

    private void OnMouseDown()
    {
        if (_activ)
        {
            if (C_PanelDecor._idDecorWork == 1)
            {
                mh_trans.parent = C_PanelDecor.mc_this.f_GetParent(1).transform;
                mh_trans.rotation = new Quaternion(0f, 0f, 0f, 1f);
                mh_trans.localScale = new Vector3(1f, 1f, 1f);
                C_PanelDecor.mc_this.f_OnOffCollider(true);
            }
        }
    }

    private void OnMouseDrag()
    {
        if (_activ)
        {
            if (C_PanelDecor._idDecorWork == 1)
            {
                Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                mousePos.z = -1f;
                mh_trans.position = mousePos;
            }
        }
    }
    private void OnMouseUp()
    {
        if (_activ)
        {
            if (C_PanelDecor._idDecorWork == 1)
            {
                // Release test: a 3D ray along +z from the item, up to 10 units. A miss is treated
                // the same as a hit on anything not tagged Panel.
                Ray r = new Ray(mh_trans.position, Vector3.forward);
                if (Physics.Raycast(r, out RaycastHit hit, 10f))
                {
                    if (hit.collider.CompareTag("Panel"))
                    {
                        C_SaundMananger.mc_this.f_Saund(0);
                        f_SetPos(_startPos.x, _startPos.y, true);
                    }
                    else
                    {
                        C_SaundMananger.mc_this.f_Saund(8);
                        f_SetPos(mh_trans.localPosition.x, mh_trans.localPosition.y, false);
                    }
                }
                else
                {
                    C_SaundMananger.mc_this.f_Saund(8);
                    f_SetPos(mh_trans.localPosition.x, mh_trans.localPosition.y, false);
                }


            }
        }
    }

}
