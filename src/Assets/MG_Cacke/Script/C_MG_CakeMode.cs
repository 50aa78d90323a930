/*
 * Runs the cake mini game through a static singleton. f_StartGame resets the layers, tubes, knife
 * and panels and hooks the next button. f_CreamStart then moves two layers aside and slides the
 * three cream tubes in. Each finished cream round calls f_NextCake, which counts down
 * C_Variable.m_count and either restacks the next layer or opens decoration once the count drops
 * below zero. Motion uses the shared C_Variable: f_SetMove gets a start and a target, and
 * f_MoveX/f_MoveY are sampled as a per-frame _step rises from 0 past 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_MG_CakeMode : MonoBehaviour
{
    [SerializeField] private C_Knife c_knife;
    /// <summary>
    /// Indexed 0..2 below; f_ChoiseCream treats its id as an index into this array.
    /// </summary>
    [SerializeField] private C_TubeMove[] c_tubeMove;
    [SerializeField] private GameObject mh_bg;
    [SerializeField] private GameObject mh_decorTarget;
    /// <summary>
    /// f_StartGame stacks index 0 highest (y -0.1, z -0.6) down to index 2 (y -0.36, z 0);
    /// f_NextCake brings index 1, then index 0, back onto the stack.
    /// </summary>
    [SerializeField] private Transform[] mh_cake;
    /// <summary>
    /// Set by f_Init only while null, so the first instance initialised keeps it.
    /// </summary>
    public static C_MG_CakeMode mc_this;

    public void f_Init()
    {
        if (mc_this == null) mc_this = this;
        mh_bg.SetActive(false);
    }

    public void f_StartGame()
    {
        // Removed in IEDiactivButtons; starting twice without that would add the handler twice.
        C_NextButton.OnClicked += f_NextLevel;
        
        C_Drawing.mc_this.f_ClearDraw();
        mh_bg.SetActive(true);
        mh_decorTarget.SetActive(false);
        FindObjectOfType<C_PanelDecorCake>().f_Init();

        FindObjectOfType<C_Cake>().f_Init();
        FindObjectOfType<C_Cream>().f_Init();

        c_knife.f_StartGame();

        mh_cake[0].localPosition = new Vector3(0, -0.1f, -0.6f);
        mh_cake[1].localPosition = new Vector3(0, -0.25f, -0.3f);
        mh_cake[2].localPosition = new Vector3(0, -0.36f, 0);

        c_tubeMove[0].f_StartGame();
        c_tubeMove[1].f_StartGame();
        c_tubeMove[2].f_StartGame();
        C_Player.mc_this.f_CakeStart();
        // String-named coroutines are looked up by method name at run time, so renaming an IE
        // method started this way breaks the call without a compile error.
        StartCoroutine("IEActivButtons");
    }

    IEnumerator IEActivButtons()
    {
        yield return new WaitForSeconds(1);
        C_ReturnButton.mc_this.f_ActivButton();
    }

    /// <summary>
    /// m_count 2 gives three cream rounds: f_NextCake takes it to 1 and 0 (restacking cake[1], then
    /// cake[0]) and then to -1, which opens decoration.
    /// </summary>
    public void f_CreamStart()
    {
        C_Animation.mc_this.f_DoneWork(C_Player.mc_this._idPlayers);
        C_Variable.mc_this.m_count = 2;
        C_Drawing.mc_this.f_ClearDraw();
        StartCoroutine("IECreamStart");
    }
    
    /// <summary>
    /// Each leg adds Time.deltaTime to _step, so it lasts about one second and its last frame
    /// samples a _step slightly above 1.
    /// </summary>
    IEnumerator IECreamStart()
    {
        C_SaundMananger.mc_this.f_Saund(22);
        // The top layer goes from its stacked spot to (-1, -0.5) with z kept, then z becomes 0;
        // the middle layer below ends at (-1, -0.35), z -0.2.
        C_Variable.mc_this.f_SetMove(mh_cake[0].localPosition, -1, -0.5f);
        float _step = 0;
        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;
            mh_cake[0].localPosition = new Vector3(
                C_Variable.mc_this.f_MoveX(_step),
                C_Variable.mc_this.f_MoveY(_step),
                mh_cake[0].localPosition.z);
            yield return null;
        }
        mh_cake[0].localPosition = new Vector3(mh_cake[0].localPosition.x, mh_cake[0].localPosition.y, 0);

        C_SaundMananger.mc_this.f_Saund(22);
        C_Variable.mc_this.f_SetMove(mh_cake[1].localPosition, -1, -0.35f);
        _step = 0;
        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;
            mh_cake[1].localPosition = new Vector3(
                C_Variable.mc_this.f_MoveX(_step),
                C_Variable.mc_this.f_MoveY(_step),
                mh_cake[1].localPosition.z);
            yield return null;
        }
        mh_cake[1].localPosition = new Vector3(mh_cake[1].localPosition.x, mh_cake[1].localPosition.y, -0.2f);

        // Tubes slide from the parked x 2.5 set by C_TubeMove.f_StartGame to x 1.1; f_ActivGame
        // only sets x.
        C_Variable.mc_this.f_SetMove(new Vector2(2.5f, 0), 1.1f, 0);
        // Both flags stay false during the slide, so no tube can be picked until m_doneWork turns
        // true at the end.
        C_Variable.mc_this.m_activMove = false;
        C_Variable.mc_this.m_doneWork = false;
        C_Animation.mc_this.f_LookLeft(C_Player.mc_this._idPlayers);

        C_SaundMananger.mc_this.f_Saund(0);

        _step = 0;
        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;
            c_tubeMove[0].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
            c_tubeMove[1].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
            c_tubeMove[2].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }
        C_Variable.mc_this.m_doneWork = true;
    }
    
    
    /// <summary>
    /// Reached from C_TubeMove.OnMouseDown; clearing m_doneWork makes later picks wait for the next
    /// round. An id outside 0..2 sends no tube away, but cream drawing still starts with it.
    /// </summary>
    public void f_ChoiseCream(int id)
    {
        if (C_Variable.mc_this.m_doneWork)
        {
            C_SaundMananger.mc_this.f_Saund(0);
            switch (id)
            {
                case 0:
                    c_tubeMove[1].f_DiactivGame();
                    c_tubeMove[2].f_DiactivGame();
                    break;
                case 1:
                    c_tubeMove[0].f_DiactivGame();
                    c_tubeMove[2].f_DiactivGame();
                    break;
                case 2:
                    c_tubeMove[0].f_DiactivGame();
                    c_tubeMove[1].f_DiactivGame();
                    break;
            }
            C_Variable.mc_this.m_doneWork = false;
            C_Animation.mc_this.f_DoneWork(C_Player.mc_this._idPlayers);
            C_Variable.mc_this.m_activMove = true;
            C_Cream.mc_this.f_ActivCreamDraw(id);
        }
    }

    IEnumerator IEChoiseCream(int _id)
    {
        C_Variable.mc_this.f_SetMove(new Vector2(1.1f, 0), 2.5f, 0);
        C_SaundMananger.mc_this.f_Saund(0);
        float _step = 0;
        switch (_id)
        {
            case 0:
                while (_step < 1)
                {
                    _step += 2 * Time.deltaTime;
                    c_tubeMove[1].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
                    c_tubeMove[2].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
                    c_tubeMove[1]._activ = false;
                    c_tubeMove[2]._activ = false;
                    yield return null;
                }

                break;

            case 1:
                while (_step < 1)
                {
                    _step += 2 * Time.deltaTime;
                    c_tubeMove[0].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
                    c_tubeMove[2].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
                    c_tubeMove[0]._activ = false;
                    c_tubeMove[2]._activ = false;
                    yield return null;
                }

                break;

            case 2:
                while (_step < 1)
                {
                    _step += 2 * Time.deltaTime;
                    c_tubeMove[0].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
                    c_tubeMove[1].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
                    c_tubeMove[0]._activ = false;
                    c_tubeMove[1]._activ = false;
                    yield return null;
                }

                break;
        }
    }

    /// <summary>
    /// Example: from m_count 1 it becomes 0, so IENextCake moves cake[0]; from 0 it becomes -1 and
    /// decoration opens instead.
    /// </summary>
    public void f_NextCake()
    {
        C_Animation.mc_this.f_DoneWork(C_Player.mc_this._idPlayers);
        C_Variable.mc_this.m_count--;
        C_Drawing.mc_this.f_ClearDraw();
        if (C_Variable.mc_this.m_count >= 0)
        {
            C_SaundMananger.mc_this.f_Saund(22);
            StartCoroutine("IENextCake");
        }
        else
        {
            C_SaundMananger.mc_this.f_Saund(0);
            mh_decorTarget.SetActive(true);
            C_PanelDecorCake.mc_this.f_ActivDecor();
        }
    }

    IEnumerator IENextCake()
    {
        int _idCake = C_Variable.mc_this.m_count;
        float zPos = 0;
        switch (_idCake)
        {
            case 0:
                zPos = -0.6f;
                C_Variable.mc_this.f_SetMove(mh_cake[_idCake].localPosition, 0, -0.1f);
                break;
            case 1:
                zPos = -0.3f;
                C_Variable.mc_this.f_SetMove(mh_cake[_idCake].localPosition, 0, -0.25f);
                break;
        }
        // z is set before the slide, so the layer moves at its stacking depth (-0.3 for cake[1],
        // -0.6 for cake[0]).
        mh_cake[_idCake].localPosition = new Vector3(mh_cake[_idCake].localPosition.x, mh_cake[_idCake].localPosition.y, zPos);
        float _step = 0;
        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;
            mh_cake[_idCake].localPosition = new Vector3(
                C_Variable.mc_this.f_MoveX(_step),
                C_Variable.mc_this.f_MoveY(_step),
                mh_cake[_idCake].localPosition.z);
            yield return null;
        }

        C_SaundMananger.mc_this.f_Saund(0);
        C_Variable.mc_this.f_SetMove(new Vector2(2.5f, 0), 1.1f, 0);
        C_Variable.mc_this.m_activMove = false;
        C_Variable.mc_this.m_doneWork = false;
        C_Animation.mc_this.f_LookLeft(C_Player.mc_this._idPlayers);
        _step = 0;
        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;
            c_tubeMove[0].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
            c_tubeMove[1].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
            c_tubeMove[2].f_ActivGame(C_Variable.mc_this.f_MoveX(_step));
            yield return null;
        }

        // Clearing _activ on every tube lets any of them be picked again once m_doneWork is true.
        c_tubeMove[0]._activ = false;
        c_tubeMove[1]._activ = false;
        c_tubeMove[2]._activ = false;
        C_Variable.mc_this.m_doneWork = true;
    }

    void f_NextLevel() 
    {
        StartCoroutine("IEDiactivButtons");
    }
    
    IEnumerator IEDiactivButtons()
    {
        C_Animation.mc_this.f_Happy(C_Player.mc_this._idPlayers);
        
        C_NextButton.mc_this.f_DiactivButton();
        // Removed in the same frame as the click, so later clicks don't restart this sequence.
        C_NextButton.OnClicked -= f_NextLevel;
        
        C_ReturnButton.mc_this.f_DiactivButton();
        
        C_Particle.f_NextLevel();
        // The level switch waits until the panel and decoration buttons have slid out.
        yield return C_PanelDecorCake.mc_this.IEDoneGame();
        C_GameMananger.mc_this.f_NextLevel();
    }

    public void f_DiacivLevel()
    {
        mh_bg.SetActive(false);
    }
}
