/*
 * On pointer enter or press, sets the player's state to Right, calls Jump_Ctrl and moves Stick to
 * Stick_Point_L.
 */
using UnityEngine;

public class J_R : MonoBehaviour {

	public Transform Stick_Point_L;
	public GameObject Stick;

	void Start () {
	
	}

	void OnMouseEnter () {
		// The player is found by name on each event, so the scene needs an object named "Player".
		Player_Ctrl player = GameObject.Find ("Player").GetComponent<Player_Ctrl> ();
		player.PS = Player_State.Right;
		player.Jump_Ctrl ();
		Stick.transform.position = Stick_Point_L.transform.position;
	}

	void OnMouseDown () {
		Player_Ctrl player = GameObject.Find ("Player").GetComponent<Player_Ctrl> ();
		player.PS = Player_State.Right;
		player.Jump_Ctrl ();
		Stick.transform.position = Stick_Point_L.transform.position;
	}

}
