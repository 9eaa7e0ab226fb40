/*
 * When the Player enters the trigger, the Controll object is turned off at once. Five seconds
 * later the Music component's audio is muted and Speck is shown, through a coroutine running on
 * this component.
 */
using UnityEngine;
using System.Collections;

public class A_Ending_ : MonoBehaviour 
{
	public GameObject Speck;
	public GameObject Controll;
	public Music MS;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	void OnTriggerEnter(Collider Get)
	{
		if(Get.CompareTag("Player"))
		{
			Controll.gameObject.SetActive(false);
			StartCoroutine("E_Play");
		}

	}
	public IEnumerator E_Play () 
	{
		yield return new WaitForSeconds(5f);
		MS.audio.volume = 0;
		Speck.gameObject.SetActive(true);
	}
}
