/*
 * One-time pickup counted under key A in PlayerPrefs. Entering saves the count plus one, adds km
 * progress and hides it; pickups already collected hide at start.
 */
using UnityEngine;

public class map_s : MonoBehaviour {
	public string A;
	public float B;
	public km KM;
	void Start () {
		B=PlayerPrefs.GetFloat(A,B);
		if(B>=1){
			gameObject.SetActive(false);
		}
	}

	void OnTriggerEnter(Collider Get){
		if(Get.CompareTag("Player")){
			B=B+1;
			PlayerPrefs.SetFloat(A,B);
			KM.Km_Exe();
			if(B>=1){
				gameObject.SetActive(false);
		}
	}
}
	}
