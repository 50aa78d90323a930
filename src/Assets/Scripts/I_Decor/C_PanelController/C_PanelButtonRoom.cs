/*
 * Spawner button. Every click plays the click sound. In decor modes 0 or 2 it also instantiates
 * the prefab at the button's x and y with z -1, then starts it as a balloon when _idButton is 0 or
 * as a cake when it is 1.
 */
using UnityEngine;

public class C_PanelButtonRoom : MonoBehaviour
{

    [SerializeField] private GameObject mh_prefabs;
    public int _idButton;

    private void OnMouseDown()
    {
        C_SaundMananger.mc_this.f_Click(0);
        if (C_PanelDecor._idDecorWork == 2 || C_PanelDecor._idDecorWork == 0)
        {
            GameObject mh_item = Instantiate(mh_prefabs, new Vector3(transform.position.x, transform.position.y, -1f), Quaternion.identity);
            mh_item.SetActive(true);
            switch (_idButton)
            {
                case 0:
                    mh_item.GetComponent<C_BallonDecor>().f_StartGame();
                    break;
                case 1:
                    mh_item.GetComponent<C_KeksDekor>().f_StartGame();
                    break;
                default:
                    break;
            }

        }

    }
}
