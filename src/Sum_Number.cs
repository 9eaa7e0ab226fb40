using UnityEngine;

public class Sum_Number : MonoBehaviour 
{
	public GameObject Npc;
	public Sum_Active SA;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider Get)
	{
		if(Get.gameObject.tag == "Player"){
			if(SA.Sum_Number == 6){
				Npc.SetActive(false);
			}
			else{
				Npc.SetActive(true);
			}
		}

	}
}
