/*
 * On start, turns off vsync, caps the frame rate at 60 and moves Player to (-50, -15, 0).
 */
using UnityEngine;

public class dontdestroy: MonoBehaviour
{
	public string Scene;
	public bool beta=false;
	public GameObject Player;

	void Start ()
	{
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		Player.transform.position = new Vector3(-50, -15, 0);
	}

	void Update ()
	{
	
	}
}
