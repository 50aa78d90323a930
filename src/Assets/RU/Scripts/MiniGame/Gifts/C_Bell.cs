/*
 * Animated bell prompt. f_ActivBell starts a looping sound and two self-restarting coroutines: one
 * pulses the scale between 0.3 and 1, the other cycles the sprite frames. f_DiactivBell stops the
 * sound and all coroutines, then hides the bell at zero scale. f_Init must run first.
 */
using System.Collections;
using UnityEngine;

public class C_Bell : MonoBehaviour
{
    [SerializeField]
    private Sprite[] ms_sprite;

    /// <summary>
    /// Дополнительные ссылки
    /// </summary>
    private SpriteRenderer ms_spriteRenderer = null;
    private Transform mh_trans = null;

    /// <summary>
    /// Static Code
    /// </summary>
    public static C_Bell mc_this;

    public void f_Init()
    {
        // Static Start
        if (mc_this == null)
        {
            mc_this = this;
        }

        mh_trans = transform;
        ms_spriteRenderer = GetComponent<SpriteRenderer>();
        mh_trans.localScale = new Vector3(0, 0, 1);
    }

    public void f_ActivBell()
    {
        C_SaundMananger.mc_this.f_SaundLoop(25);
        StartCoroutine("IEActivBellScale");
        StartCoroutine("IEActivBellSprite");
    }

    private IEnumerator IEActivBellScale()
    {
        // Each pulse grows from 0.3 to 1 and back at 1.5 per second, about 0.47 s each way.
        mh_trans.localScale = new Vector3(0.3f, 0.3f, 1);

        float _step = mh_trans.localScale.x;

        while(_step < 1)
        {
            _step += 1.5f * Time.deltaTime;
            mh_trans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }

        _step = 1;

        while (_step > 0.3f)
        {
            _step -= 1.5f * Time.deltaTime;
            mh_trans.localScale = new Vector3(_step, _step, 1);
            yield return null;
        }

        // Restarts itself, so the pulse repeats until StopAllCoroutines in f_DiactivBell.
        StartCoroutine("IEActivBellScale");
    }

    private IEnumerator IEActivBellSprite()
    {
        float _step = 0;

        while(_step < ms_sprite.Length - 1)
        {
            // Ten frames per second; Mathf.Min keeps the final step inside the array.
            _step += 10 * Time.deltaTime;
            ms_spriteRenderer.sprite = ms_sprite[Mathf.Min((int)_step, ms_sprite.Length - 1)];
            yield return null;
        }

        StartCoroutine("IEActivBellSprite");
    }

    public void f_DiactivBell()
    {
        C_SaundMananger.mc_this.f_StopSaundLoop();
        StopAllCoroutines();

        mh_trans.localScale = new Vector3(0, 0, 1);
    }
}
