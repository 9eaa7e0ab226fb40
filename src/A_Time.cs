/*
 * Runs a timed trap. Entering the trigger shows L_Time counting down from time and, after time
 * seconds, activates Arr. Leaving resets the count to zero, hides the label, cancels the pending
 * activation, and puts Arr back at pos, hidden.
 */
using UnityEngine;
using System.Collections;

public class A_Time : MonoBehaviour 
{
	public GameObject Arr;
	public int time;
	public float A_Time1;
	public TextMesh L_Time;
	public bool T_Start;
	public Transform pos;
	void Start () 
	{
	
	}
	
	void Update () 
	{
		if (T_Start == true)
		{
			if (A_Time1 != 0)
			{
				// Subtracts 40 × 0.025 = 1 unit per second, so 5 falls to 4 after one second.
				A_Time1 -= 40 * Time.deltaTime *0.025f;
			}
		}
		// The N0 format rounds to a whole number, so 4.6 shows as 5.
		L_Time.text = string.Format ("{0:N0}", A_Time1);
	}
	void OnTriggerEnter(Collider col) 
	{
		if(col.gameObject.CompareTag("Player"))
		{
			A_Time1 = time;
			L_Time.gameObject.SetActive(true);
			L_Time.text = string.Format ("{0:N0}", A_Time1);
			T_Start = true;
			StartCoroutine ("Move");

		}
		
	}
	void OnTriggerExit(Collider col) 
	{
		if(col.gameObject.CompareTag("Player"))
		{
			A_Time1 = 0;
			L_Time.text = string.Format ("{0:N0}", A_Time1);
			L_Time.gameObject.SetActive(false);
			StopCoroutine ("Move");
			Arr.transform.position = pos.position ;
			Arr.SetActive(false);
		}
	}
	public IEnumerator Move() 
	{
		
		yield return new WaitForSeconds(time);
		Arr.SetActive(true);
		T_Start = false;
	}

}
