/*
 * Door of the gifts mini-game. f_ActivDoor enables the click and a hint. A click plays the opening
 * frames, stops the bell and tells C_MG_Gifts the door is open. f_CloseDoor plays the frames
 * backwards, and f_Init resets the door to frame 0 with the collider off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_Door : MonoBehaviour
{
    /// <summary>
    /// Дополнительные ссылки
    /// </summary>
    [SerializeField]
    private SpriteRenderer ms_spriteRenderer = null;
    [SerializeField]
    private Sprite[] ms_sprite = null;
    [SerializeField]
    private BoxCollider mh_collider = null;

    /// <summary>
    /// Static Code
    /// </summary>
    public static C_Door mc_this;

    public void f_Init()
    {
        // Static Start
        if (mc_this == null)
        {
            mc_this = this;
        }

        ms_spriteRenderer.sprite = ms_sprite[0];
        mh_collider.enabled = false;
    }

    public void f_ActivDoor()
    {
        mh_collider.enabled = true;
        C_Finger.mc_this.f_FingerScale(new Vector3(0, 0.2f, 0));
    }

    private void OnMouseDown()
    {
        // Disabling the collider first keeps repeated clicks from starting the animation twice.
        mh_collider.enabled = false;
        StartCoroutine("IEOpenDoor");
    }

    private IEnumerator IEOpenDoor()
    {
        C_SaundMananger.mc_this.f_Saund(26);
        C_Bell.mc_this.f_DiactivBell();
        C_Finger.mc_this.f_FingerDone();

        float _step = 0;

        while (_step < ms_sprite.Length - 1)
        {
            // Twelve frames per second, so with six sprites the door opens in about 0.42 s.
            _step += 12 * Time.deltaTime;
            ms_spriteRenderer.sprite = ms_sprite[Mathf.Min((int)_step, ms_sprite.Length - 1)];
            yield return null;
        }

        C_MG_Gifts.mc_this.f_DoorOpen();
    }

    public void f_CloseDoor()
    {
        StartCoroutine("IECloseDoor");
    }

    private IEnumerator IECloseDoor()
    {
        C_SaundMananger.mc_this.f_Saund(27);
        // The step is decremented before indexing, so the first index used is below Length.
        float _step = ms_sprite.Length;

        while(_step > 0)
        {
            _step -= 12 * Time.deltaTime;
            ms_spriteRenderer.sprite = ms_sprite[Mathf.Max((int)_step, 0)];
            yield return null;
        }
    }
}
