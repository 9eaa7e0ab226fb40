/*
 * When the Player enters this trigger, En is moved to pos.
 */
using UnityEngine;

public class E_Copy : MonoBehaviour {

	public GameObject En; 

	public Transform pos;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter (Collider Get) {

		if(Get.gameObject.tag ==  "Player")
		{
			En.transform.position = pos.position; 
		}
	}
}
