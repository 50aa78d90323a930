/*
 * A flame that cycles its frames until clicked. A click spawns particles at the flame, tells
 * C_Cake this flame is gone, and destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_Fire : MonoBehaviour
{
	[SerializeField] private SpriteRenderer ms_spriteRenderer;
	[SerializeField] private Sprite[] ms_sprite;


	public void f_StartGame()
	{
		StartCoroutine("IEStartFire");
	}

	IEnumerator IEStartFire()
	{
		// Plays the frames from last to first at 10 per second, clamped at index 0, then restarts.
		float _step = ms_sprite.Length;
		while(_step > 0)
		{
			_step -= 10 * Time.deltaTime;
			ms_spriteRenderer.sprite = ms_sprite[Mathf.Max((int)_step, 0)];
			yield return null;
		}
		f_StartGame();
	}

	private void OnMouseDown()
	{
		C_Particle.f_ActivParticle(transform.position, -0.1f);
		C_Cake.mc_this.f_DelitedFier(gameObject);
		Object.Destroy(gameObject);
	}
}
