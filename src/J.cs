/*
 * On pointer entry or press over this object's collider, sets the Player object's state to Left,
 * calls its Jump_Ctrl, and moves Stick to Stick_Point_L.
 */
using UnityEngine;

public class J : MonoBehaviour {

	public Transform Stick_Point_L;
	public GameObject Stick;

	void Start () {
	
	}

	private void OnMouseEnter(){
		// Looks up the object named "Player" on every event.
		Player_Ctrl player = GameObject.Find ("Player").GetComponent<Player_Ctrl> ();
		player.PS = Player_State.Left;
		player.Jump_Ctrl();
		Stick.transform.position = Stick_Point_L.transform.position;
	}
	private void OnMouseDown(){
		Player_Ctrl player = GameObject.Find ("Player").GetComponent<Player_Ctrl> ();
		player.PS = Player_State.Left;
		player.Jump_Ctrl();
		Stick.transform.position = Stick_Point_L.transform.position;
	}
}
