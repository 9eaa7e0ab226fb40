/*
 * Handles a click on a selection object. Inspector flags pick which summon it stands for; it
 * writes that choice into Sum_Active, refreshes Sum_Active, the tent list and Sum_Manager in that
 * order, then saves the number.
 */
using UnityEngine;

public class Sum_Tent_List_Butten : MonoBehaviour 
{
	public Sum_Active Sum;
	public Sum_TentIn_List S_T_N_L;
	public Sum_Manager SM;

	public bool Sum0, Sum1, Sum2, Sum3, Sum4, Sum5, Sum6; 

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnMouseDown()
	{

		audio.Play();
		// If several flags are set, the last true one wins, because each block overwrites both SS
		// and Sum_Number.
		if(Sum0){
			Sum.SS = Sum_Stat.Sum0_;
			Sum.Sum_Number = 0;
		}
		if(Sum1){
			Sum.SS = Sum_Stat.Sum1_;
			Sum.Sum_Number = 1;
		}
		if(Sum2){
			Sum.SS = Sum_Stat.Sum2_;
			Sum.Sum_Number = 2;
		}
		if(Sum3){
			Sum.SS = Sum_Stat.Sum3_;
			Sum.Sum_Number = 3;
		}
		if(Sum4){
			Sum.SS = Sum_Stat.Sum4_;
			Sum.Sum_Number = 4;
		}
		if(Sum5){
			Sum.SS = Sum_Stat.Sum5_;
			Sum.Sum_Number = 5;
		}
		if(Sum6){
			Sum.SS = Sum_Stat.Sum6_;
			Sum.Sum_Number = 6;
		}
		Sum.SA_EXE();
		S_T_N_L.EXE();
		SM.Sum_MA_EXE();
		PlayerPrefs.SetFloat("Sum_Number",Sum.Sum_Number);
	}
}
