// Stand-in for EasyTouch's EasyButton (a touch button): a touch raises the static On_ButtonDown event
// with its GameObject's name, only while that object is active.
using UnityEngine;

public class EasyButton : MonoBehaviour
{
	public delegate void ButtonDownHandler(string buttonName);

	public static event ButtonDownHandler On_ButtonDown;

	public Vector2 Scale;

	public void Touch()
	{
		if (gameObject.activeSelf && On_ButtonDown != null) On_ButtonDown(gameObject.name);
	}
}
