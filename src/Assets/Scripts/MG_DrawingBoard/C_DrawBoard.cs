/*
 * Makes this object follow the mouse and forwards left-button press, hold and release to
 * C_Drawing, but only while C_Variable.m_activMove is set. f_Init registers the first instance as
 * mc_this, stores the default color in C_Variable, and hands the board textures, transforms and
 * sprites to C_Drawing; it must run before Update can use mh_trans.
 */
using UnityEngine;

public class C_DrawBoard : MonoBehaviour
{
    [SerializeField] Texture2D[] mh_textureBoard;
    [SerializeField] Transform[] mh_transBoard;
    [SerializeField] Sprite[] ms_spriteBoard;
    [SerializeField] Color m_color;
    Transform mh_trans;
    public static C_DrawBoard mc_this;
    public void f_Init()
    {
        if(mc_this == null)
        {
            mc_this = this;
        }
        mh_trans = transform;
        C_Variable.mc_this.m_color = m_color;
        C_Drawing.mc_this.f_ActivDraw(mh_textureBoard, mh_transBoard, ms_spriteBoard, m_color, 30, 5);
    }
    private void Update()
    {
        if(C_Variable.mc_this.m_activMove)
        {
            mh_trans.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (Input.GetMouseButtonDown(0))
            {
                // The brush is reset to diameter 30 and the shared color on each press, because
                // the wisp switches C_Drawing to its own 60 diameter and color.
                C_Drawing.mc_this.f_Diametr(30f);
                C_Drawing.mc_this.f_ChangeColor(C_Variable.mc_this.m_color);
                C_Drawing.mc_this.f_Down(mh_trans.position);
            }
            else if(Input.GetMouseButton(0))
            {
                // Loop sound 3 is requested on every frame the button is held.
                C_SaundMananger.mc_this.f_SaundLoop(3);
                C_Drawing.mc_this.f_Draw(mh_trans.position);
            }
            else if(Input.GetMouseButtonUp(0))
            {
                // Stops the loop sound and ends the stroke on release.
                C_SaundMananger.mc_this.f_StopSaundLoop();
                C_Drawing.mc_this.f_Up(mh_trans.position);
            }
        }
    }
}
