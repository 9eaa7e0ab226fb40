using UnityEngine;

public class km : MonoBehaviour {
public float Km;//처음 UI
public TextMesh Km_Text;//처음 UI
public TextMesh Km_Ment_Text;//처음 UI

	void Start () {
		Km=PlayerPrefs.GetFloat("Km",Km);//초기화
		Km_Text.text = string.Format("달성률 {0:N0}%", Km);
		Km_Ment_Text.text = string.Format("{0:N0}%", Km);
	}
	
	public void Km_Exe(){//xp 생겨나는곳
		if(Km<=96f){
		Km=Km+(0.235f);
		}
		Km_Text.text = string.Format("달성률 {0:N0}%", Km);
		Km_Ment_Text.text = string.Format("{0:N0}%", Km);
		PlayerPrefs.SetFloat("Km",Km);//초기화
	}
}
