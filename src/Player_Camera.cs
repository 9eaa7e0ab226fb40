/*
 * Follows the player in LateUpdate, keeping its own z and adding Shake, or holds at Tent_Pos while
 * Tent_In is set. Hurt_Act shakes for 0.1 seconds in three steps, Tuto_Act starts it ten times 0.1
 * seconds apart, and Black_Screen_Ctrl shows the black screen for half a second.
 */
using UnityEngine;
using System.Collections;

public class Player_Camera : MonoBehaviour {

	public GameObject Player;

	public Transform Tent_Pos;	//텐트 안 위치

	public GameObject Black_Screen;

	public bool Tent_In;

	public Vector3 Shake;	//흔들림

	void LateUpdate () {

		if(Tent_In)
		{
			transform.position = new Vector3(Tent_Pos.position.x, Tent_Pos.position.y, transform.position.z);
		}
		else
		{
			transform.position = new Vector3(Player.transform.position.x, Player.transform.position.y, transform.position.z) + Shake;
		}
	}

	public IEnumerator Hurt_Act () {

		Shake = new Vector3(0.1f, 0.1f, 0);
		yield return new WaitForSeconds(0.03f);
		Shake = new Vector3(-0.1f, -0.05f, 0);
		yield return new WaitForSeconds(0.03f);
		Shake = new Vector3(0.05f, -0.1f, 0);
		yield return new WaitForSeconds(0.04f);
		Shake = Vector3.zero;
	}

	public IEnumerator Tuto_Act () {

		for(int i = 0; i < 10; i++)
		{
			StartCoroutine("Hurt_Act");
			yield return new WaitForSeconds(0.1f);
		}
	}

	public IEnumerator Black_Screen_Ctrl () {

		Black_Screen.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Black_Screen.SetActive(false);
	}
}
