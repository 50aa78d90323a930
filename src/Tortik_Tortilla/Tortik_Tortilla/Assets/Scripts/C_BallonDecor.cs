/*
 * Lets the player drag a decoration while C_PanelDecor._idDecorWork is 0, polling the mouse in
 * Update instead of using mouse events. f_StartGame must run first, since it caches the transform
 * and the home position. On release, a forward ray from the item decides the outcome. A "Panel"
 * collider sends the item flying home and then destroys it; anything else reparents it under
 * C_PanelDecor's parent 3 and plays a scale-in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_BallonDecor : MonoBehaviour
{
    private Transform mh_trans;
    private Vector3 _startPos;
    /// <summary>
    /// Set when a click ray hits this object and cleared on release; only this flag drives the
    /// follow-the-mouse branch.
    /// </summary>
    private bool _activ;
    public void f_StartGame()
    {
        mh_trans = transform;
        _startPos = mh_trans.localPosition;
        _activ = false;
    }
    /// <summary>
    /// The parameter _activ hides the field of that name: true means fly home, false means drop in
    /// place. The collider stays off until IEMove ends, so the click ray in Update can't grab the
    /// item mid-animation.
    /// </summary>
    private void f_SetPos(float _x, float _y, bool _activ)
    {
        GetComponent<BoxCollider>().enabled = false;
        if (_activ == false)
        {
            mh_trans.parent = C_PanelDecor.mc_this.f_GetParent(3).transform;
            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, 0);
        }
        // C_Variable receives the current local position and the target before IEMove reads
        // f_MoveX and f_MoveY.
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IEMove", _activ);
    }
    IEnumerator IEMove(bool _activ)
    {
        float _step = 0;
        if (_activ)
        {
            while (_step < 1)
            {
                // At rate 2 the flight lasts about half a second; at 60 frames per second _step
                // gains about 0.033 a frame and reaches 1 after 30 frames.
                _step += 2 * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }
            Destroy(gameObject);
        }
        if (_activ == false)
        {
            _step = 0;
            while (_step < 1f)
            {
                _step += 1 * Time.deltaTime;
                mh_trans.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1);
                yield return null;
            }
        }
        C_PanelDecor.mc_this.f_OnOffCollider(false);
        GetComponent<BoxCollider>().enabled = true;
    }
    private void Update()
    {
        if (C_PanelDecor._idDecorWork == 0)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit, 20))
                {
                    if (hit.collider.gameObject == gameObject)
                    {
                        _activ = true;
                        C_PanelDecor.mc_this.f_OnOffCollider(true);
                    }
                }
            }
            if (_activ)
            {
                if (Input.GetMouseButton(0))
                {
                    Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    mousePos.z = -2;
                    mh_trans.position = mousePos;
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    Ray ray = new Ray(mh_trans.position, Vector3.forward);
                    RaycastHit hit;
                    if (Physics.Raycast(ray, out hit, 20))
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
                    C_PanelDecor.mc_this.f_OnOffCollider(false);
                    _activ = false;
                }
            }
        } 
    }
}
