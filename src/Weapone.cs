/*
 * Fires projectiles from the ShotPoint muzzle. Shot1 spawns new Bullet clones in an endless loop
 * with sound, Shot2 reuses the Bullet object itself after 0.2 s, and Stone_Shot reuses Bullet2 at
 * once.
 */
using UnityEngine;
using System.Collections;

public class Weapone : MonoBehaviour {
	public GameObject Bullet;//총알
	public GameObject Bullet2;//스톤
	public Transform ShotPoint;//총구
	public AudioClip Weapone_SD;
	public float Dis=0.3f;//시간

	void Start () {
	}
	
	void Update () {
	}
	
	//총3개
	public IEnumerator Shot1(){
		Instantiate(Bullet,ShotPoint.position,Quaternion.LookRotation(ShotPoint.forward));
		audio.clip=Weapone_SD;
		audio.Play();
		// The sound plays only on the first shot of each pair.
		yield return new WaitForSeconds(Dis);
		Instantiate(Bullet,ShotPoint.position,Quaternion.LookRotation(ShotPoint.forward));
		yield return new WaitForSeconds(Dis);
		// Restarts itself, so firing continues until the coroutine is stopped or the object is
		// disabled; with the default Dis of 0.3 this gives one bullet every 0.3 s.
		StartCoroutine("Shot1");
	}
	
	//이벤터 무기
	public IEnumerator Shot2(){
		yield return new WaitForSeconds(0.2f);
		Bullet.transform.position=ShotPoint.position;
		Bullet.transform.rotation=ShotPoint.rotation;
		Bullet.SetActive(true);
	}
	
	
	//돌팅겨
	
	public void Stone_Shot(){
		Bullet2.transform.position=ShotPoint.position;
		Bullet2.transform.rotation=ShotPoint.rotation;
		Bullet2.SetActive(true);
	}
}
