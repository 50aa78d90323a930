using UnityEngine;

public class C_Preloader : MonoBehaviour
{
	[SerializeField]
	private GameObject mh_preloader;
	[SerializeField]
	private SpriteRenderer mh_spriteRenderer;
	public static C_Preloader mc_this;
	public void f_Init()
	{
		if (C_Preloader.mc_this == null)
		{
			C_Preloader.mc_this = this;
		}
		this.mh_spriteRenderer.color = new Color(0f, 0f, 0f, 0f);
		this.mh_preloader.SetActive(false);
	}
	public static System.Collections.IEnumerator IEStartPreloader()
	{
		C_Preloader.mc_this.mh_preloader.SetActive(true);
		float _step = 0f;
		while (_step < 1f)
		{
			_step += 0.8f * Time.deltaTime;
			C_Preloader.mc_this.mh_spriteRenderer.color = new Color(0f, 0f, 0f, _step);
			yield return null;
		}
		yield break;
	}
	public static System.Collections.IEnumerator IEDonePreloader()
	{
		float _step = 1f;
		while (_step > 0f)
		{
			_step -= 0.8f * Time.deltaTime;
			C_Preloader.mc_this.mh_spriteRenderer.color = new Color(0f, 0f, 0f, _step);
			yield return null;
		}
		C_Preloader.mc_this.mh_spriteRenderer.color = new Color(0f, 0f, 0f, 0f);
		C_Preloader.mc_this.mh_preloader.SetActive(false);
		yield break;
	}
}
