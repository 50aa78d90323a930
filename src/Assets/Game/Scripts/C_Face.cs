/*
 * A piece the player drags onto a face slot during the human round. OnMouseUp casts a ray along +z
 * from the piece. A hit on a collider tagged "Human" claims that slot's target point through
 * C_HumanFace.f_Used and decrements C_Variable.mc_this.m_count. The piece then glides there and
 * stays locked with its collider off. A miss glides it back to the position recorded in
 * f_StartGame. When the count reaches zero on arrival, the next button and level effect fire.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_Face : MonoBehaviour
{
    private Vector3 m_startPos;
	private Transform mh_trans;

    public void f_StartGame()
    {
        mh_trans = transform;

        // World position recorded once; every missed drop returns here.
        m_startPos = mh_trans.position;

        mh_trans.localRotation = new Quaternion(0, 0, Random.Range(-0.2f, 0.2f), 1);

        GetComponent<BoxCollider>().enabled = true;
    }
    public void f_StartScale(float _scale)
    {
        mh_trans.localScale = new Vector3(_scale, _scale, 1f);
    }
    public void f_ActivFinger()
    {
        C_Finger.mc_this.f_FingerMuve(mh_trans.position, new Vector2(-0.1f, 0.6f), true);
    }
    private void f_SetPos(float _x, float _y, bool _activ)
    {
        // Collider off during the glide so the piece cannot be grabbed mid-flight.
        GetComponent<BoxCollider>().enabled = false;
        C_Variable.mc_this.f_SetMove(mh_trans.position, _x, _y);
        StartCoroutine("IEMoveFace", _activ);
    }
    IEnumerator IEMoveFace(bool _activ)
    {
        C_SaundMananger.mc_this.f_Saund(5);
        float _step = 0f;
        while (_step < 1f)
        {
            _step += 1.5f * Time.deltaTime;
            mh_trans.position = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.position.z);
            yield return null;
        }

        // After a successful drop _activ is false, so the collider stays disabled and the piece
        // can no longer be dragged.
        GetComponent<BoxCollider>().enabled = _activ;

        if (!_activ)
        {
            C_Particle.f_ActivParticle(mh_trans.position, -0.1f);
            if (C_Variable.mc_this.m_count == 0)
            {
                C_ButtonNext_Garlands.mc_this.f_ActivButton();
                C_Particle.f_NextLevel();
            }
        }
    }
    private void OnMouseDown()
    {
        C_Finger.mc_this.f_FingerDone();
    }
    private void OnMouseDrag()
    {

        Vector3 _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        _pos.z = mh_trans.position.z;
        // Lifting by 0.3 keeps the piece visible above the pointer. C_MG_Human is asked to show
        // targets on every drag frame.
        mh_trans.position = new Vector3(_pos.x, _pos.y + 0.3f, _pos.z);

        C_MG_Human.mc_this.f_ActivTarget();
    }
    private void OnMouseUp()
    {
        C_MG_Human.mc_this.f_DiactivTarget();
        Ray ray = new Ray(mh_trans.position, Vector3.forward);
        RaycastHit hit;

        // The ray starts at the piece and looks 10 units along +z. A ray that starts inside a
        // collider does not report it, so the piece's own box is not hit.
        if (Physics.Raycast(ray, out hit, 10f))
        {
            if (hit.collider.CompareTag("Human"))
            {
                Vector2 _pos = hit.collider.GetComponent<C_HumanFace>().f_Used();
                C_Variable.mc_this.m_count--;
                // Moved 0.2 below the slot's z so it sits in front of it, and takes on the slot's
                // rotation before gliding.
                mh_trans.position = new Vector3(mh_trans.position.x, mh_trans.position.y,
                    hit.collider.transform.position.z - 0.2f);

                mh_trans.localRotation = hit.collider.transform.localRotation;
                f_SetPos(_pos.x, _pos.y, false);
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
