/*
 * When the player enters this trigger, calls AM.Armor_Move, re-activates the seven Life objects
 * and resets five bosses. For each boss it moves the move object to its pos transform and
 * deactivates it, sets Boss1_Enemy to Wait with run speed 3 and jump speed 555, marks Boss_EM
 * live, restores an opaque white tint on the SpriteRenderer beside Ani, and activates Enemy2.
 */
using UnityEngine;

public class Hard_Boss_Resset : MonoBehaviour {

	public GameObject Life_1,Life_2,Life_3,Life_4,Life_5,Life_7,Life_8;

	public Armor_Manager AM;
	
	public Boss_Dmg_ctrl H_Boos_1;
	public Boss_Dmg_ctrl H_Boos_2;
	public Boss_Dmg_ctrl H_Boos_4;
	public Boss_Dmg_ctrl H_Boos_5;
	public Boss_Dmg_ctrl H_Boos_6;
	
	public GameObject move1;
	public Transform pos1;
	public GameObject move2;
	public Transform pos2;
	public GameObject move4;
	public Transform pos4;
	public GameObject move5;
	public Transform pos5;
	public GameObject move6;
	public Transform pos6;

	void Start () {

	}

	void Update () {
	
	}

	void OnTriggerEnter(Collider Get) {
		// Only colliders tagged Player run the reset; anything else entering is ignored.
		if (Get.CompareTag ("Player")) {
			AM.Armor_Move();

			Life_1.SetActive(true);
			Life_2.SetActive(true);
			Life_3.SetActive(true);
			Life_4.SetActive(true);
			Life_5.SetActive(true);
			Life_7.SetActive(true);
			Life_8.SetActive(true);
			
			// Position is set before deactivating, so the object is already at pos1 whenever
			// something re-activates it.
			move1.transform.position = pos1.position;
			move1.SetActive (false);
			H_Boos_1.Boss1_Enemy.ES = Boss_State.Wait;
			H_Boos_1.Boss1_Enemy.Run_Speed = 3f;
			H_Boos_1.Boss1_Enemy.Jump_Speed =555f;
			H_Boos_1.Boss_EM.Live=true;
			SpriteRenderer sr = H_Boos_1.Ani. GetComponent<SpriteRenderer>();
			// Going through .material changes this renderer's own material instance, so each
			// boss's tint is restored separately.
			sr.material.color = new Color (1f, 1f, 1f, 1f);
			H_Boos_1.Enemy2.SetActive (true);
			
			move2.transform.position = pos2.position;
			move2.SetActive (false);
			H_Boos_2.Boss1_Enemy.ES = Boss_State.Wait;
			H_Boos_2.Boss1_Enemy.Run_Speed = 3f;
			H_Boos_2.Boss1_Enemy.Jump_Speed =555f;
			H_Boos_2.Boss_EM.Live=true;
			sr = H_Boos_2.Ani. GetComponent<SpriteRenderer>();
			sr.material.color = new Color (1f, 1f, 1f, 1f);
			H_Boos_2.Enemy2.SetActive (true);
			
			move4.transform.position = pos4.position;
			move4.SetActive (false);
			H_Boos_4.Boss1_Enemy.ES = Boss_State.Wait;
			H_Boos_4.Boss1_Enemy.Run_Speed = 3f;
			H_Boos_4.Boss1_Enemy.Jump_Speed =555f;
			H_Boos_4.Boss_EM.Live = true;
			sr = H_Boos_4.Ani. GetComponent<SpriteRenderer>();
			sr.material.color = new Color (1f, 1f, 1f, 1f);
			H_Boos_4.Enemy2.SetActive (true);
			
			move5.transform.position = pos5.position;
			move5.SetActive (false);
			H_Boos_5.Boss1_Enemy.ES = Boss_State.Wait;
			H_Boos_5.Boss1_Enemy.Run_Speed = 3f;
			H_Boos_5.Boss1_Enemy.Jump_Speed =555f;
			H_Boos_5.Boss_EM.Live=true;
			sr = H_Boos_5.Ani. GetComponent<SpriteRenderer>();
			sr.material.color = new Color (1f, 1f, 1f, 1f);
			H_Boos_5.Enemy2.SetActive (true);
			
			move6.transform.position = pos6.position;
			move6.SetActive (false);
			H_Boos_6.Boss1_Enemy.ES = Boss_State.Wait;
			H_Boos_6.Boss1_Enemy.Run_Speed = 3f;
			H_Boos_6.Boss1_Enemy.Jump_Speed =555f;
			H_Boos_6.Boss_EM.Live=true;
			sr = H_Boos_6.Ani. GetComponent<SpriteRenderer>();
			sr.material.color = new Color (1f, 1f, 1f, 1f);
			H_Boos_6.Enemy2.SetActive (true);

		}
	}
}
