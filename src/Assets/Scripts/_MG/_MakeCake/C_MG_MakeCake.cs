/*
 * Orchestrates the cake minigame. f_StartGame resets the plate and each ingredient, slides the egg
 * tray in and scales up the eggs; f_NextStep then advances the stage by id after a 1.5 second
 * pause. The ingredient scripts call f_NextStep when their part ends, and each call first clears
 * C_Variable.m_activMove so no input is taken during the pause. The static mc_this, set in f_Init,
 * is how those scripts reach this object, so f_Init must run before any of them finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_MakeCake : MonoBehaviour
{
    [SerializeField]
    private C_EggMuver[] c_eggs;
    [SerializeField]
    private C_SugarMuve c_sugar;
    [SerializeField]
    private C_Mixer c_mixer;
    [SerializeField]
    private C_Flour c_flour;
    [SerializeField]
    private C_Spoon c_spoon;
    [SerializeField]
    private C_Chocolad c_chocolad;
    [SerializeField]
    private C_Reg c_reg;
    [SerializeField]
    private Transform mh_eggs;
    [SerializeField]
    private GameObject mh_bg;

    public static C_MG_MakeCake mc_this;
    public void f_Init()
    {   
        // Only the first instance to initialise becomes mc_this; later calls leave it unchanged.
        if(mc_this == null)
            mc_this = this;

        mh_bg.SetActive(false);
    }

    public void f_StartGame()
    {
        mh_bg.SetActive(true);
        FindObjectOfType<C_PlateMakeCake>().f_Init();
        // 1
        c_eggs[0].f_StartGame();
        c_eggs[1].f_StartGame();
        c_eggs[2].f_StartGame();
        c_eggs[3].f_StartGame();
        // 2
        c_sugar.f_StartGame();
        // 3
        c_mixer.f_StartGame();
        // 4
        c_flour.f_StartGame();

        c_spoon.f_StartGame();

        c_chocolad.f_StartGame();

        c_reg.f_StartGame();

        // The tray starts at x = 2.0, and IEStartGame slides it to 0.7.
        mh_eggs.localPosition = new Vector3(2.0f, -0.4f, mh_eggs.localPosition.z);

        C_Variable.mc_this.m_activMove = false;
        // m_count is the broken-egg counter that C_EggMuver compares with 4.
        C_Variable.mc_this.m_count = 0;
        C_Player.mc_this.f_CakeStart();

        StartCoroutine("IEStartGame");
    }

    IEnumerator IEStartGame()
    {
       C_SaundMananger.mc_this.f_Saund(0);

        // Only f_MoveX is sampled, so the tray keeps its y of -0.4 and the -0.45 values given here
        // do not move it.
        C_Variable.mc_this.f_SetMove(new Vector2(2.0f, -0.45f), 0.7f, -0.45f);
        float _step = 0.0f;
        while (_step < 1.0f)
        {
            _step += 1.0f * Time.deltaTime;
            mh_eggs.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_eggs.localPosition.y , mh_eggs.localPosition.z);
            yield return null;
        }
        C_SaundMananger.mc_this.f_Saund(0);
        // The return button becomes usable once the tray has arrived, before the eggs finish
        // growing.
        C_ReturnButton.mc_this.f_ActivButton();

        _step = 0.0f;
        while (_step < 1.0f)
        {
            _step += 1.0f * Time.deltaTime;

            c_eggs[0].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_eggs[1].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_eggs[2].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            c_eggs[3].f_StartScale(C_Variable.mc_this.f_ScaleItems(_step));
            yield return null;
        }

        // Dragging is unlocked only after both the slide and the scale-up, about two seconds after
        // the start.
        C_Variable.mc_this.m_activMove = true;
    }

    public void f_NextStep(int _id)
    {
        C_Variable.mc_this.m_activMove = false;
        StartCoroutine("IENextStep", _id);
    }
    IEnumerator IENextStep(int _id)
    {
        // Every step change waits 1.5 seconds. For example, the fourth broken egg calls
        // f_NextStep(0), which after the pause slides the tray out and then activates c_sugar's
        // level. Ids outside 0 to 8 do nothing.
        yield return new WaitForSeconds(1.5f);
        switch(_id)
        {
            case 0:
                StartCoroutine("IEDoneEggs");
                break;
            case 1:
                c_mixer.f_ActivLevel();
                break;
            case 2:
                c_flour.f_ActivLevel();
                break;
            case 3:
                // The spoon stage is entered twice: with 1 after C_Flour sends id 3, and with 2
                // after C_Chocolad sends id 5.
                c_spoon.f_ActivLevel(1);
                break;
            case 4:
                c_chocolad.f_ActivLevel();
                break;
            case 5:
                c_spoon.f_ActivLevel(2);
                break;
            case 6:
                C_PlateMakeCake.mc_this.f_DelitedTesto();
                break;
            case 7:
                c_reg.f_ActivLevel();
                break;
            case 8:
                StartCoroutine("IEDiactivButtons");
                break;
        }
    }

    IEnumerator IEDoneEggs()
    {
        // Slides the tray back from 0.7 to 2.0 in x over about a second before handing over to
        // c_sugar.
        C_Variable.mc_this.f_SetMove(new Vector2(0.7f, -0.5f), 2.0f, -0.5f);
        C_SaundMananger.mc_this.f_Saund(0);

        float _step = 0.0f;

        while (_step < 1.0f)
        {
            _step += 1.0f * Time.deltaTime;
            mh_eggs.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), mh_eggs.localPosition.y, mh_eggs.localPosition.z);
            yield return null;
        }

        c_sugar.f_ActivLevel();
    }

    IEnumerator IEDiactivButtons()
    {
        C_Animation.mc_this.f_Happy(C_Player.mc_this._idPlayers);
        // Final step: plays the happy animation, removes the return button, and after one second
        // hands over to C_GameMananger.f_NextLevel.
        C_Particle.f_NextLevel();
        C_ReturnButton.mc_this.f_DiactivButton();

        yield return new WaitForSeconds(1.0f);
        C_GameMananger.mc_this.f_NextLevel();
    }

    public void f_DiacivLevel()
    {
        // Only the background is hidden; the ingredient objects are left as they are.
        mh_bg.SetActive(false);
    }
}
