/*
 * Fires pooled bullets in a self-restarting loop while the object is enabled. Each shot puts the
 * current slot of every enabled pool at ShotPoint and activates it, then advances one shared
 * Counter. Counter wraps at 5, or at 10 when Sum1_B is set, so each enabled pool needs at least
 * that many entries.
 */
using UnityEngine;
using System.Collections;

public class Sum_Weapone : MonoBehaviour 
{
	public GameObject Bullet;
	public Transform ShotPoint;
	public int Counter; 
	public GameObject[] bullet0;
	public GameObject[] bullet1;
	public GameObject[] bullet2;
	public GameObject[] bullet3;
	public GameObject[] bullet4;
	public GameObject[] bullet5;
	public GameObject[] bullet6;
	public GameObject[] bullet7;
	public GameObject[] bullet8;
	public bool Sum0_B, Sum1_B, Sum2_B, Sum3_B, Sum4_B, Sum5_B, Sum6_B, Sum7_B;
	public float Dis = 0.3f;
	/// <summary>
	/// Unity stops an object's coroutines when it is disabled, so each enable starts a fresh firing
	/// chain.
	/// </summary>
	void OnEnable()
	{
		StartCoroutine("Shot1");
	}

	public IEnumerator Shot1()
	{
		if(Sum0_B){
			bullet0[Counter].transform.position = ShotPoint.position;
			bullet0[Counter].transform.rotation = ShotPoint.rotation;
			bullet0[Counter].SetActive(true);
		}
		if(Sum1_B){
			bullet1[Counter].transform.position = ShotPoint.position;
			bullet1[Counter].transform.rotation = ShotPoint.rotation;
			bullet1[Counter].SetActive(true);
		}
		if(Sum2_B){
			bullet2[Counter].transform.position = ShotPoint.position;
			bullet2[Counter].transform.rotation = ShotPoint.rotation;
			bullet2[Counter].SetActive(true);
		}
		if(Sum3_B){
			bullet3[Counter].transform.position = ShotPoint.position;
			bullet3[Counter].transform.rotation = ShotPoint.rotation;
			bullet3[Counter].SetActive(true);
		}
		if(Sum4_B){
			bullet4[Counter].transform.position = ShotPoint.position;
			bullet4[Counter].transform.rotation = ShotPoint.rotation;
			bullet4[Counter].SetActive(true);
		}
		if(Sum5_B){
			bullet5[Counter].transform.position = ShotPoint.position;
			bullet5[Counter].transform.rotation = ShotPoint.rotation;
			bullet5[Counter].SetActive(true);
		}
		if(Sum6_B){
			bullet6[Counter].transform.position = ShotPoint.position;
			bullet6[Counter].transform.rotation = ShotPoint.rotation;
			bullet6[Counter].SetActive(true);
		}
		if(Sum7_B){
			bullet7[Counter].transform.position = ShotPoint.position;
			bullet7[Counter].transform.rotation = ShotPoint.rotation;
			bullet7[Counter].SetActive(true);
		}
		
		// Example: with Sum1_B false, Counter runs 0, 1, 2, 3, 4 and wraps from 5 to 0. With
		// Sum1_B true, it wraps from 10 to 0.
		Counter++;
		if(Counter == 5 && !Sum1_B)
		{
			Counter = 0;
		}
		if(Counter == 10 && Sum1_B)
		{
			Counter = 0;
		}
		// The coroutine waits first and then starts a new copy of itself, so shots come Dis
		// seconds apart (0.3 by default).
		yield return new WaitForSeconds(Dis);
		StartCoroutine("Shot1");
	}

	/// <summary>
	/// Spawns a new copy of Bullet after half a second, facing along ShotPoint.forward; nothing in
	/// this class starts it.
	/// </summary>
	public IEnumerator Shot2()
	{
		yield return new WaitForSeconds(0.5f);
		Instantiate(Bullet,ShotPoint.position,Quaternion.LookRotation(ShotPoint.forward));
	}
}
