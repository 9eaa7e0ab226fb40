/*
 * A falling health pickup: it moves down at DownSpeed until it touches ground tagged Load or
 * Load2. When the player enters it, Heal restores life, shows the effect and hides the pickup 0.6
 * seconds later. OnEnable resets it for reuse.
 */
using UnityEngine;
using System.Collections;

public class Life : MonoBehaviour {

	public GameObject Life_Img;

	public GameObject Life_Fx;

	public float Life_EXP = 20f;	//회복량

	public bool Down_ON1;

	public bool Down_ON2;

	public float DownSpeed = -5f;

	void OnEnable () {

		GetComponent<BoxCollider>().enabled = true;

		Life_Img.SetActive(true);

		Life_Fx.SetActive(false);

		Down_ON1 = false;

		Down_ON2 = true;
	}

	void Update () {

		if(Down_ON1 == false)
		{
			transform.Translate(Vector3.up * DownSpeed * Time.deltaTime);
		}
	}

	void OnTriggerEnter (Collider Get) {

		if(Get.gameObject.tag == "Load" || Get.gameObject.tag == "Load2")
		{
			Down_ON1 = true;
		}

		if(Get.gameObject.tag == "Player")
		{
			StartCoroutine("Heal", Get.gameObject.GetComponent<Player_Ctrl>());
		}
	}

	void OnTriggerExit (Collider Get) {

		if(Get.gameObject.tag == "Load" || Get.gameObject.tag == "Load2")
		{
			Down_ON1 = false;
		}
	}

	public IEnumerator Heal (Player_Ctrl PC) {

		GetComponent<BoxCollider>().enabled = false;

		// Healing is capped at Max_Life, so with Life 90, Life_EXP 20 and Max_Life 100 the player
		// gets 100; the collider was turned off first so one pickup heals once.
		PC.Life = Mathf.Min(PC.Life + Life_EXP, PC.Life_Ma.Max_Life);

		Life_Img.SetActive(false);

		Life_Fx.SetActive(true);

		Down_ON1 = true;

		yield return new WaitForSeconds(0.6f);

		gameObject.SetActive(false);
	}
}
