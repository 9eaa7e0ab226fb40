/*
 * Acts as a start button when Start_Bu is set. Pressing shrinks it, leaving the pointer restores
 * its size and cancels the press, and releasing after a press shows Start_Bu_FX for 0.8 s, then
 * loads "Basic".
 */
using UnityEngine;
using System.Collections;

public class Intro : MonoBehaviour {
	public Ray ray;
	public Camera Camera1;
	public bool Start_Bu;
	public GameObject Start_Bu_FX;
	public int Exe;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if(Start_Bu) {
			Exe=1;
			transform.localScale = new Vector3(0.07f,0.07f,0.07f);
		}
	}

	void OnMouseExit() {
		Exe=0;
		if(Start_Bu) {
			transform.localScale = new Vector3(0.085f,0.085f,0.08f);
		}
	}

	void OnMouseUp() {

		if(Start_Bu && Exe >= 1) {
			StartCoroutine("Start_Bu1");
		} 

	}

	public IEnumerator Start_Bu1() {
		Start_Bu_FX.SetActive (true);
		yield return new WaitForSeconds (0.8f);
		Start_Bu_FX.SetActive (false);
		Application.LoadLevel ("Basic");
	}
}
