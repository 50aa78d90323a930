/*
 * Fires Animator triggers on one of several characters, chosen by index into ma_anim. Some
 * triggers are picked at random and some are paired with a player sound through C_SaundMananger.
 * m_name keeps a trigger name so the next call can reset it before setting a new one. It is a
 * single field shared by every index.
 */
using UnityEngine;

public class C_Animation : MonoBehaviour
{
	[SerializeField]
	private Animator[] ma_anim;
	public static C_Animation mc_this;
	private string m_name = string.Empty;
	public void f_Init()
	{
		if (mc_this == null)
		{
			mc_this = this;
		}
	}
	public void f_Iddle(int _idPlayer)
	{
		m_name = "Idle";
		ma_anim[_idPlayer].SetTrigger(m_name);
	}
	public void f_Walk(int _idPlayer)
	{
		m_name = "Walk";
		ma_anim[_idPlayer].SetTrigger(m_name);
	}
	/// <summary>
	/// Random.Range with ints excludes the upper limit, so the sound id is 3 to 11 and the trigger
	/// roll is 0 to 3, one Happy_ variant each.
	/// </summary>
	public void f_Happy(int _idPlayer)
	{
		C_SaundMananger.mc_this.f_Player(Random.Range(3, 12));
		ma_anim[_idPlayer].ResetTrigger(m_name);
		int _idTrigger = Random.Range(0, 4);
		if (_idTrigger != 0)
		{
			if (_idTrigger != 1)
			{
				if (_idTrigger != 2)
				{
					if (_idTrigger == 3)
					{
						m_name = "Happy_3";
						ma_anim[_idPlayer].SetTrigger(m_name);
					}
				}
				else
				{
					m_name = "Happy_2";
					ma_anim[_idPlayer].SetTrigger(m_name);
				}
			}
			else
			{
				m_name = "Happy_1";
				ma_anim[_idPlayer].SetTrigger(m_name);
			}
		}
		else
		{
			m_name = "Happy_0";
			ma_anim[_idPlayer].SetTrigger(m_name);
		}
		// Every method except f_Iddle, f_Walk and f_Final ends by setting m_name to Idle, so the
		// next call resets the Idle trigger rather than the one set here; only f_Walk leaves a
		// different name recorded.
		m_name = "Idle";
	}
	public void f_LookLeft(int _idPlayer)
	{
		ma_anim[_idPlayer].ResetTrigger(m_name);
		// Both outcomes of the 0-1 roll set LookingLeft_0, so the roll does not change the result.
		int _idTrigger = Random.Range(0, 2);
		if (_idTrigger != 0)
		{
			if (_idTrigger == 1)
			{
				m_name = "LookingLeft_0";
				ma_anim[_idPlayer].SetTrigger(m_name);
			}
		}
		else
		{
			m_name = "LookingLeft_0";
			ma_anim[_idPlayer].SetTrigger(m_name);
		}
		m_name = "Idle";
	}
	public void f_LookRight(int _idPlayer)
	{
		ma_anim[_idPlayer].ResetTrigger(m_name);
		int _idTrigger = Random.Range(0, 2);
		if (_idTrigger != 0)
		{
			if (_idTrigger == 1)
			{
				m_name = "LookingRight_0";
				ma_anim[_idPlayer].SetTrigger(m_name);
			}
		}
		else
		{
			m_name = "LookingRight_0";
			ma_anim[_idPlayer].SetTrigger(m_name);
		}
		m_name = "Idle";
	}
	public void f_Dealing(int _idPlayer)
	{
		ma_anim[_idPlayer].ResetTrigger(m_name);
		ma_anim[_idPlayer].SetTrigger("Dealing");
		m_name = "Idle";
	}
	public void f_WalkGifts(int _idPlayer)
	{
		ma_anim[_idPlayer].ResetTrigger(m_name);
		ma_anim[_idPlayer].SetTrigger("WalkGift");
		m_name = "Idle";
	}
	public void f_IdleGift(int _idPlayer)
	{
		ma_anim[_idPlayer].ResetTrigger(m_name);
		ma_anim[_idPlayer].SetTrigger("IdleGift");
		m_name = "Idle";
	}
	public void f_DoneWork(int _idPlayer)
	{
		C_SaundMananger.mc_this.f_Player(1);
		ma_anim[_idPlayer].ResetTrigger(m_name);
		int _idTrigger = Random.Range(0, 2);
		if (_idTrigger != 0)
		{
			if (_idTrigger == 1)
			{
				m_name = "Finish_1";
				ma_anim[_idPlayer].SetTrigger(m_name);
			}
		}
		else
		{
			m_name = "Finish_0";
			ma_anim[_idPlayer].SetTrigger(m_name);
		}
		m_name = "Idle";
	}
	/// <summary>
	/// Unlike f_Happy, this picks a Happy_ variant without resetting a trigger, playing a sound or
	/// touching m_name.
	/// </summary>
	public void f_Final(int _idPlayer)
	{
		int _idTrigger = Random.Range(0, 4);
		if (_idTrigger != 0)
		{
			if (_idTrigger != 1)
			{
				if (_idTrigger != 2)
				{
					if (_idTrigger == 3)
					{
						ma_anim[_idPlayer].SetTrigger("Happy_3");
					}
				}
				else
				{
					ma_anim[_idPlayer].SetTrigger("Happy_2");
				}
			}
			else
			{
				ma_anim[_idPlayer].SetTrigger("Happy_1");
			}
		}
		else
		{
			ma_anim[_idPlayer].SetTrigger("Happy_0");
		}
	}
}
