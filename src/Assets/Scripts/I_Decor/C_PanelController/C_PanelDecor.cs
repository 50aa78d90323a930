/*
 * Holds the current decor mode in the static _idDecorWork, which the draggable items check before
 * responding, along with the parent objects those items attach to. mh_parentDecor needs at least
 * six entries because items request parents 1, 4 and 5. f_SetDecor shows only index _id among the
 * first three.
 */
using UnityEngine;

public class C_PanelDecor : MonoBehaviour
{
    [SerializeField] private GameObject[] mh_parentDecor;

    private BoxCollider mh_collider;

    public static int _idDecorWork;
    public static C_PanelDecor mc_this;

    public void f_Init()
    {
        if (mc_this == null)
        {
            mc_this = this;
        }
        mh_collider = GetComponent<BoxCollider>();
        f_SetDecor(0);

    }

    public void f_SetDecor(int _id)
    {
        _idDecorWork = _id;

        mh_parentDecor[0].SetActive(false);
        mh_parentDecor[1].SetActive(false);
        mh_parentDecor[2].SetActive(false);
        mh_parentDecor[_id].SetActive(true);
        f_OnOffCollider(false);
    }

    public GameObject f_GetParent(int _id)
    {
        return mh_parentDecor[_id];
    }

    public void f_OnOffCollider(bool _activ)
    {
        mh_collider.enabled = _activ;
    }

}
