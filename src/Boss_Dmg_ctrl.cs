/*
 * Tracks the boss's health and runs its hit and death sequences. Hurt lowers Hp and starts the
 * Hit1 flash, and once Hp reaches 0 it starts Die. Die stops Boss1_Ctrl1, pays EXP and C_EXP,
 * tells Boss_aaaaa the fight is over, and fades the sprite while spreading effects and coins. It
 * then switches the music back and hides the boss. OnEnable refills Hp and starts the boss music
 * for each new fight.
 */
using UnityEngine;
using System.Collections;

public class Boss_Dmg_ctrl : MonoBehaviour {
		public Boss_aaaaa Boss_EM;
		public Music Music_Play;
		public Boss1_Ctrl1 Boss1_Enemy;

		public GameObject Camera1;
		
		public GameObject Enemy;
		public GameObject Enemy2;
		public GameObject Hit;
		public GameObject[] Dead1;
		public GameObject[] Coin;
		public Animator Ani;
		public AudioClip Hit_SD;

		public UISlider Lifebar;
		
		public float EXP;
		
		public int C_EXP;
		public Coin Cn;

		public float Max_Hp = 100;
		public float Hp = 100;

		
		void Start () {
				Lifebar.sliderValue = Hp / Max_Hp;	
		}

		void OnEnable(){
				Hp = Max_Hp;
				Lifebar.sliderValue = Hp / Max_Hp;
				// The camera is looked up by name on each enable. Update follows it to keep the
				// health bar 10 units ahead on z.
				Camera1 = GameObject.Find("Camera");
			
				Music_Play.Boss_Play();
		}
		void Update(){

				Lifebar.transform.position = Camera1.transform.position + new Vector3(0,0,10);
						}
		
		public void Hurt(float damege){
		// Hits are ignored once Hp is 0 or below, so Die runs only once per fight. Example: Hp 100
		// and damage 30 leave 70 and a bar at 0.7; damage 80 on 70 leaves -10 and starts Die.
		if(Hp > 0){
						Hp -= damege;

						StartCoroutine("Hit1");

						if(Hp <= 0){
								StartCoroutine(Die());
						}
				}
		}

		public IEnumerator Hit1(){
			
				Lifebar.sliderValue = Hp / Max_Hp;

				Hit.transform.position = Enemy.transform.position + new Vector3(0,0,-2);

				Hit.transform.rotation = Enemy.transform.rotation;

				Hit.SetActive(true);
				
				audio.clip = Hit_SD;
				
				audio.Play();
				
				SpriteRenderer sprite = Ani.GetComponent<SpriteRenderer>();
				
				// Tints the sprite red for 0.13 s, then restores white.
				sprite.material.color = new Color(1f, 0.3f, 0.3f, 1f);
				
				yield return new WaitForSeconds(0.13f);
				
				sprite.material.color = new Color(1f,1f,1f,1f);
		}

		public IEnumerator Die(){

				Boss1_Enemy.ES = Boss_State.Dead;

				Boss1_Enemy.Run_Speed = 0;
				
				Boss1_Enemy.Jump_Speed = 0;

				Ani.SetTrigger("Die");

				Level_Manager LM = GameObject.Find("Level_Manager").GetComponent<Level_Manager>();
				
				LM.Level_point += EXP;

				Cn.Coin_EXP += C_EXP;

				// With Live false, Boss_aaaaa stops turning the arena objects on.
				Boss_EM.Live = false;

				Boss_EM.StartCoroutine("Die2");
				
				// Dead1 needs at least three entries and Coin needs four. Over steps 0.3 s apart,
				// alpha drops through 1, 0.7, 0.3 and 0 while effects and coins appear around
				// Enemy.
				Dead1[0].transform.position = Enemy.transform.position + new Vector3(0,0,-2);
				
				Dead1[0].transform.rotation = Enemy.transform.rotation;
				
				Dead1[0].SetActive(true);
				
				Coin[0].transform.position = Enemy.transform.position + new Vector3(0,0,0);
				
				Coin[0].transform.rotation = Enemy.transform.rotation;
				
				Coin[0].SetActive(true);
				
				SpriteRenderer sprite = Ani.GetComponent <SpriteRenderer>();
				
				sprite.material.color = new Color(1f, 1f, 1f, 1f);
				
				yield return new WaitForSeconds(0.3f);
				
				Dead1[1].transform.position = Enemy.transform.position + new Vector3(-0.5f,1.5f,-2);
				
				Dead1[1].transform.rotation = Enemy.transform.rotation;
				
				Dead1[1].SetActive(true);
				
				Coin[1].transform.position = Enemy.transform.position + new Vector3(-1,1.5f,0);
				
				Coin[1].transform.rotation = Enemy.transform.rotation;
				
				Coin[1].SetActive(true);
				
				sprite.material.color = new Color(1f, 1f, 1f, 0.7f);
				
				yield return new WaitForSeconds(0.3f);
				
				Dead1[2].transform.position = Enemy.transform.position + new Vector3(0.5f, 1.5f, -2);
				
				Dead1[2].transform.rotation = Enemy.transform.rotation;
				
				Dead1[2].SetActive(true);
				
				Coin[2].transform.position = Enemy.transform.position + new Vector3(1,1.5f,0);
				
				Coin[2].transform.rotation = Enemy.transform.rotation;
				
				Coin[2].SetActive(true);
				
				sprite.material.color = new Color(1f, 1f, 1f, 0.3f);
				
				yield return new WaitForSeconds(0.3f);
				
				Dead1[0].transform.position = Enemy.transform.position + new Vector3(0,0,-2);
				
				Dead1[0].transform.rotation = Enemy.transform.rotation;
				
				Dead1[0].SetActive(true);
				
				Coin[3].transform.position = Enemy.transform.position + new Vector3(0.5f,0,0);
				
				Coin[3].transform.rotation = Enemy.transform.rotation;
				
				Coin[3].SetActive(true);
				
				sprite.material.color = new Color(1f, 1f, 1f, 0f);
				
				// Puts Music back on its Stage clip, replacing the boss track started in OnEnable.
				Music_Play.audio.clip = Music_Play.Stage;
				
				Music_Play.audio.Play();
				
				Cn.Coin_EXP = 0;
				
				Lifebar.gameObject.SetActive(false);
				
				Enemy.SetActive(false);
				
				Enemy2.SetActive(false);
				
				yield return new WaitForSeconds(0.2f);
			
		}

}
