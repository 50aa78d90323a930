/*
 * Loads every clip from Resources into four arrays on init and plays them through separate
 * AudioSources: background music, UI clicks, player voice, a looping effect source and three
 * one-shot effect sources. Callers pick a clip by array index, so the numbers passed by the
 * mini-games must match the load order here, and an index past an array's end throws. A coroutine
 * fades the background source out and back in whenever the level changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_SaundMananger : MonoBehaviour
{
    /// <summary>
    /// The bg clip index equals the level id passed to f_BGSaund, so ma_bgClip has one slot for
    /// each id from 0 to 11.
    /// </summary>
    [SerializeField] AudioSource ma_bgAudio;
    AudioClip[] ma_bgClip;

    [SerializeField] AudioSource ma_UIAudio;
    AudioClip[] ma_UIClip;

    [SerializeField] AudioSource ma_playerAudio;
    AudioClip[] ma_playerClip;

    [SerializeField] AudioSource ma_otherAudioLoop;
    /// <summary>
    /// Two one-shot effect sources let f_Saund play two effects at once; ma_otherAudio_1 is kept
    /// apart for f_Particle.
    /// </summary>
    [SerializeField] AudioSource ma_otherAudio;
    [SerializeField] AudioSource ma_otherAudio_0;
    [SerializeField] AudioSource ma_otherAudio_1;
    AudioClip[] ma_otherClip;

    public static C_SaundMananger mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        // Loading happens here, so no clip exists until f_Init has run.
        f_AddSaund();
    }

    private void f_AddSaund()
    {
        ma_bgClip = new AudioClip[12];
        ma_UIClip = new AudioClip[2];
        ma_playerClip = new AudioClip[12];
        ma_otherClip = new AudioClip[32];

        // Resources.Load returns null for a path with no matching clip under a Resources folder,
        // and that slot is left null.
        ma_bgClip[0] = Resources.Load<AudioClip>("Saund/BG/BG_0");
        ma_bgClip[1] = Resources.Load<AudioClip>("Saund/BG/BG_1");
        ma_bgClip[2] = Resources.Load<AudioClip>("Saund/BG/BG_2");
        // Ids 2 and 3 load the same clip, so those two levels share their music.
        ma_bgClip[3] = Resources.Load<AudioClip>("Saund/BG/BG_2");
        ma_bgClip[4] = Resources.Load<AudioClip>("Saund/BG/BG_3");
        ma_bgClip[5] = Resources.Load<AudioClip>("Saund/BG/BG_4");
        ma_bgClip[6] = Resources.Load<AudioClip>("Saund/BG/BG_5");
        ma_bgClip[7] = Resources.Load<AudioClip>("Saund/BG/BG_6");
        ma_bgClip[8] = Resources.Load<AudioClip>("Saund/BG/BG_7");
        ma_bgClip[9] = Resources.Load<AudioClip>("Saund/BG/BG_8");
        ma_bgClip[10] = Resources.Load<AudioClip>("Saund/BG/BG_9");
        ma_bgClip[11] = Resources.Load<AudioClip>("Saund/BG/BG_2_1");
        ma_bgAudio.clip = ma_bgClip[0];
        ma_bgAudio.Play();

        ma_UIClip[0] = Resources.Load<AudioClip>("Saund/UI/Button");
        ma_UIClip[1] = Resources.Load<AudioClip>("Saund/UI/ButtonLeftRight");

        ma_playerClip[0] = Resources.Load<AudioClip>("Saund/Player/PlayerMuve");
        ma_playerClip[1] = Resources.Load<AudioClip>("Saund/Player/Happy");
        ma_playerClip[2] = Resources.Load<AudioClip>("Saund/Player/Sing");
        ma_playerClip[3] = Resources.Load<AudioClip>("Saund/Player/Emotions_0");
        ma_playerClip[4] = Resources.Load<AudioClip>("Saund/Player/Emotions_1");
        ma_playerClip[5] = Resources.Load<AudioClip>("Saund/Player/Emotions_2");
        ma_playerClip[6] = Resources.Load<AudioClip>("Saund/Player/Emotions_3");
        ma_playerClip[7] = Resources.Load<AudioClip>("Saund/Player/Emotions_4");
        ma_playerClip[8] = Resources.Load<AudioClip>("Saund/Player/Emotions_5");
        ma_playerClip[9] = Resources.Load<AudioClip>("Saund/Player/Emotions_6");
        ma_playerClip[10] = Resources.Load<AudioClip>("Saund/Player/Emotions_7");
        ma_playerClip[11] = Resources.Load<AudioClip>("Saund/Player/Happy");

        ma_otherClip[0] = Resources.Load<AudioClip>("Saund/Other/Muve");
        ma_otherClip[1] = Resources.Load<AudioClip>("Saund/Other/Particle");
        ma_otherClip[2] = Resources.Load<AudioClip>("Saund/Other/ParticleLong");
        ma_otherClip[3] = Resources.Load<AudioClip>("Saund/Other/Draw");
        ma_otherClip[4] = Resources.Load<AudioClip>("Saund/Other/Blesk");
        ma_otherClip[5] = Resources.Load<AudioClip>("Saund/Other/Return");
        ma_otherClip[6] = Resources.Load<AudioClip>("Saund/Other/Wisp");
        ma_otherClip[7] = Resources.Load<AudioClip>("Saund/Other/Board");
        ma_otherClip[8] = Resources.Load<AudioClip>("Saund/Other/Drop");
        ma_otherClip[9] = Resources.Load<AudioClip>("Saund/Other/Egg");
        ma_otherClip[10] = Resources.Load<AudioClip>("Saund/Other/MuveItem");
        ma_otherClip[11] = Resources.Load<AudioClip>("Saund/Other/Sugar");
        ma_otherClip[12] = Resources.Load<AudioClip>("Saund/Other/Mixer");
        ma_otherClip[13] = Resources.Load<AudioClip>("Saund/Other/Spon");
        ma_otherClip[14] = Resources.Load<AudioClip>("Saund/Other/WorkSpon");
        ma_otherClip[15] = Resources.Load<AudioClip>("Saund/Other/Testo");
        ma_otherClip[16] = Resources.Load<AudioClip>("Saund/Other/WispTable");
        ma_otherClip[17] = Resources.Load<AudioClip>("Saund/Other/DropStove");
        ma_otherClip[18] = Resources.Load<AudioClip>("Saund/Other/DoorStoveClose");
        ma_otherClip[19] = Resources.Load<AudioClip>("Saund/Other/DoorStoveOpen");
        ma_otherClip[20] = Resources.Load<AudioClip>("Saund/Other/StoveWork");
        ma_otherClip[21] = Resources.Load<AudioClip>("Saund/Other/CutTort");
        ma_otherClip[22] = Resources.Load<AudioClip>("Saund/Other/TortMuve");
        ma_otherClip[23] = Resources.Load<AudioClip>("Saund/Other/Cream");
        ma_otherClip[24] = Resources.Load<AudioClip>("Saund/Other/Dres");
        ma_otherClip[25] = Resources.Load<AudioClip>("Saund/Other/Bell");
        ma_otherClip[26] = Resources.Load<AudioClip>("Saund/Other/DoorGiftsOpen");
        ma_otherClip[27] = Resources.Load<AudioClip>("Saund/Other/DoorGiftsClose");
        ma_otherClip[28] = Resources.Load<AudioClip>("Saund/Other/Gifts");
        ma_otherClip[29] = Resources.Load<AudioClip>("Saund/Other/GiftsOpen");
        ma_otherClip[30] = Resources.Load<AudioClip>("Saund/Other/Chocolad");
        ma_otherClip[31] = Resources.Load<AudioClip>("Saund/Other/Balon");
    }

    public void f_BGSaund(int _id)
    {
        // The id is passed through the string overload of StartCoroutine, which takes a single
        // object argument.
        StartCoroutine("IEBGSaund", _id);
    }

    IEnumerator IEBGSaund(int _id)
    {
        // The fade-out runs at 0.8 per second and takes about 1.25 s from full volume; the fade-in
        // takes the same time.
        float _step = 1;
        while (_step > 0)
        {
            _step -= 0.8f * Time.deltaTime;
            ma_bgAudio.volume = _step;
            yield return null;
        }
        // Ids 0 to 11 other than 10 switch clips and fade in at once. Id 10 switches, keeps
        // playing at the faded-out volume for 18.5 s, then fades in. An id of 12 or more switches
        // nothing and leaves the source faded out.
        if (_id < ma_bgClip.Length && _id!=10)
        {
            ma_bgAudio.Stop();
            ma_bgAudio.clip = ma_bgClip[_id];
            ma_bgAudio.Play();
            _step = 0;
            while (_step < 1)
            {
                _step += 0.8f * Time.deltaTime;
                ma_bgAudio.volume = _step;
                yield return null;
            }
        }
        else if (_id == 10)
        {
            ma_bgAudio.Stop();
            ma_bgAudio.clip = ma_bgClip[_id];
            ma_bgAudio.Play();
            yield return new WaitForSeconds(18.5f);
            _step = 0;
            while (_step < 1)
            {
                _step += 0.8f * Time.deltaTime;
                ma_bgAudio.volume = _step;
                yield return null;
            }
        }
        
    }

    public void f_Click(int _id)
    {
        // Stopping first restarts the clip even when the same click is already playing.
        ma_UIAudio.Stop();
        ma_UIAudio.clip = ma_UIClip[_id];
        ma_UIAudio.Play();
    }

    public void f_PlayerMuve(int _id)
    {
        ma_playerAudio.Stop();
        // The loop flag stays on until f_PlayerStop or f_Player clears it.
        ma_playerAudio.loop = true;
        ma_playerAudio.clip = ma_playerClip[_id];
        ma_playerAudio.Play();
    }

    public void f_PlayerStop()
    {
        ma_playerAudio.Stop();
        ma_playerAudio.loop = false;
    }

    public void f_Player(int _id)
    {
        ma_playerAudio.Stop();
        ma_playerAudio.loop = false;
        ma_playerAudio.clip = ma_playerClip[_id];
        ma_playerAudio.Play();
    }

    public void f_Saund(int _id)
    {
        // Uses ma_otherAudio when it is free and otherwise ma_otherAudio_0, which is restarted
        // with the new clip even if busy; with both busy, the newest effect replaces the one on
        // the second source.
        if (ma_otherAudio.isPlaying == false)
        {
            ma_otherAudio.clip = ma_otherClip[_id];
            ma_otherAudio.Play();
        }
        else
        {
            ma_otherAudio_0.clip = ma_otherClip[_id];
            ma_otherAudio_0.Play();
        }
    }

    public void f_SaundLoop(int _id)
    {
        // A request while the loop source is still playing is ignored, so f_StopSaundLoop must
        // come before a different loop can start; C_MG_Stove stops the stove sound this way after
        // its countdown.
        if (ma_otherAudioLoop.isPlaying == false)
        {
            ma_otherAudioLoop.clip = ma_otherClip[_id];
            ma_otherAudioLoop.Play();
        }
    }

    public void f_Particle(int _id)
    {
        ma_otherAudio_1.clip = ma_otherClip[_id];
        ma_otherAudio_1.Play();
    }

    public void f_StopSaund()
    {
        // Stops only ma_otherAudio; effects on ma_otherAudio_0 and ma_otherAudio_1 keep playing.
        ma_otherAudio.Stop();
    }

    public void f_StopSaundLoop()
    {
        ma_otherAudioLoop.Stop();
    }
}
