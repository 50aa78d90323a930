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
		this.mh_trans = base.transform;
		base.GetComponent<BoxCollider>().enabled = false;
	}
	public void f_ActivButton()
	{
		base.StartCoroutine("IEActivButton");
	}
	private System.Collections.IEnumerator IEActivButton()
	{
		float _step = 0f;
		while (_step < 1f)
		{
			_step += 1f * Time.deltaTime;
			this.mh_trans.localPosition = new Vector3(this.ac_moveButton.Evaluate(_step), this.mh_trans.localPosition.y, this.mh_trans.localPosition.z);
			yield return null;
		}
		base.GetComponent<BoxCollider>().enabled = true;
		base.StartCoroutine("IEScale");
		yield break;
	}
	private System.Collections.IEnumerator IEScale()
	{
		yield return new WaitForSeconds(1.5f);
		float _step = 1f;
		while (_step < 1.2f)
		{
			_step += 0.7f * Time.deltaTime;
			this.mh_trans.localScale = new Vector3(_step, _step, 1f);
			yield return null;
		}
		_step = 1.2f;
		while (_step > 1f)
		{
			_step -= 0.7f * Time.deltaTime;
			this.mh_trans.localScale = new Vector3(_step, _step, 1f);
			yield return null;
		}
		this.mh_trans.localScale = new Vector3(1f, 1f, 1f);
		base.StartCoroutine("IEScale");
		yield break;
	}
	public void f_DiactivButton()
	{
		base.StartCoroutine("IEDiactivButton");
	}
	private System.Collections.IEnumerator IEDiactivButton()
	{
		base.GetComponent<BoxCollider>().enabled = false;
		float _step = 1f;
		while (_step > 0f)
		{
			_step -= 1f * Time.deltaTime;
			this.mh_trans.localPosition = new Vector3(this.ac_moveButton.Evaluate(_step), this.mh_trans.localPosition.y, this.mh_trans.localPosition.z);
			yield return null;
		}
		yield break;
	}
	private void OnMouseDown()
	{
		C_SaundMananger.mc_this.f_Click(0);
		base.StopCoroutine("IEScale");
		this.mh_trans.localScale = new Vector3(1f, 1f, 1f);
		if (C_NextButton.OnClicked != null)
		{
			C_NextButton.OnClicked();
		}
	}
}
