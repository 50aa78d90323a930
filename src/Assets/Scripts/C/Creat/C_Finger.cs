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
		if (C_Finger.mc_this == null)
		{
			C_Finger.mc_this = this;
		}
	}
	public void f_FingerScale(Vector2 pos)
	{
		base.StartCoroutine("IEActivScaleFinger");
		this.mh_finger.position = new Vector3(pos.x, pos.y, this.mh_finger.position.z);
	}
	private System.Collections.IEnumerator IEActivScaleFinger()
	{
		float _step = 0f;
		while (_step < 1f)
		{
			_step += 0.8f * Time.deltaTime;
			this.mh_finger.localScale = new Vector3(this.ac_fingerScale.Evaluate(_step), this.ac_fingerScale.Evaluate(_step), 1f);
			yield return null;
		}
		base.StartCoroutine("IEActivScaleFinger");
		yield break;
	}
	public void f_FingerMuve(float starPos, float donePos, bool direction)
	{
		bool flag = true;
		if (!direction)
		{
			this.ac_fingerMuveX.MoveKey(0, new Keyframe(0f, 0f));
			this.ac_fingerMuveX.MoveKey(1, new Keyframe(1f, 0f));
			this.ac_fingerMuveY.MoveKey(0, new Keyframe(0f, starPos));
			this.ac_fingerMuveY.MoveKey(1, new Keyframe(1f, donePos));
		}
		else if (direction == flag)
		{
			this.ac_fingerMuveX.MoveKey(0, new Keyframe(0f, starPos));
			this.ac_fingerMuveX.MoveKey(1, new Keyframe(1f, donePos));
			this.ac_fingerMuveY.MoveKey(0, new Keyframe(0f, 0f));
			this.ac_fingerMuveY.MoveKey(1, new Keyframe(1f, 0f));
		}
		base.StartCoroutine("IEFingerMuve");
	}
	private System.Collections.IEnumerator IEFingerMuve()
	{
		float _step = 0f;
		while (_step < 1f)
		{
			_step += 0.7f * Time.deltaTime;
			this.mh_finger.position = new Vector3(this.ac_fingerMuveX.Evaluate(_step), this.ac_fingerMuveY.Evaluate(_step), this.mh_finger.position.z);
			yield return null;
		}
		base.StartCoroutine("IEFingerMuve");
		yield break;
	}
	public void f_FingerMuve(Vector2 startPos, Vector2 donePos, bool direction)
	{
		this.ac_fingerMuveX.MoveKey(0, new Keyframe(0f, startPos.x));
		this.ac_fingerMuveY.MoveKey(0, new Keyframe(0f, startPos.y));
		this.ac_fingerMuveX.MoveKey(1, new Keyframe(1f, donePos.x));
		this.ac_fingerMuveY.MoveKey(1, new Keyframe(1f, donePos.y));
		base.StartCoroutine("IEFingerMuveDirection", direction);
	}
	private System.Collections.IEnumerator IEFingerMuveDirection(bool direction)
	{
		bool flag = true;
		Vector2 pos = new Vector2(this.ac_fingerMuveX.Evaluate(0f), this.ac_fingerMuveY.Evaluate(0f));
		float _step = 0f;
		while (_step < 1f)
		{
			_step += 0.7f * Time.deltaTime;
			this.mh_finger.position = new Vector3(this.ac_fingerMuveX.Evaluate(_step), this.ac_fingerMuveY.Evaluate(_step), this.mh_finger.position.z);
			yield return null;
		}
		if (direction != flag)
		{
			if (!direction)
			{
				this.f_FingerMuve((Vector2)this.mh_finger.position, pos, false);
			}
		}
		else
		{
			base.StartCoroutine("IEFingerMuveDirection", true);
		}
		yield break;
	}
	public void f_FingerDone()
	{
		this.m_fingerWork = true;
		base.StopAllCoroutines();
		this.mh_finger.localScale = new Vector3(1f, 1f, 1f);
		this.mh_finger.localPosition = new Vector3(0f, -3f, this.mh_finger.localPosition.z);
	}
}
