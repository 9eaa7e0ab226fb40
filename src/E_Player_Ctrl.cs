/*
 * Enemy behaviour driven by self-restarting coroutines. OnEnable returns the enemy to RePoint and
 * starts the Att loop, plus Jump, Move1 or Move2 when Jump_EXE, LR_Move or UD_Move is set. The
 * loops flip ES and the Up/Down flags, and Update turns those into movement and facing, with
 * optional chasing (U_Move) or returning to EM (U_Move2). Damage_Ctrl and E_Ani_Ctrl change
 * Run_Speed and Jump_Ing from outside.
 */
using UnityEngine;
using System.Collections;

public class E_Player_Ctrl : MonoBehaviour {

	public float Run_Speed =2f; 

	public aaaaaa EM;  

	public float XX1;

	public Transform RePoint;

	public GameObject Enemy; 

	public GameObject Hit;

	public GameObject Dead1;

	public Transform Run;
	
	public float Real_Speed;

	public Enemy_State ES;
	
	public bool Jump_Ing;

	public Animator Ani;

	public E_Weapone WP;

	public bool RanDom_Move;

	public bool Att_Ing;	//현재 공격중

	public GameObject Player;

	public bool LR_Move;	//좌우로 움직임

	public bool UD_Move;	//상하로 움직임

	public bool U_Move;		//상대방 쫒아감

	public bool U_Move2;

	public bool Up;

	public bool Down;

	public bool Jump_EXE;	//점프함

	public bool Fly;

	public bool Att_Wait;	//공격함

	public float RanDom_R;

	public Coin Cn;

	public float Up_Speed =2f;

	public float U_Speed =2f;

	public float damage = 5f;

	public float M_Distance = 2f; 

	public float J_Distance = 2f;

	public float A_Distance = 2f; 

	public float M2_Distance = 2f; 

	void Start () {
	}
	
	
	void Update () {

		if(Fly == false)
		{
			// XX1 is own x minus player x, so 0 or more means the player is to the left. With Fly
			// set, XX1 keeps its last value.
			XX1 = transform.position.x - Player.gameObject.transform.position.x;
		}		

		if(U_Move2 == true)
		{
			if(XX1 >= 0)
			{	
				Run.transform.eulerAngles = new Vector3 (0,0,0);
			}
			
			else
			{
				Run.transform.eulerAngles = new Vector3 (0,180f,0);
			}

			transform.position = Vector3.MoveTowards (transform.position, EM.transform.position, Time.deltaTime * U_Speed );
		}



		if(U_Move == true)
		{

			// Chases only while EM.XX is within ±13 and heads back to EM from ±14 outward. In
			// between, for example at 13.5, the enemy only turns.
			if(EM.XX <= 13 && EM.XX >= -13)
			{
			transform.position = Vector3.MoveTowards (transform.position, Player.transform.position + new Vector3(0,0,0), Time.deltaTime * U_Speed );
			}
			
			if(XX1 >= 0)
			{	
				Run.transform.eulerAngles = new Vector3 (0,0,0);
			}
			
			else
			{
				Run.transform.eulerAngles = new Vector3 (0,180f,0);
			}

			if(EM.XX >= 14 || EM.XX <= -14)
			{
			transform.position = Vector3.MoveTowards (transform.position, EM.transform.position, Time.deltaTime * U_Speed );
			}

		}

			if(ES == Enemy_State.Wait)
			{

			}
			
			// The horizontal state and Up/Down act independently on Enemy, so patrol and vertical
			// bobbing combine. A y rotation of 0 faces left and 180 faces right.
			if(ES == Enemy_State.Left)
			{
				Enemy.transform.Translate(Vector3.left * Run_Speed * Time.deltaTime);

				Run.transform.eulerAngles = new Vector3 (0,0,0);

			}
			
			if(ES == Enemy_State.Right)
			{
				Enemy.transform.Translate(Vector3.right * Run_Speed * Time.deltaTime);

				Run.transform.eulerAngles = new Vector3 (0,180f,0);

			}
			
			if(Up == true)
			{
				Enemy.transform.Translate(Vector3.up * Up_Speed * Time.deltaTime);

			}

			if(Down == true)
			{

				Enemy.transform.Translate(Vector3.down * Up_Speed * Time.deltaTime);
			}

			
			if(ES == Enemy_State.Hit)
			{
			
			}

	}

	void OnEnable () {

		// Disabling stops the loops, so each enable snaps back and starts them anew.
		transform.position = RePoint.position;

		if(Jump_EXE == true)
		{
			StartCoroutine("Jump");
		}

		StartCoroutine("Att");

		if(LR_Move == true)
		{
			StartCoroutine("Move1");
		}

		if(UD_Move == true)
		{
			StartCoroutine("Move2");
		}

	}

	public IEnumerator Move1 () {

		ES = Enemy_State.Left;
		
		if(RanDom_Move == true)
		{
			// When random, both legs wait the same RanDom_R, and nothing in this class changes
			// RanDom_R.
			yield return new WaitForSeconds(RanDom_R);
		}
		
		else
		{	
		 
		     yield return new WaitForSeconds(M_Distance);
		}
		
		 	 ES = Enemy_State.Right;
		     
			if(RanDom_Move == true)
			{
		 	yield return new WaitForSeconds(RanDom_R);
			}
		
			else
			{
		     yield return new WaitForSeconds(M_Distance);
		     }
		     
		     StartCoroutine("Move1");
	}

	 public IEnumerator Move2 () {
	 
	 	Up = true;
		
		Down = false;
		
			if(RanDom_Move == true)
			{
		 	yield return new WaitForSeconds(RanDom_R);
			}
		
			else
			{
		     yield return new WaitForSeconds(M2_Distance);
			}
		
		 	 Up = false;
		
		 	 Down = true;
		     
			if(RanDom_Move == true)
			{
		 		yield return new WaitForSeconds(RanDom_R);
			}
		
			else
			{
		     	yield return new WaitForSeconds(M2_Distance);
		     }
		     
		     StartCoroutine("Move2");
	 }
	
	 public IEnumerator Att () {

		yield return new WaitForSeconds(0);

		if(RanDom_Move == true)
		{
			yield return new WaitForSeconds(RanDom_R);
		}
		
		else
		{	
		 
		     yield return new WaitForSeconds(A_Distance);
		}


		// Attacks only when facing the player: XX1 is 0 or more while moving Left, or 0 or less
		// while moving Right. Att_Wait must also be set.
		if(XX1 >= 0 && ES == Enemy_State.Left && Att_Wait == true  || XX1 <= 0 && ES == Enemy_State.Right && Att_Wait == true )
		{
			Att_Ctrl();

			// Near-zero speed halts the patrol. Damage_Ctrl reads Att_Ing before restoring speed
			// after a hit.
			Run_Speed = 0.001f;

			Att_Ing = true;
			
		}
		
		// Whether or not it attacked, the enemy then turns toward the player.
		if(XX1 >= 0 && ES == Enemy_State.Right)
		{
			ES = Enemy_State.Left;
		}

		if(XX1 <= 0 && ES == Enemy_State.Left)
		{
			ES = Enemy_State.Right;
		}

		// After 1.3 seconds, speed and Att_Ing recover and the cycle repeats.
		yield return new WaitForSeconds(1.3f);

		Run_Speed = Real_Speed;

		Att_Ing = false;

		StartCoroutine("Att");
	}

	 public IEnumerator Jump () {

		yield return new WaitForSeconds(0);
		
		if(RanDom_Move == true)
		{
			yield return new WaitForSeconds(RanDom_R);
		}
		
		else
		{	
		 
		     yield return new WaitForSeconds(J_Distance);
		}

		Jump_Ctrl ();

		StartCoroutine("Jump");

	}

	void Jump_Ctrl () {
		
		// Applies 611 units of upward force per jump. Jump_Ing stays set until E_Ani_Ctrl reports
		// ground.
		rigidbody.AddForce(new Vector3(0,500f + 111f,0));

		Jump_Ing = true;

		Ani.SetTrigger("Att");
		
	}


		void Att_Ctrl () {

		Att_Ing = true;
		
				
		// Mid-jump, no animation or shot plays, though Att_Ing and the speed halt still apply.
		if(Jump_Ing == false)
		{
			Ani.SetTrigger("Att");

			WP.StartCoroutine("Shot2");
		}
	}

	void OnTriggerStay (Collider Get) {

		// Stay runs on every physics step of overlap, so contact damage repeats while touching.
		if(Get.gameObject.CompareTag("Player")){
			
			Get.gameObject.GetComponent<Player_Ctrl>().Hit1(damage);
		}

		// E_pos2 turns the patrol left and E_pos1 turns it right.
		if(Get.gameObject.CompareTag("E_pos2"))
			{

				ES = Enemy_State.Left;
			}

		if(Get.gameObject.CompareTag("E_pos1"))
		{
			ES = Enemy_State.Right;
		}

	}
	

}
