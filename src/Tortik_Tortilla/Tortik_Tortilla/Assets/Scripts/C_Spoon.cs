/*
 * Runs the spoon step of the cake minigame as a chain of coroutines that share state through
 * C_Variable.mc_this. f_StartGame caches the transform and collider. f_ActivLevel then stores
 * which sprite to use, slides the spoon in, scales it and points the finger hint before allowing
 * drags. Dropping on a "Plate" collider tilts the spoon over it and sets m_doneWork; dragging then
 * stirs sideways while m_time counts up. Releasing after more than 4 seconds straightens the
 * spoon, sends it off screen and asks C_MG_MakeCake for step 4 or 6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_Spoon : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer ms_spoonSpriteRenderer;
    [SerializeField]
    private Sprite[] ms_spoonSprite;
    [SerializeField]
    private AnimationCurve ac_workSpoon;
    private BoxCollider mc_collider;
    /// <summary>
    /// Index into ms_spoonSprite used once stirring starts; _idSprite - 1 goes to
    /// C_PlateMakeCake.f_UsedSpoon, and only 1 and 2 lead to a next step in IEMove.
    /// </summary>
    private int _idSprite;
    private Vector3 m_startPos;
    private Transform mh_trans;
    public void f_StartGame()
    {
        mh_trans = transform;
        mh_trans.localPosition = new Vector3(2.6f, -0.4f, -9);
        mh_trans.localRotation = new Quaternion(0, 0, 0, 1);
        m_startPos = new Vector3(1.2f, -0.4f, mh_trans.localPosition.z);
        ms_spoonSpriteRenderer.sprite = ms_spoonSprite[0];
        mc_collider = GetComponent<BoxCollider>();
        mc_collider.enabled = false;
    }
    public void f_ActivLevel(int _id)
    {
        C_Variable.mc_this.f_SetVariable(0);
        ms_spoonSpriteRenderer.sprite = ms_spoonSprite[0];
        mh_trans.localPosition = new Vector3(2.6f, -0.4f, -9);
        _idSprite = _id;
        StartCoroutine("IEActivLevel");
    }
    IEnumerator IEActivLevel()
    {
        mc_collider.enabled = false;
        C_SaundMananger.mc_this.f_Saund(0);
        C_Variable.mc_this.f_SetMove(new Vector2(2.6f, -0.4f), m_startPos.x, m_startPos.y);
        C_Animation.mc_this.f_LookLeft(C_Player.mc_this._idPlayers);
        float _step = 0;
        // The slide-in runs at rate 1 and lasts about one second, then the second loop scales the
        // spoon with f_ScaleItems over another second. m_activMove is raised only after both
        // loops, so drags during the entry are ignored.
        while (_step < 1f)
        {
            _step += 1 * Time.deltaTime;
            mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
            yield return null;
        }
        _step = 0;
        while (_step < 1f)
        {
            _step += 1 * Time.deltaTime;
            mh_trans.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1);
            yield return null;
        }
        C_Finger.mc_this.f_FingerMuve(new Vector3(mh_trans.position.x, mh_trans.position.y), new Vector3(0.035f, -0.4f), true);
        C_Variable.mc_this.m_activMove = true;
        mc_collider.enabled = true;
    }
    private void OnMouseDown()
    {
        C_SaundMananger.mc_this.f_Saund(13);
        // m_activMove marks the carry phase and m_doneWork the stir phase. The phase at the time
        // of the click decides whether only the hint is cleared or the spoon also switches to its
        // loaded sprite.
        if (C_Variable.mc_this.m_activMove)
        {
            C_Finger.mc_this.f_FingerDone();
        }
        else if (C_Variable.mc_this.m_doneWork)
        {
            ms_spoonSpriteRenderer.sprite = ms_spoonSprite[_idSprite];
            C_Finger.mc_this.f_FingerDone();
        }
    }
    private void OnMouseDrag()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePos.z = mh_trans.position.z;
            mh_trans.position = mousePos;
        }
        else if (C_Variable.mc_this.m_doneWork)
        {
            C_SaundMananger.mc_this.f_SaundLoop(14);

            float _addX = 0;

            // Stirring is held to world x between -0.1 and 0.23. Inside that range, the horizontal
            // mouse axis moves the spoon at half speed scaled by frame time. Outside it, the spoon
            // snaps just inside: x 0.25 becomes 0.22 and x -0.12 becomes -0.09.
            if (mh_trans.position.x < 0.23f && mh_trans.position.x > -0.1f)
            {
                _addX += Input.GetAxis("Mouse X") * 0.5f * Time.deltaTime;
                mh_trans.position = new Vector3(mh_trans.position.x + _addX, mh_trans.position.y, mh_trans.position.z);
            }
            else
            {
                if (mh_trans.position.x > 0.23f)
                {
                    mh_trans.position = new Vector3(0.22f, mh_trans.position.y, mh_trans.position.z);
                }
                else if (mh_trans.position.x < -0.1f)
                {
                    mh_trans.position = new Vector3(-0.09f, mh_trans.position.y, mh_trans.position.z);
                }
            }

            C_PlateMakeCake.mc_this.f_UsedSpoon(_idSprite - 1);

            // m_time only grows while the stir drag continues. The first frame past 4 seconds
            // fires the done animation and particles, once per run, guarded by m_particleWork.
            C_Variable.mc_this.m_time += 1 * Time.deltaTime;
            if (C_Variable.mc_this.m_particleWork == false && C_Variable.mc_this.m_time > 4)
            {
                C_Animation.mc_this.f_DoneWork(C_Player.mc_this._idPlayers);
                C_Particle.f_ActivParticle(mh_trans.position, -1);
                C_Variable.mc_this.m_particleWork = true;
            }
        }
    }
    private void OnMouseUp()
    {
        C_SaundMananger.mc_this.f_StopSaundLoop();
        // The carry drop is judged by a ray along the spoon's forward axis, up to 10 units. Only a
        // collider tagged "Plate" starts the tilt; any other hit, or no hit, flies the spoon back
        // to m_startPos.
        if (C_Variable.mc_this.m_activMove)
        {
            Ray ray = new Ray(mh_trans.position, transform.forward);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit, 10))
            {
                if (hit.collider.CompareTag("Plate"))
                {
                    f_SetWork(0.12f, 0, 0.9f);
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
        else if(C_Variable.mc_this.m_doneWork && C_Variable.mc_this.m_time > 4)
        {
            // Reached only once m_time passes 4. An earlier release only stops the loop sound, and
            // stirring resumes with the next drag.
            f_SetWork(0.12f, 0, 0);
        }
    }
    private void f_SetPos(float _x, float _y, bool _activ) 
    {
        C_SaundMananger.mc_this.f_Saund(0);
        C_Variable.mc_this.m_activMove = false;
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IEMove", _activ);
    }
    IEnumerator IEMove(bool _activ)
    {
        mc_collider.enabled = false;
        float _step = 0;
        while (_step < 1f)
        {
            _step += 2 * Time.deltaTime;
            mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
            yield return null;
        }
        // m_activMove is set back to true on both outcomes, but the collider returns only after a
        // missed drop. After the exit move it stays off, and C_MG_MakeCake.f_NextStep is called
        // instead.
        C_Variable.mc_this.m_activMove = true;
        if (_activ == false)
        {
            if (_idSprite == 1)
            {
                C_MG_MakeCake.mc_this.f_NextStep(4);
            }
            else if (_idSprite == 2)
            {
                C_MG_MakeCake.mc_this.f_NextStep(6);
            }
        }
        else
        {
            mc_collider.enabled = true;
        }
    }
    private void f_SetWork(float _x, float _y, float _value)
    {
        C_SaundMananger.mc_this.f_Saund(0);
        C_Variable.mc_this.m_activMove = false;
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IERotate", _value);
    }
    IEnumerator IERotate(float _value)
    {
        mc_collider.enabled = false;
        // The curve's first key is moved to the spoon's current rotation z and its second key to
        // _value, so Evaluate(_step) blends from the present tilt to the target. A _value of 0.9
        // tilts the spoon over the plate and 0 straightens it.
        Keyframe _startRot = new Keyframe(0, mh_trans.localRotation.z);
        Keyframe _doneRot = new Keyframe(1, _value);

        ac_workSpoon.MoveKey(0, _startRot);
        ac_workSpoon.MoveKey(1, _doneRot);

        float _step = 0;

        // A _value of 0 is the finish path: move first, then straighten, then leave for x 2.5, y
        // -0.2 through f_SetPos with false.
        if (_value == 0)
        {
            _step = 0;
            while (_step < 1f)
            {
                _step += 1.5f * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }
            _step = 0;
            while (_step < 1f)
            {
                _step += 1.5f * Time.deltaTime;
                mh_trans.localRotation = new Quaternion(0f, 0f, ac_workSpoon.Evaluate(_step), 1);
                yield return null;
            }
            f_SetPos(2.5f, -0.2f, false);
        }
        else
        {
            while (_step < 1f)
            {
                _step += 1.5f * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }
            mh_trans.localPosition = new Vector3(mh_trans.localPosition.x, mh_trans.localPosition.y, -6);
            _step = 0;
            while (_step < 1f)
            {
                _step += 1.5f * Time.deltaTime;
                mh_trans.localRotation = new Quaternion(0f, 0f, ac_workSpoon.Evaluate(_step), 1);
                yield return null;
            }
            // Setting m_doneWork opens the stir branch of the mouse handlers, and re-enabling the
            // collider lets that drag begin.
            C_Finger.mc_this.f_FingerMuve(new Vector2(0.5f, 0), new Vector2(-0.5f, 0), false);
            C_Variable.mc_this.m_doneWork = true;
            mc_collider.enabled = true;
        }
    }
}
