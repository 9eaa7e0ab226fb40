/*
 * Clicking the box plays an ending sequence. Ending_On disables the click collider and the player
 * button, then sets Button_on so Update shrinks, spins and pulls the player toward Pos while
 * growing FX. After two seconds it hides the player, restores the closed box and the live stage,
 * and switches the music. Half a second later it shows FX and the white screen.
 */
using UnityEngine;
using System.Collections;

public class Box_Ending : MonoBehaviour {

	public GameObject Box_Open;

	public GameObject Box_Rock;

	public GameObject Player;

	public GameObject Player_Button;

	public GameObject FX;

	public GameObject hole;

	public GameObject Stage1_Live; 

	public GameObject Stage1_Dead;

	public GameObject white_screen;

	public Transform Pos;

	public bool Button_on;

	public GameObject sum;

	public Music music;

	float t;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Button_on == true)
		{

			// Both lerps advance the same t, so t grows by deltaTime/10 plus deltaTime/33 each
			// frame. FX starts from the player's current scale, not from its own.
			FX.transform.localScale = Vector3.Lerp(Player.transform.localScale, new Vector3(10f, 10f, 10f), t += Time.deltaTime/10f);

			Player.transform.localScale = Vector3.Lerp(Player.transform.localScale, new Vector3(0.1f, 0.1f, 0.1f), t += Time.deltaTime/33f);
			Player.transform.Rotate(Vector3.forward * 333f *Time.deltaTime);

			Player.transform.position = Vector3.MoveTowards(Player.transform.position, Pos.transform.position, Time.deltaTime * 8f);
		
		}

	}

	void OnMouseDown ()
	{

		StartCoroutine("Ending_On");

	}

	public IEnumerator Ending_On ()
	{

		GetComponent<BoxCollider>().enabled = false;

		Player_Button.SetActive(false);
			
		Player.rigidbody.useGravity = false;

		Button_on = true;

		hole.SetActive(true);

		sum.SetActive(false);

		yield return new WaitForSeconds (2f);
			
		Player.SetActive(false);
			
		Box_Rock.SetActive(true);
			
		Box_Open.SetActive(false);

		Stage1_Dead.SetActive(false);
			
		Stage1_Live.SetActive(true);

		music.Boss_Play();

		yield return new WaitForSeconds (0.5f);

		FX.SetActive(true);

		white_screen.SetActive(true);

	}
}
