/*
 * Slides a return button in and out along a horizontal animation curve. When clicked, it plays a
 * click sound and loads the scene at build index 0. f_Init must run before the slide methods
 * because it caches the transform; it also disables the collider so that clicks are ignored until
 * the slide-in completes.
 */
using System.Collections;
using UnityEngine;

public class C_ReturnButton : MonoBehaviour
{
	[SerializeField]
	private AnimationCurve ac_moveButton;
	private Transform mh_trans;
	public static C_ReturnButton mc_this;
	public void f_Init()
	{
		if (mc_this == null)
		{
			mc_this = this;
		}
		mh_trans = transform;
		GetComponent<BoxCollider>().enabled = false;
	}
	public void f_ActivButton()
	{
		StartCoroutine("IEActivButton");
	}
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
	}
	public void f_DiactivButton()
	{
		StartCoroutine("IEDiactivButton");
	}
	private IEnumerator IEDiactivButton()
	{
		// The collider goes off before the slide-out starts, so clicks during the slide-out are
		// ignored.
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
		Application.LoadLevel(0);
	}
}
