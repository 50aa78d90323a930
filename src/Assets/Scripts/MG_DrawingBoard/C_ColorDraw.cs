/*
 * Clicking this swatch makes its color the shared drawing color and moves the selection marker
 * onto the swatch's local position.
 */
using UnityEngine;

public class C_ColorDraw : MonoBehaviour
{
    [SerializeField] Color _color;
    private void OnMouseDown()
    {
        C_Variable.mc_this.m_color = _color;
        C_TargetColor.mc_this.f_SetPos(transform.localPosition.x, transform.localPosition.y);
    }
}
