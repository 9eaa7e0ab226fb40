/*
 * Counts clicks on this object. Each click plays its audio and runs a short wobble of box_eye. The
 * fifth finished wobble disables the collider and starts scroll, which triggers "att", plays
 * box_sd, calls Music.Boss_Play, shows Ending_Scroll and hides this mesh.
 */
using UnityEngine;
using System.Collections;

public class Ending_att : MonoBehaviour {
	
	public int Count;
	public GameObject box_eye;
	public GameObject Ending_Scroll;
	public Animator Ani;
	public AudioClip box_move, box_sd;
	public Music Music;

	public GameObject Game_Butten;


	void OnEnable () {
		Ani.SetTrigger ("wa");
	}
	
	
	void Start () {
	
	}

	void Update () {

		// Runs every frame, so Game_Butten stays hidden for as long as this component is enabled.
		Game_Butten.SetActive (false);

	}

	void OnMouseDown() {
		audio.Play ();
		StartCoroutine ("Move");
	}
	
	public IEnumerator Move() {
		
		box_eye.transform.eulerAngles = new Vector3 (280, 270, 90);
		box_eye.transform.position += Vector3.up;
		yield return new WaitForSeconds (0.1f);
		
		box_eye.transform.eulerAngles = new Vector3 (280, 90, 270);
		box_eye.transform.position += Vector3.down;
		yield return new WaitForSeconds (0.1f);
		
		box_eye.transform.eulerAngles = new Vector3 (270, 0, 0);
		yield return new WaitForSeconds (0.2f);
		
		// Count rises only when a 0.4 s wobble finishes, so the fifth completed wobble, not the
		// fifth click, starts the ending.
		Count++;

		if(Count == 5) {
			StartCoroutine ("scroll");
			GetComponent<BoxCollider> ().enabled = false;
		}
	}

	public IEnumerator scroll() {
		yield return new WaitForSeconds (2f);
		Ani.SetTrigger ("att");
		yield return new WaitForSeconds (1f);
		audio.clip = box_sd;
		audio.Play ();
		Music.Boss_Play ();
		Ending_Scroll.SetActive (true);
		GetComponent<MeshRenderer> ().enabled = false;
		yield return new WaitForSeconds (999999f);
	}

}
