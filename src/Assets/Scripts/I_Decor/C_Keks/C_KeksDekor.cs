/*
 * A cake item spawned from the panel that is dragged only while decor mode 2 is active. A mouse
 * press picks it up by raycast, and it then follows the cursor. On release it either sticks to a
 * target, swaps places with another cake, or flies back to its spawn point and is destroyed. A
 * placed cake is moved under decor parent 5 and plays a grow animation. The panel collider is on
 * only while a drag is in progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_KeksDekor : MonoBehaviour
{
    private Transform mh_trans;

    private Vector3 _startPos;
    private RaycastHit2D mr_hit;

    private bool _activ;

    /// <summary>
    /// Call this right after instantiation. The spawn position becomes the return point for every
    /// failed drop.
    /// </summary>
    public void f_StartGame()
    {
        mh_trans = transform;
        _startPos = mh_trans.localPosition;
        _activ = false;
    }

    /// <summary>
    /// Inside this method, _activ is the parameter, not the field. True means fly back to (_x, _y)
    /// and be destroyed. False means stay in place under decor parent 5 with z set to -0.5. The
    /// collider stays off until IEMove finishes.
    /// </summary>
    private void f_SetPos(float _x, float _y, bool _activ)
    {
        GetComponent<BoxCollider>().enabled = false;
        if (!_activ)
        {
            mh_trans.parent = C_PanelDecor.mc_this.f_GetParent(5).transform;
            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, -0.5f);
        }
        else
        {
            C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        }
        StartCoroutine("IEMove", _activ);
    }
    private IEnumerator IEMove(bool _activ)
    {
        float _step = 0f;

        if (_activ)
        {
            // At rate 2 per second the step passes 1 after about half a second, which is about 30
            // frames at 60 fps.
            while (_step < 1f)
            {
                _step += 2f * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }
            // Destroy takes effect at the end of the frame, so the two lines after the branches
            // still run for this object.
            Destroy(gameObject);
        }
        if (!_activ)
        {
            // Depth is set equal to local y, so placed cakes are layered by their height.
            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, mh_trans.localPosition.y);
            _step = 0f;
            while (_step < 1f)
            {
                _step += 1f * Time.deltaTime;
                mh_trans.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1f);
                yield return null;
            }
        }
        C_PanelDecor.mc_this.f_OnOffCollider(false);
        GetComponent<BoxCollider>().enabled = true;
    }

    private void Update()
    {
        // Input is handled only in mode 2. Picking uses a 3D raycast of up to 10 units from the
        // camera.
        if (C_PanelDecor._idDecorWork == 2)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Ray mr_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(mr_ray, out RaycastHit hit, 10f))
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
                    mousePos.z = -2f;
                    mh_trans.position = mousePos;
                }
                else
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        // Drops are checked in order. First, f_Ray casts a 2D ray on layer 8 for a
                        // KeksTarget and places the cake itself if it finds one. Only if that
                        // fails is a 3D ray cast along +z from the cake.
                        if (!f_Ray())
                        {
                            C_SaundMananger.mc_this.f_Saund(0);
                            Ray r = new Ray(mh_trans.position, Vector3.forward);
                            if (Physics.Raycast(r, out RaycastHit hit, 10f))
                            {
                                if (hit.collider.CompareTag("Panel"))
                                {
                                    f_SetPos(_startPos.x, _startPos.y, true);
                                }
                                else if (hit.collider.CompareTag("Keks"))
                                {
                                    // Landing on another cake places this one and sends the other
                                    // back through f_ReturnKeks, which destroys that cake after
                                    // its flight.
                                    f_SetPos(mh_trans.localPosition.x, mh_trans.localPosition.y, false);
                                    hit.collider.GetComponent<C_KeksDekor>().f_ReturnKeks();
                                }
                                else
                                {
                                    f_SetPos(_startPos.x, _startPos.y, true);
                                }
                            }
                            else
                            {
                                f_SetPos(_startPos.x, _startPos.y, true);
                            }
                        }
                        C_PanelDecor.mc_this.f_OnOffCollider(false);
                        _activ = false;
                    }
                }
            }
        }
    }

    private bool f_Ray()
    {
        bool _work = false;
        // The mask 1 << 8 limits the 2D ray to layer 8, and its length is 1.
        mr_hit = Physics2D.Raycast(mh_trans.position, Vector3.forward, 1f, 1 << 8);
        if (mr_hit.collider != null)
        {
            if (mr_hit.collider.CompareTag("KeksTarget"))
            {
                C_SaundMananger.mc_this.f_Saund(8);
                f_SetPos(mh_trans.localPosition.x, mh_trans.localPosition.y, false);
                _work = true;
            }
        }
        return _work;
    }

    /// <summary>
    /// Restores the spawn depth first, then flies home and is destroyed at the end of the flight.
    /// </summary>
    public void f_ReturnKeks()
    {
        mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, _startPos.z);
        f_SetPos(_startPos.x, _startPos.y, true);
    }

}
