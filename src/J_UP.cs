/*
 * On pointer enter or press, calls Jump_Ctrl on the Player object without changing its state.
 */
using UnityEngine;

public class J_UP : MonoBehaviour {

	void Start () {
	
	}

	void OnMouseEnter() {
		Player_Ctrl player = GameObject.Find ("Player").GetComponent<Player_Ctrl> ();
		player.Jump_Ctrl ();
	}

	void OnMouseDown() {
		Player_Ctrl player = GameObject.Find ("Player").GetComponent<Player_Ctrl> ();
		player.Jump_Ctrl ();
	}


}
