/*
 * At start, snaps this object's x to the left or right screen edge in world space through the main
 * camera; any other anchor leaves it where it is.
 */
using UnityEngine;

public class C_BorderAuto : MonoBehaviour
{
	public TextAnchor me_position;
	private void Start()
	{
		if (me_position == TextAnchor.MiddleLeft)
		{
			transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Vector3.zero).x, transform.position.y, transform.position.z);
			return;
		}
		if (me_position == TextAnchor.MiddleRight)
		{
			transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0f, 0f)).x, transform.position.y, transform.position.z);
		}
	}
}
