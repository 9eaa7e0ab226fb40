/*
 * Takes the player out of a tent. When the player is inside a box offset from this object, it
 * moves them to a saved position, clears the camera's tent flag, runs the black screen, sets the
 * music volume and hides the skill tree.
 */
using UnityEngine;

public class Tent_In : MonoBehaviour 
{
	public float XX, YY, x, y;
	public GameObject Player;
	public Player_Camera Camera;
	public Music Music_Play;
	public GameObject Skill_Tree;
	public bool Ahlpa, hard;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// XX between -2 and 0 puts the player's x at 9 to 11 units right of this object. YY within
		// ±3 puts their y from 6 units below this object up to its level.
		XX = transform.position.x + 9 - Player.gameObject.transform.position.x;
		YY = transform.position.y - 3 - Player.gameObject.transform.position.y;

		if(XX <= 0 && XX >= -2 && YY <= 3 && YY >= -3){
			if(Ahlpa == false){
				Player.transform.position = new Vector3(x = PlayerPrefs.GetFloat("position_x", x), y = PlayerPrefs.GetFloat("position_y", y), 0);
			}
			if(Ahlpa){
				Player.transform.position = new Vector3(x = PlayerPrefs.GetFloat("position_xxx", x),y = PlayerPrefs.GetFloat("position_yyy", y), 0);
			}
			// With both Ahlpa and hard set, the origin overrides the loaded position; x and y
			// still keep the loaded values.
			if(Ahlpa && hard){
				Player.transform.position = new Vector3(0,0,0);
			}
			Camera.Tent_In = false;
			Camera.StartCoroutine("Black_Screen_Ctrl");
			Music_Play = GameObject.Find("Music").GetComponent<Music>();
			Music_Play.audio.volume = 0.8f;
			Skill_Tree.SetActive(false);
		}
	}
}
