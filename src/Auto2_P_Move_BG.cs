/*
 * Trigger markers for a lift. Flags choose whether touching the Player arms Mid_Pos, disarms and
 * lowers it, or shifts the Player 4 units left or right. Each flag is checked separately, so
 * several can fire at once.
 */
using UnityEngine;

public class Auto2_P_Move_BG : MonoBehaviour {

	public bool In_Pos;

	public Auto_P_Move_BG Mid_Pos;

	public bool Out_Pos;

	public bool Left;

	public bool Right;


	void Start () {
	
	}

	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {

		if(col.gameObject.CompareTag("Player") && In_Pos) {

					Mid_Pos.On = true;
		}

		if(col.gameObject.CompareTag("Player") && Out_Pos) {
			
			Mid_Pos.On = false;

			Mid_Pos.Up1 = false;

			Mid_Pos.Arr.SetActive(false);
		}

		if(col.gameObject.CompareTag("Player") && Left) {

					col.transform.position += new Vector3(-4,0,0);
		}

		if(col.gameObject.CompareTag("Player") && Right) {
			
					col.transform.position += new Vector3(4,0,0);
		}
	}

	void OnCollisionEnter (Collision col) {
		
		if(col.gameObject.CompareTag("Player")) {
			
					// While parented, the Player rides along with this object until the collision
					// ends.
					col.transform.parent = transform;

		}
	}
	
	void OnCollisionExit (Collision col) {
		
		if(col.gameObject.CompareTag("Player")) {
			
					col.transform.parent = null;

		} 
	}



}
