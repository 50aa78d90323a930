/*
 * Drives the sequin tool used after the letters are painted: it slides between spots along its own
 * pair of animation curves, and while dragged it casts a ray from its mh_ray point and calls
 * f_UsedSequins on any collider tagged Latters it hits. Releasing sends it back to its rest spot
 * at 1, -0.4. Its mouse handlers do not check C_Variable.m_activMove; the box collider, switched
 * off while it travels, decides when it can be grabbed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_SequinsLatters : MonoBehaviour
{
	[SerializeField]
	private Transform mh_ray;
	[SerializeField]
	private AnimationCurve ac_moveX;
	[SerializeField]
	private AnimationCurve ac_moveY;
	[SerializeField]
	private GameObject mh_particle;

	private Transform mh_trans;

	public void f_StartGame()
    {
		mh_trans = transform;
		mh_trans.localPosition = new Vector3(2.5f, -0.4f, mh_trans.localPosition.z);
		mh_particle.SetActive(false);
		GetComponent<BoxCollider>().enabled = true;
	}
	public void f_ActivGame()
    {
		C_Finger.mc_this.m_fingerWork = false;
		f_SetPos(1f, -0.4f, true);
	}

	public void f_SetPos(float _x, float _y, bool _activ)
	{
		mh_particle.SetActive(false);
		C_Variable.mc_this.m_activMove = false;
		GetComponent<BoxCollider>().enabled = false;
		// Keys 0 and 1 of each curve are moved to the current and target coordinates, so Evaluate
		// over 0 to 1 travels between them; each curve needs at least two keys.
		Keyframe startX = new Keyframe(0, mh_trans.localPosition.x);
		Keyframe endX = new Keyframe(1, _x);
		ac_moveX.MoveKey(0, startX);
		ac_moveX.MoveKey(1, endX);
		Keyframe startY = new Keyframe(0, mh_trans.localPosition.y);
		Keyframe endY = new Keyframe(1, _y);
		ac_moveY.MoveKey(0, startY);
		ac_moveY.MoveKey(1, endY);
		StartCoroutine("IEMoveSequins", _activ);
	}

	IEnumerator IEMoveSequins(bool _activ)
	{
		C_SaundMananger.mc_this.f_Saund(5);
		float _step = 0;
		while (_step < 1)
		{
			// One unit per second, so the trip takes about a second.
			_step += 1 * Time.deltaTime;
			mh_trans.localPosition = new Vector3(ac_moveX.Evaluate(_step), ac_moveY.Evaluate(_step), mh_trans.localPosition.z);
			yield return null;
		}

		// Input is allowed again only when the move was started with _activ true.
		GetComponent<BoxCollider>().enabled = _activ;


		//Подсвечиваю пушку, если игрок не понимает, что нужно делать
		if (!C_Finger.mc_this.m_fingerWork)
		{
			C_Finger.mc_this.f_FingerMuve(mh_trans.localPosition, new Vector2(0, 0),true);
		}
	}

    private void OnMouseDown()
    {
		C_Finger.mc_this.f_FingerDone();
		// Grabbing stops a move in progress and shows the particle object while the tool is held.
		StopCoroutine("IEMoveSequins");
		mh_particle.SetActive(true);
	}

	private void OnMouseDrag()
	{
		Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		mousePos.z = mh_trans.position.z;
		mh_trans.position = mousePos;

		// Runs along world forward for 10 units; each frame it hits a letter counts toward that
		// letter's sequin timer.
		Ray _ray = new Ray(mh_ray.position, Vector3.forward);
		RaycastHit hit;
		if (Physics.Raycast(_ray, out hit, 10))
		{
			if (hit.collider.CompareTag("Latters"))
			{
				C_SaundMananger.mc_this.f_SaundLoop(4);
				hit.collider.GetComponent<C_Latters>().f_UsedSequins();
			}
		}
	}

	private void OnMouseUp()
	{
		C_SaundMananger.mc_this.f_StopSaundLoop();
		f_SetPos(1f, -0.4f, true);
	}
}
