/*
 * Owns the plate and dough visuals of the cake mini-game, and other scripts reach it through the
 * static mc_this. f_Init registers the instance and resets the scene. The mixer, spoon and
 * chocolate tools call f_UsedMixer, f_UsedSpoon and f_UsedChocolad on each drag frame to fade
 * dough layers in or out, and f_AddEgg drops yolks one at a time. f_DelitedTesto runs the closing
 * sequence: the plate tips the dough into the mold, mud splats appear, the plate slides away and
 * the game advances to step 7.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_PlateMakeCake : MonoBehaviour
{
    [SerializeField]
    private GameObject[] mh_mud = default;
    [SerializeField]
    private GameObject mh_eggYolkDrop = default;
    [SerializeField]
    private GameObject[] mh_eggYolk = default;
    [SerializeField]
    private GameObject mh_particle = default;
    [SerializeField]
    private GameObject mg_shadow = default;

    [SerializeField]
    private Transform mh_testo = default;
    [SerializeField]
    private Transform mh_forma = default;
    [SerializeField]
    private Transform mh_testoDone = default;

    [SerializeField]
    private SpriteRenderer mh_doughEggSpriteRenderer = default;
    [SerializeField]
    private SpriteRenderer mh_doughFlourSpriteRenderer = default;
    [SerializeField]
    private SpriteRenderer mh_doughChocoladeSpriteRenderer = default;
    [SerializeField]
    private SpriteRenderer mh_chocoladSpriteRenderer = default;

    [SerializeField]
    private AnimationCurve ac_muveEgg = default;

    [SerializeField]
    private AnimationCurve ac_muvePlateX = default;
    [SerializeField]
    private AnimationCurve ac_muvePlateY = default;
    [SerializeField]
    private AnimationCurve ac_rotatePlate = default;

    [SerializeField]
    private AnimationCurve ac_rotateTesto = default;

    [SerializeField]
    private AnimationCurve ac_muveTestoX = default;
    [SerializeField]
    private AnimationCurve ac_muveTestoY = default;

    [SerializeField]
    private AnimationCurve ac_muveFormaX = default;

    [SerializeField]
    private AnimationCurve ac_xDoneTesto = default;
    [SerializeField]
    private AnimationCurve ac_yDoneTesto = default;
    [SerializeField]
    private AnimationCurve ac_zRotateDoneTesto = default;
    [SerializeField]
    private AnimationCurve ac_scaleDoneTesto = default;

    /// <summary>
    /// Index of the next yolk to show. It is reset to 0 in f_StartGame and raised after each drop
    /// lands, so four drops fill mh_eggYolk 0 to 3.
    /// </summary>
    private int _countEgg;

    private Transform mh_trans;

    public static C_PlateMakeCake mc_this;

    public void f_Init()
    {
        // Only the first instance becomes mc_this, but every call still resets its own object.
        if (mc_this == null)
        {
            mc_this = this;
        }

        f_StartGame();
    }

    public void f_StartGame()
    {
        mh_trans = transform;

        mh_trans.localPosition = new Vector3(0.035f, -0.4f, -5f);
        mh_trans.localRotation = new Quaternion(0, 0, 0, 1);

        mh_eggYolk[0].SetActive(false);
        mh_eggYolk[1].SetActive(false);
        mh_eggYolk[2].SetActive(false);
        mh_eggYolk[3].SetActive(false);
        mh_eggYolkDrop.SetActive(false);

        mh_mud[0].SetActive(false);
        mh_mud[1].SetActive(false);
        mh_mud[2].SetActive(false);
        mh_mud[3].SetActive(false);

        mh_chocoladSpriteRenderer.color = new Color(1f, 1f, 1f, 0f);

        // Zero y scale hides the finished dough until IETestoWork grows it back to 1.
        mh_testoDone.localScale = new Vector3(1, 0, 1f);

        mh_particle.SetActive(false);

        mh_testo.localPosition = new Vector3(0, 0, 0);
        mh_testo.localRotation = new Quaternion(0, 0, 0, 1);
        mh_testo.localScale = new Vector3(1, 1, 1);

        mg_shadow.SetActive(true);

        _countEgg = 0;
    }

    public void f_AddEgg()
    {
        mh_eggYolkDrop.SetActive(true);

        StartCoroutine("IEEgg");
    }

    /// <summary>
    /// Drops the yolk along ac_muveEgg in about half a second at 2 steps per second, then swaps the
    /// falling sprite for the next resting yolk.
    /// </summary>
    IEnumerator IEEgg()
    {
        float _step = 0f;

        while(_step < 1)
        {
            _step += 2 * Time.deltaTime;

            mh_eggYolkDrop.transform.localPosition = new Vector3(mh_eggYolkDrop.transform.localPosition.x, ac_muveEgg.Evaluate(_step), mh_eggYolkDrop.transform.localPosition.z);

            yield return 0;
        }

        mh_eggYolkDrop.SetActive(false);

        mh_eggYolk[_countEgg].SetActive(true);

        _countEgg++;
    }

    /// <summary>
    /// Adds 0.3 alpha per second but stores only values below 1, so opacity stops just short of
    /// full. For example, 0.99 plus 0.006 is kept, the next step to 1.002 is dropped, and 0.996
    /// remains.
    /// </summary>
    public void f_UsedMixer()
    {
        Color _alfaEggDough = mh_doughEggSpriteRenderer.color;

        _alfaEggDough.a += 0.3f * Time.deltaTime;

        if (_alfaEggDough.a < 1f)
        {
            mh_doughEggSpriteRenderer.color = _alfaEggDough;
        }

    }

    /// <summary>
    /// An id of 0 fades in the flour layer. Any other id fades in the chocolate dough at 0.3 per
    /// second while the loose chocolate fades out at 0.4 per second. The loose chocolate is written
    /// only while its alpha stays above 0, and always with white RGB.
    /// </summary>
    public void f_UsedSpoon(int id)
    {
        if(id == 0)
        {
            Color _alfaFlourDough = mh_doughFlourSpriteRenderer.color;

            _alfaFlourDough.a += 0.3f * Time.deltaTime;

            if (_alfaFlourDough.a < 1f)
            {
                mh_doughFlourSpriteRenderer.color = _alfaFlourDough;
            }
        }
        else
        {
            Color _alfaChocoladeDough = mh_doughChocoladeSpriteRenderer.color;

            _alfaChocoladeDough.a += 0.3f * Time.deltaTime;

            if (_alfaChocoladeDough.a < 1f)
            {
                mh_doughChocoladeSpriteRenderer.color = _alfaChocoladeDough;
            }

            Color _alfaChocolad = mh_chocoladSpriteRenderer.color;

            _alfaChocolad.a -= 0.4f * Time.deltaTime;

            if(_alfaChocolad.a > 0f)
            {
                mh_chocoladSpriteRenderer.color = new Color(1, 1, 1, _alfaChocolad.a);
            }
        }
       
    }

    /// <summary>
    /// Fades the loose chocolate in at 0.3 alpha per second, up to just below 1. f_UsedSpoon with a
    /// non-zero id fades it back out.
    /// </summary>
    public void f_UsedChocolad()
    {
        float _alfaChocolad = mh_chocoladSpriteRenderer.color.a;

        _alfaChocolad += 0.3f * Time.deltaTime;

        if (_alfaChocolad < 1f)
        {
            mh_chocoladSpriteRenderer.color = new Color(1, 1, 1, _alfaChocolad);
        }

    }

    public void f_DelitedTesto()
    {
        mh_eggYolk[0].SetActive(false);
        mh_eggYolk[1].SetActive(false);
        mh_eggYolk[2].SetActive(false);
        mh_eggYolk[3].SetActive(false);

        mg_shadow.SetActive(false);

        StartCoroutine("IEDelitedTesto");
    }

    /// <summary>
    /// Runs as one chain. First comes a 5 s tipping move (0.2 steps per second) of plate, dough and
    /// mold along their curves. Next come the particles and IETestoDone, then after 2 s IETestoWork
    /// and the four mud splats. It ends with the plate slide, the mold's return, the mud growing
    /// and f_NextStep(7).
    /// </summary>
    IEnumerator IEDelitedTesto()
    {
        C_SaundMananger.mc_this.f_Saund(10);

        #region movement

        float _step = 0;

        while(_step < 1)
        {
            _step += 0.2f * Time.deltaTime;

            mh_trans.localPosition = new Vector3(ac_muvePlateX.Evaluate(_step), ac_muvePlateY.Evaluate(_step), mh_trans.localPosition.z);
            mh_trans.localRotation = new Quaternion(0, 0, ac_rotatePlate.Evaluate(_step), 1);

            mh_testo.localPosition = new Vector3(ac_muveTestoX.Evaluate(_step), ac_muveTestoY.Evaluate(_step), mh_testo.localPosition.z);
            mh_testo.localRotation = new Quaternion(0, 0, ac_rotateTesto.Evaluate(_step), 1);

            mh_forma.localPosition = new Vector3(ac_muveFormaX.Evaluate(_step), mh_forma.localPosition.y, mh_forma.localPosition.z);

            yield return 0;
        }
        #endregion

        // IETestoDone runs alongside for about 4 s. The 2 s wait, the four 0.3 s reveals and the 1
        // s wait below add up to about 4.2 s, so the dough settles around the time the particles
        // turn off.
        mh_particle.SetActive(true);

        StartCoroutine("IETestoDone");

        yield return new WaitForSeconds(2f);

        StartCoroutine("IETestoWork");

        _step = 0;

        // Each loop waits about 0.3 s before the next splat. SetActive(true) repeats every frame,
        // but only the first call changes anything.
        while (_step < 0.3f)
        {
            _step += 1 * Time.deltaTime;

            mh_mud[0].SetActive(true);

            yield return 0;
        }

        _step = 0;

        while (_step < 0.3f)
        {
            _step += 1 * Time.deltaTime;

            mh_mud[1].SetActive(true);

            yield return 0;
        }

        _step = 0;

        while (_step < 0.3f)
        {
            _step += 1 * Time.deltaTime;

            mh_mud[2].SetActive(true);

            yield return 0;
        }

        _step = 0;

        while (_step < 0.3f)
        {
            _step += 1 * Time.deltaTime;

            mh_mud[3].SetActive(true);

            yield return 0;
        }

        yield return new WaitForSeconds(1f);

        mh_particle.SetActive(false);

        // Slides the plate to (-3, -0.4) in about 1.4 s at 0.7 steps per second, using the path
        // stored in C_Variable.
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, -3f, -0.4f);

        C_SaundMananger.mc_this.f_Saund(10);

        _step = 0f;
        while (_step < 1)
        {
            _step += 0.7f * Time.deltaTime;

            mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);

            yield return 0;
        }

        C_Animation.mc_this.f_DoneWork(C_Player.mc_this._idPlayers);

        C_SaundMananger.mc_this.f_Saund(10);

        // Evaluates ac_muveFormaX backwards from 1 to 0 over one second, returning the mold along
        // the path it took while tipping.
        _step = 1;

        while (_step > 0)
        {
            _step -= 1 * Time.deltaTime;

            mh_forma.localPosition = new Vector3(ac_muveFormaX.Evaluate(_step), mh_forma.localPosition.y, mh_forma.localPosition.z);

            yield return 0;
        }

        _step = 0;

        while(_step < 1f)
        {
            _step += 1 * Time.deltaTime;

            mh_mud[0].transform.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1f);
            mh_mud[1].transform.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1f);
            mh_mud[2].transform.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1f);
            mh_mud[3].transform.localScale = new Vector3(C_Variable.mc_this.f_ScaleItems(_step), C_Variable.mc_this.f_ScaleItems(_step), 1f);

            yield return 0;
        }

        C_MG_MakeCake.mc_this.f_NextStep(7);
    }

    IEnumerator IETestoWork()
    {
        float _step = 0;

        while(_step < 1) 
        {
            _step += 0.9f * Time.deltaTime;

            mh_testoDone.localScale = new Vector3(1, _step, 1);

            yield return 0;
        }
    }

    /// <summary>
    /// Pins the first key of each curve to the dough's current x, y and z rotation, so the 4 s
    /// settle (0.25 steps per second) starts where the tipping left it. A looping sound plays for
    /// its length.
    /// </summary>
    IEnumerator IETestoDone()
    {
        C_SaundMananger.mc_this.f_SaundLoop(15);

        var _startX = new Keyframe(0, mh_testo.localPosition.x);
        var _startY = new Keyframe(0, mh_testo.localPosition.y);
        var _startR = new Keyframe(0, mh_testo.localRotation.z);

        ac_xDoneTesto.MoveKey(0, _startX);
        ac_yDoneTesto.MoveKey(0, _startY);
        ac_zRotateDoneTesto.MoveKey(0, _startR);

        float _step = 0;

        while(_step < 1)
        {
            _step += 0.25f * Time.deltaTime;

            mh_testo.localPosition = new Vector3(ac_xDoneTesto.Evaluate(_step), ac_yDoneTesto.Evaluate(_step), mh_testo.localPosition.z);
            mh_testo.localRotation = new Quaternion(0, 0, ac_zRotateDoneTesto.Evaluate(_step), 1);
            mh_testo.localScale = new Vector3(ac_scaleDoneTesto.Evaluate(_step), ac_scaleDoneTesto.Evaluate(_step), 1);

            yield return 0;
        }

        C_SaundMananger.mc_this.f_StopSaundLoop();
    }
}
