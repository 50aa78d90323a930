/*
 * Runs the dressing panel: three tab buttons, each tied to one clothing panel, one collider and
 * one set of C_DressMuve items. f_Init pins the panel to the right screen edge and the buttons to
 * the left, then initializes every button and item. f_StartGame slides the three buttons in one
 * after another, then slides in the panel with tab 0 open. f_ChoeseDress slides the panel out,
 * switches the tab and slides it back. IEDoneGame reverses the entry. The tab switch and
 * IEDoneGame first turn off C_Variable's m_doneWork and m_activMove. Only IEStartGame and the tab
 * switch set the flags true again at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_PanelDressing : MonoBehaviour
{
	[SerializeField] private C_ButtonDress[] c_buttonDress;
	/// <summary>
	/// All three arrays are looped with c_dressMuve_0's length, so the other two need at least as
	/// many entries.
	/// </summary>
	[SerializeField] private C_DressMuve[] c_dressMuve_0;
	[SerializeField] private C_DressMuve[] c_dressMuve_1;
	[SerializeField] private C_DressMuve[] c_dressMuve_2;
	[SerializeField] private GameObject[] mh_dressPanel;
	[SerializeField] private Transform mh_panel;
	[SerializeField] private Transform mh_buttons;
	/// <summary>
	/// Indexed by tab id 0-2, like mh_dressPanel and c_buttonDress; only the open tab's collider is
	/// enabled.
	/// </summary>
	[SerializeField] private BoxCollider[] mh_collider;

	public static C_PanelDressing mc_this;

	public void f_Init()
	{
		if (mc_this == null)
		{
			mc_this = this;
		}
		transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x, transform.position.y, transform.position.z);

		mh_buttons.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0)).x, mh_buttons.position.y, mh_buttons.position.z);
		mh_panel.localPosition = new Vector3(0.3f, mh_panel.localPosition.y, mh_panel.localPosition.z);
		c_buttonDress[0].f_StartGame();
		c_buttonDress[1].f_StartGame();
		c_buttonDress[2].f_StartGame();

		for (int i = 0; i < c_dressMuve_0.Length; i++)
		{
			c_dressMuve_0[i].f_StartGame();
			c_dressMuve_1[i].f_StartGame();
			c_dressMuve_2[i].f_StartGame();
		}
	}

	public void f_StartGame()
	{
		StartCoroutine("IEStartGame");
	}

	IEnumerator IEStartGame()
	{
		// Sets the path that f_MoveX reads, from -0.2 to 0.2 for these calls. At rate 2 each leg
		// of the entry takes about half a second.
		C_Variable.mc_this.f_SetMove(new Vector2(-0.2f, 0), 0.2f, 0);
		// Tab 0 starts as the chosen one.
		f_OnOffButtons(0);
		C_SaundMananger.mc_this.f_Saund(0);
		float _step = 0;
		while (_step < 1)
		{
			_step += 2 * Time.deltaTime;
			c_buttonDress[0].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
			yield return null;
		}

		C_SaundMananger.mc_this.f_Saund(0);
		_step = 0f;
		while (_step < 1)
		{
			_step += 2 * Time.deltaTime;
			c_buttonDress[1].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
			yield return null;
		}

		C_SaundMananger.mc_this.f_Saund(0);
		_step = 0;
		while (_step < 1)
		{
			_step += 2 * Time.deltaTime;
			c_buttonDress[2].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
			yield return null;
		}

		// The panel then moves from 0.3 to -0.26. The flags turn on and C_NextButton appears only
		// after that slide.
		C_Variable.mc_this.f_SetMove(new Vector2(0.3f, 0), -0.26f, 0);

		f_OnOffPanel(0);
		C_SaundMananger.mc_this.f_Saund(0);
		_step = 0;
		while (_step < 1)
		{
			_step += 2 * Time.deltaTime;
			mh_panel.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_panel.localPosition.y, mh_panel.localPosition.z);
			yield return null;
		}

		C_Variable.mc_this.m_doneWork = true;
		C_Variable.mc_this.m_activMove = true;
		C_NextButton.mc_this.f_ActivButton();
	}

	public void f_ChoeseDress(int _id)
	{
		StartCoroutine("IEChoeseDress", _id);
	}

	IEnumerator IEChoeseDress(int _id)
	{
		// The flags go off first, so clicks are ignored while the panel moves.
		C_Variable.mc_this.m_doneWork = false;
		C_Variable.mc_this.m_activMove = false;

		f_OnOffButtons(_id);

		// The panel slides out to 0.3.
		C_Variable.mc_this.f_SetMove(new Vector2(-0.26f, 0), 0.3f, 0);

		C_SaundMananger.mc_this.f_Saund(0);
		float _step = 0;
		while (_step < 1)
		{
			_step += 2 * Time.deltaTime;
			mh_panel.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_panel.localPosition.y, mh_panel.localPosition.z);
			yield return null;
		}

		C_SaundMananger.mc_this.f_Saund(0);
		C_Variable.mc_this.f_SetMove(new Vector2(0.3f, 0), -0.26f, 0);

		// The tab is switched between the outward and inward slides.
		f_OnOffPanel(_id);

		_step = 0;
		while (_step < 1)
		{
			_step += 2 * Time.deltaTime;
			mh_panel.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_panel.localPosition.y, mh_panel.localPosition.z);
			yield return null;
		}

		C_Variable.mc_this.m_doneWork = true;
		C_Variable.mc_this.m_activMove = true;
	}

	private void f_OnOffButtons(int _id)
	{
		c_buttonDress[0].f_ActivButtons(true);
		c_buttonDress[1].f_ActivButtons(true);
		c_buttonDress[2].f_ActivButtons(true);
		// Calls f_ActivButtons(true) on all three buttons and then f_ActivButtons(false) on the
		// chosen one; _id must be 0-2.
		c_buttonDress[_id].f_ActivButtons(false);
	}

	private void f_OnOffPanel(int _id)
	{
		mh_dressPanel[0].SetActive(false);
		mh_dressPanel[1].SetActive(false);
		mh_dressPanel[2].SetActive(false);
		// Hides every panel and shows the chosen one, then does the same with the colliders, so
		// exactly one tab is live.
		mh_dressPanel[_id].SetActive(true);
		mh_collider[0].enabled = false;
		mh_collider[1].enabled = false;
		mh_collider[2].enabled = false;
		mh_collider[_id].enabled = true;
		f_OnOffDress(_id);
	}

	/// <summary>
	/// Toggles a single tab's collider without touching the panels or items.
	/// </summary>
	public void f_OffCollider(bool _activCol, int _id)
	{
		mh_collider[_id].enabled = _activCol;
	}

	private void f_OnOffDress(int _id)
	{
		// Turns off every item in all three sets, then turns on only the chosen set.
		for (int i = 0; i < c_dressMuve_0.Length; i++)
		{
			c_dressMuve_0[i].f_ActivDress(false);
			c_dressMuve_1[i].f_ActivDress(false);
			c_dressMuve_2[i].f_ActivDress(false);
		}

		switch (_id)
		{
			case 0: for (int i = 0; i < c_dressMuve_0.Length; i++)
				{
					c_dressMuve_0[i].f_ActivDress(true);
				}
				break;
			case 1: for (int i = 0; i < c_dressMuve_0.Length; i++)
				{
					c_dressMuve_1[i].f_ActivDress(true);
				}
				break;
			case 2: for (int i = 0; i < c_dressMuve_0.Length; i++)
				{
					c_dressMuve_2[i].f_ActivDress(true);
				}
				break;
		}
	}

	/// <summary>
	/// Public and returned as an IEnumerator so a caller can run or yield on it. It slides the
	/// panel out to 0.3, then moves the buttons from 0.25 to -0.2 in the order 2, 1, 0, the reverse
	/// of their entry. Both flags stay false afterwards.
	/// </summary>
	public IEnumerator IEDoneGame()
	{
		C_Variable.mc_this.m_doneWork = false;
		C_Variable.mc_this.m_activMove = false;

		C_Variable.mc_this.f_SetMove(new Vector2(-0.26f, 0), 0.3f, 0);

		C_SaundMananger.mc_this.f_Saund(0);
		float _step = 0;
		while (_step < 1)
		{
			_step += 2 * Time.deltaTime;
			mh_panel.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_panel.localPosition.y, mh_panel.localPosition.z);
			yield return null;
		}
		C_SaundMananger.mc_this.f_Saund(0);
		C_Variable.mc_this.f_SetMove(new Vector2(0.25f, 0), -0.2f, 0);

		_step = 0;
		while (_step < 1)
		{
			_step += 2 * Time.deltaTime;
			c_buttonDress[2].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
			yield return null;
		}

		C_SaundMananger.mc_this.f_Saund(0);
		_step = 0;
		while (_step < 1)
		{
			_step += 2 * Time.deltaTime;
			c_buttonDress[1].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
			yield return null;
		}

		C_SaundMananger.mc_this.f_Saund(0);
		_step = 0;
		while (_step < 1)
		{
			_step += 2 * Time.deltaTime;
			c_buttonDress[0].f_MuveButton(C_Variable.mc_this.f_MoveX(_step));
			yield return null;
		}

	}
}
