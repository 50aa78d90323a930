/*
 * Represents one garland target slot: a sprite silhouette whose alpha is animated to hint where
 * letters can be dropped, and whose collider is on only while it pulses, so the drop raycast in
 * C_Latters can hit it only then. f_StartTrigger must run first because it caches the renderer and
 * collider the other methods use. f_Used marks the slot filled, hides it and returns the instance
 * so the caller can drop it from its list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_LattersTrigger : MonoBehaviour
{
	private SpriteRenderer ms_spriteRenderer;
	private BoxCollider mh_collider;
	/// <summary>
	/// Lets the first-time setup and fade run once per instance; later f_StartTrigger calls only
	/// reset _used.
	/// </summary>
	private bool _start;

	public bool _used;

	//Появление мерцающего силуэта для гирлянд
	public void f_StartTrigger()
	{
		if(!_start)
        {
			ms_spriteRenderer = GetComponent<SpriteRenderer>();
			mh_collider = GetComponent<BoxCollider>();
			ms_spriteRenderer.color = new Color(1, 1, 1, 0.2f);
			mh_collider.enabled = false;
			_start = true;
			StartCoroutine("IEStartTrigger");
		}
		_used = false;
	}

	IEnumerator IEStartTrigger()
    {
		// After a one-second wait the alpha rises from 0.2 to 1 over about 0.8 s and falls back to
		// 0.2 over about 0.8 s.
		yield return new WaitForSeconds(1);
		float _step = 0.2f;
        while (_step < 1)
        {
			_step += Time.deltaTime;
			ms_spriteRenderer.color = new Color(1, 1, 1, _step);
			yield return null;
        }
        _step = 1;
        while (_step > 0.2f)
        {
			_step -= Time.deltaTime;
			ms_spriteRenderer.color = new Color(1, 1, 1, _step);
			yield return null;
        }
    }


	//Включения авторской гирлянды
	public void f_ActivTrigger()
	{
		if(!_used)
        {
			ms_spriteRenderer.color = new Color(1, 1, 1, 0.2f);
			mh_collider.enabled = true;
			StartCoroutine("IEActivTrigger");
		}
	}

	IEnumerator IEActivTrigger()
    {
		float _step = 0.2f;
		while (_step < 1)
		{
			// At 1.5 per second one pulse lasts about 0.53 s, its alpha shaped by
			// C_Variable.f_ScaleColor.
			_step += 1.5f * Time.deltaTime;
			ms_spriteRenderer.color = new Color(1, 1, 1, C_Variable.mc_this.f_ScaleColor(_step));
			yield return null;
		}
		// Restarting itself by name loops the pulse until f_DiactivTrigger stops it by the same
		// name.
		StartCoroutine("IEActivTrigger");
	}

	//Выключение авторской гирлянды
	public void f_DiactivTrigger()
	{
		StopCoroutine("IEActivTrigger");
		ms_spriteRenderer.color = new Color(1, 1, 1, 0.2f);
		mh_collider.enabled = false;
	}

	public C_LattersTrigger f_Used()
    {
		_used = true;
		ms_spriteRenderer.enabled = false;
		f_DiactivTrigger();
		return this;
    }
}
