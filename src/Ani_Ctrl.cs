/*
 * Jump_Bug hides JumpEX, then turns it back on 0.3 seconds later through the Jump_EX2 coroutine
 * running on this component.
 */
using UnityEngine;
using System.Collections;

public class Ani_Ctrl : MonoBehaviour 
{
	public GameObject JumpEX;
	public Animator Ani;

	void Start () 
	{
	
	}
	public void Jump_Bug()
	{
		StartCoroutine (Jump_EX2());
	}
	public IEnumerator Jump_EX2()
	{
		JumpEX.SetActive (false);
		yield return new WaitForSeconds(0.3f);
		JumpEX.SetActive (true);
	}
}
