/*
 * Coordinates the final-scene balloons, which reach it through the static mc_this. f_StartGame
 * pins the two anchors to the left and right screen edges. It then gives eight C_BallonFinalMuver
 * objects random sprite and color pairs with staggered depths. f_Reloaded respawns one popped
 * balloon. f_DoneGame launches every C_BalonParticle balloon and starts a repeating particle
 * cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_BalonsFinal : MonoBehaviour
{
	[SerializeField] private Transform[] mt_ballonAnchor;

	[SerializeField] private C_BallonFinalMuver[] c_ballonFinalMuver;
	[SerializeField] private C_BalonParticle[] c_ballonsParticle;

	/// <summary>
	/// ms_sprite and mc_color are read with the same random index, so mc_color needs at least as
	/// many entries as ms_sprite.
	/// </summary>
	[SerializeField] private Sprite[] ms_sprite;
	[SerializeField] private Color[] mc_color;

	public static C_BalonsFinal mc_this;

	public void f_StartGame()
	{
		// Only the first instance registers. mc_this must be set before any balloon is popped,
		// because popping calls back through it.
		if (mc_this == null)
		{
			mc_this = this;
		}
		// ScreenToWorldPoint at screen x 0 and at Screen.width gives the world x of the left and
		// right edges; y and z stay as they were.
		mt_ballonAnchor[0].position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x, mt_ballonAnchor[0].position.y, mt_ballonAnchor[0].position.z);
		mt_ballonAnchor[1].position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x, mt_ballonAnchor[1].position.y, mt_ballonAnchor[1].position.z);

		// Depths run 0, -0.01, -0.02, -0.03 for each group of four, so balloons stack in a fixed
		// order.
		int _id = Random.Range(0, ms_sprite.Length);
		c_ballonFinalMuver[0].f_StartGame(ms_sprite[_id], mc_color[_id], 0);
		_id = Random.Range(0, ms_sprite.Length);
		c_ballonFinalMuver[1].f_StartGame(ms_sprite[_id], mc_color[_id], -0.01f);
		_id = Random.Range(0, ms_sprite.Length);
		c_ballonFinalMuver[2].f_StartGame(ms_sprite[_id], mc_color[_id], -0.02f);
		_id = Random.Range(0, ms_sprite.Length);
		c_ballonFinalMuver[3].f_StartGame(ms_sprite[_id], mc_color[_id], -0.03f);
		_id = Random.Range(0, ms_sprite.Length);
		c_ballonFinalMuver[4].f_StartGame(ms_sprite[_id], mc_color[_id], 0);
		_id = Random.Range(0, ms_sprite.Length);
		c_ballonFinalMuver[5].f_StartGame(ms_sprite[_id], mc_color[_id], -0.01f);
		_id = Random.Range(0, ms_sprite.Length);
		c_ballonFinalMuver[6].f_StartGame(ms_sprite[_id], mc_color[_id], -0.02f);
		_id = Random.Range(0, ms_sprite.Length);
		c_ballonFinalMuver[7].f_StartGame(ms_sprite[_id], mc_color[_id], -0.03f);

	}

	public void f_Reloaded(int _id)
	{
		int _idSprite = Random.Range(0, ms_sprite.Length);
		// Depth is derived from the id here; for example, id 6 respawns at z = -0.06.
		c_ballonFinalMuver[_id].f_StartGame(ms_sprite[_idSprite], mc_color[_idSprite], -_id/100f);
	}

	public void f_DoneGame()
	{
		for (int i = 0; i < c_ballonsParticle.Length; i++)
		{
			int id = Random.Range(0, ms_sprite.Length);
			c_ballonsParticle[i].f_ActivBalon(ms_sprite[id], mc_color[id]);
		}

		StartCoroutine("IEDoneGame");
	}

	IEnumerator IEDoneGame()
	{
		// Repeats every 3 seconds for as long as this object runs: it calls
		// C_Particle.f_NextLevel, waits, then calls f_DoneWork.
		C_Particle.f_NextLevel();
		yield return new WaitForSeconds(3);
		C_Particle.f_DoneWork();
		StartCoroutine("IEDoneGame");
	}
}
