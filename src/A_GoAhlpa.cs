/*
 * On a click, stores x, y and the target Scene name in PlayerPrefs, shows Loading1, then loads the
 * scene named lo; y is -53 unless set otherwise in the Inspector.
 */
using UnityEngine;

public class A_GoAhlpa : MonoBehaviour 
{
	public int Ahlpa_Number;
	public GameObject Loading1;
	public string Scene;
	public float x;
	public float y=-53;



	// Use this for initialization
	void Start () 
	{
	
	}
	
	void OnMouseDown()
	{
		PlayerPrefs.SetFloat("position_xx",x);
		PlayerPrefs.SetFloat("position_yy",y);
		PlayerPrefs.SetString("Scene", Scene);
		Loading1.SetActive(true);
		Application.LoadLevel("lo");
	}
}
