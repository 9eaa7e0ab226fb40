/*
 * Falling coin that is collected by the player or on landing. OnEnable resets it for reuse, and
 * Update drops it at DownSpeed until its own trigger touches Load or Load2 ground (Down_ON1).
 * Destroy_EXE credits Coin_EXP to the Level_Manager, saves the total, shows a rising amount label
 * and effect, and deactivates the coin 0.6 seconds later. The Coin2 helper drives Down_ON2.
 */
using UnityEngine;
using System.Collections;

public class Coin : MonoBehaviour {

	public GameObject Coin_Img; 

	public GameObject Coin_Fx;

	public TextMesh Coin_Mesh;

	public GameObject Coin_Mesh_OBJ;

	public int Coin_EXP;

	public bool Coin_Mesh_OBJ_UP;

	public bool Down_ON1;

	public bool Down_ON2;

	public float DownSpeed = -5f;

	public bool Update_own;

	public Level_Manager LM;

	void Start () {
	
	}

	void OnEnable () {

			Coin_Mesh_OBJ.transform.position = transform.position + new Vector3(0f,1f,0f);

			GetComponent<BoxCollider>().enabled = true;

			Coin_Img.SetActive(true);

			Coin_Mesh_OBJ_UP = false;

			Coin_Mesh_OBJ.SetActive(false);
			
			Coin_Fx.SetActive(false);

			Down_ON1 = false;

			Down_ON2 = true;
	

	}
	
	// Update is called once per frame
	void Update () {

		// Both halves of the condition need Down_ON1 false, so Down_ON2 has no effect here.
		// DownSpeed is negative, so translating along up moves the coin down.
		if(Down_ON1 == false && Down_ON2 == false || Down_ON1 == false && Down_ON2 == true)
		{
			transform.Translate(Vector3.up * DownSpeed * Time.deltaTime);
		}

		// Ground under both the body and the Coin2 helper collects the coin. Destroy_EXE sets both
		// flags true, so this does not start it again next frame.
		if(Down_ON1 == true && Down_ON2 == false || Update_own == true)
		{
			StartCoroutine("Destroy_EXE");

			Update_own = false;
		}
		
		if(Coin_Mesh_OBJ_UP == true)
		{		
			Coin_Mesh_OBJ.transform.Translate(Vector3.up * 2f * Time.deltaTime);
		}
	}

	void OnTriggerEnter (Collider Get) {

		if(Get.gameObject.tag == "Load" || Get.gameObject.tag == "Load2")
		{
			Down_ON1 = true;
		}

		if(Get.gameObject.tag == "Player")
		{
			StartCoroutine("Destroy_EXE");
		}

	}
	
	void OnTriggerExit (Collider Get) {
		
		if(Get.gameObject.tag == "Load" || Get.gameObject.tag == "Load2")
		{
			Down_ON1 = false;
		}

	}

	public IEnumerator Destroy_EXE () {
		
		GetComponent<BoxCollider>().enabled = false;

		LM.Coin_point += Coin_EXP;

		LM.coin_EXE ();

		Coin_Img.SetActive(false);

		PlayerPrefs.SetFloat("Coin", LM.Coin_point);

		Coin_Mesh.text = string.Format("{0}", Coin_EXP);

		Coin_Mesh_OBJ_UP = true;
		
		Coin_Mesh_OBJ.SetActive(true);
		
		Coin_Fx.SetActive(true);

		Down_ON1 = true;

		Down_ON2 = true;

		yield return new WaitForSeconds(0.6f);
		
		gameObject.SetActive(false);

	}
}
