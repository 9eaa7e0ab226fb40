/*
 * Moves a thorn back and forth when Up1 is set. Up aims it at Pos and moves it for Dis seconds,
 * pauses for Start_Dis, does the same toward Pos2, then restarts itself. Update does the moving,
 * and a Speed of 0 holds the thorn still.
 */
using UnityEngine;
using System.Collections;

public class Thorn : MonoBehaviour 
{
	public bool Up1;
	public float Start_Dis;
	public bool UU;
	public Transform Pos, Pos2;
	public float Speed, Speed_;
	public float Dis;

	void OnEnable()
	{
		if(Up1){
			// Stopping by name first means a re-enable cannot leave two cycles fighting over UU
			// and Speed.
			StopCoroutine("Up");
			StartCoroutine("Up");
		}
	}

	void Update()
	{
		if(Up1){
			if(UU){
				transform.localPosition = Vector3.MoveTowards(transform.localPosition, Pos.transform.localPosition, Time.deltaTime * Speed);
			}
			if(!UU){
				transform.localPosition = Vector3.MoveTowards(transform.localPosition, Pos2.transform.localPosition, Time.deltaTime * Speed);
			}
			
		}
	}
	public IEnumerator Up()
	{
		UU = true;
		Speed = Speed_;
		yield return new WaitForSeconds(Dis);
		Speed = 0;
		yield return new WaitForSeconds(Start_Dis);
		UU = false;
		Speed = Speed_;
		yield return new WaitForSeconds(Dis);
		Speed = 0;
		yield return new WaitForSeconds(Start_Dis);
		StartCoroutine("Up");
	}
}
