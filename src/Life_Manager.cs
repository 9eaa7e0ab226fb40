/*
 * Holds the maximum life, which Player_Ctrl starts at and caps heals by.
 */
using UnityEngine;

public class Life_Manager : MonoBehaviour {

	public float Max_Life = 100f;	//최고(Max) 생명력
}
