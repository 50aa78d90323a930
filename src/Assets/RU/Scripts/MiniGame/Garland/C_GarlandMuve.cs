/*
 * Drag-and-drop for one garland piece. While the player drags, the piece follows the pointer. On
 * release, a forward raycast checks whether the slot behind it carries the tag for this piece's
 * id, and a coroutine flies the piece into that slot or back to its start. The shared
 * C_Variable.m_activMove flag is cleared during every flight, so only one piece moves at a time.
 * f_StartGame must run first, since it caches the transform and start position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_GarlandMuve : MonoBehaviour
{
    /// <summary>
    /// Its z is overwritten with the slot depth after a correct drop, so the z reset after the
    /// flight keeps the piece at the slot.
    /// </summary>
    private Vector3 m_startPos = new Vector3();
    private Transform mh_trans = null;
    public int _idGarland;

    public void f_StartGame()
    {
        mh_trans = transform;
        m_startPos = mh_trans.position;

        mh_trans.localRotation = new Quaternion(0, 0, Random.Range(-0.2f, 0.2f), 1);
        GetComponent<BoxCollider>().enabled = true;
    }

    public void f_StartScale(float _scale)
    {
        mh_trans.localScale = new Vector3(_scale, _scale, 1);
    }

    /// <summary>
    /// Hands the current position and target to C_Variable.f_SetMove, which f_MoveX and f_MoveY
    /// then trace; _activ decides whether the collider comes back afterwards.
    /// </summary>
    private void f_SetPos(float _x, float _y, bool _activ)
    {
        C_Variable.mc_this.m_activMove = false;
        GetComponent<BoxCollider>().enabled = false;
        C_Variable.mc_this.f_SetMove(mh_trans.position, _x, _y);

        StartCoroutine("IEMoveGarland", _activ);
    }

    private IEnumerator IEMoveGarland(bool _activ)
    {
        C_SaundMananger.mc_this.f_Saund(5);
        float _step = 0;

        while (_step < 1)
        {
            // At 1.5 per second the flight lasts about 0.67 s.
            _step += 1.5f * Time.deltaTime;
            mh_trans.position = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.position.z);
            yield return null;
        }

        // Dragging left z at -1; this restores the resting depth.
        mh_trans.position = new Vector3(mh_trans.position.x, mh_trans.position.y, m_startPos.z);

        GetComponent<BoxCollider>().enabled = _activ;

        if (!_activ)
        {
            C_Particle.f_ActivParticle(mh_trans.position, -0.1f);

            // The drop that brings the counter to 0 finishes the mini-game.
            if (C_Variable.mc_this.m_count == 0)
            {
                C_MG_PutGarlands.mc_this.f_DoneGarland();
            }
        }

        C_Variable.mc_this.m_activMove = true;
    }

    private void OnMouseDown()
    {
        C_Finger.mc_this.f_FingerDone();
    }

    private void OnMouseDrag()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            Vector3 _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // While dragged, the piece sits at z = -1, 0.2 above the pointer.
            _pos.z = -1;
            mh_trans.position = new Vector3(_pos.x, _pos.y + 0.2f, _pos.z);

            C_MG_PutGarlands.mc_this.f_ActivTarget(_idGarland);
        }
    }

    private void OnMouseUp()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            C_MG_PutGarlands.mc_this.f_DiactivTarget();

            // Casts 10 units along +z to find the slot behind the dropped piece.
            Ray ray = new Ray(mh_trans.position, Vector3.forward);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit, 10))
            {
                if (hit.collider.CompareTag(f_ReturnName(_idGarland)))
                {
                    C_Variable.mc_this.m_count--;
                    mh_trans.position = new Vector3(mh_trans.position.x, mh_trans.position.y, hit.collider.transform.position.z);
                    m_startPos.z = mh_trans.position.z;
                    
                    mh_trans.localRotation = hit.collider.transform.localRotation;
                    hit.collider.GetComponent<SpriteRenderer>().enabled = false;
                    hit.collider.GetComponent<BoxCollider>().enabled = false;

                    f_SetPos(hit.collider.transform.position.x, hit.collider.transform.position.y, false);
                }
                else
                {
                    f_SetPos(m_startPos.x, m_startPos.y, true);
                }
            }
            else
            {
                f_SetPos(m_startPos.x, m_startPos.y, true);
            }
        }
    }

    /// <summary>
    /// Maps ids 0, 1 and 2 to the tags Flower, Heart and Human.
    /// </summary>
    private string f_ReturnName(int _idGarland)
    {
        string _name = string.Empty;

        switch(_idGarland)
        {
            case 0: _name = "Flower";
                break;

            case 1: _name = "Heart";
                break;

            case 2: _name = "Human";
                break;
        }

        return _name;
    }
}
