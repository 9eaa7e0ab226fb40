/*
 * A lock that opens when a collider with a matching tag enters it. With Door_Key set, a "Key"
 * collider opens it only while Key_Manager holds at least one key, and that key is spent. Each
 * Door_SumN flag opens it for a "SumN" collider and spawns Hit near IMG. Opening pushes this
 * object 20 units along z, plays its audio, sets Move_ON so Update slides IMG toward pos at 2
 * units per second, and saves B under PlayerPrefs key A. A saved B of 1 or more hides the door and
 * IMG on the next Start.
 */
using UnityEngine;

public class Key_Door : MonoBehaviour {
	public Key_Manager Key_Ma;
	public Transform pos;
	public bool Move_ON;
	
	public GameObject IMG;
	public GameObject Hit,Rock_Door;

	public string A;
	public float B;

	public bool Door_Key,Door_Sum0,Door_Sum1,Door_Sum2,Door_Sum3,Door_Sum4,Door_Sum5,Door_Sum6;

	// Use this for initialization
	void Start () {
		Key_Ma = GameObject.Find ("Key_Manager").GetComponent<Key_Manager>();
		B = PlayerPrefs.GetFloat(A,B);
		// Any value of 1 or above counts as opened, so repeated openings that push B past 1 still
		// hide it.
		if(B >= 1) {
			gameObject.SetActive(false);
			IMG.gameObject.SetActive(false);
		}
	}
	
	void Update () {
		if (Move_ON) {
			IMG.transform.position = Vector3.MoveTowards (IMG.transform.position, pos.position, Time.deltaTime * 2f);
		}

		// While Key_Manager.Save_Ing is true this writes B again, alongside the key count saved in
		// Save_Ing_Move1.
		if(Key_Ma.Save_Ing) {
			PlayerPrefs.SetFloat(A,B);
		}

	}

	void OnTriggerEnter(Collider Get){

		if (Door_Key && Get.gameObject.tag == "Key" && Key_Ma.Key_number >= 1) {
			// Only the Door_Key and Door_Sum0 branches deactivate Rock_Door.
			Rock_Door.SetActive(false);
			B++;
			gameObject.transform.position += new Vector3(0,0,20);
			audio.Play ();
			Move_ON = true;
			Key_Ma.Key_number -- ;
			Key_Ma.Key_Number_Move ();
			PlayerPrefs.SetFloat("Key_number",Key_Ma.Key_number);
			PlayerPrefs.SetFloat(A,B);
		}

		if (Door_Sum0 && Get.gameObject.tag == "Sum0") {
			Rock_Door.SetActive(false);
			gameObject.transform.position += new Vector3(0,0,20);
			// Hit appears 2 units along negative z from IMG, rotated to face IMG's forward
			// direction.
			Instantiate(Hit, IMG.transform.position + new Vector3(0,0,-2), Quaternion.LookRotation(IMG.transform.forward));
			B++;
			audio.Play ();
			Move_ON = true;
			PlayerPrefs.SetFloat(A,B);
		}

		if (Door_Sum1 && Get.gameObject.tag == "Sum1") {
			gameObject.transform.position += new Vector3(0,0,20);
			Instantiate(Hit, IMG.transform.position + new Vector3(0,0,-2), Quaternion.LookRotation(IMG.transform.forward));
			B++;
			audio.Play ();
			Move_ON = true;
			PlayerPrefs.SetFloat(A,B);
		}

		if (Door_Sum2 && Get.gameObject.tag == "Sum2") {
			gameObject.transform.position += new Vector3(0,0,20);
			Instantiate(Hit, IMG.transform.position + new Vector3(0,0,-2), Quaternion.LookRotation(IMG.transform.forward));
			B++;
			audio.Play ();
			Move_ON = true;
			PlayerPrefs.SetFloat(A,B);
		}

		if (Door_Sum3 && Get.gameObject.tag == "Sum3") {
			gameObject.transform.position += new Vector3(0,0,20);
			Instantiate(Hit, IMG.transform.position + new Vector3(0,0,-2), Quaternion.LookRotation(IMG.transform.forward));
			B++;
			audio.Play ();
			Move_ON = true;
			PlayerPrefs.SetFloat(A,B);
		}

		if (Door_Sum4 && Get.gameObject.tag == "Sum4") {
			gameObject.transform.position += new Vector3(0,0,20);
			Instantiate(Hit, IMG.transform.position + new Vector3(0,0,-2), Quaternion.LookRotation(IMG.transform.forward));
			B++;
			audio.Play ();
			Move_ON = true;
			PlayerPrefs.SetFloat(A,B);
		}

		if (Door_Sum5 && Get.gameObject.tag == "Sum5") {
			gameObject.transform.position += new Vector3(0,0,20);
			Instantiate(Hit, IMG.transform.position + new Vector3(0,0,-2), Quaternion.LookRotation(IMG.transform.forward));
			B++;
			audio.Play ();
			Move_ON = true;
			PlayerPrefs.SetFloat(A,B);
		}

		if (Door_Sum6 && Get.gameObject.tag == "Sum6") {
			gameObject.transform.position += new Vector3(0,0,20);
			Instantiate(Hit, IMG.transform.position + new Vector3(0,0,-2), Quaternion.LookRotation(IMG.transform.forward));
			B++;
			audio.Play ();
			Move_ON = true;
			PlayerPrefs.SetFloat(A,B);
		}
	}
}
