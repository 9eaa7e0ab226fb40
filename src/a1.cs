/*
 * While staying in a collider tagged Load, pushes E_PC 0.1 units per physics step, right if L is
 * set and left if R is set.
 */
using UnityEngine;

public class a1 : MonoBehaviour {
	public bool L=false;
	public bool R=false;
	public Player_Ctrl PC;
	public GameObject E_PC;
	

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	
	void OnTriggerEnter(Collider Get){
		if(Get.gameObject.CompareTag("Load")){
		}
	}
	void OnTriggerStay(Collider Get){
		if(Get.gameObject.CompareTag("Load")){
			// With both flags set the two pushes cancel out.
			if(L==true){
					E_PC.transform.position += new Vector3(0.1f, 0,0);
			}
			if(R==true){
					E_PC.transform.position += new Vector3(-0.1f, 0,0);
			}
		}
	}
}
