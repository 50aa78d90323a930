/*
 * Slides a next button in along a horizontal animation curve, then pulses its scale until clicked,
 * when it plays a sound and fires the static OnClicked event. f_Init must run first: it caches the
 * transform, clears every OnClicked subscriber and disables the collider until the slide-in ends.
 */
using System.Collections;
using UnityEngine;

public class C_NextButton : MonoBehaviour
{
	public delegate void ClickAction();
	public static event ClickAction OnClicked;
	[SerializeField]
	private AnimationCurve ac_moveButton;
	private Transform mh_trans;
	public static C_NextButton mc_this;
	public void f_Init()
	{
		if (mc_this == null)
		{
			mc_this = this;
		}
		OnClicked = null;
		mh_trans = transform;
		GetComponent<BoxCollider>().enabled = false;
	}
	public void f_ActivButton()
	{
		StartCoroutine("IEActivButton");
	}
	/// <summary>
	/// _step grows by 1 per second, so the slide takes about one second and samples the curve from
	/// 0 to 1; only x changes.
	/// </summary>
	private IEnumerator IEActivButton()
	{
		float _step = 0f;
		while (_step < 1f)
		{
			_step += 1f * Time.deltaTime;
			mh_trans.localPosition = new Vector3(ac_moveButton.Evaluate(_step), mh_trans.localPosition.y, mh_trans.localPosition.z);
			yield return null;
		}
		GetComponent<BoxCollider>().enabled = true;
		StartCoroutine("IEScale");
	}
	/// <summary>
	/// Waits 1.5 s, scales up to 1.2 and back at 0.7 per second (about 0.29 s each way), then
	/// restarts itself by name so that OnMouseDown can stop it by the same name.
	/// </summary>
	private IEnumerator IEScale()
	{
		yield return new WaitForSeconds(1.5f);
		float _step = 1f;
		while (_step < 1.2f)
		{
			_step += 0.7f * Time.deltaTime;
			mh_trans.localScale = new Vector3(_step, _step, 1f);
			yield return null;
		}
		_step = 1.2f;
		while (_step > 1f)
		{
			_step -= 0.7f * Time.deltaTime;
			mh_trans.localScale = new Vector3(_step, _step, 1f);
			yield return null;
		}
		mh_trans.localScale = new Vector3(1f, 1f, 1f);
		StartCoroutine("IEScale");
	}
	public void f_DiactivButton()
	{
		StartCoroutine("IEDiactivButton");
	}
	private IEnumerator IEDiactivButton()
	{
		GetComponent<BoxCollider>().enabled = false;
		float _step = 1f;
		while (_step > 0f)
		{
			_step -= 1f * Time.deltaTime;
			mh_trans.localPosition = new Vector3(ac_moveButton.Evaluate(_step), mh_trans.localPosition.y, mh_trans.localPosition.z);
			yield return null;
		}
	}
	private void OnMouseDown()
	{
		C_SaundMananger.mc_this.f_Click(0);
		StopCoroutine("IEScale");
		mh_trans.localScale = new Vector3(1f, 1f, 1f);
		if (OnClicked != null)
		{
			OnClicked();
		}
	}
}
