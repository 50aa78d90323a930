/*
 * Runs the cutting step. f_StartGame places the knife, starts C_Drawing on the cake textures,
 * shows two guide lines and glides the knife to its resting spot. Dragging moves the knife and
 * draws at mh_ray; releasing sends it back. Once C_Drawing.f_Color reports true for regions 0 and
 * 1 at 0.95, it hides the lines and glides to (2.5, -0.6). On arrival it calls
 * C_MG_CakeMode.f_CreamStart.
 */
using UnityEngine;
using System.Collections;

public class C_Knife : MonoBehaviour {

	[SerializeField] private Transform		 mh_ray;	
	[SerializeField] private Texture2D[]	 mh_textureCake;
	[SerializeField] private Transform[]	 mh_transCake;
	[SerializeField] private Sprite[]		 ms_spriteCake;
	[SerializeField] private GameObject[]	 mh_line;
	[SerializeField] private Color	         m_color;

	private Transform    mh_trans;
	
	public 	 void 	f_StartGame()
	{
		mh_trans = transform;
		mh_trans.localPosition = new Vector3 (2.5f,-0.44f, mh_trans.localPosition.z);
		C_Drawing.mc_this.f_ActivDraw (mh_textureCake, mh_transCake, ms_spriteCake, m_color, 50, 5);
		mh_line [0].SetActive (true);
		mh_line [1].SetActive (true);
		f_ActivGame ();
	}	

	public  void f_ActivGame()
	{
		// Resting spot (1.0, -0.44) in local space; passing true re-enables dragging when the
		// glide ends.
		f_SetPos(1.0f, -0.44f,true);
	}

	private void f_SetPos(float _x, float _y, bool _activ)
	{
	    C_SaundMananger.mc_this.f_Saund (0);
		StopCoroutine ("IEMove");
		C_Variable.mc_this.m_activMove = false;
		C_Variable.mc_this.f_SetMove (mh_trans.localPosition, _x, _y);
		StartCoroutine ("IEMove", _activ);
	}

		private IEnumerator IEMove(bool _activ)
		{
		    C_SaundMananger.mc_this.f_Saund (5);
			float _step = 0;
			while (_step < 1.0f) {
				_step += 1.5f * Time.deltaTime;
				mh_trans.localPosition = new Vector3 (C_Variable.mc_this.f_MoveX (_step),
			                                       C_Variable.mc_this.f_MoveY (_step), mh_trans.localPosition.z);
				yield return null;
			}
			// After the exit glide this stays false, so the knife can no longer be dragged.
			C_Variable.mc_this.m_activMove = _activ;
			if(_activ == true)
			{
				// This check only runs at the end of a return glide, that is after a mouse
				// release, so completion is noticed on release rather than while drawing.
				if(C_Drawing.mc_this.f_Color(0, 0.95f) == true && C_Drawing.mc_this.f_Color(1, 0.95f) == true)
				{
						C_Particle.f_ActivParticle(new Vector3(0, 0, -9.0f), -0.1f);
						C_Drawing.mc_this.f_GetColor(0);
						C_Drawing.mc_this.f_GetColor(1);
					    mh_line [0].SetActive (false);
					    mh_line [1].SetActive (false);
						f_SetPos(2.5f, -0.6f, false);
				}
			}
			else
			{
						C_MG_CakeMode.mc_this.f_CreamStart();
			}
		}
	
	void OnMouseDown()
	{
		C_Drawing.mc_this.f_Down (mh_ray.position);
	}

	void OnMouseDrag()
	{
		if(C_Variable.mc_this.m_activMove == true)
		{
			// The knife jumps to the pointer, keeping its own z, and mh_ray moves with it as the
			// drawing point.
			Vector3 _pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			_pos.z = mh_trans.position.z;
			mh_trans.position = _pos;
			C_SaundMananger.mc_this.f_SaundLoop(21);
			C_Drawing.mc_this.f_Draw (mh_ray.position);
		}
	}

	void OnMouseUp()
	{
		C_SaundMananger.mc_this.f_StopSaundLoop();
		C_Drawing.mc_this.f_Up(mh_ray.position);
		f_SetPos(1.0f, -0.44f,true);
	}
    

}
