/*
 * A pickup whose kind is set by the janggab and Eye flags: a key, janggab or Eye item. On player
 * contact it advances the story, updates Key_Manager, shows a message for 4 s and stores B under
 * PlayerPrefs key A, so a collected item stays hidden on later loads.
 */
using UnityEngine;
using System.Collections;

public class Key : MonoBehaviour {
	public Key_Manager Key_Ma;
	public Story_Manager Story_Ma;
	public GameObject IMG;
	public GameObject Key_Ment, jang_ment, eye_ment;
	public string A;
	public float B;
	public bool janggab;
	public bool Eye;
	public int Story_Bug;

	void Start () {
		Key_Ma = GameObject.Find ("Key_Manager").GetComponent<Key_Manager>();
		// The inspector value of B is the default when nothing is stored under A; the object hides
		// only if the stored value is exactly 1.
		B = PlayerPrefs.GetFloat(A,B);
		if(B == 1) {
			gameObject.SetActive(false);
		}
	}

	void OnTriggerEnter(Collider Get){

		//열쇠
		if (Get.gameObject.tag == "Player" && janggab == false && Eye == false) {
			B++;
			Story_Ma.Story_Number = Story_Bug;
			Story_Ma.Arrow_Move();
			// Moving the object away instead of deactivating it keeps the message coroutine
			// running, since a deactivated object stops its coroutines.
			gameObject.transform.position += new Vector3(0,0,-15);
			Key_Ma.Key_number ++;
			Key_Ma.Key_Number_Move();
			StartCoroutine ("Key_Time");
			PlayerPrefs.SetFloat(A,B);
			// Saving Key_number lets Key_Manager.Start restore the count and its icons.
			PlayerPrefs.SetFloat("Key_number",Key_Ma.Key_number);;
		}

		//장갑
		if (Get.gameObject.tag == "Player" && janggab == true && Eye == false) {
			B++;
			Story_Ma.Story_Number = Story_Bug;
			Story_Ma.Arrow_Move();
			gameObject.transform.position += new Vector3(0,0,-15);
			PlayerPrefs.SetFloat(A,B);
			Key_Ma.janggab_move();
			StartCoroutine ("jang_Time");
		}

		//눈
		if (Get.gameObject.tag == "Player" && Eye == true && janggab == false) {
			B++;
			Story_Ma.Story_Number = Story_Bug;
			Story_Ma.Arrow_Move();
			gameObject.transform.position += new Vector3(0,0,-15);
			PlayerPrefs.SetFloat(A,B);
			Key_Ma.Eye_move();
			StartCoroutine ("eye_Time");
		}

	}

	public IEnumerator Key_Time() {
		Key_Ment.SetActive (true);
		yield return new WaitForSeconds (4.0f);
		Key_Ment.SetActive (false);
	}

	public IEnumerator jang_Time() {
		jang_ment.SetActive (true);
		yield return new WaitForSeconds (4.0f);
		jang_ment.SetActive (false);
	}

	public IEnumerator eye_Time() {
		eye_ment.SetActive (true);
		yield return new WaitForSeconds (4.0f);
		eye_ment.SetActive (false);
	}
}
