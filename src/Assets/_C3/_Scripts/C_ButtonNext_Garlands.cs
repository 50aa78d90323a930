/*
 * The garland game's next button, reached through the static mc_this. f_Init must run first: it
 * caches the transform and disables clicks. f_ActivButton slides the button in along ac_moveButton
 * over about a second, then enables clicks and starts a scale pulse. f_DiactivButton slides it
 * back out. A click stops the pulse and asks C_MG_Garlands for the next level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_ButtonNext_Garlands : MonoBehaviour
{
	[SerializeField] private AnimationCurve ac_moveButton;
	private Transform mh_trans;

	public static C_ButtonNext_Garlands mc_this;

	public void f_Init()
	{
		if (mc_this == null)
		{
			mc_this = this;
		}
		mh_trans = transform;
		GetComponent<BoxCollider>().enabled = false;
	}

	public void f_StartLevel()
	{
		mh_trans.localPosition = new Vector3(0.2f, 0.8f, 0);
	}

	public void f_ActivButton()
	{
		StartCoroutine("IEActivButton");
	}

	IEnumerator IEActivButton()
	{
		float _step = 0;
		while (_step < 1)
		{
			_step += 1 * Time.deltaTime;
			// The curve gives x for a step from 0 to 1; the exit slide replays it from 1 down to
			// 0.
			mh_trans.localPosition = new Vector3(ac_moveButton.Evaluate(_step), mh_trans.localPosition.y, mh_trans.localPosition.z);
			yield return null;
		}
		GetComponent<BoxCollider>().enabled = true;
		StartCoroutine("IEScale");
	}

	IEnumerator IEScale()
	{
		// Each pulse waits 1.5 seconds, grows to 1.2 and shrinks back to 1 at 0.7 per second
		// (about 0.29 seconds each way), then restarts until a click stops it.
		yield return new WaitForSeconds(1.5f);
		float _step = 1;

		while (_step < 1.2f)
		{
			_step += 0.7f * Time.deltaTime;
			mh_trans.localScale = new Vector3(_step, _step, 1);
			yield return null;
		}
		_step = 1.2f;

		while (_step > 1.0f)
		{
			_step -= 0.7f * Time.deltaTime;
			mh_trans.localScale = new Vector3(_step, _step, 1);
			yield return null;
		}
		mh_trans.localScale = new Vector3(1, 1, 1);
		StartCoroutine("IEScale");
	}

	public void f_DiactivButton()
	{
		StartCoroutine("IEDiactivButton");
	}

	IEnumerator IEDiactivButton()
	{
		// Disables clicks before the slide so the button cannot be pressed while it leaves.
		GetComponent<BoxCollider>().enabled = false;
		float _step = 1;
		while (_step > 0)
		{
			_step -= 1 * Time.deltaTime;
			mh_trans.localPosition = new Vector3(ac_moveButton.Evaluate(_step), mh_trans.localPosition.y, mh_trans.localPosition.z);
			yield return null;
		}
	}

	private void OnMouseDown()
	{
		StopCoroutine("IEScale");
		mh_trans.localScale = new Vector3(1, 1, 1);

		C_SaundMananger.mc_this.f_Click(0);
		C_MG_Garlands.mc_this.f_NextLevel();
	}
}
