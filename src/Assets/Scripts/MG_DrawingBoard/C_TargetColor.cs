/*
 * A marker that f_SetPos moves to a swatch's local x and y while keeping its own z. f_Init must
 * run first to cache the transform and to set mc_this for the first instance.
 */
using UnityEngine;

public class C_TargetColor : MonoBehaviour
{
    Transform mh_trans;
    public static C_TargetColor mc_this;
    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        mh_trans = transform;
    }
    public void f_SetPos(float _x, float _y)
    {
        mh_trans.localPosition = new Vector3(_x, _y, mh_trans.localPosition.z);
    }
}
