/*
 * Sequences a two-stage minigame with human figures. f_StartGame shows the first background,
 * resets C_Variable with the figure count, starts the brush and figures, scales the figures in
 * over about a second and then activates the brush; f_NextHuman switches to the second background,
 * does the same for faces and face targets, then points the hint finger at a random face. f_Init
 * must run first, as it registers the static mc_this and hides both backgrounds. Only elements 0
 * to 2 of each array are used, so each needs at least three entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_Human : MonoBehaviour
{
	[SerializeField]
	private C_Human[] c_human;
	[SerializeField]
	private C_HumanFace[] c_humanFace;
	[SerializeField]
	private C_Face[] c_face;
	[SerializeField]
	private C_BrushHuman c_brushHuman;

	[SerializeField]
	private GameObject[] mh_bg;

	public static C_MG_Human mc_this;

    public void f_Init()
    {
        // Only the first instance to initialise becomes mc_this; later ones leave it unchanged.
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

		C_Variable.mc_this.f_SetVariable(c_human.Length);

		c_brushHuman.f_StartGame();
		c_human[0].f_StartGame();
		c_human[1].f_StartGame();
		c_human[2].f_StartGame();
		StartCoroutine("IEStartGame");
	}

	IEnumerator IEStartGame()
	{
		float _step = 0;
		while (_step < 1)
		{
			_step += 1 * Time.deltaTime;
			// The same f_ScaleItems value goes to all three figures so they grow together.
			c_human[0].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_human[1].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_human[2].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			yield return null;
		}
		c_brushHuman.f_ActivGame();
	}

	public void f_ReturnBrush()
	{
		// Sends the brush to -2.5, -0.35 with _activ false.
		c_brushHuman.f_SetPos(-2.5f, -0.35f, false);
	}

	public void f_NextHuman()
	{
		mh_bg[0].SetActive(false);
		mh_bg[1].SetActive(true);

		C_Variable.mc_this.f_SetVariable(c_face.Length);

		c_humanFace[0].f_StartGame();
		c_humanFace[1].f_StartGame();
		c_humanFace[2].f_StartGame();

		c_face[0].f_StartGame();
		c_face[1].f_StartGame();
		c_face[2].f_StartGame();
		StartCoroutine("IENextHuman");
	}


	IEnumerator IENextHuman()
	{
		float _step = 0;
		while (_step < 1)
		{
			_step += 1 * Time.deltaTime;
			c_humanFace[0].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_humanFace[1].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_humanFace[2].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));

			c_face[0].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_face[1].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			c_face[2].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
			yield return null;
		}
		// Random.Range with int bounds excludes 3, so one of faces 0 to 2 gets the hint.
		c_face[Random.Range(0, 3)].f_ActivFinger();
	}

	public void f_ActivTarget()
    {
		// Each target gets f_ScaleColor(0.7); f_DiactivTarget passes 0 through the same method
		// instead.
		c_humanFace[0].f_ActivTarget(C_Variable.mc_this.f_ScaleColor(0.7f));
		c_humanFace[1].f_ActivTarget(C_Variable.mc_this.f_ScaleColor(0.7f));
		c_humanFace[2].f_ActivTarget(C_Variable.mc_this.f_ScaleColor(0.7f));
	}

	public void f_DiactivTarget()
    {
		c_humanFace[0].f_ActivTarget(0);
		c_humanFace[1].f_ActivTarget(0);
		c_humanFace[2].f_ActivTarget(0);
	}

	public void f_DoneGame()
    {
		C_Drawing.mc_this.f_ClearDraw();
		mh_bg[0].SetActive(false);
		mh_bg[1].SetActive(false);
	}
}
