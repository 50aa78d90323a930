/*
 * Clicking a gift sets C_GiftsMuver._giftsActiv, which its coroutines wait on, then disables this
 * collider.
 */
using UnityEngine;

public class C_Gifts : MonoBehaviour
{
    private void OnMouseDown()
    {
        C_SaundMananger.mc_this.f_Saund(29);
        C_GiftsMuver.mc_this._giftsActiv = true;
        C_Finger.mc_this.f_FingerDone();
        GetComponent<BoxCollider>().enabled = false;
    }
}
