/*
 * Reads seven saved flags from PlayerPrefs at startup and turns them into the visibility of two
 * sets of seven scene objects. EXE runs once on Start and is called again from other scripts after
 * the chosen summon changes, so the shown objects follow both the saved flags and the current
 * Sum_Active.SS value.
 */
using UnityEngine;

public class Sum_TentIn_List : MonoBehaviour 
{
	public Sum_Active Sum_AC;
	public float Sum0;
	public float Sum1;
	public float Sum2;
	public float Sum3;
	public float Sum4;
	public float Sum5;
	public float Sum6;
	
	public GameObject       Sum0_, Sum1_, Sum2_, Sum3_, Sum4_, Sum5_, Sum6_,
													Sum0_IMG, Sum1_IMG, Sum2_IMG, Sum3_IMG, Sum4_IMG, Sum5_IMG, Sum6_IMG;

	// Use this for initialization
	void Start () 
	{
		// When a key has never been saved, each flag keeps its Inspector value; only the exact
		// value 1 counts as set in EXE.
		Sum0 = PlayerPrefs.GetFloat("Sum0_List", Sum0); 
		Sum1 = PlayerPrefs.GetFloat("Sum1_List", Sum1); 
		Sum2 = PlayerPrefs.GetFloat("Sum2_List", Sum2); 
		Sum3 = PlayerPrefs.GetFloat("Sum3_List", Sum3); 
		Sum4 = PlayerPrefs.GetFloat("Sum4_List", Sum4); 
		Sum5 = PlayerPrefs.GetFloat("Sum5_List", Sum5); 
		Sum6 = PlayerPrefs.GetFloat("Sum6_List", Sum6); 

		EXE();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	/// <summary>
	/// The flag objects are only ever switched on here and never off, so a later call cannot hide
	/// them again. Each image object is hidden when its summon matches the current SS and shown
	/// otherwise.
	/// </summary>
	public void EXE()
	{
		//만약1
		if(Sum0 == 1 ){
			Sum0_.SetActive(true);
		}
		if(Sum1 == 1 ){
			Sum1_.SetActive(true);
		}
		if(Sum2 == 1 ){
			Sum2_.SetActive(true);
		}
		if(Sum3 == 1 ){
			Sum3_.SetActive(true);
		}
		if(Sum4 == 1 ){
			Sum4_.SetActive(true);
		}
		if(Sum5 == 1 ){
			Sum5_.SetActive(true);
		}
		if(Sum6 == 1 ){
			Sum6_.SetActive(true);
		}
		if(Sum_AC.SS == Sum_Stat.Sum0_){
			Sum0_IMG.SetActive(false);
		}
		else{
			Sum0_IMG.SetActive(true);
		}
		if(Sum_AC.SS == Sum_Stat.Sum1_){
			Sum1_IMG.SetActive(false);
		}
		else{
			Sum1_IMG.SetActive(true);
		}
		if(Sum_AC.SS == Sum_Stat.Sum2_){
			Sum2_IMG.SetActive(false);
		}
		else{
			Sum2_IMG.SetActive(true);
		}
		if(Sum_AC.SS == Sum_Stat.Sum3_){
			Sum3_IMG.SetActive(false);
		}
		else{
			Sum3_IMG.SetActive(true);
		}
		if(Sum_AC.SS == Sum_Stat.Sum4_){
			Sum4_IMG.SetActive(false);
		}
		else{
			Sum4_IMG.SetActive(true);
		}
		if(Sum_AC.SS == Sum_Stat.Sum5_){
			Sum5_IMG.SetActive(false);
		}
		else{
			Sum5_IMG.SetActive(true);
		}
		if(Sum_AC.SS == Sum_Stat.Sum6_){
			Sum6_IMG.SetActive(false);
		}
		else{
			Sum6_IMG.SetActive(true);
		}
	}
}
