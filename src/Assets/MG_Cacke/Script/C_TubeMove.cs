/*
 * Lets the player pick a cream tube and drag it to draw. A press picks it through C_MG_CakeMode.
 * Dragging moves it under the cursor while C_Drawing draws at mh_ray. Release sends it back to x
 * 1.1, and if C_Drawing.f_Color(0, 0.9f) is then true, it slides to x 2.5 and f_NextCake runs.
 * f_StartGame must run first, because it caches the transform used by every move.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_TubeMove : MonoBehaviour
{
    [SerializeField] private Transform mh_ray;

    public float _startY;
    public int _idCream;
    public bool _activ;
    private Transform mh_trans;
    
    public void f_StartGame()
    {
        mh_trans = transform;
        mh_trans.localPosition = new Vector3(2.5f, _startY, mh_trans.localPosition.z);
    }

    public void f_ActivGame(float pos)
    {
        mh_trans.localPosition = new Vector3(pos, _startY, mh_trans.localPosition.z);
    }

    public void f_DiactivGame()
    {
        _activ = false;
        StartCoroutine("IEDone");
    }

    IEnumerator IEDone()
    {
        // Starts from the current x; from 1.1 the tube takes about 0.7 s at 2 per second.
        float _step = mh_trans.localPosition.x;
        
        while (_step < 2.5f)
        {
            _step += 2 * Time.deltaTime;
            mh_trans.localPosition = new Vector3(_step, _startY, mh_trans.localPosition.z);
            yield return null;
        }
    }
    
    
   

    void f_SetPos(float _x, float _y, bool activ)
    {
        C_SaundMananger.mc_this.f_Saund(0);
        C_Variable.mc_this.m_activMove = false;
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IEMove", activ);
    }

    /// <summary>
    /// Lasts about 0.67 s; m_activMove stays false until the end, so dragging is blocked.
    /// </summary>
    IEnumerator IEMove(bool activ)
    {
        C_SaundMananger.mc_this.f_Saund(5);
        float _step = 0;
        while (_step < 1)
        {
            _step += 1.5f * Time.deltaTime;
            mh_trans.localPosition = new Vector3(
                C_Variable.mc_this.f_MoveX(_step),
                C_Variable.mc_this.f_MoveY(_step),
                mh_trans.localPosition.z);
            yield return null;
        }

        C_Variable.mc_this.m_activMove = activ;
        // False marks the trip to x 2.5 that ends a round and hands over to f_NextCake.
        if (!activ)
        {
            C_MG_CakeMode.mc_this.f_NextCake();
        }
        else
        {
            if (C_Drawing.mc_this.f_Color(0, 0.9f))
            {
                C_Particle.f_ActivParticle(new Vector3(0, 0, -9), -0.1f);
                C_Drawing.mc_this.f_GetColor(0);
                f_SetPos(2.5f, _startY, false);
            }
        }
    }

    void OnMouseDown()
    {
        // A pick: marks this tube active and lets C_MG_CakeMode send the other two away.
        if (C_Variable.mc_this.m_doneWork&&!_activ)
        {
            _activ = true;
            C_MG_CakeMode.mc_this.f_ChoiseCream(_idCream);
            C_Drawing.mc_this.f_Down(mh_ray.position);
        }

        if (C_Variable.mc_this.m_activMove&&_activ)
        {
            C_Drawing.mc_this.f_Down(mh_ray.position);
        }
    }

    void OnMouseDrag()
    {
        if (C_Variable.mc_this.m_activMove&&_activ)
        {
            Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            pos.z = mh_trans.position.z;
            mh_trans.position = pos ;
            C_SaundMananger.mc_this.f_SaundLoop(23);
            C_Drawing.mc_this.f_Draw(mh_ray.position);
        }
    }
    
    void OnMouseUp()
    {
        C_SaundMananger.mc_this.f_StopSaundLoop();
        if (C_Variable.mc_this.m_activMove&&_activ)
        {
            f_SetPos(1.1f, _startY, true);
            C_Drawing.mc_this.f_Up(mh_ray.position);
        }
    }
}
