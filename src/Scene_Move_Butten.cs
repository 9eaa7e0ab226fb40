/*
 * On click, saves the target scene name and spawn coordinates and moves the player to Move_Pos. It
 * then shows the loading screen and loads the lo scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scene_Move_Butten : MonoBehaviour
{
	public GameObject Player;

	public Publick_Dis Tent_In;

	public Player_Camera Camera;

	public GameObject Loading;

	public Transform Move_Pos;

	public string Scene;

	public float X;

	public float Y;

	private void Start()
	{
	}

	private void OnMouseDown()
	{
		// Story_Manager reads this Scene key to decide which stage-only objects to show. The
		// coordinates are saved under both key pairs.
		PlayerPrefs.SetString("Scene", this.Scene);
		PlayerPrefs.SetFloat("position_xx", this.X);
		PlayerPrefs.SetFloat("position_yy", this.Y);
		PlayerPrefs.SetFloat("position_x", this.X);
		PlayerPrefs.SetFloat("position_y", this.Y);
		this.Player.gameObject.transform.position = this.Move_Pos.position;
		base.StartCoroutine("Move");
	}

	public IEnumerator Move()
	{
		this.Loading.SetActive(true);
		Application.LoadLevel("lo");
		yield return new WaitForSeconds(1f);
	}
}
