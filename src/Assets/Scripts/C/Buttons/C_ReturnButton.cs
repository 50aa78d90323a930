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
		Application.LoadLevel(0);
	}
}
