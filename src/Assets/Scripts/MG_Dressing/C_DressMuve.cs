/*
 * A draggable clothing item. f_StartGame resets scale and parent, remembers the start position,
 * and for item 0 picks sprite 0 for character ids below 2 and sprite 1 otherwise. When
 * f_ActivDress has enabled it and m_activMove is set, a press lifts it to scale 1.2, first taking
 * it off the character if it was worn. Dragging follows the mouse. On release a ray hit on Human,
 * or on a worn Dress that gives way, puts the item on through C_Dress; a miss sends it back to
 * _startPos. IEMove animates both cases and sets m_activMove again at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class C_DressMuve : MonoBehaviour
{
    [SerializeField] GameObject mh_parent;
    [SerializeField] GameObject mh_parentDone;
    [SerializeField] SpriteRenderer ms_spriteRenderer;
    [SerializeField] Sprite[] ms_sprite;
    [SerializeField] GameObject mg_arm;
    public int _idDress;
    public int _idSpriteDress;
    /// <summary>
    /// _activ is set from outside by f_ActivDress; _used is true once the item is on the character
    /// and its renderer is hidden.
    /// </summary>
    bool _activ;
    bool _used;
    Transform mh_trans;
    Vector3 _startPos;
    public void f_StartGame()
    {
        mh_trans = transform;
        mh_trans.localScale = new Vector3(1, 1, 1);
        mh_trans.parent = mh_parent.transform;
        // Captured after the reparent, so the start position is in mh_parent's space, where the
        // return path places the item again.
        _startPos = mh_trans.localPosition;
        _used = false;
        if(_idDress == 0)
        {
            if(C_Player.mc_this._idPlayers < 2)
            {
                ms_spriteRenderer.sprite = ms_sprite[0];
            }
            else
            {
                ms_spriteRenderer.sprite = ms_sprite[1];
            }
            if(mg_arm != null)
            {
                mg_arm.SetActive(f_Player());
            }
        }
    }
    public void f_ActivDress(bool activ)
    {
        _activ = activ;
    }
    void OnMouseDown()
    {
        C_SaundMananger.mc_this.f_Saund(24);
        if (_activ && C_Variable.mc_this.m_activMove)
        {
            // Picking up a worn item turns its panel collider back on and removes it from C_Dress
            // before the new drag starts.
            if(_used)
            {
                C_PanelDressing.mc_this.f_OffCollider(true, _idDress);
                C_Dress.mc_this.f_RemuveDress(_idDress);
                _used = false;
            }
            ms_spriteRenderer.enabled = true;
            if(mg_arm != null)
            {
                mg_arm.SetActive(f_Player());
            }
            mh_trans.parent = mh_parent.transform;
            mh_trans.localScale = new Vector3(1.2f, 1.2f, 1);
        }
    }
    void OnMouseDrag()
    {
        if(_activ && C_Variable.mc_this.m_activMove)
        {
            Vector3 _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Depth is fixed at world z 0 while dragging.
            _pos.z = 0f;
            mh_trans.position = _pos;
        }
    }
    private void OnMouseUp()
    {
        if (_activ && C_Variable.mc_this.m_activMove)
        {
            Ray _ray = new Ray(mh_trans.position, transform.forward);
            RaycastHit _hit;
            if (Physics.Raycast(_ray, out _hit, 10f))
            {
                // A Human hit turns off the panel collider for this dress id, moves the item under
                // mh_parentDone and glides it to that parent's origin.
                if (_hit.collider.CompareTag("Human"))
                {
                    C_PanelDressing.mc_this.f_OffCollider(false, _idDress);
                    mh_trans.parent = mh_parentDone.transform;
                    f_SetPos(0f, 0f, false);
                }
                else if (_hit.collider.CompareTag("Dress"))
                {
                    // The hit item is sent home only if it is active and worn, and then this one
                    // takes its place; otherwise this one returns to its start.
                    if (_hit.collider.GetComponent<C_DressMuve>().f_Return())
                    {
                        mh_trans.parent = mh_parentDone.transform;
                        f_SetPos(0f, 0f, false);
                    }
                    else
                    {
                        _used = false;
                        f_SetPos(_startPos.x, _startPos.y, true);
                    }
                }
            }
            else
            {
                _used = false;
                f_SetPos(_startPos.x, _startPos.y, true);
            }
        }
    }
    /// <summary>
    /// Snaps back at once, with no animation, and frees the slot in C_Dress; it returns false and
    /// changes nothing unless the item is active and worn.
    /// </summary>
    public bool f_Return()
    {
        if(_activ && _used)
        {
            mh_trans.parent = mh_parent.transform;
            mh_trans.localPosition = _startPos;
            mh_trans.localScale = new Vector3(1, 1, 1);
            f_ActivDress(true);
            ms_spriteRenderer.enabled = true;
            C_Dress.mc_this.f_RemuveDress(_idDress);
            _used = false;
            return true;
        }
        else
        {
            return false;
        }
    }
    void f_SetPos(float _x, float _y, bool _activ)
    {
        // Stops any running glide, mutes input through m_activMove, and stores the current
        // position and the target in C_Variable for IEMove to sample.
        StopCoroutine("IEMove");
        C_SaundMananger.mc_this.f_Saund(24);
        C_Variable.mc_this.m_activMove = false;
        C_Variable.mc_this.f_SetMove(mh_trans.localPosition, _x, _y);
        StartCoroutine("IEMove", _activ);
    }
    IEnumerator IEMove(bool _activ)
    {
        C_SaundMananger.mc_this.f_Saund(5);
        float _step = 0;
        if (_activ)
        {
            while (_step < 1)
            {
                // At 1.5 per second the return takes about 0.67 seconds; scale and position are
                // then restored exactly, since the last step can overshoot 1.
                _step += 1.5f * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }
            mh_trans.localScale = new Vector3(1, 1, 1);
            mh_trans.localPosition = _startPos;
        }
        else
        {
            while (_step < 1)
            {
                // At 2.5 per second the apply glide takes about 0.4 seconds; afterwards the sprite
                // and arm are hidden, C_Dress shows the item, and the object waits at 0, 0, -0.2
                // so it can be grabbed again.
                _step += 2.5f * Time.deltaTime;
                mh_trans.localPosition = new Vector3(C_Variable.mc_this.f_MoveX(_step), C_Variable.mc_this.f_MoveY(_step), mh_trans.localPosition.z);
                yield return null;
            }
            _used = true;
            ms_spriteRenderer.enabled = false;
            if(mg_arm != null)
            {
                mg_arm.SetActive(false);
            }
            C_Dress.mc_this.f_SetDress(_idDress, _idSpriteDress);
            mh_trans.localPosition = new Vector3(0, 0, -0.2f);
        }
        C_Variable.mc_this.m_activMove = true;
    }
    /// <summary>
    /// Returns true for character ids 2 and above and false below 2, which decides whether the arm
    /// object is shown.
    /// </summary>
    public bool f_Player()
    {
        bool _muvePlayer = false;
        if (C_Player.mc_this._idPlayers < 2)
        {
            _muvePlayer = false;
        }
        else if (C_Player.mc_this._idPlayers >= 2)
        {
            _muvePlayer = true;
        }
        return _muvePlayer;
    }
}
