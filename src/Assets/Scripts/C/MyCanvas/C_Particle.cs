/*
 * Plays star particle bursts in two ways. f_ActivParticle fires all five systems at one point with
 * a sound. f_NextLevel runs a timed celebration that alternates bursts of systems 0-1 and 2-4 at
 * random spots. Both are static and go through mc_this, so f_Init must run first, and
 * mh_particleStar needs at least five entries. f_DoneWork ends the celebration by stopping every
 * coroutine on this component.
 */
using System.Collections;
using UnityEngine;

public class C_Particle : MonoBehaviour
{
	[SerializeField]
	private ParticleSystem[] mh_particleStar;
	private static C_Particle mc_this;
	/// <summary>
	/// This is a field rather than a local, so two overlapping runs of IENextLevel would advance
	/// the same counter.
	/// </summary>
	private float _step;
	public void f_Init()
	{
		if (mc_this == null)
		{
			mc_this = this;
		}
	}
	public static void f_ActivParticle(Vector3 pos, float zStep)
	{
		// Adding zStep to z lets the caller offset the burst depth from pos; all five systems
		// share the resulting point.
		pos.z += zStep;
		mc_this.mh_particleStar[0].transform.position = pos;
		mc_this.mh_particleStar[1].transform.position = pos;
		mc_this.mh_particleStar[2].transform.position = pos;
		mc_this.mh_particleStar[3].transform.position = pos;
		mc_this.mh_particleStar[4].transform.position = pos;
		mc_this.mh_particleStar[0].Play();
		mc_this.mh_particleStar[1].Play();
		mc_this.mh_particleStar[2].Play();
		mc_this.mh_particleStar[3].Play();
		mc_this.mh_particleStar[4].Play();
		C_SaundMananger.mc_this.f_Particle(1);
	}
	public static void f_NextLevel()
	{
		mc_this.StartCoroutine("IENextLevel");
	}
	public static void f_DoneWork()
	{
		mc_this.StopAllCoroutines();
	}
	/// <summary>
	/// Each wait is set by the rate added to _step per second: 5 gives 0.2 s, 2 gives 0.5 s and 6
	/// about 0.17 s. The full order is pair then triple at 0.2 s gaps, pair then triple at 0.5 s,
	/// pair then triple at about 0.17 s, and pair then triple at 0.5 s, about 2.7 s in all.
	/// </summary>
	private IEnumerator IENextLevel()
	{
		C_SaundMananger.mc_this.f_Particle(2);
		_step = 0f;
		while (_step < 1f)
		{
			_step += 5f * Time.deltaTime;
			yield return null;
		}
		// Random.Range with floats includes both limits, so bursts land within x -0.8 to 0.8 and y
		// -0.5 to 0.5, at a fixed z of -5.
		mh_particleStar[0].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[1].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[0].Play();
		mh_particleStar[1].Play();
		_step = 0f;
		while (_step < 1f)
		{
			_step += 5f * Time.deltaTime;
			yield return null;
		}
		mh_particleStar[2].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[3].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[4].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[2].Play();
		mh_particleStar[3].Play();
		mh_particleStar[4].Play();
		_step = 0f;
		while (_step < 1f)
		{
			_step += 2f * Time.deltaTime;
			yield return null;
		}
		// Every burst gets a fresh random point, so systems that fire again appear at a new spot
		// each time.
		mh_particleStar[0].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[1].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[0].Play();
		mh_particleStar[1].Play();
		_step = 0f;
		while (_step < 1f)
		{
			_step += 2f * Time.deltaTime;
			yield return null;
		}
		mh_particleStar[2].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[3].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[4].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[2].Play();
		mh_particleStar[3].Play();
		mh_particleStar[4].Play();
		_step = 0f;
		while (_step < 1f)
		{
			_step += 6f * Time.deltaTime;
			yield return null;
		}
		mh_particleStar[0].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[1].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[0].Play();
		mh_particleStar[1].Play();
		_step = 0f;
		while (_step < 1f)
		{
			_step += 6f * Time.deltaTime;
			yield return null;
		}
		mh_particleStar[2].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[3].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[4].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[2].Play();
		mh_particleStar[3].Play();
		mh_particleStar[4].Play();
		_step = 0f;
		while (_step < 1f)
		{
			_step += 2f * Time.deltaTime;
			yield return null;
		}
		mh_particleStar[0].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[1].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[0].Play();
		mh_particleStar[1].Play();
		_step = 0f;
		while (_step < 1f)
		{
			_step += 2f * Time.deltaTime;
			yield return null;
		}
		mh_particleStar[2].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[3].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[4].transform.position = new Vector3(Random.Range(-0.8f, 0.8f), Random.Range(-0.5f, 0.5f), -5f);
		mh_particleStar[2].Play();
		mh_particleStar[3].Play();
		mh_particleStar[4].Play();
	}
}
