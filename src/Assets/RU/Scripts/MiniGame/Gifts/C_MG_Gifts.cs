/*
 * Runs the gifts mini-game. f_StartGame shows the scene, subscribes to the next button and
 * initialises the door, box and bell. After two one-second pauses it shows the return button and
 * calls f_ActivGame. C_Door reports the opened door, f_DoorClose re-enables box clicks, and
 * C_GiftsMuver calls f_ActivGame for each remaining gift.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_Gifts : MonoBehaviour
{
    [SerializeField]
    private GameObject mh_bg = null;

    /// <summary>
    /// Static Code
    /// </summary>
    public static C_MG_Gifts mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }

        mh_bg.SetActive(false);
    }

    public void f_StartGame()
    {
        C_NextButton.OnClicked += f_NextLevel;

        mh_bg.SetActive(true);

        // Initialised here so their singletons exist before f_ActivGame uses them.
        FindObjectOfType<C_Door>().f_Init();
        FindObjectOfType<C_GiftsMuver>().f_Init();
        FindObjectOfType<C_Bell>().f_Init();

        C_Player.mc_this.f_GiftsStart();

        C_Variable.mc_this.m_activMove = false;

        // Resets the gift counter that C_GiftsMuver indexes with.
        C_Variable.mc_this.m_count = 0;
        StartCoroutine("IEActivButtons");
    }

    private IEnumerator IEActivButtons()
    {
        yield return new WaitForSeconds(1f);
        C_ReturnButton.mc_this.f_ActivButton();
        yield return new WaitForSeconds(1f);
        f_ActivGame();
    }

    public void f_ActivGame()
    {
        C_Bell.mc_this.f_ActivBell();
        C_Player.mc_this.f_GiftsStart();
        C_Door.mc_this.f_ActivDoor();
        C_GiftsMuver.mc_this.f_StartGame();
    }

    public void f_DoorOpen()
    {
        C_Player.mc_this.f_GiftsMuveStart();
    }

    public void f_DoorClose()
    {
        C_Door.mc_this.f_CloseDoor();

        C_Variable.mc_this.m_activMove = true;
        C_Finger.mc_this.f_FingerScale(new Vector3(0, -0.25f, 0));
    }

    private void f_NextLevel()
    {
        C_NextButton.mc_this.f_DiactivButton();
        // Unsubscribing keeps a later start from adding a second handler.
        C_NextButton.OnClicked -= f_NextLevel;

        C_ReturnButton.mc_this.f_DiactivButton();

        C_Particle.f_NextLevel();
        C_GameMananger.mc_this.f_NextLevel();
    }

    public void f_DiacivLevel()
    {
        mh_bg.SetActive(false);
    }
}
