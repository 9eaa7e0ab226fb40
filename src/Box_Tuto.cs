/*
 * Tutorial box that lays out the stage from saved progress. Start reads Sum0_List and shows either
 * the opened, cleared layout with the door or the closed, live layout. A Sword hit on the closed
 * box opens it and activates Last_Boss.
 */
using UnityEngine;

public class Box_Tuto : MonoBehaviour {

	public GameObject Dead;

	public GameObject Rock;

	public GameObject Open;

	public GameObject Live;

	public GameObject Last_Boss;

	public GameObject Sum_Door;

	public GameObject Hit;

	public GameObject Livef;

	public GameObject pos;

	public float Tuto;

	public AudioClip Hit_SD;

	// Use this for initialization
	void Start () {

		// The current Tuto value is the fallback when the key is absent; 1 or more counts as
		// cleared.
		Tuto = PlayerPrefs.GetFloat("Sum0_List", Tuto);
		
		if(Tuto >= 1)
		{
		
			Rock.SetActive(false);
			
			Open.SetActive(true);
			
			Dead.SetActive(true);
			
			Live.SetActive(false);
			
			Last_Boss.SetActive(false);
			
			Sum_Door.SetActive(true);

		}
		
		else
		{
			Rock.SetActive(true);
			
			Open.SetActive(false);
			
			Dead.SetActive(false);
			
			Live.SetActive(true);
			
			Last_Boss.SetActive(false);
			
			Sum_Door.SetActive(false);
		}



	}
	
	void OnTriggerEnter (Collider Get) {

		// Checking Rock.activeSelf lets only the first hit through, since that hit deactivates
		// Rock.
		if(Get.gameObject.tag == "Sword" && Rock.activeSelf)
		{
			audio.clip = Hit_SD;

			audio.Play();

			Hit.transform.position = transform.position + new Vector3 (0f,0f,-2f);

			Hit.transform.rotation = transform.rotation;

			Hit.SetActive(true);
			
			Rock.SetActive(false);
			
			Open.SetActive(true);
			
			Dead.SetActive(true);
			
			Live.SetActive(false);
			
			Last_Boss.SetActive(true);
		}

	}
}
