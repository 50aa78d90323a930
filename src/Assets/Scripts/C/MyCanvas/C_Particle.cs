using System;
using UnityEngine;

public class C_Particle : MonoBehaviour
{
	[SerializeField]
	private ParticleSystem[] mh_particleStar;
	private static C_Particle mc_this;
	private float _step;
	public void f_Init()
	{
		if (C_Particle.mc_this == null)
		{
			C_Particle.mc_this = this;
		}
	}
	public static void f_ActivParticle(Vector3 pos, float zStep)
	{
		pos.z += zStep;
		C_Particle.mc_this.mh_particleStar[0].transform.position = pos;
		C_Particle.mc_this.mh_particleStar[1].transform.position = pos;
		C_Particle.mc_this.mh_particleStar[2].transform.position = pos;
		C_Particle.mc_this.mh_particleStar[3].transform.position = pos;
		C_Particle.mc_this.mh_particleStar[4].transform.position = pos;
		C_Particle.mc_this.mh_particleStar[0].Play();
		C_Particle.mc_this.mh_particleStar[1].Play();
		C_Particle.mc_this.mh_particleStar[2].Play();
		C_Particle.mc_this.mh_particleStar[3].Play();
		C_Particle.mc_this.mh_particleStar[4].Play();
		C_SaundMananger.mc_this.f_Particle(1);
	}
	public static void f_NextLevel()
	{
		C_Particle.mc_this.StartCoroutine("IENextLevel");
	}
	public static void f_DoneWork()
	{
		C_Particle.mc_this.StopAllCoroutines();
	}
	private System.Collections.IEnumerator IENextLevel()
	{
		C_SaundMananger.mc_this.f_Particle(2);
		this._step = 0f;
		while (this._step < 1f)
		{
			this._step += 5f * Time.deltaTime;
			yield return null;
		}
		this.mh_particleStar[0].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[1].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[0].Play();
		this.mh_particleStar[1].Play();
		this._step = 0f;
		while (this._step < 1f)
		{
			this._step += 5f * Time.deltaTime;
			yield return null;
		}
		this.mh_particleStar[2].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[3].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[4].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[2].Play();
		this.mh_particleStar[3].Play();
		this.mh_particleStar[4].Play();
		this._step = 0f;
		while (this._step < 1f)
		{
			this._step += 2f * Time.deltaTime;
			yield return null;
		}
		this.mh_particleStar[0].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[1].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[0].Play();
		this.mh_particleStar[1].Play();
		this._step = 0f;
		while (this._step < 1f)
		{
			this._step += 2f * Time.deltaTime;
			yield return null;
		}
		this.mh_particleStar[2].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[3].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[4].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[2].Play();
		this.mh_particleStar[3].Play();
		this.mh_particleStar[4].Play();
		this._step = 0f;
		while (this._step < 1f)
		{
			this._step += 6f * Time.deltaTime;
			yield return null;
		}
		this.mh_particleStar[0].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[1].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[0].Play();
		this.mh_particleStar[1].Play();
		this._step = 0f;
		while (this._step < 1f)
		{
			this._step += 6f * Time.deltaTime;
			yield return null;
		}
		this.mh_particleStar[2].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[3].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[4].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[2].Play();
		this.mh_particleStar[3].Play();
		this.mh_particleStar[4].Play();
		this._step = 0f;
		while (this._step < 1f)
		{
			this._step += 2f * Time.deltaTime;
			yield return null;
		}
		this.mh_particleStar[0].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[1].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[0].Play();
		this.mh_particleStar[1].Play();
		this._step = 0f;
		while (this._step < 1f)
		{
			this._step += 2f * Time.deltaTime;
			yield return null;
		}
		this.mh_particleStar[2].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[3].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[4].transform.position = new Vector3(UnityEngine.Random.Range(-0.8f, 0.8f), UnityEngine.Random.Range(-0.5f, 0.5f), -5f);
		this.mh_particleStar[2].Play();
		this.mh_particleStar[3].Play();
		this.mh_particleStar[4].Play();
		yield break;
	}
}
