/*
 * Every time the object is enabled, waits three seconds and then loads the scene named lo.
 */
using UnityEngine;
using System.Collections;

public class A_Active : MonoBehaviour 
{
	void OnEnable()
	{
		StartCoroutine("A_Active1");
	}
	public IEnumerator A_Active1 () 
	{
		yield return new WaitForSeconds(3f);
		Application.LoadLevel("lo");
	}
}
