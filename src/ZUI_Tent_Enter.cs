/*
 * Clicking this object moves the player to (0, -52.6, 0) and marks the camera as inside the tent.
 * It also plays this object's sound, mutes the music, calls Heart_half and starts the camera's
 * black-screen coroutine.
 */
using UnityEngine;

public class ZUI_Tent_Enter : MonoBehaviour {
	public GameObject Player;
	public Player_Ctrl PC;
	public Music Music_Play;
	public Player_Camera Camera ;
	public GameObject Skill_Tree ;

	void Start () {
	
	}
	
	void Update () {
	}
	void OnMouseDown () {
		Player.gameObject.transform.position = new Vector3(0, -52.6f, 0);
		Camera.Tent_In = true;
		audio.Play();
		Music_Play.audio.volume = 0;
		PC.Heart_half();
		Camera.StartCoroutine("Black_Screen_Ctrl");
	}
}
