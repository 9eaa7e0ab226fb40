/*
 * Keeps this marker 325 units to the right of Stone, at Stone's height and a fixed z of 4.
 */
using UnityEngine;

public class Stone_Map : MonoBehaviour
{
	public Transform Stone;

	private void Start()
	{
	}

	private void Update()
	{
		base.transform.position = new Vector3(this.Stone.position.x + 325f, this.Stone.position.y, 4f);
	}
}
