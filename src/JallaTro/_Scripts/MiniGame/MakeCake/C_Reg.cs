/*
 * Controls the rag that wipes the mud splats in the cake mini-game. f_StartGame parks it at (2.6,
 * -0.5), and f_ActivLevel slides it to (1, -0.5) and enables dragging. While it is dragged, a ray
 * from the mh_ray point fades any Mud it hits through C_Mud, which raises C_Variable.m_count. Each
 * release returns the rag to its rest point until the count reaches 4; then it slides out and the
 * game moves to step 8.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_Reg : MonoBehaviour
{
    [SerializeField]
    private Transform mh_ray = default;

    private Vector3 m_startPos;

    private Transform mh_trans;

    public void f_StartGame()
    {
        mh_trans = transform;

        mh_trans.localPosition = new Vector3(2.6f, -0.5f, mh_trans.localPosition.z);

        m_startPos = new Vector3(1f, -0.5f, mh_trans.localPosition.z);
    }

    public void f_ActivLevel()
    {
        StartCoroutine("IEActivLevel");
    }

    IEnumerator IEActivLevel()
    {
        C_Variable.mc_this.f_SetMove(new Vector2(2.6f, -0.5f), m_startPos.x, m_startPos.y);

        C_SaundMananger.mc_this.f_Saund(10);

        float _step = 0;

        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;

            mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);

            yield return 0;
        }

        C_Variable.mc_this.m_activMove = true;

        // Zeroes the shared count that C_Mud raises once per cleaned splat; each release compares
        // it against 4.
        C_Variable.mc_this.m_count = 0;
    }

    private void OnMouseDrag()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            var _mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            _mousePosition.z = mh_trans.position.z;

            mh_trans.position = _mousePosition;

            // Casts from the mh_ray child rather than the rag's pivot, up to 10 units along its
            // forward axis. The loop sound plays only while the hit is tagged Mud.
            Ray _ray = new Ray(mh_ray.position, transform.forward);
            RaycastHit _hit;

            if (Physics.Raycast(_ray, out _hit, 10))
            {
                if (_hit.collider.CompareTag("Mud"))
                {
                    C_SaundMananger.mc_this.f_SaundLoop(16);

                    _hit.collider.GetComponent<C_Mud>().f_DiactivMud();
                }
                else
                {
                    C_SaundMananger.mc_this.f_StopSaundLoop();
                }
            }
            else
            {
                C_SaundMananger.mc_this.f_StopSaundLoop();
            }
        }
    }

    private void OnMouseUp()
    {
        C_SaundMananger.mc_this.f_StopSaundLoop();

        if (C_Variable.mc_this.m_activMove)
        {
            // Fewer than 4 cleaned splats sends the rag back to (1, -0.5) for another drag; 4 or
            // more sends it off to (2.6, -0.5) with _activ false.
            if(C_Variable.mc_this.m_count < 4) 
            {
                f_SetPos(m_startPos.x, m_startPos.y, true);
            }
            else
            {
                if(C_Variable.mc_this.m_count >= 4)
                {
                    f_SetPos(2.6f, -0.5f, false);
                }
            }
        }
    }

    private void f_SetPos(float _x, float _y, bool _activ)
    {
        C_SaundMananger.mc_this.f_Saund(10);

        C_Variable.mc_this.m_activMove = false;

        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);

        StartCoroutine("IEMove", _activ);
    }

    /// <summary>
    /// Half-second slide that sets m_activMove true again in both cases. Only the exit (_activ
    /// false) plays the happy animation and advances to step 8.
    /// </summary>
    IEnumerator IEMove(bool _activ)
    {
        float _step = 0;

        while (_step < 1)
        {
            _step += 2 * Time.deltaTime;

            mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);

            yield return 0;
        }

        C_Variable.mc_this.m_activMove = true;

        if(!_activ)
        {
            C_Animation.mc_this.f_Happy(C_Player.mc_this._idPlayers);
            C_MG_MakeCake.mc_this.f_NextStep(8);
        }
    }
}
