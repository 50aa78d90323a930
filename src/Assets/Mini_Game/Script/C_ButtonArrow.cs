/*
 * Slides an arrow in or out along local x by sampling ac_moveButton over about one second, with
 * the collider off while sliding; a click passes _direction to C_MG_ChoosePlayer.f_ChoosePlayer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_ButtonArrow : MonoBehaviour
{
    [SerializeField] private AnimationCurve ac_moveButton;
    private bool _activ;

    /// <summary>
    /// Added to C_Player._idPlayers, so its sign sets which way the index moves.
    /// </summary>
    public int _direction;

    public void f_ActivButton()
    {
        if (!_activ)
        {
            f_OnOffButton(false);
            StartCoroutine("IEActivButton");
        }
    }

    IEnumerator IEActivButton()
    {
        float _step = 0;
        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;
            transform.localPosition
                = new Vector3(ac_moveButton.Evaluate(_step),
                    transform.localPosition.y, transform.localPosition.z);
            yield return null;
        }

        _activ = true;
        f_OnOffButton(true);
    }

    public void f_DiactivButton()
    {
        if (_activ)
        {
            f_OnOffButton(false);
            StartCoroutine("IEDiactivButton");
        }
    }

    IEnumerator IEDiactivButton()
    {
        float _step = 1;
        while (_step > 0)
        {
            _step -= 1 * Time.deltaTime;
            transform.localPosition 
                = new Vector3(ac_moveButton.Evaluate(_step),
                    transform.localPosition.y, transform.localPosition.z);
            yield return null;
        }

        // Cleared only after the slide, so f_ActivButton is ignored until the button is fully out.
        _activ = false;
    }

    /// <summary>
    /// Touches only the collider; the parameter hides the _activ field, which stays unchanged.
    /// </summary>
    public void f_OnOffButton(bool _activ)
    {
        GetComponent<BoxCollider>().enabled = _activ;
    }

    void OnMouseDown()
    {
        C_SaundMananger.mc_this.f_Click(1);
        C_MG_ChoosePlayer.mc_this.f_ChoosePlayer(_direction);
    }
}
