/*
 * While the player is inside the trigger, plays a sound and cycles Box_Rock through three fixed
 * rotations, 0.4 s per cycle. The loop stops after the player leaves.
 */
using UnityEngine;
using System.Collections;

public class box_move_ : MonoBehaviour {
	public GameObject Box_Rock ;//박스 현재반응
	public bool near = false ;//근접
	
	void Start () {
	}
	
	void Update () {
	}
	
	
	void OnTriggerEnter(Collider Get){
		if(Get.gameObject.tag=="Player"){
			near=true;
			// Stopping first keeps a re-entry from running two rotation loops at once.
			StopCoroutine("Move");
			StartCoroutine("Move");
			audio.Play();//사운드 재생
		}
	}
	
	void OnTriggerExit(Collider Get){
		if(Get.gameObject.tag=="Player"){
			near=false;
			audio.Stop();//사운드 정지
		}
	}
	
	public IEnumerator Move(){
		Box_Rock.transform.eulerAngles = new Vector3(280,270,90);
		yield return new WaitForSeconds(0.1f);
		Box_Rock.transform.eulerAngles = new Vector3(280,90,270);
		yield return new WaitForSeconds(0.1f);
		Box_Rock.transform.eulerAngles = new Vector3(270,0,0);
		yield return new WaitForSeconds(0.2f);
		// near is checked only here, so after the player leaves, the cycle already in progress
		// still finishes.
		if(near==true){
			StartCoroutine("Move");
		}
	}
}
