/*
 * A click plays sound 0, calls C_MG_ChoosePlayer.f_NextLevel and turns this collider off, so
 * repeat clicks do nothing.
 */
using UnityEngine;

public class C_ButtonPlayer : MonoBehaviour
{
    public void f_ActivButton(bool _activ)
    {
        GetComponent<BoxCollider>().enabled = _activ;
    }

    void OnMouseDown()
    {
        C_SaundMananger.mc_this.f_Click(0);
        C_MG_ChoosePlayer.mc_this.f_NextLevel();
        GetComponent<BoxCollider>().enabled = false;
    }
}
