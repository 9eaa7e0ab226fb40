/*
 * Player-targeted magic. Magic1 starts at its parent and homes on the Player at Speed, while
 * Magic2 appears at the Player's position. Touching the Player deals damage. A Magic1 shot
 * disappears on hit: it is deactivated on a trigger but destroyed on a collision.
 */
using UnityEngine;

public class E_U_Shot : MonoBehaviour {

	public GameObject Player;

	public bool Magic1;

	public bool Magic2;

	public float Speed = 5f; 
	
	public float damage = 5f;

	void OnEnable () {

		if(Magic1 == true)	
		{
			transform.position = transform.parent.transform.position;
		}

		// Player is found by name on each enable, before Magic2 uses it.
		Player = GameObject.Find("Player");

		if(Magic2 == true)	
		{
			transform.position = Player.transform.position;
		}
		
		
	}

	void Start () {
	
	}
	
	void Update () {

		if(Magic1 == true)	
		{
			transform.position = Vector3.MoveTowards (transform.position, Player.transform.position, Time.deltaTime * Speed);
		}

		
	}
	
	void OnTriggerEnter (Collider Get) {
		
		if(Get.gameObject.tag == "Player"){
			
			Get.gameObject.GetComponent<Player_Ctrl>().Hit1(damage);


			if(Magic1 == true)	
			{
				gameObject.SetActive(false);	
			}
		}
	}
	
	void OnCollisionEnter (Collision Get) {
		
		if(Get.gameObject.tag == "Player"){
			
			Get.gameObject.GetComponent<Player_Ctrl>().Hit1(damage);

			if(Magic1 == true)	
			{
					
				Destroy(gameObject);
			}
			
		}
	}
}
