/*
 * Drives the gift box through three rounds. f_Init parks the box small, hides the three gifts and
 * refills a pool of gift-sprite indices. f_StartGame picks a random box style each round and
 * assigns an unused sprite to gift slot C_Variable.m_count. Clicking the box while m_activMove is
 * set opens the lid, and IEGiftsActiv raises the gift under a light. Both coroutines then wait on
 * _giftsActiv, which is set by clicking the gift; after that the lid closes, the box slides away
 * and the gift flies to its place. After the third gift the next button appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_GiftsMuver : MonoBehaviour
{
    [SerializeField]
    private GameObject[] mh_parent = null;

    [SerializeField]
    private GameObject mh_light = null;
    [SerializeField]
    private Transform[] mh_lightTrans = null;

    [SerializeField]
    private Transform mh_topBox = null;
    [SerializeField]
    private GameObject[] mh_gifts = null;

    [SerializeField]
    private SpriteRenderer ms_boxSpriteRenderer = null;
    [SerializeField]
    private SpriteRenderer ms_boxSpriteRenderer_0 = null;
    [SerializeField]
    private SpriteRenderer ms_topBoxSpriteRenderer = null;
    [SerializeField]
    private SpriteRenderer[] ms_giftsSpriteRenderer = null;
    [SerializeField]
    private Sprite[] ms_giftsSprite = null;
    [SerializeField]
    private Sprite[] ms_boxSprite = null;
    [SerializeField]
    private Sprite[] ms_boxSprite_0 = null;
    [SerializeField]
    private Sprite[] ms_topBoxSprite = null;

    [SerializeField]
    private AnimationCurve ac_scaleGifts = null;
    [SerializeField]
    private AnimationCurve ac_muveBoxTopX = null;
    [SerializeField]
    private AnimationCurve ac_rotationBoxTop = null;
    [SerializeField]
    private AnimationCurve ac_lightScale = null;
    /// <summary>
    /// Holds one curve per transform in mh_lightTrans.
    /// </summary>
    [SerializeField]
    private AnimationCurve[] ac_lightRotation = null;

    /// <summary>
    /// Дополнительные ссылки
    /// </summary>
    private Transform mh_trans = null;

    /// <summary>
    /// Дополнительные используемые переменные
    /// </summary>
    /// активация Игры
    public bool _giftsActiv;
    /// <summary>
    /// Pool of gift-sprite indices not yet used; each round removes one, so no sprite repeats.
    /// </summary>
    public List<int> l_giftsSprite = new List<int>();

    /// <summary>
    /// Static Code
    /// </summary>
    public static C_GiftsMuver mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }

        mh_trans = transform;
        mh_trans.parent = mh_parent[0].transform;
        mh_trans.localPosition = new Vector3(0, 0, 1);
        mh_trans.localScale = new Vector3(0.8f, 0.8f, 1);

        mh_light.SetActive(false);

        mh_gifts[0].SetActive(false);
        mh_gifts[1].SetActive(false);
        mh_gifts[2].SetActive(false);

        mh_gifts[0].GetComponent<BoxCollider>().enabled = false;
        mh_gifts[1].GetComponent<BoxCollider>().enabled = false;
        mh_gifts[2].GetComponent<BoxCollider>().enabled = false;

        _giftsActiv = false;

        // Clearing first stops a repeated f_Init from duplicating indices; ms_giftsSprite needs at
        // least three entries.
        l_giftsSprite.Clear();
        for (int i = 0; i < ms_giftsSprite.Length; i++)
        {
            l_giftsSprite.Add(i);
        }
    }

    public void f_StartGame()
    {
        // One index styles the box, its second layer and its lid, so the two other arrays need at
        // least as many entries as ms_boxSprite.
        int _rundGift = Random.Range(0, ms_boxSprite.Length);

        ms_boxSpriteRenderer.sprite = ms_boxSprite[_rundGift];
        ms_boxSpriteRenderer_0.sprite = ms_boxSprite_0[_rundGift];
        ms_topBoxSpriteRenderer.sprite = ms_topBoxSprite[_rundGift];

        mh_trans.parent = mh_parent[1].transform;
        mh_trans.localPosition = new Vector3(0, 0, 0);
        mh_trans.localScale = new Vector3(1, 1, 1);

        int _rundIdGift = Random.Range(0, l_giftsSprite.Count);
        // Example: pool [0, 1, 2, 3] and a roll of 2 give this gift sprite 2 and leave [0, 1, 3].
        ms_giftsSpriteRenderer[C_Variable.mc_this.m_count].sprite = ms_giftsSprite[l_giftsSprite[_rundIdGift]];

        // Removes by value; the values are unique, so only the chosen entry goes.
        l_giftsSprite.Remove(l_giftsSprite[_rundIdGift]);
    }

    private void OnMouseDown()
    {
        if (C_Variable.mc_this.m_activMove)
        {
            C_Finger.mc_this.f_FingerDone();
            mh_trans.parent = mh_parent[0].transform;
            StartCoroutine("IEActivGifts");
            C_Player.mc_this.f_GiftsMuveDone();
            // Further box clicks do nothing until C_MG_Gifts.f_DoorClose sets the flag again.
            C_Variable.mc_this.m_activMove = false;
        }
    }

    private IEnumerator IEActivGifts()
    {
        float _step = 0;

        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;
            mh_trans.localScale = new Vector3(ac_scaleGifts.Evaluate(_step), ac_scaleGifts.Evaluate(_step), 1);
            yield return null;
        }

        _step = 0;

        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;
            mh_topBox.localPosition = new Vector3(ac_muveBoxTopX.Evaluate(_step), mh_topBox.localPosition.y, mh_topBox.localPosition.z);
            mh_topBox.localRotation = new Quaternion(0, 0, ac_rotationBoxTop.Evaluate(_step), 1);
            yield return null;
        }

        // The gift rises in parallel while this coroutine waits below.
        StartCoroutine("IEGiftsActiv");

        // Keeps the lid open until the gift is clicked.
        while (!_giftsActiv)
        {
            yield return null;
        }

        C_SaundMananger.mc_this.f_Saund(0);
        _step = 1;

        while (_step > 0)
        {
            _step -= 1 * Time.deltaTime;
            mh_topBox.localPosition = new Vector3(ac_muveBoxTopX.Evaluate(_step), mh_topBox.localPosition.y, mh_topBox.localPosition.z);
            mh_topBox.localRotation = new Quaternion(0, 0, ac_rotationBoxTop.Evaluate(_step), 1);
            yield return null;
        }

        _step = 0;

        // Slides the box to x = -2.5 at 2 per second, about 1.25 s.
        while (_step > -2.5f)
        {
            _step -= 2 * Time.deltaTime;
            mh_trans.localPosition = new Vector3(_step, mh_trans.localPosition.y, mh_trans.localPosition.z);
            yield return null;
        }
    }

    private IEnumerator IEGiftsActiv()
    {
        mh_gifts[C_Variable.mc_this.m_count].SetActive(true);
        mh_gifts[C_Variable.mc_this.m_count].transform.parent = mh_parent[0].transform;

        // Rises from the gift's authored local y to -0.1 at 0.9 per second.
        float _step = mh_gifts[C_Variable.mc_this.m_count].transform.localPosition.y;

        while (_step < -0.1f)
        {
            _step += 0.9f * Time.deltaTime;
            mh_gifts[C_Variable.mc_this.m_count].transform.localPosition = new Vector3(0, _step, -0.9f);
            yield return null;
        }

        // Moves the raised gift to z = -4, in front of the box.
        mh_gifts[C_Variable.mc_this.m_count].transform.localPosition = new Vector3(0, mh_gifts[C_Variable.mc_this.m_count].transform.localPosition.y, -4);

        mh_light.SetActive(true);
        C_SaundMananger.mc_this.f_Saund(28);

        _step = 0;

        // At 0.35 per second the light effect lasts about 2.9 s.
        while (_step < 1)
        {
            _step += 0.35f * Time.deltaTime;
            mh_light.transform.localScale = new Vector3(ac_lightScale.Evaluate(_step), ac_lightScale.Evaluate(_step), 1);
            mh_lightTrans[0].localRotation = new Quaternion(0, 0, ac_lightRotation[0].Evaluate(_step), 1);
            mh_lightTrans[1].localRotation = new Quaternion(0, 0, ac_lightRotation[1].Evaluate(_step), 1);
            yield return null;
        }

        mh_light.SetActive(false);

        C_Finger.mc_this.f_FingerScale(new Vector2(mh_gifts[C_Variable.mc_this.m_count].transform.position.x, mh_gifts[C_Variable.mc_this.m_count].transform.position.y + 0.2f));

        mh_gifts[C_Variable.mc_this.m_count].GetComponent<BoxCollider>().enabled = true;

        while (!_giftsActiv)
        {
            yield return null;
        }
        
        // The target x moves left per gift: 1.2 for gift 0, about 1.06 for gift 1 and about 0.91
        // for gift 2, all at y 0.12.
        C_Variable.mc_this.f_SetMove(mh_gifts[C_Variable.mc_this.m_count].transform.localPosition, 1.2f - (C_Variable.mc_this.m_count / 7f), 0.12f);

        float _scale = mh_gifts[C_Variable.mc_this.m_count].transform.localScale.x;

        _step = 0;

        while (_step < 1)
        {
            _step += 1 * Time.deltaTime;

            // Shrinks 0.4 per second while flying, so a gift of scale 1 ends near 0.6.
            _scale -= 0.4f * Time.deltaTime;

            mh_gifts[C_Variable.mc_this.m_count].transform.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), -1.5f);
            mh_gifts[C_Variable.mc_this.m_count].transform.localScale = new Vector3(_scale, _scale, 1);
            yield return null;
        }

        mh_gifts[C_Variable.mc_this.m_count].transform.localPosition = new Vector3(mh_gifts[C_Variable.mc_this.m_count].transform.localPosition.x, mh_gifts[C_Variable.mc_this.m_count].transform.localPosition.y, -0.2f);

        C_Particle.f_ActivParticle(mh_gifts[C_Variable.mc_this.m_count].transform.localPosition, -0.5f);

        yield return new WaitForSeconds(1.5f);

        // The counter advances only after the pause, so every m_count above refers to the same
        // gift.
        C_Variable.mc_this.m_count++;

        // While fewer than three gifts are done, another round starts; otherwise the next button
        // appears.
        if (C_Variable.mc_this.m_count < 3)
        {
            C_MG_Gifts.mc_this.f_ActivGame();
        }
        else
        {
            C_NextButton.mc_this.f_ActivButton();
            C_Particle.f_NextLevel();
        }

        // Reset, so the next round's coroutines wait for a new gift click.
        _giftsActiv = false;
    }
}
