/*
 * Enemy health. Hurt lowers Hp, updates the Lifebar slider and plays the Hit1 reaction, which
 * halts EP's running for 0.3 seconds. When Hp reaches 0, Die awards EXP to the Level_Manager,
 * places the death effect and coin drop, sometimes adds a life drop, and clears EM.Live. OnEnable
 * refills Hp and restores run speed so a reused enemy starts fresh.
 */
using UnityEngine;
using System.Collections;

public class Damage_Ctrl : MonoBehaviour {

	public float Max_Hp = 100f;

	public float Hp = 100f;
	
	public aaaaaa EM;  

	public Transform RePoint;

	public GameObject Enemy; 

	public E_Player_Ctrl EP;

	public GameObject Hit;

	public GameObject Dead1;

	public GameObject Coin; 

	public GameObject Life;

	public int RanDom_R;

	public Level_Manager LM;

	public Animator Ani;

	public AudioClip Hit_SD;

	public UISlider Lifebar;

	public float EXP;


	void Start () {

		Lifebar.sliderValue = Hp / Max_Hp;

	}

	void OnEnable () {

		Hp = Max_Hp;
		
		Lifebar.sliderValue = Hp / Max_Hp;
	
		EP.Run_Speed = EP.Real_Speed;

	}	

	void Update () {

		// Random.Range with ints excludes the upper bound, so this gives 1 to 99, rerolled every
		// frame for Die's drop check.
		RanDom_R = Random.Range(1, 100);
		
	}

	public IEnumerator Hit1 () {

		Hit.transform.position = Enemy.transform.position + new Vector3 (0f,0f,-2f);
		
		Hit.transform.rotation = Enemy.transform.rotation;
		
		Hit.SetActive(true);

		audio.clip = Hit_SD;
		
		audio.Play();

		Ani.SetBool("Hit", true);

		EP.Run_Speed = 0f;

		yield return new WaitForSeconds(0.3f);

		Ani.SetBool("Hit", false);

		// An attack in progress keeps its own speed halt; Att restores speed itself when it ends.
		if(EP.Att_Ing == false)
		{
			EP.Run_Speed = EP.Real_Speed;
		}

	}

	public void Hurt (float damege) {
		
		// The Hp > 0 guard stops later hits from calling Die again. Overkill leaves Hp negative: 3
		// minus 5 gives -2, and the bar value goes below 0.
		if(Hp > 0) 
		{
			Hp -= damege;

			Lifebar.sliderValue = Hp / Max_Hp;

			StartCoroutine("Hit1");

			if(Hp <= 0)	{

				StartCoroutine(Die());
			}
		}
	}

	public IEnumerator Die () {

		if(EP.Att_Wait == true && EP.Att_Ing == false)
		{
			EP.Run_Speed = EP.Real_Speed;

		}

		LM.Level_point += EXP;

		LM.lv_EXE ();

		LM.Fiver += EXP;

		Dead1.transform.position = Enemy.transform.position + new Vector3 (0f,0f,2f);
	
		Dead1.transform.rotation = Enemy.transform.rotation;
	
		Dead1.SetActive(true);

		Coin.transform.parent = EM.transform;

		Coin.transform.position = Enemy.transform.position + new Vector3 (0f,1f,0f);
		
		Coin.transform.rotation = Enemy.transform.rotation;
		
		Coin.SetActive(true);
		
		// Values 96 to 99 pass, which is 4 of the 99 possible rolls.
		if(RanDom_R >= 96) {

			Life.transform.position = Enemy.transform.position + new Vector3 (0f,1f,0f);
			
			Life.transform.rotation = Enemy.transform.rotation;
			
			Life.SetActive(true);
		
		}	
		
		SpriteRenderer sprite = Ani.GetComponent<SpriteRenderer>();
			
		sprite.material.color = new Color(1f,1f,1f,1f);

		EM.Live = false;

		yield return new WaitForSeconds(0.001f);

	}
}
