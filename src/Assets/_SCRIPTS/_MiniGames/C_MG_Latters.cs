/*
 * Sequences the letters minigame in two phases. f_StartGame shows the first background, moves the
 * shared letters object under it, sets C_Variable with the letter count, starts the sequin tool,
 * brush and letters, scales the letters in over about a second and then activates the brush. When
 * every letter is painted, C_Latters calls f_NextStep, which retires the brush, brings in the
 * sequin tool a second later and the next button a second after that. f_PutGarland then switches
 * to the second background and scatters the letters to random start spots for the garland phase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_Latters : MonoBehaviour
{
	[SerializeField]
	private C_Latters[] c_laters;
	[SerializeField]
	private C_BrushLatters c_brushLatters;
	[SerializeField]
	private C_SequinsLatters c_sequinsLatters;

	[SerializeField]
	private Vector2[] m_posStart;

	[SerializeField]
	private GameObject mh_latters;
	[SerializeField]
	private GameObject[] mh_bg;

	public static C_MG_Latters mc_this;

	/// <summary>
	/// Pool of free start spots during f_PutGarland; picking removes a spot so no two letters share
	/// one.
	/// </summary>
	private List<Vector2> l_posLatters = new List<Vector2>();

	public void f_Init()
    {
        if(mc_this == null)
        {
            mc_this = this;
        }

		mh_bg[0].SetActive(false);
		mh_bg[1].SetActive(false);
    }

	public void f_StartGame()
	{
		mh_bg[0].SetActive(true);

		// Reparenting the one letters object lets both phases reuse the same letters, at scale 1
		// here and scale 2 on the garland background.
		mh_latters.transform.parent = mh_bg[0].transform;
		mh_latters.transform.localScale = new Vector3(1, 1, 1);
		mh_latters.transform.localPosition = new Vector3(0, 0, -5);

		// f_SetVariable gets the full array length, while indices 0 to 12 are started below, so
		// the array needs at least 13 entries.
		C_Variable.mc_this.f_SetVariable(c_laters.Length);

		c_sequinsLatters.f_StartGame();
		c_brushLatters.f_StartGame();
		c_laters[0].f_StartGame();
		c_laters[1].f_StartGame();
		c_laters[2].f_StartGame();
		c_laters[3].f_StartGame();
		c_laters[4].f_StartGame();
		c_laters[5].f_StartGame();
		c_laters[6].f_StartGame();
		c_laters[7].f_StartGame();
		c_laters[8].f_StartGame();
		c_laters[9].f_StartGame();
		c_laters[10].f_StartGame();
		c_laters[11].f_StartGame();
		c_laters[12].f_StartGame();
		StartCoroutine("IEStartGame");
	}

	IEnumerator IEStartGame()
	{
		float _step = 0;
		while (_step < 1)
		{
			_step += 1 * Time.deltaTime;
			c_laters[0].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[1].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[2].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[3].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[4].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[5].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[6].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[7].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[8].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[9].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[10].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[11].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_laters[12].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			yield return null;
		}
		c_brushLatters.f_ActivGame();
	}

	public void f_NextStep()
    {
		// Clearing _work makes the brush leave after its current move instead of becoming usable
		// again.
		c_brushLatters._work = false;

		StartCoroutine("IENextStep");
	}

	IEnumerator IENextStep()
    {
		yield return new WaitForSeconds(1f);

		c_sequinsLatters.f_ActivGame();

		yield return new WaitForSeconds(1f);

		C_ButtonNext_Garlands.mc_this.f_ActivButton();
	}


	//Гирлянды--------------------------
	public void f_PutGarland()
    {
		// Input is blocked while the scene is rebuilt and reopened at the end.
		C_Variable.mc_this.m_activMove = false;
		mh_bg[0].SetActive(false);
		mh_bg[1].SetActive(true);

		mh_latters.transform.parent = mh_bg[1].transform;
		mh_latters.transform.localScale = new Vector3(2, 2, 1);
		mh_latters.transform.localPosition = new Vector3(0, -0.3f, -5);

		// Each letter counts down once when docked as a garland; at zero C_Latters shows the next
		// button.
		C_Variable.mc_this.m_count = c_laters.Length;

		l_posLatters.Clear();
		for(int _n = 0; _n < m_posStart.Length; _n++)
        {
			l_posLatters.Add(m_posStart[_n]);
		}
		// m_posStart must hold at least as many spots as there are letters, or indexing the
		// emptied list fails; with 13 letters and 13 spots, each spot is used exactly once.
		for(int _n = 0; _n < c_laters.Length; _n++)
        {
			int rndPos = Random.Range(0, l_posLatters.Count);
			c_laters[_n].f_StartPutGarland(l_posLatters[rndPos]);
			l_posLatters.RemoveAt(rndPos);
		}
		C_Finger.mc_this.f_FingerMuve(-0.5f, 0.5f, false);
		C_Variable.mc_this.m_activMove = true;
	}

	public void f_DoneGame()
    {
		C_Drawing.mc_this.f_ClearDraw();
		mh_bg[0].SetActive(false);
		mh_bg[1].SetActive(false);
	}
}
