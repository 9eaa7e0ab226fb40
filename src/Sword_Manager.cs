/*
 * Picks which of four swords is shown from a saved number and sets its coin value and attack.
 * Sword_Number_Move shows the six objects of the matching sword and hides the others.
 * Sword_Att_Text_Move then displays attack plus level. Start calls them in that order because the
 * text reads the Att set by the first.
 */
using UnityEngine;

public class Sword_Manager : MonoBehaviour 
{
	public int Sword_Number;
	public Level_Manager LM;
	public float Coin, Att;
	public GameObject Sword1, Sword1_2, Sword1_3,
					  Sword2, Sword2_2, Sword2_3,
					  Sword3, Sword3_2, Sword3_3,
					  Sword4, Sword4_2, Sword4_3,
					  Sword_S1_1, Sword_S2_1, Sword_S3_1, Sword_S4_1,
					  Sword_S1_2, Sword_S2_2, Sword_S3_2, Sword_S4_2,
					  Sword_S1_3, Sword_S2_3, Sword_S3_3, Sword_S4_3;
	public TextMesh PC_Att;
	public AudioClip Hit2;

	// Use this for initialization
	void Start () 
	{
		// Without a saved value, the Inspector number stays. Any number outside 1 to 4 hides all
		// 24 objects and leaves Coin and Att unchanged.
		Sword_Number = PlayerPrefs.GetInt("Sword_Number",Sword_Number); 
		Sword_Number_Move();
		Sword_Att_Text_Move();
	}

	/// <summary>
	/// Each sword has its own if/else, so every group is set on each call. For example, 3 gives
	/// Coin 850 and Att 31, while 4 gives Coin 0 and Att 40.
	/// </summary>
	public void Sword_Number_Move()
	{
		if(Sword_Number == 1){
			Coin = 150;
			Att = 17;
			Sword1.SetActive(true);
			Sword1_2.SetActive(true);
			Sword1_3.SetActive(true);
			Sword_S1_1.SetActive(true);
			Sword_S1_2.SetActive(true);
			Sword_S1_3.SetActive(true);
		}
		else{
			Sword1.SetActive(false);
			Sword1_2.SetActive(false);
			Sword1_3.SetActive(false);
			Sword_S1_1.SetActive(false);
			Sword_S1_2.SetActive(false);
			Sword_S1_3.SetActive(false);
		}

		if(Sword_Number == 2){
			Coin = 300;
			Att = 24;
			Sword2.SetActive(true);
			Sword2_2.SetActive(true);
			Sword2_3.SetActive(true);
			Sword_S2_1.SetActive(true);
			Sword_S2_2.SetActive(true);
			Sword_S2_3.SetActive(true);
		}
		else{
			Sword2.SetActive(false);
			Sword2_2.SetActive(false);
			Sword2_3.SetActive(false);
			Sword_S2_1.SetActive(false);
			Sword_S2_2.SetActive(false);
			Sword_S2_3.SetActive(false);
		}

		if(Sword_Number == 3){
			Coin = 850;
			Att = 31;
			Sword3.SetActive(true);
			Sword3_2.SetActive(true);
			Sword3_3.SetActive(true);
			Sword_S3_1.SetActive(true);
			Sword_S3_2.SetActive(true);
			Sword_S3_3.SetActive(true);
		}
		else{
			Sword3.SetActive(false);
			Sword3_2.SetActive(false);
			Sword3_3.SetActive(false);
			Sword_S3_1.SetActive(false);
			Sword_S3_2.SetActive(false);
			Sword_S3_3.SetActive(false);
		}

		if(Sword_Number == 4){
			Coin = 0;
			Att = 40;
			Sword4.SetActive(true);
			Sword4_2.SetActive(true);
			Sword4_3.SetActive(true);
			Sword_S4_1.SetActive(true);
			Sword_S4_2.SetActive(true);
			Sword_S4_3.SetActive(true);
		}
		else{
			Sword4.SetActive(false);
			Sword4_2.SetActive(false);
			Sword4_3.SetActive(false);
			Sword_S4_1.SetActive(false);
			Sword_S4_2.SetActive(false);
			Sword_S4_3.SetActive(false);
		}
	}

	public void Sword_Att_Text_Move()
	{
		// The level is added only to format the text and then removed, so Att stays at the base
		// value. For example, Att 24 at LV 5 shows "29".
		Att += LM.LV;
		PC_Att.text = string.Format ("{0}", Att);
		Att -= LM.LV;
	}

	/// <summary>
	/// Swaps the AudioSource clip to Hit2 before playing; Sword calls this on each hit.
	/// </summary>
	public void Sound()
	{
		audio.clip = Hit2;
		audio.Play();
	}
}
