/*
 * Breakable box remembered across sessions. A Sword trigger increments the PlayerPrefs counter
 * stored under key A, plays the hit effect and sound, and swaps the rock for the open pieces.
 * Start hides the box once that counter is 1 or more.
 */
using UnityEngine;

public class Box2 : MonoBehaviour {

	public GameObject Rock;

	public GameObject Open;

	public GameObject Hit;

	public AudioClip Hit_SD;

	public GameObject In;

	public string A;

	public float B;

	void Start () {

		B = PlayerPrefs.GetFloat(A, B);

		if(B >= 1)
		{
			gameObject.SetActive(false);
		}

	}

	void OnTriggerEnter (Collider Get) {

		if(Get.gameObject.tag == "Sword")
		{
			B ++;

			PlayerPrefs.SetFloat(A, B);

			audio.clip = Hit_SD;

			audio.Play();

			Hit.transform.position = transform.position + new Vector3 (0f,0f,-2f);

			Hit.transform.rotation = transform.rotation;

			Hit.SetActive(true);

			Rock.SetActive(false);

			Open.SetActive(true);

			In.SetActive(true);

		}
	}
}
