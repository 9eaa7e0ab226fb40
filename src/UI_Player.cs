using UnityEngine;
using System.Collections;

public class UI_Player : MonoBehaviour {
	public int Story_Number;//스토리 번호를 담아둔다.
	public float KM_Number;//캐릭터 처형도
	public int Lang_Number;//언어선택
	public GameObject Lang;//언어선택
	public GameObject KOR_Start;//세이브 포인트 한국어
	public GameObject JAP_Start;//세이브 포인트 일본어
	public GameObject ENG_Start;//세이브 포인트 영어
	public int LANG_SEL_True=0;//언어 선택 판단
	public GameObject Conti;//다시하기
	public GameObject Exit ;//나가기
	public GameObject Reset ;//초기화 박스..
	public GameObject Game_Exit1 ;//게임 종료
	public GameObject Dark ;//어둡게
	public GameObject Reset_Yes ;//초기화 확인
	public GameObject Reset_No ;//초기화 취소
	public GameObject Pouse_Intro ;//정지 인트로
	public GameObject Back_BG ;//배경
	public GameObject Loading1 ;//로딩
	public GameObject Game_Butten ;//버튼

	public GameObject Ahlapa_Butten ;//버튼
	public int Ahlpa_Number ;//알라파 소스 확인인
	
	public UIButtonMessage NGUI1 ;
	public float x;
	public float y = -53;

	void Start () {//시작할 때 필요한 것들
		//초기화
		Story_Number=PlayerPrefs.GetInt("Story_Number",Story_Number);//초기화
		if(Story_Number<=-1){
			Lang.SetActive(true);
			LANG_SEL_True=1;
			Pouse_Intro.SetActive(false);
		}
		Lang_Number=PlayerPrefs.GetInt("Lang_Number",Lang_Number);//초기화 언어선택
		if(Lang_Number==0){
			KOR_Start.SetActive(true);
		}
		if(Lang_Number==1){
			ENG_Start.SetActive(true);
		}
		if(Lang_Number==2){
			JAP_Start.SetActive(true);
		}
		KM_Number=PlayerPrefs.GetFloat("Km",KM_Number);
		
		if(KM_Number>=99){
			Ahlapa_Butten.SetActive(true);
		}
	}
	
	void Update () {//실행중
		if(Input.GetKeyDown(KeyCode.Escape)&&LANG_SEL_True==0){
			Pouse();
		}
	}
	
	void OnMouseEnter () {
	}
	void OnMouseUp () {
	}
	void OnMouseExit () {
	}
	void OnMouseDown () {
	}
	
	public void Pouse(){//일시정지
		Conti.SetActive(true);
		Game_Exit1.SetActive(true);
		Dark.SetActive(true);
		Game_Butten.SetActive(false);
		Time.timeScale=0;
		Ahlapa_Butten.SetActive(false);
		
		Pouse_Intro.SetActive(false);
		Reset_Yes.SetActive(false);//초기화 확인
		Reset_No.SetActive(false);//초기화 취소
		Back_BG.SetActive(false);//배경
		
		Lang.SetActive(false);
	}
	
	public void Play(){//다시하기
		Time.timeScale=1;
		Conti.SetActive(false);
		Game_Exit1.SetActive(false);
		Dark.SetActive(false);
		Game_Butten.SetActive(true);
		Pouse_Intro.SetActive(true);
		if(KM_Number>=99){
			Ahlapa_Butten.SetActive(true);
		}
	}
	
	
	
	public void Exit1(){
	}
	
	public void Reset1(){// 초기화
		Ahlapa_Butten.SetActive(false);
		
		PlayerPrefs.DeleteAll();//초기화
		PlayerPrefs.DeleteAll();//초기화
		PlayerPrefs.DeleteAll();//초기화
		PlayerPrefs.DeleteAll();//초기화
		PlayerPrefs.DeleteAll();//초기화
		StartCoroutine("DeleteAll2");
		//초기화
		Reset_Yes.SetActive(false);
		Reset_No.SetActive(false);
		Back_BG.SetActive(false);
		KM_Number = 0;
		Lang.SetActive(true);
		LANG_SEL_True=1;
	}
	
	public IEnumerator Start_Bu1(){
		Ahlapa_Butten.SetActive(false);
		
		yield return new WaitForSeconds(0.2f);
		Loading1.SetActive(true);
		yield return new WaitForSeconds(1);
		Application.LoadLevel("lo");
	}
	

	public void Start_Bu2(){
		Application.LoadLevel("lo2");
	}

	public void Game_Exit(){//게임 종료
		Application.Quit();
	}
	
	public void Pouse_Intro1(){// 초기화 버튼
		Reset_Yes.SetActive(true);//초기화 확인
		Reset_No.SetActive(true);//초기화 취소
		Back_BG.SetActive(true);//배경
	}
	
	public void Reset_No1(){// 초기화 취소
		Reset_Yes.SetActive(false);//초기화 확인
		Reset_No.SetActive(false);//초기화 취소
		Back_BG.SetActive(false);//배경
	}
	
	public IEnumerator DeleteAll2(){// 초기화2
		Pouse_Intro.SetActive(false);
		PlayerPrefs.DeleteAll();//초기화
		yield return new WaitForSeconds(0.1f);
		PlayerPrefs.DeleteAll();//초기화
		yield return new WaitForSeconds(0.1f);
		PlayerPrefs.DeleteAll();//초기화
	}
	
	public void ENG(){// 영어
		Lang_Number=1;
		PlayerPrefs.SetInt("Lang_Number",Lang_Number);
		Lang.SetActive(false);
		ENG_Start.SetActive(true);
		JAP_Start.SetActive(false);
		KOR_Start.SetActive(false);
		Pouse_Intro.SetActive(true);
		if(KM_Number>=99){
			Ahlapa_Butten.SetActive(true);
		}
		LANG_SEL_True=0;
	}
	
	public void JAP(){// 일본어
		Lang_Number=2;
		PlayerPrefs.SetInt("Lang_Number",Lang_Number);
		Lang.SetActive(false);
		ENG_Start.SetActive(false);
		JAP_Start.SetActive(true);
		KOR_Start.SetActive(false);
		Pouse_Intro.SetActive(true);
		if(KM_Number>=99){
			Ahlapa_Butten.SetActive(true);
		}
		LANG_SEL_True=0;
	}

	public void KOR(){// 한국어
		Lang_Number=0;
		PlayerPrefs.SetInt("Lang_Number",Lang_Number);
		Lang.SetActive(false);
		ENG_Start.SetActive(false);
		JAP_Start.SetActive(false);
		KOR_Start.SetActive(true);
		Pouse_Intro.SetActive(true);
		if(KM_Number>=99){
			Ahlapa_Butten.SetActive(true);
		}
		LANG_SEL_True=0;
	}

	public void MINI_LANG(){// 언어 선택창
		Lang.SetActive(true);
		Pouse_Intro.SetActive(false);
		Reset_Yes.SetActive(false);//초기화 확인
		Reset_No.SetActive(false);//초기화 취소
		Back_BG.SetActive(false);//배경
		Play();
		Pouse_Intro.SetActive(false);
		Ahlapa_Butten.SetActive(false);
		LANG_SEL_True=1;
	}
	
}
