/*
 * A lift that carries load to Pos only after another trigger has set On. Up1 drives the move, and
 * Arr and Arr1 swap to show whether the ride is running or finished. When Up1 is off, load snaps
 * back to Pos2 at once and Load_Up is hidden.
 */
using UnityEngine;
using System.Collections;

public class Auto_P_Move_BG : MonoBehaviour {

	public GameObject Player;
	public Player_Ctrl PC;
	public GameObject Pos;
	public GameObject Pos2;
	public GameObject Arr;
	public GameObject load;
	public GameObject Load_Up;
	public GameObject Arr1;

	public bool In_Pos;

	public Auto_P_Move_BG Mid_Pos;

	public bool Out_Pos;

	public bool On;

	public bool Up1;

	public float Speed = 4f;

	void Start () {
		
	}
	

	void Update () {

		// A fall below y -30 cancels the ride and disarms the lift, so the arming trigger has to
		// set On again.
		if(Player.transform.position.y <= -30){
		
						Up1 = false;
			
						On = false;
			
						Arr.SetActive(false);

						Arr1.SetActive(true);
		}

		if(load.transform.localPosition == Pos.transform.localPosition) {
		
						Arr.SetActive(false);

						Arr1.SetActive(true);
		}

				if(Up1) {
			
						load.transform.localPosition = Vector3.MoveTowards(load.transform.localPosition, Pos.transform.localPosition, Time.deltaTime * Speed);
				}
				
				else {

						Load_Up.SetActive(false);

						if(load.transform.localPosition != Pos2.transform.localPosition) {
			
								load.transform.localPosition = Pos2.transform.localPosition;
						}
				}

	}

	void OnTriggerEnter(Collider col) {

			if(col.gameObject.CompareTag("Player")){

					// Without On, Up1 stays false and the next Update hides Load_Up again.
					Load_Up.SetActive(true);
			}
		
			if(col.gameObject.CompareTag("Player") && On) {
					
					Up1 = true;
					
					Arr.SetActive(true);

					Arr1.SetActive(false);
			}

	}

	public IEnumerator Up() {
		
				yield return new WaitForSeconds(1f);
	}
}
