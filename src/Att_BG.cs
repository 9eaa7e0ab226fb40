/*
 * Drops Obj while on is set and glides it back to Pos otherwise. A Player entering the trigger
 * starts the drop, and Att_BG1 ends it.
 */
using UnityEngine;

public class Att_BG : MonoBehaviour {

	public GameObject Obj;

	public bool on;

	public Transform Pos;

	public float DownSpeed = -3f;

	void Start () {
	
	}

	void OnEnable() {

		Obj.transform.localPosition = Pos.transform.localPosition;
	}

	void Update(){
	
			if(on) {

					// With DownSpeed at -3, Obj moves 3 units per second against its local up
					// axis.
					Obj.transform.Translate(Vector3.up * DownSpeed * Time.deltaTime);
		

			}

			else if(Obj.transform.localPosition != Pos.transform.localPosition) {

						Obj.transform.localPosition = Vector3.MoveTowards(Obj.transform.localPosition, Pos.transform.localPosition, Time.deltaTime * 2);
		}	

     }


	void OnTriggerEnter (Collider Get){


		if(Get.gameObject.tag == "Player") {

					on = true;

		}

     }

}
