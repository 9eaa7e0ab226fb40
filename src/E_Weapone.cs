/*
 * Enemy weapon with four firing patterns, started as coroutines by name. Shot1 keeps instantiating
 * copies of Bullet at ShotPoint. Shot2, Shot3 and Shot4 reposition and activate existing bullet
 * objects after a Dis2 delay. Start swaps Bullet for the Boss6_Weapone1 resource when WS selects
 * it.
 */
using UnityEngine;
using System.Collections;

public class E_Weapone : MonoBehaviour {

	public GameObject Bullet;

	public GameObject[] Bullet1;

	public GameObject[] Bullet3;

	public float Dis =0.3f;

	public float Dis2 =0.5f;

	public Transform ShotPoint;

	public int Counter;

	public E_Weapone_Stat WS;

	
	public AudioClip Weapone_SD;

	void Start () {

		if(WS == E_Weapone_Stat.Boss6_Weapone1)
		{
			Bullet = Resources.Load ("Boss6_Weapone1") as GameObject;
		}


	}
	
	void Update () {
	
	}


	public IEnumerator Shot1 () {

		Instantiate(Bullet,  ShotPoint.position, Quaternion.LookRotation(ShotPoint.forward));
		
		yield return new WaitForSeconds(Dis);

		Instantiate(Bullet,  ShotPoint.position, Quaternion.LookRotation(ShotPoint.forward));

		yield return new WaitForSeconds(Dis);

		// Shot1 restarts itself, so it fires two bullets every 2×Dis seconds until stopped; with
		// Dis at 0.3 that is one shot every 0.3 seconds.
		StartCoroutine("Shot1");

	}

	/// <summary>
	/// Reuses the single Bullet object, so calling again before it hides moves the same bullet back
	/// to ShotPoint.
	/// </summary>
	public IEnumerator Shot2 () {

		yield return new WaitForSeconds(Dis2);

		Bullet.transform.position = ShotPoint.position;

		Bullet.transform.rotation = ShotPoint.rotation;

		Bullet.SetActive(true);

	}

	public IEnumerator Shot3 () {

		
		yield return new WaitForSeconds(Dis2);

		// Fires Bullet1[0] to [6] Dis apart, so the array needs at least seven entries. With the
		// defaults, the last one leaves 0.5 + 6×0.3 = 2.3 seconds after the start.
		Bullet1[0].transform.position = ShotPoint.position;
		
		Bullet1[0].transform.rotation = ShotPoint.rotation;
		
		Bullet1[0].SetActive(true);

		yield return new WaitForSeconds(Dis);

		Bullet1[1].transform.position = ShotPoint.position;
		
		Bullet1[1].transform.rotation = ShotPoint.rotation;
		
		Bullet1[1].SetActive(true);

		yield return new WaitForSeconds(Dis);

		Bullet1[2].transform.position = ShotPoint.position;
		
		Bullet1[2].transform.rotation = ShotPoint.rotation;
		
		Bullet1[2].SetActive(true);

		yield return new WaitForSeconds(Dis);

		Bullet1[3].transform.position = ShotPoint.position;
		
		Bullet1[3].transform.rotation = ShotPoint.rotation;
		
		Bullet1[3].SetActive(true);

		yield return new WaitForSeconds(Dis);

		Bullet1[4].transform.position = ShotPoint.position;
		
		Bullet1[4].transform.rotation = ShotPoint.rotation;
		
		Bullet1[4].SetActive(true);

		yield return new WaitForSeconds(Dis);

		Bullet1[5].transform.position = ShotPoint.position;
		
		Bullet1[5].transform.rotation = ShotPoint.rotation;
		
		Bullet1[5].SetActive(true);

		yield return new WaitForSeconds(Dis);

		Bullet1[6].transform.position = ShotPoint.position;
		
		Bullet1[6].transform.rotation = ShotPoint.rotation;
		
		Bullet1[6].SetActive(true);

		yield return new WaitForSeconds(Dis);


	}

	public IEnumerator Shot4 () {

		yield return new WaitForSeconds(Dis2);

		// Fires one Bullet3 entry per call in turn. Counter wraps at 3, so only entries 0 to 2 are
		// used.
		Bullet3[Counter].transform.position = ShotPoint.position;
		
		Bullet3[Counter].transform.rotation = ShotPoint.rotation;
		
		Bullet3[Counter].SetActive(true);

		Counter ++;

		if(Counter == 3)
		{
			Counter = 0;
		}
	}
}
