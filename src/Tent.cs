/*
 * Acts as a save point. While the player is within 2 units on both x and y, it shows Butten. Each
 * time the player enters that range, it runs FX once, which shows Save_FX for half a second and
 * writes the scene, position, summon number, coins and level to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class Tent : MonoBehaviour 
{
	public string Scene;
	public float XX, YY;
	public bool FX_Ground;
	public Level_Manager LV_M;
	public Key_Manager Key_M;
	public GameObject Player, Save_FX, Butten;
	public Sum_Active Sum_Ac;
	public Sum_TentIn_List S_T_L;
	public bool Ahlpa;

	private float t;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		XX = transform.position.x - Player.gameObject.transform.position.x;
		YY = transform.position.y - Player.gameObject.transform.position.y;
	
		if(XX <= 2 && XX >= -2 && YY <= 2 && YY >= -2){
			// FX_Ground is cleared only when the player leaves the range, so a save happens once
			// per visit and not every frame.
			if(FX_Ground == false){
				StartCoroutine("FX");
				FX_Ground = true;
			}
			Butten.SetActive(true);
		}
		else{
			FX_Ground = false;
			Butten.SetActive(false);
		}
	}
	public IEnumerator FX()
	{
		Save_FX.SetActive(true);
		// Ahlpa picks which key pair stores the position, and the scene name is saved only when
		// Ahlpa is false.
		if(Ahlpa == false){
			PlayerPrefs.SetString("Scene", Scene);
		}
		if(Ahlpa == false){
			PlayerPrefs.SetFloat("position_x", transform.position.x);
			PlayerPrefs.SetFloat("position_y", transform.position.y);
		}
		if(Ahlpa){
			PlayerPrefs.SetFloat("position_xxx", transform.position.x);
			PlayerPrefs.SetFloat("position_yyy", transform.position.y);
		}
		PlayerPrefs.SetFloat("Sum_Number", Sum_Ac.Sum_Number);
		PlayerPrefs.SetFloat("Coin",LV_M.Coin_point);
		PlayerPrefs.SetFloat("Level",LV_M.Level_point);
		yield return new WaitForSeconds(0.5f);
		Save_FX.SetActive(false);
	}
}
