/*
 * Drives the mixer in the cake mini-game through two phases that share flags on C_Variable. While
 * m_activMove is true the player drags the mixer, and on release a forward raycast either places
 * it over the plate or slides it back to its start point. Once placed, m_doneWork is true and
 * sideways drags whisk: they nudge the mixer within a narrow x band, fade in the plate's egg dough
 * and add to m_time. Releasing after more than 4 seconds of whisking tilts the mixer back, slides
 * it off to the right and advances the game to step 2. f_StartGame must run before f_ActivLevel,
 * because it caches the transform and collider that the coroutines use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Firebase.Analytics;

public class C_Mixer : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer ms_whiskSpriteRenderer = default;
    [SerializeField]
    private Sprite[] ms_whiskSprite = default;
    [SerializeField]
    private AnimationCurve ac_workSugar = default;

    private BoxCollider mc_collider = default;

    /// <summary>
    /// Resting point (1.2, -0.2) that the mixer slides to on activation and returns to after a drop
    /// misses the plate; the moves use only its x and y.
    /// </summary>
    private Vector3 m_startPos;

    private Transform mh_trans;

    public void f_StartGame()
    {
        mh_trans = transform;

        // Parks the mixer to the right at (2.8, -0.2), the point IEActivLevel slides in from and
        // the one the mixer leaves to after whisking.
        mh_trans.localPosition = new Vector3(2.8f, -0.2f, -8f);
        mh_trans.localRotation = new Quaternion(0f, 0f, -0.9f, 1f);

        m_startPos = new Vector2(1.2f, -0.2f);
        m_startPos.z = mh_trans.localPosition.z;

        ms_whiskSpriteRenderer.sprite = ms_whiskSprite[0];

        mc_collider = GetComponent<BoxCollider>();
        mc_collider.enabled = false;
    }

    public void f_ActivLevel()
    {
        C_SaundMananger.mc_this.f_Saund(10);

        C_Variable.mc_this.f_SetVariable(0);

        StartCoroutine("IEActivLevel");
    }

    /// <summary>
    /// Slides from (2.8, -0.2) to the start point in about one second at 1 step per second, then
    /// grows it through f_ScaleItems for another second. Only after that are the drag hint,
    /// m_activMove and the collider turned on.
    /// </summary>
    IEnumerator IEActivLevel()
    {
        mc_collider.enabled = false;

        C_Variable.mc_this.f_SetMove(new Vector2(2.8f, -0.2f), m_startPos.x, m_startPos.y);

        C_Animation.mc_this.f_LookLeft(C_Player.mc_this._idPlayers);

        float _step = 0;

        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;

            mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);

            yield return 0;
        }

        _step = 0;

        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;

            mh_trans.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1f);

            yield return 0;
        }

        //activ swipe
        C_Finger.mc_this.f_FingerMuve(mh_trans.position, new Vector2(0.035f, -0.4f), true);
        C_Variable.mc_this.m_activMove = true;
        mc_collider.enabled = true;
    }


    /// <summary>
    /// In the drag phase a press only dismisses the finger hint. In the whisk phase it also
    /// restarts the whisk sprite loop, stopping any running instance by name first so that only one
    /// loop runs.
    /// </summary>
    private void OnMouseDown()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            C_Finger.mc_this.f_FingerDone();
        }
        else
        {
            if (C_Variable.mc_this.m_doneWork)
            {

                C_Finger.mc_this.f_FingerDone();

                StopCoroutine("IEWhiskWork");

                StartCoroutine("IEWhiskWork", true);
            }
        }
    }

    private void OnMouseDrag()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            var _mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            _mousePosition.z = mh_trans.position.z;

            mh_trans.position = _mousePosition;
        }
        else
        {
            if(C_Variable.mc_this.m_doneWork)
            {
                C_SaundMananger.mc_this.f_SaundLoop(12);

                float _speed = 0;

                // Whisking moves the mixer only sideways, inside 0.2 to 0.41 world x, by
                // horizontal mouse motion scaled by 0.7. For example, Mouse X of 10 on a 0.02 s
                // frame shifts it 0.14. Outside that band it is snapped to 0.4 or 0.21 instead.
                if(mh_trans.position.x < 0.41f && mh_trans.position.x > 0.2f)
                {
                    _speed += Input.GetAxis("Mouse X") * 0.7f * Time.deltaTime;
                    mh_trans.position = new Vector3(mh_trans.position.x + _speed, mh_trans.position.y, mh_trans.position.z);
                }
                else
                {
                    if(mh_trans.position.x > 0.41f)
                    {
                        mh_trans.position = new Vector3(0.4f, mh_trans.position.y, mh_trans.position.z);
                    }
                    else
                    {
                        if(mh_trans.position.x < 0.2f)
                        {
                            mh_trans.position = new Vector3(0.21f, mh_trans.position.y, mh_trans.position.z);
                        }               
                    } 
                }

                // Each whisking frame feeds the plate's egg dough fade-in, so its opacity grows
                // with the time spent whisking.
                C_PlateMakeCake.mc_this.f_UsedMixer();

                // m_time counts seconds dragged in this phase. Past 4 s the done animation and a
                // particle burst play once, guarded by m_particleWork.
                C_Variable.mc_this.m_time += 1 * Time.deltaTime;

                if(!C_Variable.mc_this.m_particleWork && C_Variable.mc_this.m_time > 4f)
                {
                    C_Animation.mc_this.f_DoneWork(C_Player.mc_this._idPlayers);

                    C_Particle.f_ActivParticle(mh_trans.position, -1f);

                    C_Variable.mc_this.m_particleWork = true;
                }
            }
        }
    }

    private void OnMouseUp()
    {
        C_SaundMananger.mc_this.f_StopSaundLoop();

        if (C_Variable.mc_this.m_activMove)
        {
            // Casts from the mixer along its forward axis for up to 10 units. A hit tagged Plate
            // sends the mixer upright to (0.4, 0.32). A miss, or any other tag, sends it back to
            // the start point with dragging enabled again.
            Ray _ray = new Ray(mh_trans.position, transform.forward);
            RaycastHit _hit;

            if(Physics.Raycast(_ray, out _hit, 10))
            {
                if(_hit.collider.CompareTag("Plate"))
                {
                    f_SetWork(0.4f, 0.32f, 0f);
                }
                else
                {
                    f_SetPos(m_startPos.x, m_startPos.y, true);
                }
            }
            else
            {
                f_SetPos(m_startPos.x, m_startPos.y, true);
            }
        }
        else
        {
            if(C_Variable.mc_this.m_doneWork)
            {
                // Release stops the whisk loop. With more than 4 s whisked, the mixer tilts back
                // to -0.9 and leaves; otherwise it stays in place for more whisking.
                StopCoroutine("IEWhiskWork");

                if(C_Variable.mc_this.m_time > 4f)
                {
                    f_SetWork(0.4f, 0.32f, -0.9f);
                }
            }
        }
    }

    /// <summary>
    /// Steps through whisk sprites at 8 per second: index 0 to 1 when _activ is false, and from 3
    /// when it is true. It then starts itself again, so it loops until it is stopped by name.
    /// </summary>
    IEnumerator IEWhiskWork(bool _activ)
    {
        if(!_activ)
        {
            float _step = 0;

            while (_step < 2)
            {
                _step += 8f * Time.deltaTime;

                ms_whiskSpriteRenderer.sprite = ms_whiskSprite[(int)_step];

                yield return 0;
            }
        }
        else
        {
            float _step = 3;

            while (_step < 5)
            {
                _step += 8f * Time.deltaTime;

                ms_whiskSpriteRenderer.sprite = ms_whiskSprite[(int)_step];

                yield return 0;
            }
        }
       

        StartCoroutine("IEWhiskWork", _activ);
    }

    private void f_SetPos(float _x, float _y, bool _activ)
    {
        C_SaundMananger.mc_this.f_Saund(10);

        C_Variable.mc_this.m_activMove = false;

        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);

        StartCoroutine("IEMove", _activ);
    }

    /// <summary>
    /// Slides to the f_SetMove target in about half a second at 2 steps per second, then sets
    /// m_activMove again. With _activ true the collider returns for another drag; with false it
    /// stays off and the game moves to step 2.
    /// </summary>
    IEnumerator IEMove(bool _activ)
    {
        mc_collider.enabled = false;

        float _step = 0;

        while (_step < 1)
        {
            _step += 2 * Time.deltaTime;

            mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);

            yield return 0;
        }

        C_Variable.mc_this.m_activMove = true;

        if(!_activ)
            C_MG_MakeCake.mc_this.f_NextStep(2);
        else
        {
            mc_collider.enabled = true;
        }
    }

    private void f_SetWork(float _x, float _y, float _value)
    {
        C_SaundMananger.mc_this.f_Saund(10);

        C_Variable.mc_this.m_activMove = false;

        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);

        StartCoroutine("IERotate", _value);
    }

    /// <summary>
    /// Rewrites the two keys of ac_workSugar so the curve runs from the current z rotation to
    /// _value. It then moves (about 0.67 s at 1.5 steps per second) and then tilts. A target of
    /// -0.9 is the exit and ends in f_SetPos to the right; any other target is the arrival over the
    /// plate.
    /// </summary>
    IEnumerator IERotate(float _value)
    {
        mc_collider.enabled = false;

        var _startRot = new Keyframe(0, mh_trans.localRotation.z);
        var _doneRot = new Keyframe(1, _value);

        ac_workSugar.MoveKey(0, _startRot);

        ac_workSugar.MoveKey(1, _doneRot);

        if (_value == -0.9f)
        {
            float _step = 0;

            while (_step < 1)
            {
                _step += 1.5f * Time.deltaTime;

                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);

                yield return 0;
            }

            _step = 0;

            while (_step < 1)
            {
                _step += 1.5f * Time.deltaTime;

                mh_trans.localRotation = new Quaternion(0f, 0f, ac_workSugar.Evaluate(_step), 1f);

                yield return 0;
            }

            f_SetPos(2.8f, -0.2f, false);
        }
        else
        {
            float _step = 0;

            while (_step < 1)
            {
                _step += 1.5f * Time.deltaTime;

                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);

                yield return 0;
            }

            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, -6f);

            _step = 0;

            while (_step < 1)
            {
                _step += 1.5f * Time.deltaTime;

                mh_trans.localRotation = new Quaternion(0f, 0f, ac_workSugar.Evaluate(_step), 1f);

                yield return 0;
            }

            // Arrival ends by showing a sideways swipe hint and setting m_doneWork, which switches
            // the mouse handlers to whisking.
            C_Finger.mc_this.f_FingerMuve(new Vector2(0.5f, 0), new Vector2(-0.5f, 0), false);

            C_Variable.mc_this.m_doneWork = true;

            mc_collider.enabled = true;
        }
    }
}
