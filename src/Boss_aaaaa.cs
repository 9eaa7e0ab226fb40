/*
 * Opens and resets a boss arena based on where the player is. Each frame it measures XX and YY
 * from Active_pos to the Player. This only proceeds when the counter chosen by Sum_save is 0, or
 * when Sum_save is 7. A Player inside the box then turns on Door, Life_var, en and en2, and a
 * Player 22 or more units below turns them off and moves en back to Repos.
 */
using UnityEngine;
using System.Collections;

public class Boss_aaaaa : MonoBehaviour {


		public float XX;
		public float YY;


	public bool Live;

	public GameObject FX;
	public GameObject Item;

	public GameObject Door;
	public GameObject en;
	public GameObject en2;
	public Transform Repos;
	public Transform Active_pos;
	public Sum_TentIn_List Sum_TentIn_List;

	public GameObject Player;
	
	public GameObject Life_var;

	public int Sum_save;

	public Boss_Dmg_ctrl EPC;
	
	public float Regen_Dis;

	public float Dis;
	public float LB_dis;

	void Start () {
	
	}

	void Update () {

XX = ((Active_pos.transform.position.x - Player.gameObject.transform.position.x));

		YY = Active_pos.transform.position.y - Player.gameObject.transform.position.y;

		if(Sum_TentIn_List.Sum0 == 0 && Sum_save == 0 || Sum_TentIn_List.Sum1 == 0 && Sum_save == 1 || Sum_TentIn_List.Sum2 == 0 && Sum_save == 2 || Sum_TentIn_List.Sum3 == 0 && Sum_save == 3 || Sum_TentIn_List.Sum4 == 0 && Sum_save == 4 || Sum_TentIn_List.Sum5 == 0 && Sum_save == 5 || Sum_TentIn_List.Sum6 == 0 && Sum_save == 6 || Sum_save == 7) { // 1stage COUNT
		
				// Example: Dis 10 and LB_dis 5 give a window of ±15 on x and ±10 on y. Live must
				// still be true.
				if(XX <= Dis + LB_dis && XX >= -Dis - LB_dis && YY <= Dis && YY >= -Dis && Live) { //AUTO CALL

						Door.SetActive(true);

						Life_var.SetActive(true);

						en.SetActive(true);

						en2.SetActive(true);
				}

				if(YY >= 22) { // AUTO RETURN

						Door.SetActive(false);

						en.transform.position = Repos.position;
				
						Life_var.SetActive(false);

						en.SetActive(false);

						en2.SetActive(false);
				}


		}
	}

	/// <summary>
	/// Started from Boss_Dmg_ctrl.Die. FX shows for 3 s, and Item appears after 2 s.
	/// </summary>
	public IEnumerator Die2() {

				FX.SetActive(true);

				yield return new WaitForSeconds(2);

				Item.SetActive(true);

				yield return new WaitForSeconds(1);

				FX.SetActive(false);

		}
}
