// Plain stand-in for NGUI: a button that sends functionName to target when pressed. With no NGUI event camera here,
// a click that the engine stand-in delivers as OnMouseDown counts as a press.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	public void OnPress(bool isPressed)
	{
		if (isPressed) (target != null ? target : gameObject).SendMessage(functionName);
	}

	void OnMouseDown()
	{
		OnPress(true);
	}
}
