/*
 * A rising celebration balloon. f_ActivBalon resets its look and places it at a random x at y =
 * -2. IEMove then lifts it to y = 2 at a random speed, after which it reactivates itself, so it
 * loops until popped. A click stops the rise, plays the pop frames at 10 per second, and
 * reactivates the balloon the same way.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_BalonParticle : MonoBehaviour
{
	[SerializeField] private SpriteRenderer ms_balonSpriteRenderer;
	[SerializeField] private SpriteRenderer ms_usedSpriteRenderer;
	[SerializeField] private Sprite[] ms_usedSprite;
	private Transform mt_trans;
	private BoxCollider mc_collider;
	private float _speed;

	public void f_ActivBalon(Sprite _sprite, Color _color)
	{
		ms_balonSpriteRenderer.sprite = _sprite;
		ms_balonSpriteRenderer.enabled = true;
		ms_usedSpriteRenderer.color = _color;
		ms_usedSpriteRenderer.sprite = ms_usedSprite[0];
		ms_usedSpriteRenderer.enabled = false;
		mt_trans = transform;
		mt_trans.localPosition = new Vector3(Random.Range(-1.8f, 1.8f), -2, mt_trans.localPosition.z);
		mc_collider = GetComponent<BoxCollider>();
		mc_collider.enabled = true;
		StartCoroutine("IEMove");
	}

	private void OnMouseDown()
	{
		StopCoroutine("IEMove");
		C_SaundMananger.mc_this.f_Saund(31);
		StartCoroutine("IEBlow");
	}

	IEnumerator IEMove()
	{
		// A speed of 0.2-0.8 units per second makes the 4-unit climb last 5 to 20 seconds.
		_speed = Random.Range(0.2f, 0.8f);
		float _step = -2;
		while (_step < 2)
		{
			_step += _speed * Time.deltaTime;
			mt_trans.localPosition = new Vector3(mt_trans.localPosition.x, _step, mt_trans.localPosition.z);
			yield return null;
		}
		// Passes in the current sprite and color, so each balloon keeps its look from loop to
		// loop.
		f_ActivBalon(ms_balonSpriteRenderer.sprite, ms_usedSpriteRenderer.color);
	}

	IEnumerator IEBlow()
	{
		mc_collider.enabled = false;
		ms_balonSpriteRenderer.enabled = false;
		ms_usedSpriteRenderer.enabled = true;
		float _step = 0;
		while (_step < ms_usedSprite.Length - 1)
		{
			_step += 10 * Time.deltaTime;
			ms_usedSpriteRenderer.sprite = ms_usedSprite[Mathf.Min((int)_step, ms_usedSprite.Length - 1)];
			yield return null;
		}
		ms_usedSpriteRenderer.enabled = false;
		f_ActivBalon(ms_balonSpriteRenderer.sprite, ms_usedSpriteRenderer.color);
	}
}
