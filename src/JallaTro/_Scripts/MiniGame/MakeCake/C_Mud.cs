/*
 * Fades a mud sprite on each call while it is wiped. Once its alpha reaches zero, it spawns
 * particles, adds one to the shared count and disables its collider so the count is raised only
 * once.
 */
using UnityEngine;

public class C_Mud : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer ms_SpriteRenderer = default;

    public void f_DiactivMud()
    {
        float _alfa = ms_SpriteRenderer.color.a;

        if(_alfa > 0)
        {
            _alfa -= 1 * Time.deltaTime;

            ms_SpriteRenderer.color = new Color(1f, 1f, 1f, _alfa);
        }
        else
        {
            if(_alfa <= 0f)
            {
                C_Particle.f_ActivParticle(transform.position, -0.2f);

                C_Variable.mc_this.m_count++;

                GetComponent<BoxCollider>().enabled = false;
            }
        }
    }   
}
