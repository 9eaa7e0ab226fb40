/*
 * Detects landing: when this trigger touches a collider tagged Load or Load2, it sets the Ground,
 * Ground2 and Ground_Att animator flags and clears the player's jump state.
 */
using UnityEngine;
using System.Collections;

public class Ani_Ctrl1 : MonoBehaviour 
{
	public Animator Ani;
	public Player_Ctrl PC;
	void Start () 
	{
	
	}
	void Update () 
	{
	}

	void OnTriggerEnter(Collider Get)
	{
		if (Get.gameObject.tag == "Load" || Get.gameObject.tag == "Load2") 
		{
			Ani.SetBool("Ground", true);
			Ani.SetBool("Ground2", true);
			Ani.SetBool("Ground_Att", true);
			PC.Jump_Ing = false;
			PC.Jump_Counter =0;
		}
	}

	void OnTriggerExit(Collider Get)
	{
		if (Get.gameObject.tag == "Load")
		{
		}
	}
	public IEnumerator Bug() 
	{
		transform.position += new Vector3(0, 0.3f,0);
		// Waits until the end of the frame, so the 0.3-unit lift lasts for one frame before it is
		// undone.
		yield return new WaitForEndOfFrame();
		transform.position += new Vector3(0, -0.3f,0);
	}
}
