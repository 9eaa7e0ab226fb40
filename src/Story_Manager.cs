/*
 * Restores the saved story step and places the map arrow at that step's point, switching on extra
 * objects for some steps in some scenes. Awake loads the step, the scene name and a companion flag
 * from PlayerPrefs and rolls certain steps back. Arrow_Move then saves the step and moves the
 * arrow, and Start calls it again. Sum_Item sets Story_Number directly and calls Arrow_Move when a
 * companion is picked up.
 */
using UnityEngine;

public class Story_Manager : MonoBehaviour
{
	public string Scene;

	public int Story_Number;

	public GameObject Arrow_map;

	public GameObject Arrow_map2;

	public GameObject Near;

	public GameObject Near2;

	public GameObject Near2_2;

	public GameObject Near3;

	public GameObject Near4;

	public float Sum5__;

	private void Awake()
	{
		this.Scene = PlayerPrefs.GetString("Scene", this.Scene);
		this.Story_Number = PlayerPrefs.GetInt("Story_Number", this.Story_Number);
		this.Sum5__ = PlayerPrefs.GetFloat("Sum5_List", this.Sum5__);
		// Steps 4, 11 and 16 are each moved back one on load, so they only last until the next
		// scene load. For example, a saved 16 becomes 15.
		if (this.Story_Number == 4)
		{
			this.Story_Number = 3;
		}
		if (this.Story_Number == 11)
		{
			this.Story_Number = 10;
		}
		if (this.Story_Number == 16)
		{
			this.Story_Number = 15;
		}
		// This check runs after the 16-to-15 rollback, so a saved 16 with Sum5_List still at 0
		// ends at 14. Sum_Item saves Sum5_List as 1 when that companion is collected.
		if (this.Story_Number == 15 && this.Sum5__ == 0f)
		{
			this.Story_Number = 14;
		}
		this.Arrow_Move();
	}

	private void Start()
	{
		this.Arrow_Move();
	}

	/// <summary>
	/// The step is saved before anything else, so a rolled-back value replaces the stored one. Each
	/// step has a fixed map point, and a step outside 1 to 21 leaves the arrow where it was.
	/// </summary>
	public void Arrow_Move()
	{
		PlayerPrefs.SetInt("Story_Number", this.Story_Number);
		this.Arrow_map2.SetActive(true);
		if (this.Story_Number == 1)
		{
			this.Arrow_map.transform.position = new Vector3(73f, 6f, -9f);
		}
		if (this.Story_Number == 2)
		{
			this.Arrow_map.transform.position = new Vector3(19f, 94f, -9f);
		}
		if (this.Story_Number == 3)
		{
			this.Arrow_map.transform.position = new Vector3(17.5f, 122.6f, -9f);
		}
		if (this.Story_Number == 4)
		{
			this.Arrow_map.transform.position = new Vector3(24f, 137.6f, -9f);
		}
		if (this.Story_Number == 5)
		{
			this.Arrow_map.transform.position = new Vector3(-44f, 99.5f, -9f);
		}
		if (this.Story_Number == 6)
		{
			this.Arrow_map.transform.position = new Vector3(-114f, 187f, -9f);
		}
		if (this.Story_Number == 7)
		{
			this.Arrow_map.transform.position = new Vector3(-107.3f, 76.5f, -9f);
			// These stage-only objects depend on the Scene key saved by Scene_Move_Butten.
			if (this.Scene == "Stage2")
			{
				this.Near2_2.SetActive(true);
			}
		}
		if (this.Story_Number == 8)
		{
			this.Arrow_map.transform.position = new Vector3(-19.6f, 174.7f, -9f);
		}
		if (this.Story_Number == 9)
		{
			this.Arrow_map.transform.position = new Vector3(70f, 154f, -9f);
		}
		if (this.Story_Number == 10)
		{
			this.Arrow_map.transform.position = new Vector3(43.7f, 186.6f, -9f);
		}
		if (this.Story_Number == 11)
		{
			this.Arrow_map.transform.position = new Vector3(35f, 245f, -9f);
		}
		if (this.Story_Number == 12)
		{
			this.Arrow_map.transform.position = new Vector3(-57f, 335f, -9f);
		}
		if (this.Story_Number == 13)
		{
			this.Arrow_map.transform.position = new Vector3(-30f, 305f, -9f);
		}
		if (this.Story_Number == 14)
		{
			this.Arrow_map.transform.position = new Vector3(45f, 428f, -9f);
		}
		if (this.Story_Number == 15)
		{
			this.Arrow_map.transform.position = new Vector3(-10f, 369f, -9f);
			if (this.Scene == "Stage3")
			{
				this.Near3.SetActive(true);
			}
		}
		if (this.Story_Number == 16)
		{
			this.Arrow_map.transform.position = new Vector3(43f, 397f, -9f);
		}
		if (this.Story_Number == 17)
		{
			this.Arrow_map.transform.position = new Vector3(-83f, 442f, -9f);
		}
		if (this.Story_Number == 18)
		{
			this.Arrow_map.transform.position = new Vector3(70f, 278f, -9f);
		}
		if (this.Story_Number == 19)
		{
			this.Arrow_map.transform.position = new Vector3(42f, 473f, -9f);
			if (this.Scene == "Stage2")
			{
				this.Near.SetActive(true);
			}
		}
		if (this.Story_Number == 20)
		{
			this.Arrow_map.transform.position = new Vector3(-21f, 573f, -9f);
			if (this.Scene == "Stage4")
			{
				this.Near4.SetActive(true);
			}
		}
		if (this.Story_Number == 21)
		{
			this.Arrow_map.transform.position = new Vector3(44f, 503f, -9f);
			// At step 21 in Stage4, Near2 is switched off rather than on.
			if (this.Scene == "Stage4")
			{
				this.Near2.SetActive(false);
			}
		}
	}
}
