/*
 * Applies sword hits on trigger contact. Enemies are pushed, a pooled hit effect is placed at
 * HitPoint, a sound plays, and damage raised by the player level is passed on. NPC hits show the
 * effect and, for the first sword, fire a stone shot.
 */
using UnityEngine;

public class Sword : MonoBehaviour 
{
	public float Damage, TaGukkam;
	public bool Sword2;
	public Level_Manager LM;
	public Player_Camera Camera;
	public Weapone WP;
	public Transform HitPoint;
	public Sword_Manager SM;
	public GameObject Sword_beta;
	public GameObject[] SW_Hit;
	public int Count;
	void OnTriggerEnter(Collider Get)
	{
		if(Get.gameObject.CompareTag("Enemy")){
			// The sign of Sword_beta's z scale picks the push direction: -1 pushes right and 1
			// pushes left. Sword2 replaces both with an upward push of 44 units per second, scaled
			// by the frame time.
			if(Sword_beta.transform.localScale.z == -1 && !Sword2){
				Get.gameObject.transform.Translate(Vector3.right * TaGukkam * Time.deltaTime);
			}
			if(Sword_beta.transform.localScale.z == 1 && !Sword2){
				Get.gameObject.transform.Translate(Vector3.left * TaGukkam * Time.deltaTime);
			}
			if(Sword2){
				Get.gameObject.transform.Translate(Vector3.up * 44 * Time.deltaTime);
			}
			Camera.StartCoroutine("Hurt_Act");
			// Count wraps before it is incremented, so it runs 1 through 10 and SW_Hit needs 11
			// entries. Boss hits reuse the current slot without advancing it.
			if(Count == 10){
				Count = 0;
			}
			Count++;
			SW_Hit[Count].transform.position = HitPoint.position;
			SW_Hit[Count].transform.rotation = HitPoint.rotation;
			SW_Hit[Count].SetActive(true);
			SM.Sound();
			// The level is added only for the Hurt call and removed right after, so Damage keeps
			// its base value. For example, Damage 17 at LV 3 sends 20.
			Damage += LM.LV;
			Get.gameObject.GetComponent<Damage_Ctrl>().Hurt(Damage);
			Damage -= LM.LV;
		}
		if(Get.gameObject.CompareTag("Boss_Enemy")){
			Camera.StartCoroutine("Hurt_Act");
			SW_Hit[Count].transform.position = HitPoint.position;
			SW_Hit[Count].transform.rotation = HitPoint.rotation;
			SW_Hit[Count].SetActive(true);
			SM.Sound();
			Damage += LM.LV;
			Get.gameObject.GetComponent<Boss_Dmg_ctrl>().Hurt(Damage);
			Damage -= LM.LV;
		}
		if(Get.gameObject.CompareTag("NPC")){
			if(Count == 10){
				Count = 0;
			}
			Count++;
			SW_Hit[Count].transform.position = HitPoint.position;
			SW_Hit[Count].transform.rotation = HitPoint.rotation;
			SW_Hit[Count].SetActive(true);
			SM.Sound();
			Camera.StartCoroutine("Hurt_Act");
			if(!Sword2){
				WP.Stone_Shot();
			}
		}
	}
}
