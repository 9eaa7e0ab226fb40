using UnityEngine;

public class J_UP : MonoBehaviour {

	void Start () {
	
	}

	void OnMouseEnter() {
		Player_Ctrl A = GameObject.Find ("Player").GetComponent<Player_Ctrl> ();
		A.Jump_Ctrl ();
	}

	void OnMouseDown() {
		Player_Ctrl A = GameObject.Find ("Player").GetComponent<Player_Ctrl> ();
		A.Jump_Ctrl ();
	}


}
