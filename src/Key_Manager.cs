/*
 * Holds the key count and the janggab and Eye item state, restoring them from PlayerPrefs on Start
 * and showing the matching image objects. Key and Key_Door change Key_number, then call
 * Key_Number_Move.
 */
using UnityEngine;
using System.Collections;

public class Key_Manager : MonoBehaviour {

	public float Key_number;
	public bool Save_Ing;
	public GameObject Key_Img1,Key_Img2,Key_Img3, Stone_sword1;


	public float janggabB;
	public GameObject Janggab_Img;

	public float EyeB;
	public GameObject Eye_Img;

	// Use this for initialization
	void Start () {
		Key_number = PlayerPrefs.GetFloat("Key_number",Key_number);
		Key_Number_Move ();

		janggabB = PlayerPrefs.GetFloat("janggab",janggabB);
		if(janggabB == 1) {
			janggab_move();
		}

		EyeB = PlayerPrefs.GetFloat("Eye_nec",EyeB);
		if(EyeB >= 1) {
			Eye_move ();
		}
	}

	/// <summary>
	/// Shows up to three icons, e.g. a count of 2 shows Key_Img1 and Key_Img2 and hides Key_Img3;
	/// counts above 3 still show three.
	/// </summary>
	public void Key_Number_Move() {
		if(Key_number >= 1) {
			Key_Img1.SetActive(true);
		}else {
			Key_Img1.SetActive(false);
		}
		if(Key_number >= 2) {
			Key_Img2.SetActive(true);
		}else {
			Key_Img2.SetActive(false);
		}
		if(Key_number >= 3) {
			Key_Img3.SetActive(true);
		}else {
			Key_Img3.SetActive(false);
		}
	}

	public void Save_Ing_Move () {
		StartCoroutine ("Save_Ing_Move1");
	}

	public IEnumerator Save_Ing_Move1()	{
		Save_Ing = true;
		PlayerPrefs.SetFloat("Key_number",Key_number);;
		// A zero-second wait still resumes on a later frame, so Save_Ing stays true through the
		// next Key_Door.Update.
		yield return new WaitForSeconds (0.0f);
		Save_Ing = false;
	}

	public void janggab_move() {
		Janggab_Img.SetActive (true);
		Stone_sword1.SetActive(true);
	}

	public void Eye_move() {
		Eye_Img.SetActive(true);
	}

}
