/*
 * Controls one letter through the two phases of the letters minigame. While painting, Update
 * checks on each mouse release whether C_Drawing.f_Color reports this letter done, counts it off
 * the shared C_Variable.m_count and, at zero, asks C_MG_Latters for the next step;
 * C_SequinsLatters then calls f_UsedSequins each drag frame to reveal sequin sprites one by one.
 * In the garland phase, f_StartPutGarland places the letter at a given spot, the player drags it
 * onto a free C_LattersTrigger, and IEMove either docks it and counts it off or flies it back to
 * its start spot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_Latters : MonoBehaviour
{
	[SerializeField]
	private Transform mh_startParent;
	[SerializeField]
	private SpriteRenderer[] mh_sequins;
	[SerializeField]
	private C_LattersTrigger[] c_lattersTrigger;
	/// <summary>
	/// Working copy of c_lattersTrigger; targets are removed as they are filled so later passes
	/// skip them.
	/// </summary>
	private List<C_LattersTrigger> l_trigger = new List<C_LattersTrigger>();

	private Transform mh_trans;

	/// <summary>
	/// _activLatter is true while the letter awaits painting and again once it is docked as a
	/// garland; _putGarlands marks the garland phase.
	/// </summary>
	private bool _activLatter;
	private bool _putGarlands;

	private Vector3 _startPos;
	private float _startRotZ;

	/// <summary>
	/// Index of the next sequin to show; counts down from 6.
	/// </summary>
	private int _idSequins;
	public int _idLatters;

	public void f_StartGame()
	{
		// m_time lives on C_Variable and serves as the sequin reveal timer, so each letter's
		// f_StartGame resets it.
		C_Variable.mc_this.m_time = 0;

		mh_trans = transform;
		mh_trans.parent = mh_startParent;

		// Each of the seven sequins gets a random opaque colour and starts hidden; the array must
		// hold at least seven renderers.
		mh_sequins[0].color = new Color(Random.Range(0, 1f), Random.Range(0, 1f), Random.Range(0, 1f), 1);
		mh_sequins[1].color = new Color(Random.Range(0, 1f), Random.Range(0, 1f), Random.Range(0, 1f), 1);
		mh_sequins[2].color = new Color(Random.Range(0, 1f), Random.Range(0, 1f), Random.Range(0, 1f), 1);
		mh_sequins[3].color = new Color(Random.Range(0, 1f), Random.Range(0, 1f), Random.Range(0, 1f), 1);
		mh_sequins[4].color = new Color(Random.Range(0, 1f), Random.Range(0, 1f), Random.Range(0, 1f), 1);
		mh_sequins[5].color = new Color(Random.Range(0, 1f), Random.Range(0, 1f), Random.Range(0, 1f), 1);
		mh_sequins[6].color = new Color(Random.Range(0, 1f), Random.Range(0, 1f), Random.Range(0, 1f), 1);

		mh_sequins[0].enabled = false;
		mh_sequins[1].enabled = false;
		mh_sequins[2].enabled = false;
		mh_sequins[3].enabled = false;
		mh_sequins[4].enabled = false;
		mh_sequins[5].enabled = false;
		mh_sequins[6].enabled = false;

		GetComponent<BoxCollider>().enabled = true;
		_idSequins = 6;
		_activLatter = true;
		_putGarlands = false;

		// Rebuilt from the serialized array so a restarted game offers every target again.
		l_trigger.Clear();
		for (int _n = 0; _n < c_lattersTrigger.Length; _n++)
        {
			l_trigger.Add(c_lattersTrigger[_n]);
        }
	}

    public void f_StartScale(float _scale)
    {
		mh_trans.localScale = new Vector3(_scale, _scale, 1);
	}

    private void Update()
    {
        // Runs every frame but acts only on the frame the left button is released, and only once
        // per letter because _activLatter is cleared below.
        if (!_putGarlands && _activLatter && Input.GetMouseButtonUp(0) && C_Drawing.mc_this.f_Color(_idLatters, 0.8f))
        {
			C_Particle.f_ActivParticle(transform.position, -0.1f);
			C_Variable.mc_this.m_count--;
			C_Drawing.mc_this.f_GetColor(_idLatters);
			_activLatter = false;
			// The last letter painted hands control to C_MG_Latters.f_NextStep, which retires the
			// brush and brings in the sequin tool.
			if (C_Variable.mc_this.m_count <= 0)
            {
				C_MG_Latters.mc_this.f_NextStep();
				C_Particle.f_NextLevel();
			}
        }
	}

	public void f_UsedSequins()
    {
		// Called once per drag frame while the sequin tool's ray hits this letter; m_time grows by
		// 5 per second, so one sequin appears about every 0.2 s of contact, from index 6 down to
		// index 1.
		if(C_Variable.mc_this.m_time < 1)
        {
			C_Variable.mc_this.m_time += 5 * Time.deltaTime;
        }
        else
        {
			mh_sequins[_idSequins].enabled = true;
			_idSequins--;
			C_Variable.mc_this.m_time = 0;
        }
		// Once the index reaches zero the letter fires particles, turns off its collider so the
		// ray stops hitting it, and adds one to m_count.
		if(_idSequins <= 0)
        {
			C_Particle.f_ActivParticle(transform.position, -0.1f);
			GetComponent<BoxCollider>().enabled = false;
			C_Variable.mc_this.m_count++;
        }
    }


	//Гирлянды-----------------------------------
	public void f_StartPutGarland(Vector3 pos)
    {
		// The z is dropped, so a failed drop returns the letter to its start point at depth 0.
		_startPos = new Vector3(pos.x, pos.y, 0);
		// A random z between -1 and 1 written into the quaternion below gives each letter its own
		// tilt.
		_startRotZ = Random.Range(-1f, 1f);
		_putGarlands = true;

		mh_trans.localPosition = pos;
		mh_trans.localRotation = new Quaternion(0, 0, _startRotZ, 1);
		mh_trans.localScale = new Vector3(0.6f, 0.6f, 1f);
		StartCoroutine("IEStartPutGarland");
    }

	IEnumerator IEStartPutGarland()
    {
        for (int _n = 0; _n < l_trigger.Count; _n++)
        {
			// f_StartTrigger caches the renderer and collider that f_DiactivTrigger and
			// f_ActivTrigger later use, so this call must come first.
			l_trigger[_n].f_StartTrigger();
        }

		// After one second the targets go back to dim and the letter's collider is enabled so it
		// can be picked up.
		yield return new WaitForSeconds(1f);

        for (int _n = 0; _n < l_trigger.Count; _n++)
        {
			l_trigger[_n].f_DiactivTrigger();
        }
		GetComponent<BoxCollider>().enabled = true;
	}

    private void OnMouseDown()
    {
        // Pressing a letter that is painted and in garland mode makes its free targets pulse,
        // which also turns their colliders on for the drop raycast.
        if(!_activLatter && _putGarlands)
        {
			for (int _n = 0; _n < l_trigger.Count; _n++)
            {
				l_trigger[_n].f_ActivTrigger();
			}
			C_Finger.mc_this.f_FingerDone();
		}
    }

	private void OnMouseDrag()
    {
		if (C_Variable.mc_this.m_activMove && !_activLatter && _putGarlands)
		{
			Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			mousePos.z = 0;
			// The letter is held 0.3 units above the cursor point.
			mh_trans.position = new Vector3(mousePos.x, mousePos.y + 0.3f, mousePos.z);
		}
    }

	private void OnMouseUp()
	{
		if (C_Variable.mc_this.m_activMove && !_activLatter && _putGarlands)
		{
			// Cast from the letter along its forward axis for 10 units; only a collider tagged
			// Target whose C_LattersTrigger is not yet used accepts the drop, and every other
			// outcome flies the letter back to _startPos.
			Ray _ray = new Ray(mh_trans.position, transform.forward);
			RaycastHit hit;
			if (Physics.Raycast(_ray, out hit, 10))
			{
				if (hit.collider.CompareTag("Target"))
				{
					if (!hit.collider.GetComponent<C_LattersTrigger>()._used)
					{
						// Parenting to the target and moving to local 0, 0 docks the letter at the
						// target's centre with its rotation.
						mh_trans.parent = hit.collider.transform;
						mh_trans.localRotation = hit.collider.transform.localRotation;

						// f_Used marks the target and returns it, so it leaves this letter's list
						// in the same step.
						l_trigger.Remove(hit.collider.GetComponent<C_LattersTrigger>().f_Used());
						f_SetPos(0, 0, false);
					}
					else
					{
						f_SetPos(_startPos.x, _startPos.y, true);
					}

				}
				else
				{
					f_SetPos(_startPos.x, _startPos.y, true);
				}
			}
			else
			{
				f_SetPos(_startPos.x, _startPos.y, true);
			}
		}

        // Every release, even one the checks above ignored, stops the pulsing of the remaining
        // targets and turns their colliders off.
        if (l_trigger.Count > 0)
        {
            for (int _n = 0; _n < l_trigger.Count; _n++)
            {
				l_trigger[_n].f_DiactivTrigger();
			}
        }
	}

	void f_SetPos(float _x, float _y, bool _activ)
	{

		// Input is blocked during the flight; IEMove restores m_activMove on arrival.
		C_Variable.mc_this.m_activMove = false;
		C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
		StartCoroutine("IEMove", _activ);
	}

	IEnumerator IEMove(bool _activ)
    {
		C_SaundMananger.mc_this.f_Saund(5);
		float _step = 0;
        while (_step < 1)
        {
			// At 2 per second the flight takes half a second.
			_step += 2 * Time.deltaTime;
			mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
			yield return null;
        }
		C_Variable.mc_this.m_activMove = true;
		// A false _activ means the letter was docked: it is locked, moved to z -4 and counted off,
		// and when m_count reaches zero the next button appears.
		if (!_activ)
		{
			GetComponent<BoxCollider>().enabled = false;
			_activLatter = true;
            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, -4);
			C_Particle.f_ActivParticle(mh_trans.position, -0.2f);
			C_Variable.mc_this.m_count--;
			if(C_Variable.mc_this.m_count <= 0)
            {
				C_Particle.f_NextLevel();
				C_ButtonNext_Garlands.mc_this.f_ActivButton();
            }
		}
		else
		{
			// Snaps exactly to the stored start spot.
			mh_trans.localPosition = _startPos;
		}
	}
}
