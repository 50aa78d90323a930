/*
 * Drives the stove's start button: it starts on sprite 0 with its collider off, gets a finger hint
 * and a live collider once the timer appears, and on a tap shows sprite 1 and starts the baking
 * countdown until f_DoneWork brings back sprite 0.
 */
using UnityEngine;

public class C_ButtonStove : MonoBehaviour
{
    [SerializeField] SpriteRenderer ms_SpriteRenderer;
    [SerializeField] Sprite[] ms_sprite;

    public void f_StartGame()
    {
        GetComponent<BoxCollider>().enabled = false;
        ms_SpriteRenderer.sprite = ms_sprite[0];
    }

    public void f_ActivButton()
    { 
        C_Finger.mc_this.f_FingerScale(transform.position);
        GetComponent<BoxCollider>().enabled = true;
    }

    private void OnMouseDown()
    {
        C_SaundMananger.mc_this.f_Click(0);
        GetComponent<BoxCollider>().enabled = false;
        C_Finger.mc_this.f_FingerDone();
        ms_SpriteRenderer.sprite = ms_sprite[1];
        C_MG_Stove.mc_this.f_StoveWork();
    }

    public void f_DoneWork()
    {
        ms_SpriteRenderer.sprite = ms_sprite[0];
    }
}
