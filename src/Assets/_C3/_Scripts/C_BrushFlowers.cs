/*
 * A draggable brush for the flower-painting step. f_StartGame parks the brush and hands textures,
 * targets and sprites to C_Drawing. f_ActivGame turns off the finger hint and glides the brush to
 * its rest spot. While C_Variable's m_activMove is true, a press starts a stroke, a drag follows
 * the pointer and paints at the mh_ray tip, and a release ends the stroke and glides the brush
 * back. The flag is off during every glide, so input is ignored until the brush arrives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_BrushFlowers : MonoBehaviour
{
	[SerializeField] private Transform mh_ray;

	[SerializeField] private Texture2D[] mh_textureFlowers;
	[SerializeField] private Transform[] mh_transFlowers;
	[SerializeField] private Sprite[] ms_spriteFlowers;
	[SerializeField] private Color m_color;

	[SerializeField] private AnimationCurve ac_rotate;
	private Transform mh_trans;

	public void f_StartGame()
	{
		mh_trans = transform;
		mh_trans.localPosition = new Vector3(2.5f, -0.2f, mh_trans.localPosition.z);
		C_Drawing.mc_this.f_ActivDraw(mh_textureFlowers, mh_transFlowers, ms_spriteFlowers, m_color, 35, 5);

	}

	public void f_ActivGame()
	{
		C_Finger.mc_this.m_fingerWork = false;
		f_SetPos(1.2f, -0.25f, true);
	}

	/// <summary>
	/// Turns off the collider and m_activMove before the glide. The path is set through
	/// C_Variable.f_SetMove and read back with f_MoveX and f_MoveY for a step from 0 to 1.
	/// </summary>
	public void f_SetPos(float _x, float _y, bool _activ)
	{
		GetComponent<BoxCollider>().enabled = false;
		C_Variable.mc_this.m_activMove = false;
		C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
		StartCoroutine("IEMoveBrush", _activ);
	}

	IEnumerator IEMoveBrush(bool _activ)
	{
		C_SaundMananger.mc_this.f_Saund(5);
		float _step = 0;
		while (_step < 1)
		{
			// At rate 1 the glide lasts about one second.
			_step += 1 * Time.deltaTime;
			mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
			yield return null;
		}

		GetComponent<BoxCollider>().enabled = true;
		C_Variable.mc_this.m_activMove = _activ;
		// Shows the finger hint at the brush's new spot only when no hint is already running.
		if (!C_Finger.mc_this.m_fingerWork)
		{
			C_Finger.mc_this.f_FingerMuve(mh_trans.localPosition, new Vector2(0, 0), true);
		}
	}

	private void OnMouseDown()
	{
		if (C_Variable.mc_this.m_activMove)
		{
			// Stopping the running tilt first keeps two tilt coroutines from writing the rotation
			// at once.
			StopCoroutine("IERotate");
			StartCoroutine("IERotate", true);
			C_Drawing.mc_this.f_Down(mh_ray.position);
			C_Finger.mc_this.f_FingerDone();
		}
	}

	private void OnMouseDrag()
	{
		if (C_Variable.mc_this.m_activMove)
		{
			C_SaundMananger.mc_this.f_SaundLoop(3);
			Vector3 _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Keeps the brush's own depth, so only x and y follow the pointer.
			_pos.z = mh_trans.position.z;
			mh_trans.position = _pos;
			C_Drawing.mc_this.f_Draw(mh_ray.position);
		}
	}

	private void OnMouseUp()
	{
		if (C_Variable.mc_this.m_activMove)
		{
			StopCoroutine("IERotate");
			StartCoroutine("IERotate", false);
			C_SaundMananger.mc_this.f_StopSaundLoop();
			f_SetPos(1.2f, -0.25f, true);
			C_Drawing.mc_this.f_Up(mh_ray.position);
		}
	}

	IEnumerator IERotate(bool _activ)
	{
		if (_activ)
		{
			// Eases the rotation's raw z component from its current value toward -0.6 on press or
			// 0.6 on release, over about a third of a second at rate 3; w stays 1.
			ac_rotate.MoveKey(0, new Keyframe(0, mh_trans.localRotation.z));
			ac_rotate.MoveKey(1, new Keyframe(1, -0.6f));
		}
		else
		{
			ac_rotate.MoveKey(0, new Keyframe(0, mh_trans.localRotation.z));
			ac_rotate.MoveKey(1, new Keyframe(1, 0.6f));
		}

		float _step = 0;
		while (_step < 1)
		{
			_step += 3 * Time.deltaTime;
			mh_trans.localRotation = new Quaternion(0, 0, ac_rotate.Evaluate(_step), 1);
			yield return null;
		}
	}
}
