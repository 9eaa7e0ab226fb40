using UnityEngine;
using System.Collections;

public class Wall_Real : MonoBehaviour {
	public bool Up1 ;//올라가는 벽
	public float Start_Dis ;//시작시간
	public bool UU=false;//스피드 변경
	public bool DD=false;//스피드 변경
	public float Speed;//움직이는 스피드
	public float Speed_;//움직이는 스피드 변경(원본)
	public float Dis;//대시간
	public Level_Manager LM ;//레벨 매니져
	public Transform Pos ;//목표위치
	public Transform Pos2 ;//이전 위치

	void OnEnable(){
		LM.Fiver=0;//퍼센트 초기화//더하기는 데이트 타임 스틱
		if(Up1==true){
			StopCoroutine("Up");//코루틴 정지
			StartCoroutine("Up");//코루틴 시작
			StopCoroutine("Down");//코루틴 정지
			StartCoroutine("Down");//코루틴 시작
		}
	}

	
	void Update () {
		if(Up1==true){
			if(UU==true){//명령 대기//실제 명령 실행명령
				transform.localPosition  =Vector3.MoveTowards(transform.localPosition,Pos.transform.localPosition,Time.deltaTime*11f);//시작~위치~시간
			}
			if(DD==true){//명령 대기//실제 명령 실행명령
				transform.localPosition  =Vector3.MoveTowards(transform.localPosition,Pos2.transform.localPosition,Time.deltaTime*Speed);
			}
		}
	}

	public IEnumerator Up(){//초기화
		UU=true;
		yield return new WaitForSeconds(2);
		UU=false;
	}
	public IEnumerator Down(){//초기화

		Dis=LM.Fiver;
		LM.Fiver=0;
		if(Dis!=0){
		DD=true;
			}
		yield return new WaitForSeconds(Dis);
		DD=false;
		StartCoroutine("Down");//코루틴 질책
	}
}
