/*
 * Clicking this panel button while movement is allowed spawns a copy of mh_prefabs at the button's
 * x,y with z = -1 and starts it with m_idDecor.
 */
using UnityEngine;

public class C_ButtonsPanelDecorCake : MonoBehaviour {

	[SerializeField] private  GameObject  mh_prefabs;
	public 		 int   m_idDecor;

	void OnMouseDown()
	{
		if (C_Variable.mc_this.m_activMove == true) {
						GameObject decor = Instantiate (mh_prefabs, new Vector3 (transform.position.x, transform.position.y, -1.0f), Quaternion.identity);
						decor.SetActive (true);
						decor.GetComponent<C_DecorCake> ().f_StartGame (m_idDecor);
				}
		}
}
