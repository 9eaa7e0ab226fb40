using UnityEngine;

public class J_R : MonoBehaviour {

	public Transform Stick_Point_L;
	public GameObject Stick;

	void Start () {
	
	}

	void OnMouseEnter () {
		Player_Ctrl A = GameObject.Find ("Player").GetComponent<Player_Ctrl> ();
		A.PS = Player_State.Right;
		A.Jump_Ctrl ();
		Stick.transform.position = Stick_Point_L.transform.position;
	}

	void OnMouseDown () {
		Player_Ctrl A = GameObject.Find ("Player").GetComponent<Player_Ctrl> ();
		A.PS = Player_State.Right;
		A.Jump_Ctrl ();
		Stick.transform.position = Stick_Point_L.transform.position;
	}

}
