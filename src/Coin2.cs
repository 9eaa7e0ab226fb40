/*
 * Helper trigger that reports ground contact to its parent pickup. Touching Load or Load2 clears
 * Down_ON2 and leaving sets it again, on the Life script when Lief is set and on the Coin script
 * otherwise.
 */
using UnityEngine;

public class Coin2 : MonoBehaviour {

	public Coin Coin_scrip;

	public Life Life_scrip;

	public bool Lief;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider Get) {
		
		if(Get.gameObject.tag == "Load" || Get.gameObject.tag == "Load2")
		{
			if(Lief == true)
			{
				Life_scrip.Down_ON2 = false;
			}

			else
			{
				Coin_scrip.Down_ON2 = false;
			}
		}
		
	}
	
	void OnTriggerExit (Collider Get) {
		
		if(Get.gameObject.tag == "Load" || Get.gameObject.tag == "Load2")
		{

			if(Lief == true)
			{
				Life_scrip.Down_ON2 = true;
			}
			
			else
			{
				Coin_scrip.Down_ON2 = true;
			}


		}
		
	}
}
