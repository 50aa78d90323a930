/*
 * Lays cream on the cake one layer per call. f_Init resets the layer counter _idPos and hides the
 * three cream objects. Each f_ActivCreamDraw call picks the chosen colour's sprite and texture for
 * the current layer and positions that layer from pos. It then hands one-element arrays to
 * C_Drawing.f_ActivDraw, shows the layer and advances the counter.
 */
using UnityEngine;
using System.Collections.Generic;

public class C_Cream : MonoBehaviour {

	[SerializeField] private Texture2D[]	 mh_textureCakeBrown;
	[SerializeField] private Texture2D[]	 mh_textureCakeYelow;
	[SerializeField] private Texture2D[]	 mh_textureCakeWhite;
	[SerializeField] private Transform[]	 mh_transCake;
	[SerializeField] private Sprite[]		 ms_spriteCakeBrown;
	[SerializeField] private Sprite[]		 ms_spriteCakeYelow;
	[SerializeField] private Sprite[]		 ms_spriteCakeWhite;
	[SerializeField] private GameObject[]	 mh_cream;
	[SerializeField] private SpriteRenderer[]ms_creamSpriteRenderer;
	[SerializeField] private Vector3[] pos;

	/// <summary>
	/// Index of the next cream layer: f_Init resets it to 0 and each draw call adds 1, so the third
	/// call uses slot 2 of every per-layer array.
	/// </summary>
	private int _idPos;
		
	private List<Texture2D>	 l_textureCake	= new List<Texture2D>();
	private List<Transform>	 l_transCake	= new List<Transform>();
	private List<Sprite>     l_spriteCake    = new List<Sprite>();
	public 	static 	C_Cream  mc_this;


	public	void f_Init()
	{	
		if(mc_this == null)
		{
			mc_this = this;
		}
		_idPos = 0;
		mh_cream [0].SetActive(false);
		mh_cream [1].SetActive(false);
		mh_cream [2].SetActive(false);
	}

	public	void f_ActivCreamDraw(int id)
	{
		f_AddDraw (id);
	}

	private void f_AddDraw(int id)
	{
		l_spriteCake.Clear ();
		l_textureCake.Clear ();
		l_transCake.Clear ();
		// Colour ids are 0 white, 1 yellow and 2 brown. Any other id leaves the sprite unchanged
		// and the texture and sprite lists empty, while the transform list still gets the layer.
		switch (id) {
		case 0:
			ms_creamSpriteRenderer[_idPos].sprite = ms_spriteCakeWhite[_idPos];
			l_spriteCake.Add(ms_spriteCakeWhite[_idPos]);
			l_textureCake.Add (mh_textureCakeWhite[_idPos]);
				break;
		case 1: 
			ms_creamSpriteRenderer[_idPos].sprite = ms_spriteCakeYelow[_idPos];
			l_spriteCake.Add(ms_spriteCakeYelow[_idPos]);
			l_textureCake.Add (mh_textureCakeYelow[_idPos]);
				break;
		case 2: 
			ms_creamSpriteRenderer[_idPos].sprite = ms_spriteCakeBrown[_idPos];
			l_spriteCake.Add(ms_spriteCakeBrown[_idPos]);
			l_textureCake.Add (mh_textureCakeBrown[_idPos]);
				break;
		}
		mh_cream[_idPos].transform.localPosition = pos[_idPos];
		l_transCake.Add (mh_cream [_idPos].transform);
		// The lists were cleared at the top, so C_Drawing receives only the current layer, never
		// earlier ones.
		C_Drawing.mc_this.f_ActivDraw (l_textureCake.ToArray(), l_transCake.ToArray (),l_spriteCake.ToArray(), new Color (1, 1, 1, 1),40, 6);
		mh_cream[_idPos].SetActive(true);
		_idPos++;
	}
}
