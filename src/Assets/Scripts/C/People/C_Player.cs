/*
 * Shows one character at a time from mh_players and moves mh_row, the transform that holds them,
 * so that the chosen character (_idPlayers) lands on each level's preset spot. f_Init must run
 * first: it registers the first instance as mc_this, initialises C_Animation and C_Dress, and
 * records the gift box's start position. IEGiftsMuve walks the character to the door and back
 * while carrying mh_giftsBox, then has C_MG_Gifts close the door; f_GiftsMuveDone returns the box
 * to its start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_Player : MonoBehaviour
{
    [SerializeField] private GameObject[] mh_players;
    [SerializeField] private Transform mh_row;
    [SerializeField] private Transform mh_giftsBox;
    [SerializeField] private Vector3 m_posCake;
    [SerializeField] private Vector3 m_posDressing;
    [SerializeField] private Vector3 m_posGifts;
    [SerializeField] private Vector3 m_posDoor;
    [SerializeField] private Vector3 m_posFinal;

    private Vector3 m_boxStartPos;

    public int _idPlayers;
    public static C_Player mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        FindObjectOfType<C_Animation>().f_Init();
        FindObjectOfType<C_Dress>().f_Init();
        m_boxStartPos = mh_giftsBox.position;
        _idPlayers = 0;
        // Index 6 matches an entry only if mh_players has seven or more; with fewer, every
        // character is hidden.
        f_OnOffPlayer(6);
    }

    public void f_OnOffPlayer(int _id)
    {
        for (int i = 0; i < mh_players.Length; i++)
        {
            mh_players[i].SetActive(i == _id);
        }
    }

    // Четыре персонажа в ряд, шаг 2.85
    public void f_ChoisePlayer()
    {
        _idPlayers = 0;
        for (int i = 0; i < mh_players.Length; i++)
        {
            mh_players[i].SetActive(true);
        }
        mh_row.localPosition = new Vector3(-2.85f, mh_row.localPosition.y, mh_row.localPosition.z);
    }

    public float f_ReturnPos()
    {
        return mh_row.localPosition.x;
    }

    public void f_MuvePlayer(float _x)
    {
        mh_row.localPosition = new Vector3(_x, mh_row.localPosition.y, mh_row.localPosition.z);
    }

    public void f_DoneChoisePlayer()
    {
        C_Animation.mc_this.f_Happy(_idPlayers);
    }

    void f_SetPlayer(Vector3 _pos)
    {
        f_OnOffPlayer(_idPlayers);
        // The row shifts right by 2.85 per index so that the chosen character, not the first,
        // stands on the spot. For example, index 2 with _pos.x 0.3 puts the row at x 6.0.
        mh_row.position = new Vector3(_pos.x + 2.85f * _idPlayers, _pos.y, _pos.z);
    }

    public void f_CakeStart()
    {
        f_SetPlayer(m_posCake);
    }

    public void f_DressingPlayer()
    {
        f_SetPlayer(m_posDressing);
        FindObjectOfType<C_DirtyClothes>().f_StartGame();
    }

    public void f_GiftsStart()
    {
        f_SetPlayer(m_posGifts);
    }

    public void f_GiftsMuveStart()
    {
        // The coroutine is started by name, so this string must match the method's name.
        StartCoroutine("IEGiftsMuve");
    }

    // Персонаж идёт к двери за коробкой и возвращается с ней
    IEnumerator IEGiftsMuve()
    {
        C_Animation.mc_this.f_Walk(_idPlayers);
        C_SaundMananger.mc_this.f_PlayerMuve(0);
        float _step = 0;
        while (_step < 1)
        {
            // At 0.8 per second, each leg takes 1.25 seconds. The clamp to 1 lands the character
            // exactly on the end point on the last frame.
            _step += 0.8f * Time.deltaTime;
            f_SetPlayer(m_posGifts + (m_posDoor - m_posGifts) * (_step < 1 ? _step : 1));
            yield return null;
        }
        C_Animation.mc_this.f_WalkGifts(_idPlayers);
        // The box keeps the offset it has from the door point when the character arrives, so it
        // moves with the character.
        Vector3 _boxOffset = mh_giftsBox.position - m_posDoor;
        _step = 0;
        while (_step < 1)
        {
            _step += 0.8f * Time.deltaTime;
            Vector3 _pos = m_posDoor + (m_posGifts - m_posDoor) * (_step < 1 ? _step : 1);
            f_SetPlayer(_pos);
            mh_giftsBox.position = _pos + _boxOffset;
            yield return null;
        }
        C_SaundMananger.mc_this.f_PlayerStop();
        C_Animation.mc_this.f_IdleGift(_idPlayers);
        C_MG_Gifts.mc_this.f_DoorClose();
    }

    public void f_GiftsMuveDone()
    {
        mh_giftsBox.position = m_boxStartPos;
        C_Animation.mc_this.f_Iddle(_idPlayers);
    }

    public void f_Final()
    {
        f_SetPlayer(m_posFinal);
        C_Animation.mc_this.f_Final(_idPlayers);
    }
}
