/*
 * Moves the player sideways each Update while PS is Left or Right, flips localScale z to face that
 * way and drives the Animator's Run flag. Jump_Ctrl allows two jumps; Jump_Counter is not reset in
 * this class. Hit1 takes damage with one second of invulnerability and, at zero life, loads the lo
 * scene two seconds later.
 */
using UnityEngine;
using System.Collections;

public class Player_Ctrl : MonoBehaviour {

	public Player_State PS = Player_State.Wait;

	public Animator Ani;

	public Life_Manager Life_Ma;	//최고(Max) 생명력

	public float Life;	//현재 생명력

	public float Run_Speed = 5f;

	public float Jump_Speed = 500f + 111f;

	public bool Jump_Ing;

	public int Jump_Counter;	//2단 점프

	public bool Dash_ING;

	public bool Hit_Ing;	//맞은 뒤 1초 무적

	void Start () {

		Life = Life_Ma.Max_Life;

		// The saved position keys fall back to the current position when nothing was saved.
		transform.position = new Vector3(PlayerPrefs.GetFloat("position_xx", transform.position.x), PlayerPrefs.GetFloat("position_yy", transform.position.y), transform.position.z);
	}

	void Update () {

		if(PS == Player_State.Left)
		{
			transform.position += new Vector3(-Run_Speed * Time.deltaTime, 0, 0);

			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, 1);
		}

		if(PS == Player_State.Right)
		{
			transform.position += new Vector3(Run_Speed * Time.deltaTime, 0, 0);

			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, -1);
		}

		Ani.SetBool("Run", PS == Player_State.Left || PS == Player_State.Right);
	}

	public void Jump_Ctrl () {

		if(Jump_Counter < 2)
		{
			// Clearing vertical speed first means a second jump made while falling gets the full
			// push instead of having it eaten by the fall.
			rigidbody.velocity = new Vector3(rigidbody.velocity.x, 0, rigidbody.velocity.z);

			rigidbody.AddForce(new Vector3(0, Jump_Speed, 0));

			Jump_Ing = true;

			Jump_Counter ++;

			Ani.SetBool("Ground", false);

			Ani.SetTrigger("Jump");
		}
	}

	public void Hit1 (float damage) {

		// Hits during invulnerability or after death do nothing; otherwise Life 30 and damage 40
		// leave -10, which starts Die.
		if(Hit_Ing || Life <= 0)
		{
			return;
		}

		Life -= damage;

		StartCoroutine("Hit_Time");

		if(Life <= 0)
		{
			Ani.SetTrigger("Die");

			PS = Player_State.Wait;

			StartCoroutine("Die");
		}
	}

	public IEnumerator Hit_Time () {

		Hit_Ing = true;

		Ani.SetBool("Hit", true);

		yield return new WaitForSeconds(1f);

		Ani.SetBool("Hit", false);

		Hit_Ing = false;
	}

	public IEnumerator Die () {

		yield return new WaitForSeconds(2f);

		Application.LoadLevel("lo");
	}

	public void Heart_half () {

		// With Max_Life 100, Life 70 becomes min(120, 100) = 100.
		Life = Mathf.Min(Life + Life_Ma.Max_Life / 2, Life_Ma.Max_Life);
	}

	public IEnumerator Time_Time () {

		// WaitForSeconds counts scaled time, so at 0.5 this slow motion lasts two real seconds.
		Time.timeScale = 0.5f;

		yield return new WaitForSeconds(1f);

		Time.timeScale = 1;
	}
}
