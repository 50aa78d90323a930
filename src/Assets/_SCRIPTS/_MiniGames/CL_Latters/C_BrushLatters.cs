/*
 * Drives the brush that paints the letters: after an entrance move, pressing and dragging it feeds
 * the position of the mh_ray point to C_Drawing, and releasing sends it back to its resting spot.
 * Moves between spots use the shared path that C_Variable.f_SetMove stores and f_MoveX/f_MoveY
 * read back. C_Variable.m_activMove gates every mouse handler, so input is ignored while the brush
 * travels. Clearing _work, as C_MG_Latters.f_NextStep does, makes the brush leave after its next
 * move instead of becoming usable again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_BrushLatters : MonoBehaviour
{
	[SerializeField]
	private Transform mh_ray;
	[SerializeField]
	private Texture2D[] mh_textureLatters;
	[SerializeField]
	private Transform[] mh_transLatters;
	[SerializeField]
	private Sprite[] ms_spriteLatters;
	[SerializeField]
	private Color m_color;
	[SerializeField]
	private AnimationCurve ac_rotate;

	private Transform mh_trans;

	public bool _work;

	public void f_StartGame()
	{
		// f_StartGame caches the transform, so it must run before any other method here.
		mh_trans = transform;
		mh_trans.localPosition = new Vector3(-2.5f, -0.23f, mh_trans.localPosition.z);
		C_Drawing.mc_this.f_ActivDraw(mh_textureLatters, mh_transLatters, ms_spriteLatters, m_color, 35, 5);
		_work = true;
	}

	public void f_ActivGame()
	{
		// Clearing m_fingerWork lets IEMoveBrush show the hint finger when the brush arrives.
		C_Finger.mc_this.m_fingerWork = false;
		f_SetPos(-0.9f, -0.25f, true);
	}

	public void f_SetPos(float _x, float _y, bool _activ)
	{
		// The collider stays off during travel so the brush cannot be grabbed mid-move;
		// IEMoveBrush turns it back on only while _work is true.
		GetComponent<BoxCollider>().enabled = false;
		// Cancels a move still running before the shared path in C_Variable is overwritten.
		StopCoroutine("IEMoveBrush");
		C_Variable.mc_this.m_activMove = false;
		C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
		StartCoroutine("IEMoveBrush", _activ);
	}

	IEnumerator IEMoveBrush(bool _activ)
	{
		float _step = 0;
		while (_step < 1)
		{
			// At 1.2 per second the trip takes about 0.83 s.
			_step += 1.2f * Time.deltaTime;
			mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
			yield return null;
		}

		// Once the game has moved on, the brush is sent off to -2.5, 0 with _activ false instead
		// of re-enabling input.
		if (!_work) 
		{
			f_SetPos(-2.5f, 0f, false);
		} 
		else 
		{
			GetComponent<BoxCollider>().enabled = true;
			// A move started with _activ false leaves the mouse handlers disabled.
			C_Variable.mc_this.m_activMove = _activ;
		}

		//Подсвечиваю кисть, если игрок не понимает, что нужно делать
		if(!C_Finger.mc_this.m_fingerWork && _activ)
        {
			C_Finger.mc_this.f_FingerMuve(mh_trans.localPosition, new Vector2(0,0),true);
		}
	}

	private void OnMouseDown()
	{
		if(C_Variable.mc_this.m_activMove)
        {
			StopCoroutine("IERotate");
			// Restarting IERotate swings the brush toward -0.6 from its current angle while
			// painting.
			StartCoroutine("IERotate", true);

			C_Finger.mc_this.f_FingerDone();
			// f_Down, f_Draw and f_Up receive the mh_ray tip position, not the cursor, so strokes
			// follow that point.
			C_Drawing.mc_this.f_Down(mh_ray.position);
		}
	}

	private void OnMouseDrag()
	{
		if (C_Variable.mc_this.m_activMove)
		{
			C_SaundMananger.mc_this.f_SaundLoop(3);
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			// Keeps the brush at its own depth.
			mousePos.z = mh_trans.position.z;
			mh_trans.position = mousePos;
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
			C_SaundMananger.mc_this.f_Saund(5);

			C_Drawing.mc_this.f_Up(mh_ray.position);
			// After each stroke the brush flies back to -0.9, -0.25 and becomes draggable again.
			f_SetPos(-0.9f, -0.25f, true);
		}
	}

	IEnumerator IERotate(bool _activ)
    {
		if(_activ)
        {
			// Key 0 is reset to the current z component of the rotation so the swing starts from
			// wherever the brush is; key 1 is the target.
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
			// At 3 per second the swing lasts about a third of a second.
			_step += 3 * Time.deltaTime;
			mh_trans.localRotation = new Quaternion(0, 0, ac_rotate.Evaluate(_step), 1);
			yield return null;
        }
    }
}
