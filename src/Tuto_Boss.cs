/*
 * Runs a tutorial boss sequence. On Start it finds the Player, starts Time_Time on the player,
 * mutes the music and fires the two missiles twice. Each frame, Last_Boss turns toward the player.
 * Once the player is within 5 units on x of Last_Boss_Up, the door opens and the rise timeline
 * starts.
 */
using UnityEngine;
using System.Collections;

public class Tuto_Boss : MonoBehaviour 
{
	public Player_Ctrl PC;
	public Player_Camera PCA;
	public GameObject Player, Last_Boss, Last_Boss_Up, Sum_Door, Missille1, Missille2;
	public Music Music_;
	public float Speed = 0.5f;
	public bool Up_On;

	public Vector3 look;
	public float xx, yy;
	// Use this for initialization
	void Start () 
	{
		Player = GameObject.Find("Player");
		PC.StartCoroutine("Time_Time");
		StartCoroutine("Up_On_SetActive2");
		Music_.audio.volume = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		Quaternion rot = Quaternion.LookRotation(Player.transform.position - Last_Boss.transform.position,Vector3.right);
		// Slerp at three times the frame time eases the turn instead of snapping to face the
		// player.
		Last_Boss.transform.rotation = Quaternion.Slerp(Last_Boss.transform.rotation,rot,Time.deltaTime * 3);

		xx = Last_Boss_Up.transform.position.x - Player.gameObject.transform.position.x;
		
		if(xx <= 5 && xx >= -5){
			StartCoroutine("Up_On_SetActive");
			Sum_Door.SetActive(true);
		}

		yy = Last_Boss_Up.transform.position.y - Player.gameObject.transform.position.y;
		// Whenever Last_Boss_Up is less than 2 units above the player, it is lifted 0.2 units that
		// frame, which pushes it back up above the player.
		if(yy <= 2){
			Last_Boss_Up.transform.position += new Vector3(0,0.2f,0);
		}

		if(Up_On){
			Last_Boss_Up.transform.Translate(Vector3.back * Speed * Time.deltaTime);
		}
	}

	/// <summary>
	/// After 10 s, Up_On lets the object move backward at Speed 0.5. After 5 more seconds, Speed
	/// becomes 2. After another 30 s, the music volume is restored and the object is disabled.
	/// </summary>
	public IEnumerator Up_On_SetActive()
	{
		yield return new WaitForSeconds(10f);
		Up_On = true;
		yield return new WaitForSeconds(5f);
		Speed = 2f;
		yield return new WaitForSeconds(30f);
		Music_.audio.volume = 100f;
		Last_Boss_Up.SetActive(false);
	}

	public IEnumerator Up_On_SetActive2()
	{
		yield return new WaitForSeconds(1f);
		Missille1.SetActive(true);
		PCA.StartCoroutine("Tuto_Act");
		yield return new WaitForSeconds(0.5f);
		Missille2.SetActive(true);
		yield return new WaitForSeconds(1f);
		Missille1.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		Missille2.SetActive(true);
	}
}
