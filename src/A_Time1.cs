/*
 * Each frame shows A_Time rounded, with a percent sign, then lowers it by one unit per second.
 */
using UnityEngine;

public class A_Time1 : MonoBehaviour 
{
	public float A_Time;
	public TextMesh L_Time;
	
	void Start () 
	{
	
	}
	
	void Update () 
	{
		L_Time.text = string.Format ("{0:N0}%", A_Time);
		A_Time -= 40 * Time.deltaTime *0.025f;
	}

}
