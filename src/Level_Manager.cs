/*
 * Loads the saved coin count and experience from PlayerPrefs on Awake and shows both; the level is
 * one plus each full 100 experience, so 250 gives Lv3.
 */
using UnityEngine;

public class Level_Manager : MonoBehaviour {

	public float LV = 1;

	public float Level_point;	//경험치

	public float Coin_point;

	public float Fiver;	//Wall_Real이 쓰는 경험치

	public TextMesh Coin_Text;

	public TextMesh LV_Text;

	void Awake () {

		Coin_point = PlayerPrefs.GetFloat("Coin", Coin_point);

		Level_point = PlayerPrefs.GetFloat("Level", Level_point);

		lv_EXE();

		coin_EXE();
	}

	public void coin_EXE () {

		Coin_Text.text = string.Format("{0}", Coin_point);
	}

	public void lv_EXE () {

		LV = Mathf.Floor(Level_point / 100) + 1;	//경험치 100마다 1레벨

		LV_Text.text = string.Format("Lv{0}", LV);
	}
}
