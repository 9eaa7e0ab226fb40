/*
 * Shows the wall when an object named Player enters an entry zone and hides it when the player
 * enters an exit zone.
 */
using UnityEngine;

public class Wall2 : MonoBehaviour {
	public bool In_Pos ;//들어가는 부분
	public GameObject Wall ;//벽
	public bool Out_Pos ;//나가는 부분

	void Start () {
	}
	
	void Update () {
	}
	
	void OnTriggerEnter(Collider col){
		if(col.gameObject.name=="Player"&&In_Pos==true){
			Wall.SetActive(true);
		}
		// Checked after the entry test, so a zone with both flags set ends with the wall hidden.
		if(col.gameObject.name=="Player"&&Out_Pos==true){
			Wall.SetActive(false);
		}
	}// 충돌
}
