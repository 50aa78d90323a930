/*
 * Lets a spawned decoration be dragged onto the cake. f_StartGame parents it under mh_startParent,
 * records its spawn position and marks it held. While movement is allowed and its id matches the
 * panel's selected id, holding the mouse drags it. On release, a 2D ray decides whether it stays
 * or glides back. IEMove animates the glide, then registers its candle flame with C_Cake or
 * unregisters it and destroys the object.
 */
using UnityEngine;
using System.Collections;

public class C_DecorCake : MonoBehaviour {


	[SerializeField] private GameObject  mh_startParent;
	[SerializeField] private GameObject  mh_fire;

	private RaycastHit2D mr_hit;
	private int  	m_idDecor;
	private Transform       mh_trans;
	private bool            _activ;
	private Vector3             _startPos;
	
	public   void f_StartGame(int _id)
	{
		mh_trans = transform;
		transform.parent = mh_startParent.transform;
		_startPos = mh_trans.position;
		// Starting held lets it follow the pointer straight after the spawning click, without a
		// second press.
		_activ = true;
		if(mh_fire != null)
		{
		mh_fire.SetActive (false);
		}
		m_idDecor = _id;
	}

	void Update()
	{
		if(C_Variable.mc_this.m_activMove == true)
		{
			if(m_idDecor == C_PanelDecorCake.mc_this.m_idDecor)
			{

				if(Input.GetMouseButtonDown (0) == true)
				{
				  Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

				  RaycastHit hit;

				  // A 10-unit 3D raycast lets a decoration that has already landed be picked up
				  // again.
				  if (Physics.Raycast(ray, out hit, 10.0f) == true)
				  {
					if(hit.collider.gameObject == gameObject)
					{
						_activ = true;
					}

				  }

				}
				if(_activ == true)
				if(Input.GetMouseButton(0) == true)
				{
						Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
						pos.z = -3.5f;
						mh_trans.position = new Vector3(pos.x, pos.y + 0.2f, pos.z);
				}
				else if(Input.GetMouseButtonUp(0) == true)
					{
					if(f_Ray() == true)
					{
						f_SetPos(mh_trans.position.x,  mh_trans.position.y, true);
					}
					else
					{
						f_SetPos(_startPos.x,  _startPos.y, false);
					}
					_activ = false;
					}
			}
		}
	
	}

	private bool f_Ray()
	{
        bool isHit = false;

		// A 1-unit 2D ray along +z, limited by a layer mask, accepts the drop only over a collider
		// tagged KeksTarget.
		mr_hit = Physics2D.Raycast (mh_trans.position, Vector3.forward, 1.0f, 256);
	    if ( mr_hit.collider != null && mr_hit.collider.CompareTag ("KeksTarget"))
		{
        	isHit = true;
		}
        return isHit;
	}

		
	private void f_SetPos(float _x, float _y, bool _activ)
	{
		// Stopping any running IEMove first keeps two glides from fighting over the position. Both
		// flags stay false until the glide ends, and _step grows by 1.5 per second, so the glide
		// lasts about 0.67 s.
		StopCoroutine ("IEMove");
		C_Variable.mc_this.m_activMove = false;
		C_Variable.mc_this.m_doneWork = false;
		C_Variable.mc_this.f_SetMove (mh_trans.position, _x, _y);
		StartCoroutine ("IEMove", _activ);
	}

		private IEnumerator IEMove(bool _activ)
		{
		    C_SaundMananger.mc_this.f_Saund (5);
			float _step = 0;
			while (_step < 1.0f) {
				_step += 1.5f * Time.deltaTime;
				mh_trans.position = new Vector3 (C_Variable.mc_this.f_MoveX (_step),
			                                C_Variable.mc_this.f_MoveY (_step), -2.0f);
				yield return null;
			
			}
			C_Variable.mc_this.m_activMove = true;
			C_Variable.mc_this.m_doneWork = true;
			if(_activ == true)
			{
				mh_trans.position = new Vector3(mh_trans.position.x, mh_trans.position.y, mh_trans.position.y);
				if(mh_fire != null)
				{
				    C_Cake.mc_this.f_AddCandle(mh_fire);
				}
			}
			else
			{
				if(mh_fire != null)
				{
					C_Cake.mc_this.f_RemuveCandle(mh_fire);
				}
					Destroy(gameObject);
			}
		} 
}
