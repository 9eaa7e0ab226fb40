/*
 * Respawning enemy holder. It shows en when the player is inside a box around this spawner and
 * hides en once en is 9 or more units from the player on either axis. When Live is cleared it runs
 * a timed respawn: restore full HP, hide, wait, show a regen effect, then place en back here.
 */
using UnityEngine;
using System.Collections;

public class aaaaaa : MonoBehaviour {
	public float XX;
	public float YY;
	public float XXX;
	public float YYY;
	public bool En_On=false;
	public bool Live=false;
	public bool Live2=false;
	public bool Rezen_Ing=false;
	public GameObject en;
	public GameObject Regen1;
	public GameObject Player;
	public Enemy_State ES;
	public Damage_Ctrl EPC;
	public float Regen_Dis;
	public int Dis;
	public int Dis2;
	
	
	void Start () {
	
	}
	
	void OnEnable () {
		Rezen_Ing=false;
	}
		
		
	void Update () {
		// Clearing Live from outside starts one respawn, and Live is set back at once so only one
		// respawn starts per clear.
		if(Live==false){
			StartCoroutine(Die2());
			Live=true;
		}
		XX=transform.position.x-Player.gameObject.transform.position.x;
		YY=transform.position.y-Player.gameObject.transform.position.y;
		// The box is ±Dis on x but narrowed by Dis2 on y; with Dis 10 and Dis2 4, the player must
		// be within 10 units across and 6 up or down.
		if(XX<=Dis&&XX>=-Dis&&YY<=Dis-Dis2&&YY>=-Dis+Dis2&&Rezen_Ing==false){
			en.SetActive(true);
			En_On=true;
		}
		if(En_On==false){
			en.SetActive(false);
		}
		// Uses the offset stored on the previous frame. Clearing En_On hides en on the next frame
		// unless the box test shows it again first.
		if(XXX>=9||XXX<=-9||YYY>=9||YYY<=-9){
			XXX=0;YYY=0;
			En_On=false;
		}
		if(En_On==true){
			XXX=en.transform.position.x-Player.gameObject.transform.position.x;
			YYY=en.transform.position.y-Player.gameObject.transform.position.y;
		}
	}
	
	
	
	/// <summary>
	/// Rezen_Ing keeps the box test from showing en during the Regen_Dis wait plus the 1.5 s
	/// effect.
	/// </summary>
	public IEnumerator Die2(){//리젠
		Rezen_Ing=true;
		EPC.Hp=EPC.Max_Hp;
		en.SetActive(false);
		yield return new WaitForSeconds(Regen_Dis);
		Regen1.transform.position = transform.position;
		Regen1.transform.rotation = transform.rotation;
		Regen1.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		en.transform.position =gameObject.transform.position;
		en.SetActive(true);
		Rezen_Ing=false;
	}
	
	
}
