/*
 * Plays the Stage clip from Start and switches to the Boss clip on Boss_Play.
 */
using UnityEngine;

public class Music : MonoBehaviour {

	public AudioClip Stage;

	public AudioClip Boss;

	void Start () {

		audio.clip = Stage;

		audio.Play();
	}

	public void Boss_Play () {

		audio.clip = Boss;

		audio.Play();
	}
}
