/*
 * Holds the cake singleton and the flames of candles placed on it. f_Init reparents the cake under
 * mh_parent[0] and clears the list. f_FinalLevel moves it under mh_parent[1] and starts every
 * listed flame, or calls f_DoneGame at once when none were placed. f_DelitedFier removes flames
 * and calls f_DoneGame when the last one goes.
 */
using UnityEngine;
using System.Collections.Generic;

public class C_Cake : MonoBehaviour {

	[SerializeField] private GameObject[] mh_parent;

	private List<GameObject>    l_fire = new List<GameObject>();
	private Transform   		mh_trans;
	public 	static 	C_Cake	    mc_this;

	public  void f_Init()
	{
		if(mc_this == null)
		{
			mc_this = this;
		}
		transform.parent = mh_parent[0].transform;
		l_fire.Clear();
		mh_trans = transform;
		mh_trans.localPosition = new Vector3 (0.02f, 0, -8);
	}

	public  void f_AddCandle(GameObject fire)
	{
		// The Contains check keeps a flame from being listed twice when its candle is dropped on
		// the cake again.
		if(!l_fire.Contains (fire)) l_fire.Add (fire);
	}

	public  void f_RemuveCandle(GameObject fire)
	{
		l_fire.Remove (fire);
	}

	public  void f_FinalLevel()
	{
		C_Particle.f_NextLevel ();
		transform.parent = mh_parent[1].transform;
		mh_trans.localPosition = new Vector3 (0, -0.17f, -8);
		if(l_fire.Count > 0)
		{
			for(int i = 0; i < l_fire.Count; i++)
			{
				l_fire[i].SetActive(true);
				l_fire[i].GetComponent<C_Fire>().f_StartGame();
			}
		}
		else
		{
			C_BalonsFinal.mc_this.f_DoneGame ();
			C_Particle.f_NextLevel ();
		}

	}

	public  void f_DelitedFier(GameObject fire)
	{
		l_fire.Remove (fire);
		if (mc_this.l_fire.Count <= 0) {
						C_BalonsFinal.mc_this.f_DoneGame ();
						C_Particle.f_NextLevel ();
				}
	}

}
