using System;
using UnityEngine;

public class C_Animation : MonoBehaviour
{
	[SerializeField]
	private Animator[] ma_anim;
	public static C_Animation mc_this;
	private string m_name = string.Empty;
	public void f_Init()
	{
		if (C_Animation.mc_this == null)
		{
			C_Animation.mc_this = this;
		}
	}
	public void f_Iddle(int _idPlayer)
	{
		this.m_name = "Idle";
		this.ma_anim[_idPlayer].SetTrigger(this.m_name);
	}
	public void f_Walk(int _idPlayer)
	{
		this.m_name = "Walk";
		this.ma_anim[_idPlayer].SetTrigger(this.m_name);
	}
	public void f_Happy(int _idPlayer)
	{
		C_SaundMananger.mc_this.f_Player(UnityEngine.Random.Range(3, 12));
		this.ma_anim[_idPlayer].ResetTrigger(this.m_name);
		int num = UnityEngine.Random.Range(0, 4);
		if (num != 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num == 3)
					{
						this.m_name = "Happy_3";
						this.ma_anim[_idPlayer].SetTrigger(this.m_name);
					}
				}
				else
				{
					this.m_name = "Happy_2";
					this.ma_anim[_idPlayer].SetTrigger(this.m_name);
				}
			}
			else
			{
				this.m_name = "Happy_1";
				this.ma_anim[_idPlayer].SetTrigger(this.m_name);
			}
		}
		else
		{
			this.m_name = "Happy_0";
			this.ma_anim[_idPlayer].SetTrigger(this.m_name);
		}
		this.m_name = "Idle";
	}
	public void f_LookLeft(int _idPlayer)
	{
		this.ma_anim[_idPlayer].ResetTrigger(this.m_name);
		int num = UnityEngine.Random.Range(0, 2);
		if (num != 0)
		{
			if (num == 1)
			{
				this.m_name = "LookingLeft_0";
				this.ma_anim[_idPlayer].SetTrigger(this.m_name);
			}
		}
		else
		{
			this.m_name = "LookingLeft_0";
			this.ma_anim[_idPlayer].SetTrigger(this.m_name);
		}
		this.m_name = "Idle";
	}
	public void f_LookRight(int _idPlayer)
	{
		this.ma_anim[_idPlayer].ResetTrigger(this.m_name);
		int num = UnityEngine.Random.Range(0, 2);
		if (num != 0)
		{
			if (num == 1)
			{
				this.m_name = "LookingRight_0";
				this.ma_anim[_idPlayer].SetTrigger(this.m_name);
			}
		}
		else
		{
			this.m_name = "LookingRight_0";
			this.ma_anim[_idPlayer].SetTrigger(this.m_name);
		}
		this.m_name = "Idle";
	}
	public void f_Dealing(int _idPlayer)
	{
		this.ma_anim[_idPlayer].ResetTrigger(this.m_name);
		this.ma_anim[_idPlayer].SetTrigger("Dealing");
		this.m_name = "Idle";
	}
	public void f_WalkGifts(int _idPlayer)
	{
		this.ma_anim[_idPlayer].ResetTrigger(this.m_name);
		this.ma_anim[_idPlayer].SetTrigger("WalkGift");
		this.m_name = "Idle";
	}
	public void f_IdleGift(int _idPlayer)
	{
		this.ma_anim[_idPlayer].ResetTrigger(this.m_name);
		this.ma_anim[_idPlayer].SetTrigger("IdleGift");
		this.m_name = "Idle";
	}
	public void f_DoneWork(int _idPlayer)
	{
		C_SaundMananger.mc_this.f_Player(1);
		this.ma_anim[_idPlayer].ResetTrigger(this.m_name);
		int num = UnityEngine.Random.Range(0, 2);
		if (num != 0)
		{
			if (num == 1)
			{
				this.m_name = "Finish_1";
				this.ma_anim[_idPlayer].SetTrigger(this.m_name);
			}
		}
		else
		{
			this.m_name = "Finish_0";
			this.ma_anim[_idPlayer].SetTrigger(this.m_name);
		}
		this.m_name = "Idle";
	}
	public void f_Final(int _idPlayer)
	{
		int num = UnityEngine.Random.Range(0, 4);
		if (num != 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num == 3)
					{
						this.ma_anim[_idPlayer].SetTrigger("Happy_3");
					}
				}
				else
				{
					this.ma_anim[_idPlayer].SetTrigger("Happy_2");
				}
			}
			else
			{
				this.ma_anim[_idPlayer].SetTrigger("Happy_1");
			}
		}
		else
		{
			this.ma_anim[_idPlayer].SetTrigger("Happy_0");
		}
	}
}
