/*
 * Runs the garland game as a fixed sequence of sub-games: letters, heart, human, flowers and
 * garland placement. f_Init initializes each sub-game and resets the counter. Each next-button
 * click calls f_NextLevel. Until the counter reaches 7, that runs a preloader transition that
 * swaps the sub-game and background sound, then brings the return button back. After that the game
 * manager takes over.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_Garlands : MonoBehaviour
{
	/// <summary>
	/// Counts completed transitions from 0 to 7. It rises only after the switch has run, so case n
	/// handles leaving stage n.
	/// </summary>
	private int m_idLevelGarlands;

	public static C_MG_Garlands mc_this;

	public void f_Init()
	{
		if (mc_this == null)
		{
			mc_this = this;
		}
		FindObjectOfType<C_MG_Latters>().f_Init();
		FindObjectOfType<C_MG_Heart>().f_Init();
		FindObjectOfType<C_MG_Human>().f_Init();
		FindObjectOfType<C_MG_Flowers>().f_Init();
		FindObjectOfType<C_MG_PutGarlands>().f_Init();
		FindObjectOfType<C_ButtonNext_Garlands>().f_Init();
		m_idLevelGarlands = 0;
	}

	public void f_StartGame()
	{
		C_MG_Latters.mc_this.f_StartGame();
		C_ButtonNext_Garlands.mc_this.f_StartLevel();
		StartCoroutine("IEActivButtons");
	}

	IEnumerator IEActivButtons()
	{
		yield return new WaitForSeconds(1.0f);
		C_ReturnButton.mc_this.f_ActivButton();
	}

	public void f_NextLevel()
	{
		// Once seven transitions are done, the sequence hands off to C_GameMananger.
		if(m_idLevelGarlands < 7)
		{
			StartCoroutine("IENextLevel");
		}else
		{
			C_GameMananger.mc_this.f_NextLevel();
		}

		
		// Both buttons are hidden right away, whichever branch ran.
		C_ButtonNext_Garlands.mc_this.f_DiactivButton();
		C_ReturnButton.mc_this.f_DiactivButton();
	}

	IEnumerator IENextLevel()
	{
		// Runs C_Preloader.IEStartPreloader to completion before swapping sub-games, and
		// IEDonePreloader before the return button comes back.
		yield return C_Preloader.IEStartPreloader();

		C_Particle.f_DoneWork();

		switch (m_idLevelGarlands)
		{
			case 0: C_SaundMananger.mc_this.f_BGSaund(11);
				C_MG_Latters.mc_this.f_PutGarland();
				break;
			case 1: C_SaundMananger.mc_this.f_BGSaund(2);
				C_MG_Latters.mc_this.f_DoneGame();
				C_MG_Heart.mc_this.f_StartGame();
				break;
			case 2: C_SaundMananger.mc_this.f_BGSaund(2);
				C_MG_Heart.mc_this.f_DoneGame();
				C_MG_Human.mc_this.f_StartGame();
				break;
			case 3: C_SaundMananger.mc_this.f_BGSaund(11);
				C_MG_Human.mc_this.f_NextHuman();
				break;
			case 4: C_SaundMananger.mc_this.f_BGSaund(2);
				C_MG_Human.mc_this.f_DoneGame();
				C_MG_Flowers.mc_this.f_StartGame();
				break;
			case 5: C_SaundMananger.mc_this.f_BGSaund(11);
				C_MG_Flowers.mc_this.f_NextFlower();
				break;
			case 6: C_SaundMananger.mc_this.f_BGSaund(11);
				C_MG_Flowers.mc_this.f_DoneGame();
				C_MG_PutGarlands.mc_this.f_StartGame();
				break;
		}


		m_idLevelGarlands++;
		yield return C_Preloader.IEDonePreloader();
		StartCoroutine("IEActivButtons");
	}

	public void f_DiacivLevel()
	{
		C_MG_PutGarlands.mc_this.f_DoneGame();
	}
}
