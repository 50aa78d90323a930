/*
 * Holds state shared across mini-games through the mc_this singleton: flags and a counter set by
 * the levels, and inspector AnimationCurves that callers sample for movement, rotation, scale and
 * color. Every f_SetMove call rewrites the two move curves, so only one move driven by them can be
 * sampled at a time.
 */
using UnityEngine;

public class C_Variable : MonoBehaviour
{
    [SerializeField] AnimationCurve ac_moveItemX;
    [SerializeField] AnimationCurve ac_moveItemY;
    [SerializeField] AnimationCurve ac_rotateItem;
    [SerializeField] AnimationCurve ac_scaleItem;
    [SerializeField] AnimationCurve ac_scaleColor;

    public bool m_activMove;
    public bool m_doneWork;
    public bool m_particleWork;
    public int m_count;
    public float m_time;
    public Color m_color;
    public static C_Variable mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
    }

    public void f_SetVariable(int _count)
    {
        m_count = _count;
        m_time = 0;
        m_activMove = false;
        m_doneWork = false;
        m_particleWork = false;
    }

    public void f_SetMove(Vector2 _startPosItem, float _x, float _y)
    {
        Keyframe _oldKeyX = new Keyframe(0, _startPosItem.x);
        Keyframe _nowKeyX = new Keyframe(1, _x);
        // MoveKey replaces the keys at indexes 0 and 1, so each curve needs at least two keys; for
        // a start at x 1 and a target x of 3, the x curve goes from 1 at time 0 to 3 at time 1.
        ac_moveItemX.MoveKey(0, _oldKeyX);
        ac_moveItemX.MoveKey(1, _nowKeyX);
        Keyframe _oldKeyY = new Keyframe(0, _startPosItem.y);
        Keyframe _nowKeyY = new Keyframe(1, _y);
        ac_moveItemY.MoveKey(0, _oldKeyY);
        ac_moveItemY.MoveKey(1, _nowKeyY);
    }

    public float f_MoveX(float _time)
    {
        return ac_moveItemX.Evaluate(_time);
    }

    public float f_MoveY(float _time)
    {
        return ac_moveItemY.Evaluate(_time);
    }

    public float f_Rotate(float _speedTime)
    {
        // f_Rotate and f_ScaleColor share m_time, which wraps to 0 once it passes 1; at speed 0.5
        // one cycle lasts about 2 s.
        m_time += _speedTime * Time.deltaTime;
        if (m_time > 1)
        {
            m_time = 0;
        }
        return mc_this.ac_rotateItem.Evaluate(m_time);
    }

    public float f_ScaleItems(float _time)
    {
        return ac_scaleItem.Evaluate(_time);
    }

    public float f_ScaleColor(float _speedTime)
    {
        m_time += _speedTime * Time.deltaTime;
        if (m_time > 1)
        {
            m_time = 0;
        }
        return ac_scaleColor.Evaluate(m_time);
    }

    public Color f_Color()
    {
        return m_color;
    }
}
