/*
 * Ground sensor for an enemy: touching a Load object sets the Animator's Ground flag and clears
 * PC.Jump_Ing. Bug nudges the object up 0.3 units for one frame.
 */
using UnityEngine;
using System.Collections;

public class E_Ani_Ctrl : MonoBehaviour {

	public Animator Ani;

	public E_Player_Ctrl PC;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter (Collider Get) {

		if(Get.gameObject.tag == "Load")
		{
			Ani.SetBool("Ground", true);

			PC.Jump_Ing = false;
		}
	}

	public IEnumerator Bug () {

		transform.position = transform.position + new Vector3(0,0.3f,0);
		
		yield return new WaitForEndOfFrame();

		transform.position = transform.position + new Vector3(0,-0.3f,0);
		

	}
}
