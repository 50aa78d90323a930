/*
 * Holds one sprite renderer per character and clothing kind, all hidden by f_Init. f_SetDress
 * picks the kind's sprite list and shows the chosen sprite on the current character,
 * C_Player.mc_this._idPlayers, and f_RemuveDress hides that renderer again.
 */
using UnityEngine;

public class C_Dress : MonoBehaviour
{
    // По три вида одежды на каждого персонажа: [_idPlayers * 3 + _idDress]
    [SerializeField] SpriteRenderer[] ms_spriteRenderer;
    [SerializeField] Sprite[] ms_sprite_0;
    [SerializeField] Sprite[] ms_sprite_1;
    [SerializeField] Sprite[] ms_sprite_2;

    public static C_Dress mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        for (int i = 0; i < ms_spriteRenderer.Length; i++)
        {
            ms_spriteRenderer[i].enabled = false;
        }
    }

    public void f_SetDress(int _idDress, int _idSpriteDress)
    {
        Sprite[] _sprite = _idDress == 0 ? ms_sprite_0 : _idDress == 1 ? ms_sprite_1 : ms_sprite_2;
        // For example, character 2 with kind 1 gives renderer 7, so ms_spriteRenderer needs three
        // entries per character.
        SpriteRenderer _renderer = ms_spriteRenderer[C_Player.mc_this._idPlayers * 3 + _idDress];
        _renderer.sprite = _sprite[_idSpriteDress];
        _renderer.enabled = true;
    }

    public void f_RemuveDress(int _idDress)
    {
        ms_spriteRenderer[C_Player.mc_this._idPlayers * 3 + _idDress].enabled = false;
    }
}
