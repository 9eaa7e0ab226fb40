/*
 * Deactivates its object Life seconds after each enable, so pooled objects hide themselves again.
 */
using UnityEngine;
using System.Collections;

public class Destroy : MonoBehaviour {
	
	public float Life = 2f;

	void OnEnable () {

		StartCoroutine("Hide");

	}

	public IEnumerator Hide ()
	{

		yield return new WaitForSeconds(Life);

		gameObject.SetActive(false);
		
	}
}
