/*
 * Drives a hint finger sprite with a looping scale pulse and looping moves. Each move writes its
 * start and end points into the first two keys of two animation curves, one for x and one for y.
 * Every coroutine here restarts itself by name when it reaches the end, so the motion repeats
 * until f_FingerDone stops all coroutines. f_FingerDone then resets the scale and parks the finger
 * at local position (0, -3).
 */
using System.Collections;
using UnityEngine;

public class C_Finger : MonoBehaviour
{
	[SerializeField]
	private Transform mh_finger;
	[SerializeField]
	private AnimationCurve ac_fingerMuveX;
	[SerializeField]
	private AnimationCurve ac_fingerMuveY;
	[SerializeField]
	private AnimationCurve ac_fingerScale;
	public bool m_fingerWork;
	public static C_Finger mc_this;
	public void f_Init()
	{
		if (mc_this == null)
		{
			mc_this = this;
		}
	}
	public void f_FingerScale(Vector2 pos)
	{
		StartCoroutine("IEActivScaleFinger");
		mh_finger.position = new Vector3(pos.x, pos.y, mh_finger.position.z);
	}
	private IEnumerator IEActivScaleFinger()
	{
		float _step = 0f;
		while (_step < 1f)
		{
			_step += 0.8f * Time.deltaTime;
			mh_finger.localScale = new Vector3(ac_fingerScale.Evaluate(_step), ac_fingerScale.Evaluate(_step), 1f);
			yield return null;
		}
		StartCoroutine("IEActivScaleFinger");
	}
	/// <summary>
	/// MoveKey on indices 0 and 1 expects each curve to hold at least two keys. With direction
	/// false, the finger travels vertically from startPos to donePos at world x 0; with true, it
	/// travels horizontally at world y 0.
	/// </summary>
	public void f_FingerMuve(float startPos, float donePos, bool direction)
	{
		if (!direction)
		{
			ac_fingerMuveX.MoveKey(0, new Keyframe(0f, 0f));
			ac_fingerMuveX.MoveKey(1, new Keyframe(1f, 0f));
			ac_fingerMuveY.MoveKey(0, new Keyframe(0f, startPos));
			ac_fingerMuveY.MoveKey(1, new Keyframe(1f, donePos));
		}
		else
		{
			ac_fingerMuveX.MoveKey(0, new Keyframe(0f, startPos));
			ac_fingerMuveX.MoveKey(1, new Keyframe(1f, donePos));
			ac_fingerMuveY.MoveKey(0, new Keyframe(0f, 0f));
			ac_fingerMuveY.MoveKey(1, new Keyframe(1f, 0f));
		}
		StartCoroutine("IEFingerMuve");
	}
	private IEnumerator IEFingerMuve()
	{
		float _step = 0f;
		while (_step < 1f)
		{
			_step += 0.7f * Time.deltaTime;
			mh_finger.position = new Vector3(ac_fingerMuveX.Evaluate(_step), ac_fingerMuveY.Evaluate(_step), mh_finger.position.z);
			yield return null;
		}
		StartCoroutine("IEFingerMuve");
	}
	/// <summary>
	/// Unlike the float overload, direction here picks the repeat style rather than the axis: false
	/// swings back and forth, and true replays the same one-way move.
	/// </summary>
	public void f_FingerMuve(Vector2 startPos, Vector2 donePos, bool direction)
	{
		ac_fingerMuveX.MoveKey(0, new Keyframe(0f, startPos.x));
		ac_fingerMuveY.MoveKey(0, new Keyframe(0f, startPos.y));
		ac_fingerMuveX.MoveKey(1, new Keyframe(1f, donePos.x));
		ac_fingerMuveY.MoveKey(1, new Keyframe(1f, donePos.y));
		StartCoroutine("IEFingerMuveDirection", direction);
	}
	private IEnumerator IEFingerMuveDirection(bool direction)
	{
		// Captures the start point so that, with direction false, the next leg runs from the
		// current position back here, making the finger swing between the two points.
		Vector2 pos = new Vector2(ac_fingerMuveX.Evaluate(0f), ac_fingerMuveY.Evaluate(0f));
		float _step = 0f;
		while (_step < 1f)
		{
			_step += 0.7f * Time.deltaTime;
			mh_finger.position = new Vector3(ac_fingerMuveX.Evaluate(_step), ac_fingerMuveY.Evaluate(_step), mh_finger.position.z);
			yield return null;
		}
		if (!direction)
		{
			f_FingerMuve(mh_finger.position, pos, false);
		}
		else
		{
			StartCoroutine("IEFingerMuveDirection", true);
		}
	}
	public void f_FingerDone()
	{
		m_fingerWork = true;
		StopAllCoroutines();
		mh_finger.localScale = new Vector3(1f, 1f, 1f);
		mh_finger.localPosition = new Vector3(0f, -3f, mh_finger.localPosition.z);
	}
}
