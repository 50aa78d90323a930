/*
 * A paint area in the human round. On each left-button release while active, it asks
 * C_Drawing.f_Color about _idHeart with 0.8f. A success plays particles, counts m_count down once
 * and, at zero or below, returns the brush and enables the next button.
 */
using UnityEngine;

public class C_Human : MonoBehaviour
{
	private Transform mh_trans;
    private bool _activ = false;
    public int _idHeart = 0;

    public void f_StartGame()
    {
        mh_trans = transform;

        mh_trans.localRotation = new Quaternion(0, 0, Random.Range(-0.2f, 0.2f), 1);

        // Until this runs, releases are ignored. After a success the flag drops so the area never
        // counts twice.
        _activ = true;
    }
    public void f_StartScale(float _scale)
    {
        mh_trans.localScale = new Vector3(_scale, _scale, 1f);
    }

    private void Update()
    {
        if(_activ && Input.GetMouseButtonUp(0))
        {
            // f_GetColor runs only after f_Color reports success for this id.
            if(C_Drawing.mc_this.f_Color(_idHeart, 0.8f))
            {
                C_Particle.f_ActivParticle(transform.position, -0.1f);
                C_Variable.mc_this.m_count--;
                C_Drawing.mc_this.f_GetColor(_idHeart);
                _activ = false;

                if (C_Variable.mc_this.m_count <= 0)
                {
                    C_Particle.f_NextLevel();
                    C_MG_Human.mc_this.f_ReturnBrush();
                    C_ButtonNext_Garlands.mc_this.f_ActivButton();
                }
            }
        }
    }
}
