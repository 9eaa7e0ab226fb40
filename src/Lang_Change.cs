/*
 * Shows KOR_Start for a saved Lang_Number of 0, ENG_Start for 1 and JAP_Start for 2. Any other
 * value shows none.
 */
using UnityEngine;

public class Lang_Change : MonoBehaviour {
	public int Lang_Number;
	public GameObject KOR_Start, JAP_Start, ENG_Start;

	// Use this for initialization
	void Start () {
		Lang_Number = PlayerPrefs.GetInt ("Lang_Number",Lang_Number);
		
		if (Lang_Number == 0) {
			KOR_Start.SetActive(true);
		}
		
		if (Lang_Number == 1) {
			ENG_Start.SetActive(true);
		}
		
		if (Lang_Number == 2) {
			JAP_Start.SetActive(true);
		}
	}
}
