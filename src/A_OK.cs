/*
 * On a click, saves Scene under the Scene key in PlayerPrefs and loads the scene named lo.
 */
using UnityEngine;

public class A_OK : MonoBehaviour 
{
	public string Scene;

	void OnMouseDown()
	{
		PlayerPrefs.SetString("Scene", Scene);
		Application.LoadLevel("lo");
	}
}
