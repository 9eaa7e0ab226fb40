/*
 * Shows the scene-change button only while the player is within 1.3 units of this object on both
 * the x and y axes.
 */
using UnityEngine;

public class Scene_Move : MonoBehaviour
{
	public float XX;

	public float YY;

	public GameObject Player;

	public GameObject Butten;

	private float t;

	private void Start()
	{
	}

	private void Update()
	{
		this.XX = base.transform.position.x - this.Player.gameObject.transform.position.x;
		this.YY = base.transform.position.y - this.Player.gameObject.transform.position.y;
		// The zone is a square, not a circle: offsets of 1.0 and -1.2 both pass, so the button
		// shows.
		if (this.XX <= 1.3f && this.XX >= -1.3f && this.YY <= 1.3f && this.YY >= -1.3f)
		{
			this.Butten.SetActive(true);
		}
		else
		{
			this.Butten.SetActive(false);
		}
	}
}
