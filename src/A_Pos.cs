/*
 * Each time the Player enters this trigger, moves Arr 100 units along negative x; repeated entries
 * keep adding the offset, and nothing here moves it back.
 */
using UnityEngine;

public class A_Pos : MonoBehaviour 
{
	public GameObject Arr;

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
	void OnTriggerEnter(Collider col) 
	{
		if(col.gameObject.CompareTag("Player"))
		{
			Arr.transform.position += new Vector3 (-100,0,0);
		}
		
	}
	void OnTriggerExit(Collider col) 
	{
		if(col.gameObject.CompareTag("Player"))
		{
			
		}
	}
	
}
