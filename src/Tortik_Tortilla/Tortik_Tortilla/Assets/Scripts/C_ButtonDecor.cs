/*
 * Clickable sprite button that passes its _idButton to C_PanelController.f_ActivButtons, but only
 * while _actiButton is set.
 */
using UnityEngine;

public class C_ButtonDecor : MonoBehaviour
{
    public int _idButton;
    public bool _actiButton;
    private void OnMouseDown()
    {
        if (_actiButton)
        {
            C_PanelController.mc_this.f_ActivButtons(_idButton);
        }
    }
    public void f_SetSprite(Sprite _newSprite, bool _activ)
    {
        _actiButton = _activ;
        GetComponent<SpriteRenderer>().sprite = _newSprite; 
    }
    /// <summary>
    /// Toggles between two sprites by comparing the current one with _onSprite. If it shows on, it
    /// switches to off and returns false; any other sprite becomes on and it returns true.
    /// </summary>
    public bool f_SetSprite(Sprite _onSprite, Sprite _offSprite)
    {
        if(GetComponent<SpriteRenderer>().sprite == _onSprite)
        {
            GetComponent<SpriteRenderer>().sprite = _offSprite;
            return false;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = _onSprite;
            return true;
        }
    }
    public void f_MoveButton(float _xPos)
    {
        transform.localPosition = new Vector3(_xPos, transform.position.y, transform.position.z);
    }
}
