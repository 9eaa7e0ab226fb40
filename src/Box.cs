/*
 * A box that opens when hit. A "Sword" trigger plays Hit_SD, shows Hit just in front, hides Rock
 * and shows Open and In. Nothing stops later hits from replaying this.
 */
using UnityEngine;

public class Box : MonoBehaviour {

	public GameObject Rock;
	public GameObject Open;
	public GameObject Hit;

		public AudioClip Hit_SD;

		public GameObject In;
		
		void OnTriggerEnter(Collider Get){
				if(Get.gameObject.tag == "Sword") {

						audio.clip = Hit_SD;

						audio.Play();

						Hit.transform.position = transform.position + new Vector3(0,0,-2);
					
						Hit.transform.rotation = transform.rotation;
					
						Hit.SetActive(true);

						Rock.SetActive(false);
			
						Open.SetActive(true);

						In.SetActive(true);
				}
		}


}
