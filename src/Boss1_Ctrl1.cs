/*
 * Drives a boss through a scripted loop of states. OnEnable picks a pattern coroutine from the
 * Boss1 to Boss5 flags. Each pattern sets ES on a timer and starts itself again by name at its
 * end. Every frame, Update turns ES into movement of Enemy and the facing of Run. The patterns
 * fire Att and Jump, and Boss_Dmg_ctrl later sets ES to Dead and zeroes the speeds.
 */
using UnityEngine;
using System.Collections;

public class Boss1_Ctrl1 : MonoBehaviour {

	public Boss_aaaaa EM;

    public bool Boss1;
	public bool Boss2;
	public bool Boss3;
	public bool Boss4;
	public bool Boss5;

	public Transform RePoint;

	public GameObject Enemy;
	public Transform Run;
	public Boss_State ES;

	public bool Jump_Ing;
	public Animator Ani;
	public E_Weapone WP;
	public bool Att_Ing;
	public GameObject Player;

	public float RanDom_R;

	public float Run_Speed = 2;
	public float Jump_Speed = 555;
	public float Up_Speed = 2;

	public float damage = 10;

	void Start () {

	}

	void Update () {


		// A new value between 1 and 6 is drawn every frame.
		RanDom_R = 	(Random.Range(1f,6f));

		if(ES == Boss_State.Wait) {

					// The two moves cancel, so Wait leaves Enemy in place. Wait also leaves Run's
					// rotation alone, so the last facing is kept.
					Enemy.transform.Translate(Vector3.left * 0.01f * Time.deltaTime);

					Enemy.transform.Translate(Vector3.left * -0.01f * Time.deltaTime);
		}

		if(ES == Boss_State.Left) {
				
				Enemy.transform.Translate(Vector3.left * Run_Speed * Time.deltaTime);

				// Left sets Run to 0 degrees and Right turns it 180 degrees about y. Up and Down
				// reset to the Left facing.
				Run.transform.eulerAngles = new Vector3(0,0,0);
		}

		if(ES == Boss_State.Right) {

				Enemy.transform.Translate(Vector3.right * Run_Speed * Time.deltaTime);

				Run.transform.eulerAngles = new Vector3(0,180,0);
		}
		if(ES == Boss_State.Up) {
			
			Enemy.transform.Translate(Vector3.up * Up_Speed * Time.deltaTime);
			
			Run.transform.eulerAngles = new Vector3(0,0,0);
		}
		if(ES == Boss_State.Down) {
			
			Enemy.transform.Translate(Vector3.down * Up_Speed * Time.deltaTime);
			
			Run.transform.eulerAngles = new Vector3(0,0,0);
		}
		if(ES == Boss_State.Dead) {
			
			Enemy.transform.Translate(Vector3.left * 0 * Time.deltaTime);
		}
	}

	
	void OnEnable() {

				// Coroutines stop when the object is deactivated, so enabling it again restarts
				// the chosen pattern from its first step. If several flags are set, several
				// patterns run at once and each one overwrites ES.
				if(Boss1 == true) {
					
						StartCoroutine("Paten1");
				}

				if(Boss2 == true) {

						StartCoroutine("Paten2");
				}

				if(Boss3 == true) {
						
						StartCoroutine("Paten3");
				}

				if(Boss4 == true) {
					
						StartCoroutine("Paten4");
				}

				if(Boss5 == true) {
					
						StartCoroutine("Paten5");
				}
	}

	/// <summary>
	/// The shots run on WP, so they outlive this coroutine. The shot name depends on the flag:
	/// Boss1 uses Shot3, Boss3 uses Shot4 and the others use Shot2.
	/// </summary>
	public IEnumerator Att() {

				Att_Ing = true;

				Ani.SetTrigger("Att");

				if(Boss1 == true) {
						WP.StartCoroutine("Shot3");
				}

				if(Boss2 == true) {
						WP.StartCoroutine("Shot2");
				}

				if(Boss3 == true) {
					WP.StartCoroutine("Shot4");
				}

				if(Boss4 == true) {
					WP.StartCoroutine("Shot2");
				}

				if(Boss5 == true) {
					WP.StartCoroutine("Shot2");
				}		
		yield return new WaitForSeconds(0.01f);
	}

	public IEnumerator Jump() {
				// The force acts through this object's Rigidbody at the next physics step. Once
				// Die sets Jump_Speed to 0, jumps add no force.
				rigidbody.AddForce(new Vector3(0, Jump_Speed, 0));

				Jump_Ing = true;

				Ani.SetTrigger("Jump");
		
				yield return new WaitForSeconds(0.01f);
	}

	void OnTriggerStay(Collider Get) {
		// This runs every physics step while the Player stays inside, so damage repeats for as
		// long as contact lasts.
		if (Get.gameObject.tag == "Player") {
			Get.gameObject.GetComponent<Player_Ctrl>().Hit1(damage);
		}
	}

	/// <summary>
	/// One loop takes about 26 s and attacks four times. Movement totals 9 s to the right and 9 s
	/// to the left, so the moves cancel.
	/// </summary>
	public IEnumerator Paten1() {

			ES = Boss_State.Right;

			yield return new WaitForSeconds(3);

			ES = Boss_State.Wait;

			StartCoroutine("Att");

			yield return new WaitForSeconds(2);

			ES = Boss_State.Left;

			yield return new WaitForSeconds(3);

			ES = Boss_State.Right;
			
			yield return new WaitForSeconds(1);
			
			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(2);
			
			ES = Boss_State.Right;
			
			yield return new WaitForSeconds(2f);
			
			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(2);

			ES = Boss_State.Right;
			
			yield return new WaitForSeconds(3f);
			
			ES = Boss_State.Left;

			yield return new WaitForSeconds(1);

			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(2);
			
			ES = Boss_State.Left;
			
			yield return new WaitForSeconds(5f);

			StartCoroutine("Paten1");
	}

	public IEnumerator Paten2() {

			// A zero wait still yields one frame, so Right here only turns the boss before Wait
			// holds it still, facing right.
			ES = Boss_State.Right;

			yield return new WaitForSeconds(0);

			ES = Boss_State.Wait;

			StartCoroutine("Att");

			yield return new WaitForSeconds(1);

			ES = Boss_State.Right;

			yield return new WaitForSeconds(2);

			ES = Boss_State.Wait;

			StartCoroutine("Att");

			yield return new WaitForSeconds(1);

			ES = Boss_State.Right;

			yield return new WaitForSeconds(2);

			ES = Boss_State.Left;

			yield return new WaitForSeconds(0);

			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(1);
			
			ES = Boss_State.Left;
			
			yield return new WaitForSeconds(2);
			
			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(1);
			
			ES = Boss_State.Left;
			
			yield return new WaitForSeconds(2);

			StartCoroutine("Paten2");
	}

	/// <summary>
	/// Each loop moves left for 2.5 s and right for 1.5 s, with a one-frame Wait between. That is a
	/// net 1 s to the left, or 2 units at Run_Speed 2, and Att is started twice.
	/// </summary>
	public IEnumerator Paten3() {

			StartCoroutine("Att");
			
			ES = Boss_State.Left;
			
			yield return new WaitForSeconds(2.5f);
			
			ES = Boss_State.Wait;
			
			StartCoroutine("Att");

			yield return new WaitForSeconds(0);
			
			ES = Boss_State.Right;
			
			yield return new WaitForSeconds(1.5f);

			StartCoroutine("Paten3");
	}

	/// <summary>
	/// Jump keeps the current ES, so the boss keeps running while in the air. Left and right travel
	/// each total 10 s, and each loop attacks six times.
	/// </summary>
	public IEnumerator Paten4() {

			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(1.5f);

			ES = Boss_State.Left;

			yield return new WaitForSeconds(2);

			StartCoroutine("Jump");

			yield return new WaitForSeconds(1);

			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(1.5f);
			
			ES = Boss_State.Left;
			
			yield return new WaitForSeconds(2);

			ES = Boss_State.Right;
			
			yield return new WaitForSeconds(0);
			
			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(1.5f);
			
			ES = Boss_State.Right;
			
			yield return new WaitForSeconds(2);
			
			StartCoroutine("Jump");
			
			yield return new WaitForSeconds(1);
			
			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(1.5f);
			
			ES = Boss_State.Right;
			
			yield return new WaitForSeconds(2);
			
			ES = Boss_State.Left;

			yield return new WaitForSeconds(0);

			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(1.5f);
			
			ES = Boss_State.Left;
			
			yield return new WaitForSeconds(5);

			ES = Boss_State.Right;
			
			yield return new WaitForSeconds(0);
			
			ES = Boss_State.Wait;
			
			StartCoroutine("Att");
			
			yield return new WaitForSeconds(1.5f);
			
			ES = Boss_State.Right;
			
			yield return new WaitForSeconds(5);
			
			ES = Boss_State.Left;

			yield return new WaitForSeconds(0);

			StartCoroutine("Paten4");
	}

	/// <summary>
	/// Each leg lasts 6.8 s: 1 s of running, then jumps spaced 1.6 s apart, then 1 s more. The four
	/// legs alternate left and right, with an attack after each.
	/// </summary>
	public IEnumerator Paten5() {
		ES = Boss_State.Left;
		
		yield return new WaitForSeconds(1);
		StartCoroutine("Jump");

		yield return new WaitForSeconds(1.6f);
		
		StartCoroutine("Jump");

		yield return new WaitForSeconds(1.6f);

		StartCoroutine("Jump");

		yield return new WaitForSeconds(1.6f);

		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1);
		
		ES = Boss_State.Right;
		
		yield return new WaitForSeconds(0);
		
		ES = Boss_State.Wait;
		
		StartCoroutine("Att");

		yield return new WaitForSeconds(1);
		
		ES = Boss_State.Right;
		
		yield return new WaitForSeconds(1);
		
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1.6f);
		
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1.6f);
		
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1.6f);
		
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1);
		
		ES = Boss_State.Left;
		
		yield return new WaitForSeconds(0);
		
		ES = Boss_State.Wait;
		
		StartCoroutine("Att");
		
		yield return new WaitForSeconds(1);
		
		ES = Boss_State.Left;
		
		yield return new WaitForSeconds(1);
		
		StartCoroutine("Jump");
		// Two Jump calls in the same frame add their forces together, for example 2 × 555 = 1110
		// upward in that step, so these jumps push harder.
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1.6f);
		
		StartCoroutine("Jump");
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1.6f);
		
		StartCoroutine("Jump");
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1.6f);
		
		StartCoroutine("Jump");
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1);
		
		ES = Boss_State.Right;
		
		yield return new WaitForSeconds(0);
		
		ES = Boss_State.Wait;
		
		StartCoroutine("Att");
		
		yield return new WaitForSeconds(1);
		
		ES = Boss_State.Right;
		
		yield return new WaitForSeconds(1);
		
		StartCoroutine("Jump");
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1.6f);
		
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1.6f);
		
		StartCoroutine("Jump");
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1.6f);
		
		StartCoroutine("Jump");
		
		yield return new WaitForSeconds(1);
		
		ES = Boss_State.Left;
		
		yield return new WaitForSeconds(0);
		
		ES = Boss_State.Wait;
		
		StartCoroutine("Att");
		
		yield return new WaitForSeconds(1);

			StartCoroutine("Paten5");
	}
}
