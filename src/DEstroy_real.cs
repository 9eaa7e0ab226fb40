/*
 * Destroys its object once Life seconds, counted down each frame, have passed.
 */
using UnityEngine;

public class DEstroy_real : MonoBehaviour {
	
	public float Life = 2f;

	void Update () {

		Life -= Time.deltaTime;

		if (Life <= 0)
		{
			Destroy (gameObject);
		}

	}
}
