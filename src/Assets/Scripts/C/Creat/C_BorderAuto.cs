using UnityEngine;

public class C_BorderAuto : MonoBehaviour
{
	public TextAnchor me_position;
	private void Start()
	{
		if (this.me_position == TextAnchor.MiddleLeft)
		{
			base.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Vector3.zero).x, base.transform.position.y, base.transform.position.z);
			return;
		}
		if (this.me_position == TextAnchor.MiddleRight)
		{
			base.transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector3((float)Screen.width, 0f, 0f)).x, base.transform.position.y, base.transform.position.z);
			return;
		}
	}
}
