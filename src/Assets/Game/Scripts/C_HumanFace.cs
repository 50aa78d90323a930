/*
 * A hidden face slot that C_Face drops onto. It shows at alpha _a only while its collider is
 * enabled. f_Used disables it, hides it, and returns mh_target's position as the point where the
 * piece should land.
 */
using UnityEngine;

public class C_HumanFace : MonoBehaviour
{
    [SerializeField] private Transform mh_target;
    [SerializeField] private BoxCollider mh_boxCollider;
    [SerializeField] private SpriteRenderer mh_SpriteRenderer;
	private Transform mh_trans;

    public void f_StartGame()
    {
        mh_trans = transform;

        mh_trans.localRotation = new Quaternion(0, 0, Random.Range(-0.2f, 0.2f), 1);

        mh_boxCollider.enabled = true;

        mh_SpriteRenderer.color = new Color(1f, 1f, 1f, 0f);
    }
    public void f_StartScale(float _scale)
    {
        mh_trans.localScale = new Vector3(_scale, _scale, 1f);
    }
    public void f_ActivTarget(float _a)
    {
        if (mh_boxCollider.enabled)
            mh_SpriteRenderer.color = new Color(1f, 1f, 1f, _a);
    }
    public Vector2 f_Used()
    {
        mh_boxCollider.enabled = false;

        mh_SpriteRenderer.color = new Color(1f, 1f, 1f, 0f);

        // The implicit Vector3-to-Vector2 conversion drops z. C_Face sets z itself from the slot's
        // transform.
        return mh_target.position;
    }
}
