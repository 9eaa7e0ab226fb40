/*
 * Turns Enemy7 to face the object named Player, which is looked up in Start. The facing follows
 * the sign of the x offset each frame. When the Player enters the trigger, the Att animation
 * trigger fires.
 */
using UnityEngine;

public class E_Att_BG : MonoBehaviour {

	public Animator Ani;

	public float XX1;

	public GameObject Player;

	public GameObject Enemy7;

	void Start () {

		Player = GameObject.Find ("Player"); 


	}
	
	void Update () {

		XX1 = transform.position.x - Player.gameObject.transform.position.x;

		if(XX1 >= 0)
		{	
			Enemy7.transform.eulerAngles = new Vector3 (0,0,0);
		}

		else
		{
			Enemy7.transform.eulerAngles = new Vector3 (0,180f,0);
		}

	}

	void OnTriggerEnter (Collider get) {

		if(get.gameObject.tag =="Player")
		{

		Ani.SetTrigger("Att");

		}
	}


}
