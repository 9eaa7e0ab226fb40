/*
 * Hides an object when the player enters, once the story number has reached at least story.
 */
using UnityEngine;

public class jump_bug : MonoBehaviour {
	public Story_Manager SM;
	public int story;
	public GameObject hide;

	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnTriggerEnter(Collider Get){
		if(Get.gameObject.tag=="Player"&&SM.Story_Number>=story){
			hide.SetActive(false);
		}
	}
}
