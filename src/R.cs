/*
 * Hovering the mouse over this object sets On and forwards a press to the linked NGUI button, and
 * moving the mouse away clears On.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class R : MonoBehaviour
{
	public float ClickCounter;

	public Transform Stick_Point_L;

	public GameObject L;

	public bool On;

	public UIButtonMessage NGUI1;

	private void Start()
	{
	}

	private void OnMouseEnter()
	{
		this.On = true;
		this.NGUI1.OnPress(true);
	}

	private void OnMouseUp()
	{
	}

	private void OnMouseExit()
	{
		this.On = false;
	}

	private void OnMouseDown()
	{
	}

	/// <summary>
	/// Plays the player's Turn animation for 0.3 seconds, then resets ClickCounter to zero. It
	/// needs a scene object named Player that carries Player_Ctrl.
	/// </summary>
	public IEnumerator hg()
	{
		Player_Ctrl player = GameObject.Find("Player").GetComponent<Player_Ctrl>();
		player.Ani.SetBool("Turn", true);
		yield return new WaitForSeconds(0.3f);
		this.ClickCounter = 0f;
		player.Ani.SetBool("Turn", false);
		yield return new WaitForSeconds(1E-09f);
	}
}
