/*
 * A platform that rises toward Pos while the Player stands on it and glides back to Pos2
 * otherwise. The collisions set Up1 and show Arr. A Player falling below y -30 snaps the platform
 * straight back to Pos2.
 */
using UnityEngine;
using System.Collections;

public class Auto_Move_BG : MonoBehaviour {

		public GameObject player;
		public GameObject Pos;
		public GameObject Pos2;
		public GameObject Arr;

		public bool Up1;

		public float Speed = 4f;
	
		void Start () {

		}

		void OnEnable() {


		}
		
		void Update () {

				if(Up1) {

						// MoveTowards never overshoots: at Speed 4 it covers 4 units per second
						// and stops exactly on Pos.
						transform.localPosition = Vector3.MoveTowards(transform.localPosition, Pos.transform.localPosition, Time.deltaTime * Speed);
				}

				else if(transform.localPosition != Pos2.transform.localPosition) {

						transform.localPosition = Vector3.MoveTowards(transform.localPosition, Pos2.transform.localPosition, Time.deltaTime * Speed);
				}


				if(player.transform.position.y <= -30 && transform.localPosition != Pos2.transform.localPosition) {

						transform.localPosition = Pos2.transform.localPosition;
				} 
		
		}

		void OnCollisionEnter (Collision col) {

			if(col.gameObject.CompareTag("Player")) {

						// This parents the stored player field, not the colliding object, so that
						// field must point at the Player.
						player.transform.parent = transform;

						Up1 = true;

						Arr.SetActive(true);
			}
		}
		
		void OnCollisionExit (Collision col) {
			
			if(col.gameObject.CompareTag("Player")) {
				
						player.transform.parent = null;

						Up1 = false;

						Arr.SetActive(false);
			} 
		}


		void OnTriggerEnter(Collider col) {

				if(col.gameObject.CompareTag("Coin")) {

						// Coins touching the platform are parented so they move with it.
						col.transform.parent = transform;

				}		
		}

		public IEnumerator Up() {

			yield return new WaitForSeconds(1f);
		}
}
