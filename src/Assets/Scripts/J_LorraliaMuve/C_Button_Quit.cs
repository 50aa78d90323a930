/*
 * Quit button that slides horizontally, so the curve drives local x, and calls YManager.AppTryExit
 * when clicked. The entry moves the second key to 0.25 at time 1 and plays the curve forward at
 * rate 1, about one second, then enables the collider. The exit replays the curve backward with
 * the collider disabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_Button_Quit : MonoBehaviour
{
    [SerializeField] private AnimationCurve ac_muveButton;

    public void f_ActivButton()
    {
        GetComponent<BoxCollider>().enabled = false;
        Keyframe _key = new Keyframe(1f, 0.25f);
        // Key index 1 must exist in the curve.
        ac_muveButton.MoveKey(1, _key);
        StartCoroutine("IEActivButton");
    }

    private IEnumerator IEActivButton()
    {
        float _step = 0f;
        while (_step < 1f)
        {
            _step += 1f * Time.deltaTime;
            transform.localPosition = new Vector3(ac_muveButton.Evaluate(_step), transform.localPosition.y, transform.localPosition.z);
            yield return null;
        }
        GetComponent<BoxCollider>().enabled = true;
    }

    public void f_DiactivButton()
    {
        GetComponent<BoxCollider>().enabled = false;
        // Stopped by name, matching how the entry coroutine was started.
        StopCoroutine("IEActivButton");
        // The key takes the current x, so the exit starts from where the button actually is.
        Keyframe _key = new Keyframe(1f, transform.localPosition.x);
        ac_muveButton.MoveKey(1, _key);
        StartCoroutine("IEDiactivButton");
    }

    private IEnumerator IEDiactivButton()
    {
        float _step = 1f;
        while (_step > 0f)
        {
            _step -= 1f * Time.deltaTime;
            transform.localPosition = new Vector3(ac_muveButton.Evaluate(_step), transform.localPosition.y, transform.localPosition.z);
            yield return null;
        }
    }

    private void OnMouseDown()
    {
        C_SaundMananger.mc_this.f_Click(0);
        YManager.AppTryExit();
    }

}
