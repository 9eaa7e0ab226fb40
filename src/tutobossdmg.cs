/*
 * When a collider tagged Sword enters, places the hit effect at Enemy offset by -2 on z. It then
 * plays the hit sound and tints the sprite red for 0.13 seconds.
 */
using UnityEngine;
using System.Collections;

public class tutobossdmg : MonoBehaviour {
	public GameObject Enemy;//적활성화
	public GameObject Hit;//히트
	public Animator Ani;//히트이펙트
	public AudioClip Hit_SD;//히트사운드

	void Start () {
		
	}
	
	void OnEnable(){
	}
	
	void Update () {
	}
	
	void OnTriggerEnter(Collider Get){
		if(Get.gameObject.CompareTag("Sword")){
			// A new coroutine starts on every hit, so overlapping hits run in parallel and the
			// last one to finish restores white.
			StartCoroutine("Hit1");
		}
	}
	public IEnumerator Hit1(){
		Hit.transform.position = Enemy.transform.position +new Vector3(0,0,-2);
		Hit.transform.rotation = Enemy.transform.rotation;
		Hit.SetActive(true);//이펙트
		
		audio.clip=Hit_SD;//히트사운드
		audio.Play();//히트사운드
		
		SpriteRenderer Sprite = Ani.GetComponent <SpriteRenderer>();
		// Reading material on a renderer gives it its own material instance, so only this sprite
		// changes color.
		Sprite.material.color = new Color(1, 0.3f, 0.3f, 1);//붉은 색깔
		
		yield return new WaitForSeconds(0.13f);
		Sprite.material.color = new Color(1, 1, 1, 1);//원래 색깔
	}
}
