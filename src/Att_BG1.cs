/*
 * Ends an Att_BG drop when its trigger touches a "Load", "Load2" or "Player" object, and puts the
 * dropping object back at Pos on enable.
 */
using UnityEngine;

public class Att_BG1 : MonoBehaviour {
	
	public bool on;
	public float damage = 5;

	public Att_BG On;

	void OnEnable() {

		On.Obj.transform.localPosition = On.Pos.transform.localPosition;
	}

	void OnTriggerEnter(Collider Get) {

		if(Get.gameObject.CompareTag("Load") || Get.gameObject.CompareTag("Load2") || Get.gameObject.CompareTag("Player")){

						On.on = false;
		}

	}
}
