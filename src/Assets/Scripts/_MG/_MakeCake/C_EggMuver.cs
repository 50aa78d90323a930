/*
 * Handles one egg that the player drags onto the plate. C_MG_MakeCake resets each egg with
 * f_StartGame and grows it with f_StartScale; the drag handlers then act only while the shared
 * C_Variable.m_activMove is set. A release over a Plate-tagged collider starts the breaking
 * sequence in IEMove, and any other release moves the egg back to where f_StartGame found it.
 * Because m_activMove is shared, the other eggs also ignore drags while one is animating. Each
 * broken egg increments C_Variable.m_count and turns off its own collider, and the fourth one
 * calls f_NextStep(0).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_EggMuver : MonoBehaviour
{
    [SerializeField]
    private GameObject[] mh_eggObj;
    [SerializeField]
    private Transform[] mh_brokenEgg;

    private Vector3 m_startPos;

    private Transform mh_trans;

    public void f_StartGame()
    {
        mh_trans = transform;
        // Captured on every start, so both the miss return and the final snap use the egg's scene
        // position.
        m_startPos = transform.localPosition;
        GetComponent<BoxCollider>().enabled = true;
        // Index 0 is shown while the egg is whole and index 1 after it breaks; the two halves are
        // reset to no rotation for a replay.
        mh_eggObj[0].SetActive(true);
        mh_eggObj[1].SetActive(false);
        mh_brokenEgg[0].localRotation = new Quaternion(0, 0, 0, 1);
        mh_brokenEgg[1].localRotation = new Quaternion(0, 0, 0, 1);
    }

    public void f_StartScale(float _scale)
    {
        mh_trans.localScale = new Vector3(_scale, _scale, 1.0f);
    }

    private void OnMouseDrag()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            Vector3 _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // A fixed z of -2 sets the dragged egg's depth, and the release raycast starts from
            // that depth.
            _pos.z = -2.0f;
            mh_trans.position = _pos;
        }
    }

    private void OnMouseUp()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            // Casts up to 10 units along the egg's forward axis; only a Plate-tagged hit counts.
            // Any other outcome plays sound 0 and returns the egg with dragging re-enabled.
            Ray _ray = new Ray(mh_trans.position, transform.forward);
            RaycastHit _raycastHit;
            if (Physics.Raycast(_ray, out _raycastHit, 10.0f))
            {
                if (_raycastHit.collider.CompareTag("Plate"))
                    f_SetPos(-0.25f, 0.3f, false);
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

    void f_SetPos(float _x, float _y, bool _activ)
    {
        C_Variable.mc_this.m_activMove = false;
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IEMove", _activ);
    }

    IEnumerator IEMove(bool _activ)
    {
        float _step = 0.0f;
        while (_step < 1.0f)
        {
            // Takes about half a second at a rate of 2.
            _step += 2.0f * Time.deltaTime;
            mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
            yield return null;
        }
        // The two ifs are exclusive: a miss restores the whole egg and input, and a hit runs the
        // rest of the sequence.
        if(_activ)
        {
            mh_eggObj[0].SetActive(true);
            mh_eggObj[1].SetActive(false);
            C_Variable.mc_this.m_activMove = true;
        }
        if(!_activ)
        {
            C_SaundMananger.mc_this.f_Saund(9);

            mh_eggObj[0].SetActive(false);
            mh_eggObj[1].SetActive(true);

            // -0.75 + 0.1 gives a target of (-0.65, 0.4), reached over about one second before the
            // plate is told an egg was added.
            C_Variable.mc_this.f_SetMove(mh_trans.localPosition, -0.75f + 0.1f, 0.4f);
            _step = 0.0f;
            while (_step < 1.0f)
            {
                _step += 1.0f * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }

            C_PlateMakeCake.mc_this.f_AddEgg();

            _step = 0.0f;
            // The halves rotate in opposite directions until the step reaches 0.3, which takes
            // about 0.6 seconds at a rate of 0.5.
            while (_step < 0.3f)
            {
                _step += 0.5f * Time.deltaTime;
                mh_brokenEgg[0].localRotation = new Quaternion(0, 0, -_step, 1);
                mh_brokenEgg[1].localRotation = new Quaternion(0, 0, _step, 1);
                yield return null;
            }

            C_Animation.mc_this.f_Happy(C_Player.mc_this._idPlayers);

            yield return new WaitForSeconds(0.5f);
            C_SaundMananger.mc_this.f_Saund(0);
            C_Variable.mc_this.f_SetMove(mh_trans.localPosition, m_startPos.x, m_startPos.y);
            _step = 0.0f;
            while (_step < 1.0f)
            {
                _step += 2.0f * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }
            // Sets the start position exactly, whatever the last tween sample produced.
            mh_trans.localPosition = m_startPos;

            C_Variable.mc_this.m_count++;
            // The collider is turned off so this egg cannot be dragged again, while m_activMove is
            // restored for the remaining eggs.
            GetComponent<BoxCollider>().enabled = false;
            C_Variable.mc_this.m_activMove = true;

            // C_MG_MakeCake.f_StartGame resets m_count to 0, so the fourth broken egg ends this
            // stage.
            if (C_Variable.mc_this.m_count == 4)
            {
                C_MG_MakeCake.mc_this.f_NextStep(0);
            }
        }
    }
}
