/*
 * Drives one balloon in the final scene. f_StartGame gives it a sprite and a pop color and places
 * it below the view. A looping coroutine then eases it up and down between random heights. A click
 * stops that loop and plays the pop frames. When the frames finish, the balloon asks the shared
 * C_BalonsFinal instance to respawn it under this _id.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_BallonFinalMuver : MonoBehaviour
{
	[SerializeField] private SpriteRenderer ms_balonSpriteRenderer;
	[SerializeField] private SpriteRenderer ms_usedSpriteRenderer;
	[SerializeField] private Sprite[] ms_usedSprite;
	[SerializeField] private AnimationCurve ac_waitMuve;
	private Transform mt_trans;
	private BoxCollider mc_collider;

	/// <summary>
	/// Set per instance by the caller and passed back on respawn; ids below 4 start right of
	/// center, the others start left.
	/// </summary>
	public int _id = 0;

	public void f_StartGame(Sprite _sprite, Color _color, float _zPos)
	{
		ms_balonSpriteRenderer.sprite = _sprite;
		ms_balonSpriteRenderer.enabled = true;
		ms_usedSpriteRenderer.color = _color;
		ms_usedSpriteRenderer.sprite = ms_usedSprite[0];
		ms_usedSpriteRenderer.enabled = false;
		mt_trans = transform;
		mc_collider = GetComponent<BoxCollider>();
		mc_collider.enabled = true;

		float _x = 0;
		// Ids 0-3 get an x offset in [0, 0.5]; any other id gets one in [-0.5, 0].
		if(_id < 4)
		{
			_x = Random.Range(0, 0.5f);
		}else
		{
			_x = Random.Range(-0.5f, 0);
		}
		mt_trans.localPosition = new Vector3(_x, -2, _zPos);
		StartCoroutine("IEStartMuve");
	}

	IEnumerator IEStartMuve()
	{
		// Each pass eases from the current y to a new random y in [-1.2, -0.6]. At rate 0.35 a
		// pass takes about 2.9 seconds, and then the coroutine restarts itself.
		ac_waitMuve.MoveKey(0, new Keyframe(0, mt_trans.localPosition.y));
		ac_waitMuve.MoveKey(1, new Keyframe(1, Random.Range(-1.2f, -0.6f)));
		float _step = 0;
		while(_step < 1.0f)
		{
			_step += 0.35f * Time.deltaTime;
			mt_trans.localPosition = new Vector3(mt_trans.localPosition.x, ac_waitMuve.Evaluate(_step), mt_trans.localPosition.z);
			yield return null;
		}
		StartCoroutine("IEStartMuve");
	}

	IEnumerator IEBlow()
	{
		mc_collider.enabled = false;
		ms_balonSpriteRenderer.enabled = false;
		ms_usedSpriteRenderer.enabled = true;
		float _step = 0;
		// The frame index advances at 10 frames per second and is clamped to the last frame; with
		// 5 frames the loop ends after about 0.4 seconds.
		while(_step < ms_usedSprite.Length - 1)
		{
			_step += 10 * Time.deltaTime;
			ms_usedSpriteRenderer.sprite = ms_usedSprite[Mathf.Min((int)_step, ms_usedSprite.Length - 1)];
			yield return null;
		}
		ms_usedSpriteRenderer.enabled = false;

		C_BalonsFinal.mc_this.f_Reloaded(_id);
	}


	private void OnMouseDown()
	{
		StopCoroutine("IEStartMuve");

		C_SaundMananger.mc_this.f_Saund(31);
		StartCoroutine("IEBlow");
	}
}
