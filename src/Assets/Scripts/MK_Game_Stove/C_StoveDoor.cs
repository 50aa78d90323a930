/*
 * Animates the stove door by squashing one sprite object vertically, swapping to the other and
 * stretching it back, and reports to C_MG_Stove when a close or an open finishes. Its collider is
 * on only between f_ActivDoor and the next tap. m_doneWork picks the direction: false closes the
 * door over the cake, true opens it after baking.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_StoveDoor : MonoBehaviour
{
    [SerializeField] GameObject mh_openDoor;
    [SerializeField] GameObject mh_closeDoor;
    [SerializeField] BoxCollider mh_collider;

    public void f_StartGame()
    {
        mh_openDoor.SetActive(true);
        mh_closeDoor.SetActive(false);
        mh_collider.enabled = false;
    }

    public void f_ActivDoor()
    {
        C_Finger.mc_this.f_FingerScale(new Vector2(0, 0));
        mh_collider.enabled = true;
    }

    private void OnMouseDown()
    {
        C_Finger.mc_this.f_FingerDone();
        if (C_Variable.mc_this.m_doneWork == false )
        {
            C_SaundMananger.mc_this.f_Saund(18);
            mh_collider.enabled = false;
            StartCoroutine("IECloseDor");
        }
        else if(C_Variable.mc_this.m_doneWork == true )
        {
            C_SaundMananger.mc_this.f_Saund(19);
            mh_collider.enabled = false;
            StartCoroutine("IEOpenDor");
        }
    }

    IEnumerator IECloseDor()
    {
        // At 2 per second the open door shrinks from 1 to 0.2 in about 0.4 s, then the closed door
        // grows from 0.1 to 1 in about 0.45 s.
        float _step = 1;
        while (_step > 0.2f)
        {
            _step -= 2 * Time.deltaTime;
            mh_openDoor.transform.localScale = new Vector3(1, _step, 1);
            yield return null;
        }
        mh_openDoor.SetActive(false);
        mh_closeDoor.SetActive(true);
        _step = 0.1f;
        while (_step < 1)
        {
            _step += 2 * Time.deltaTime;
            mh_closeDoor.transform.localScale = new Vector3(1, _step, 1);
            yield return null;
        }
        // The loop can overshoot 1 by one frame's step, so the scale is snapped back to exactly 1.
        mh_closeDoor.transform.localScale = new Vector3(1, 1, 1);

        C_MG_Stove.mc_this.f_DoorClose();
    }

    IEnumerator IEOpenDor()
    {
        float _step = 1;
        while (_step > 0.1f)
        {
            _step -= 2 * Time.deltaTime;
            mh_closeDoor.transform.localScale = new Vector3(1, _step, 1);
            yield return null;
        }
        mh_openDoor.SetActive(true);
        mh_closeDoor.SetActive(false);
        _step = 0.1f;
        while (_step < 1)
        {
            _step += 2 * Time.deltaTime;
            mh_openDoor.transform.localScale = new Vector3(1, _step, 1);
            yield return null;
        }
        mh_openDoor.transform.localScale = new Vector3(1, 1, 1);
        C_Particle.f_ActivParticle(new Vector3(0, 0, 0), -3);
        C_MG_Stove.mc_this.f_NextLevel();
    }
}
