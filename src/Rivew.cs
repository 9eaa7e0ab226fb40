/*
 * Shows a review-prompt NPC only until the player has clicked the prompt once, and keeps that
 * click count between sessions under the review key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rivew : MonoBehaviour
{
	public Level_Manager LM;

	public float B;

	public GameObject NPC;

	private void Start()
	{
		this.B = PlayerPrefs.GetFloat("review", this.B);
		if (this.B >= 1f)
		{
			this.NPC.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Saves the click count and the current coins before opening the store page, then hides this
	/// prompt.
	/// </summary>
	private void OnMouseDown()
	{
		this.B += 1f;
		PlayerPrefs.SetFloat("review", this.B);
		PlayerPrefs.SetFloat("Coin", this.LM.Coin_point);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.NorriLix.LOM");
		this.LM.StartCoroutine(this.Screen_Siz());
		base.gameObject.SetActive(false);
	}

	/// <summary>
	/// After five seconds, switches to a 1280x720 full-screen resolution.
	/// </summary>
	public IEnumerator Screen_Siz()
	{
		yield return new WaitForSeconds(5f);
		Screen.SetResolution(1280, 720, true);
	}
}
