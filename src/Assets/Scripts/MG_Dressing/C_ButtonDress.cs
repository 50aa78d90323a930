/*
 * A category button on the dressing panel: sprite 0 marks it active and sprite 1 inactive. A click
 * selects category _idButton on C_PanelDressing only when C_Variable.m_doneWork is set and the
 * inactive sprite isn't shown. f_StartGame caches the transform and sets x to -0.2, and
 * f_MuveButton repositions x after that.
 */
using UnityEngine;

public class C_ButtonDress : MonoBehaviour
{
    [SerializeField] SpriteRenderer ms_spriteRenderer;
    [SerializeField] Sprite[] ms_sprite;
    public int _idButton;
    Transform mh_trans;
    public void f_StartGame()
    {
        mh_trans = transform;
        mh_trans.localPosition = new Vector3(-0.2f, mh_trans.localPosition.y, mh_trans.localPosition.z);
    }
    public void f_ActivButtons(bool _activ)
    {
        if (!_activ)
        {
            ms_spriteRenderer.sprite = ms_sprite[1];
        }
        else if (_activ)
        {
            ms_spriteRenderer.sprite = ms_sprite[0];
        }
    }
    public void f_MuveButton(float _xPos)
    {
        mh_trans.localPosition = new Vector3(_xPos, mh_trans.localPosition.y, mh_trans.localPosition.z);
    }
    private void OnMouseDown()
    {
        // The click sound plays even when the click is ignored.
        C_SaundMananger.mc_this.f_Click(0);
        if(C_Variable.mc_this.m_doneWork && ms_spriteRenderer.sprite != ms_sprite[1])
        {
            C_PanelDressing.mc_this.f_ChoeseDress(_idButton);
        }
    }
}
