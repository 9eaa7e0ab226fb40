/*
 * Spins the object about its own x axis at 320 degrees per second and pins it to Sum4's position
 * every frame.
 */
using UnityEngine;

public class Wepone_Rotate : MonoBehaviour {
	public bool Boss4;
	public GameObject Sum4;

	void Start () {
	
	}
	
	void OnEnable () {
	}
	
	void Update () {
		transform.Rotate(Vector3.right * 320 * Time.deltaTime);
		if(Boss4==true){
			transform.transform.position = Sum4.transform.position;
		}
		else{
			transform.transform.position = Sum4.transform.position;
		}
	}
}
