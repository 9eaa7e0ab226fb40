/*
 * Enemy projectile that flies forward at Speed, with an extra forward push from the rigidbody on
 * enable when Rigid is set. Touching the Player by trigger or collision calls Player_Ctrl.Hit1
 * with damage. The shot then deactivates unless E_destroy is set.
 */
using UnityEngine;

public class E_Shot : MonoBehaviour {

	public bool Rigid;

	public bool E_destroy;

	public float Speed = 5f; 

	public float damage = 5f;
	
	void OnEnable () {

		if(Rigid == true)
		{
			rigidbody.AddForce(transform.forward * 77f * 1f);
		}
		
		
	}

	void Start () {
	
	}
	
	void Update () {
	
		transform.Translate(Vector3.forward * Speed * Time.deltaTime);
		
	}

	void OnTriggerEnter (Collider Get) {
	
		
		if(Get.gameObject.CompareTag("Missile")){
		}
		
		
		if(Get.gameObject.CompareTag("Player")){
			
			Get.gameObject.GetComponent<Player_Ctrl>().Hit1(damage);
			
			if(E_destroy == false) {
				
			gameObject.SetActive(false);
			}
		
		}
		
	}

	void OnCollisionEnter (Collision Get) {

	 	if(Get.gameObject.CompareTag("Missile")){
			}

	 	if(Get.gameObject.CompareTag("Player")){

		Get.gameObject.GetComponent<Player_Ctrl>().Hit1(damage);

		if(E_destroy == false) {

		gameObject.SetActive(false);

			}
		}
	}
}
