/*
 * Keeps en active only while the player is within Dis on both axes, or while On is set. For the
 * first second after Start, Dis is 100000, so en is active wherever the player is; after that it
 * drops to 10.
 */
using UnityEngine;
using System.Collections;

public class Tent_Dis : MonoBehaviour 
{
	public float XX, YY;
	public bool On;
	public GameObject en, Player; 
	public Enemy_State ES;
	public bool Reset;
	public float Dis;
	// Use this for initialization
	void Start () 
	{
		StartCoroutine("Tent_Active");
	}
	
	// Update is called once per frame
	void Update () 
	{
		XX = transform.position.x - Player.gameObject.transform.position.x;
		YY = transform.position.y - Player.gameObject.transform.position.y;
		
		if(XX <= Dis && XX >= -Dis && YY <= Dis && YY >= -Dis || On){
			en.SetActive(true);
		}
		else{
			en.SetActive(false);
		}
	}

	public IEnumerator PosReset()
	{
		en.transform.position = gameObject.transform.position;
		yield return new WaitForSeconds(0);
	}

	public IEnumerator Tent_Active()
	{
		Dis = 100000;
		yield return new WaitForSeconds(1);
		Dis = 10;
	}

}
