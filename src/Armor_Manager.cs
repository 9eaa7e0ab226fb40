/*
 * Maps a stored armor number to one active Animator layer on Player and to a Coin value. Start
 * reads the number from PlayerPrefs and applies it once through Armor_Move. AM applies the same
 * table, then starts itself again every 5 seconds, so once it runs, a later change to Armor is
 * picked up within that interval.
 */
using UnityEngine;
using System.Collections;

public class Armor_Manager : MonoBehaviour {
		
		public int Armor;				//갑옷의 재질 인식
		
		public GameObject Player;
		public Player_Ctrl PC;		//현제 생명력 정보 PC.Life
		public Life_Manager Life_Ma;	//최고(Max) 생명력 정보 Life_Ma.Max_Life
		
		public float Coin;
		
		void Start(){
				// When nothing is saved under "Armor", the value set in the Inspector is kept.
				Armor = PlayerPrefs.GetInt("Armor", Armor);
				Armor_Move();
		}
		
		void Update(){
				
		}
		
		/// <summary>
		/// Each branch sets one layer's weight to 1 and the listed others to 0: armor 2 uses layer
		/// 0, 1 uses layer 1, 0 uses layer 2 and 3 uses layer 3. A value outside 0 to 3 changes
		/// nothing.
		/// </summary>
		public void Armor_Move() {
				if(Armor == 2) {
						Coin = 550;
						Animator ArmorMove = Player.GetComponent<Animator>();
						ArmorMove.SetLayerWeight(0,1);
						ArmorMove.SetLayerWeight(1,0);
						ArmorMove.SetLayerWeight(2,0);
				}
				if(Armor == 1) {
						Coin = 140;
						Animator ArmorMove = Player.GetComponent<Animator>();
						ArmorMove.SetLayerWeight(0,0);
						ArmorMove.SetLayerWeight(1,1);
						ArmorMove.SetLayerWeight(2,0);
				}
				if(Armor == 0) {
						Coin = 70;
						Animator ArmorMove = Player.GetComponent<Animator>();
						ArmorMove.SetLayerWeight(0,0);
						ArmorMove.SetLayerWeight(1,0);
						ArmorMove.SetLayerWeight(2,1);
				}
				if(Armor == 3) {
						Coin = 0;
						Animator ArmorMove = Player.GetComponent<Animator>();
						ArmorMove.SetLayerWeight(0,0);
						ArmorMove.SetLayerWeight(1,0);
						ArmorMove.SetLayerWeight(2,0);
						ArmorMove.SetLayerWeight(3,1);
				}
		}
		/// <summary>
		/// Every branch here also writes layer 3, so moving away from armor 3 zeroes it. The loop
		/// is started by name, so StopCoroutine("AM") can end it.
		/// </summary>
		public IEnumerator AM() {
				if(Armor == 2) {
						Coin = 550;
						Animator ArmorMove = Player.GetComponent<Animator>();
						ArmorMove.SetLayerWeight(0,1);
						ArmorMove.SetLayerWeight(1,0);
						ArmorMove.SetLayerWeight(2,0);
						ArmorMove.SetLayerWeight(3,0);
				}
				if(Armor == 1) {
						Coin = 140;
						Animator ArmorMove = Player.GetComponent<Animator>();
						ArmorMove.SetLayerWeight(0,0);
						ArmorMove.SetLayerWeight(1,1);
						ArmorMove.SetLayerWeight(2,0);
						ArmorMove.SetLayerWeight(3,0);
				}
				if(Armor == 0) {
						Coin = 70;
						Animator ArmorMove = Player.GetComponent<Animator>();
						ArmorMove.SetLayerWeight(0,0);
						ArmorMove.SetLayerWeight(1,0);
						ArmorMove.SetLayerWeight(2,1);
						ArmorMove.SetLayerWeight(3,0);
				}
				if(Armor == 3) {
						Coin = 0;
						Animator ArmorMove = Player.GetComponent<Animator>();
						ArmorMove.SetLayerWeight(0,0);
						ArmorMove.SetLayerWeight(1,0);
						ArmorMove.SetLayerWeight(2,0);
						ArmorMove.SetLayerWeight(3,1);
				}
				yield return new WaitForSeconds(5f);
				StartCoroutine("AM");
		}
}
