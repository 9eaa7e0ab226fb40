/*
 * Pickup that sets the saved progress value to a fixed step. Each enabled flag KM_BUGG0, KM_BUGG1
 * and KM_BUGG2 has its own PlayerPrefs key. Touching the Player marks that key as 1, sets KM.Km to
 * 98, 99 or 100, refreshes both KM texts and saves Km. Start hides the object once any enabled
 * flag's key already holds exactly 1.
 */
using UnityEngine;

public class Bug_KM : MonoBehaviour {

	public string A;

	public float AA;

	public float B;

	public float C;

	public km KM;

	public bool KM_BUGG0;

	public bool KM_BUGG1;

	public bool KM_BUGG2;


	// Use this for initialization
	void Start () {
	
		 if (KM_BUGG0 == true)
		 {
			AA = PlayerPrefs.GetFloat("KM_BUGG0", AA);
			
			if(AA == 1)
			{
				gameObject.SetActive(false);
			}	
		}

		 if (KM_BUGG1 == true)
		 {
			B = PlayerPrefs.GetFloat("KM_BUGG1", B);
			
			if(B == 1)
			{
				gameObject.SetActive(false);
			}	
		}

		 if (KM_BUGG2 == true)
		 {
			C = PlayerPrefs.GetFloat("KM_BUGG2", C);
			
			if(C == 1)
			{
				gameObject.SetActive(false);
			}

		}

		 

	}
	
	void OnTriggerEnter (Collider Get) {
		
		 if(Get.CompareTag("Player"))
		 {
			if( KM_BUGG1 == true) {
			
				B = 1;
			
				PlayerPrefs.SetFloat("KM_BUGG1", B);
				
				KM.Km = 99f;
				
				// N1 gives one decimal place, so 99 shows as 99.0.
				KM.Km_Text.text = string.Format("달성률 {0:N1}%", KM.Km);
				
				KM.Km_Ment_Text.text = string.Format("{0:N1}%", KM.Km);
				
				PlayerPrefs.SetFloat("Km", KM.Km);
				
				gameObject.SetActive(false);
			}
		 }
		 
		 
		 if(Get.CompareTag("Player"))
		 {
			if( KM_BUGG2 == true) {
			
				C = 1;
			
				PlayerPrefs.SetFloat("KM_BUGG2", C);
				
				KM.Km = 100f;
				
				KM.Km_Text.text = string.Format("달성률 {0:N1}%", KM.Km);
				
				KM.Km_Ment_Text.text = string.Format("{0:N1}%", KM.Km);
				
				PlayerPrefs.SetFloat("Km", KM.Km);
				
				gameObject.SetActive(false);
			}
		 }
		
		// Blocks run in the order BUGG1, BUGG2, BUGG0, and SetActive(false) does not end this
		// call. With several flags set, the last block wins: BUGG1 and BUGG0 together leave Km at
		// 98.
		if(Get.CompareTag("Player"))
		 {
			if(KM_BUGG0 == true) {
			
				AA = 1;
			
				PlayerPrefs.SetFloat("KM_BUGG0", AA);
				
				KM.Km = 98f;
				
				KM.Km_Text.text = string.Format("달성률 {0:N1}%", KM.Km);
				
				KM.Km_Ment_Text.text = string.Format("{0:N1}%", KM.Km);
				
				PlayerPrefs.SetFloat("Km", KM.Km);
				
				gameObject.SetActive(false);
			}
		 }
		
	}
}
