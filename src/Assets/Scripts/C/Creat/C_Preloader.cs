/*
 * Fades a black overlay in and out by stepping the sprite's alpha at 0.8 per second, about 1.25 s
 * each way. The coroutines are static and read mc_this, so f_Init must run first and a
 * MonoBehaviour must start them.
 */
using System.Collections;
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
		if (mc_this == null)
		{
			mc_this = this;
		}
		mh_spriteRenderer.color = new Color(0f, 0f, 0f, 0f);
		mh_preloader.SetActive(false);
	}
	public static IEnumerator IEStartPreloader()
	{
		mc_this.mh_preloader.SetActive(true);
		float _step = 0f;
		while (_step < 1f)
		{
			_step += 0.8f * Time.deltaTime;
			mc_this.mh_spriteRenderer.color = new Color(0f, 0f, 0f, _step);
			yield return null;
		}
	}
	public static IEnumerator IEDonePreloader()
	{
		float _step = 1f;
		while (_step > 0f)
		{
			_step -= 0.8f * Time.deltaTime;
			mc_this.mh_spriteRenderer.color = new Color(0f, 0f, 0f, _step);
			yield return null;
		}
		// Sets alpha to exactly 0, since the last step usually ends slightly below 0.
		mc_this.mh_spriteRenderer.color = new Color(0f, 0f, 0f, 0f);
		mc_this.mh_preloader.SetActive(false);
	}
}
