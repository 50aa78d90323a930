/*
 * Controls the final scene. f_Init registers mc_this and hides the background. f_StartGame shows
 * the background, puts the player into its final state, starts the balloons and the cake's final
 * level, and shows the return button one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_Final : MonoBehaviour
{
	[SerializeField] private GameObject mh_bg;
	public static C_MG_Final mc_this;

	public void f_Init()
	{
		if (mc_this == null)
		{
			mc_this = this;
		}
		f_DiacivLevel();
	}

	public void f_StartGame()
	{
		mh_bg.SetActive(true);
		C_Player.mc_this.f_Final();
		FindObjectOfType<C_BalonsFinal>().f_StartGame();
		C_Cake.mc_this.f_FinalLevel();
		StartCoroutine("IEActivButtons");
	}

	IEnumerator IEActivButtons()
	{
		yield return new WaitForSeconds(1.0f);
		C_ReturnButton.mc_this.f_ActivButton();
	}

	private void f_NextLevel()
	{
		C_ReturnButton.mc_this.f_DiactivButton();
		C_Particle.f_NextLevel();
		C_GameMananger.mc_this.f_NextLevel();
	}

	public void f_DiacivLevel()
	{
		mh_bg.SetActive(false);
	}
}
