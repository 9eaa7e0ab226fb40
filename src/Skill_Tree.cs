/*
 * Shows skill entries once the level in Level_Manager and two saved life-upgrade flags allow them.
 * The checks run on Start and again on every OnEnable, so reopening the panel picks up levels
 * gained since. It only ever turns skills on, never off.
 */
using UnityEngine;

public class Skill_Tree : MonoBehaviour
{
	public Level_Manager LM;

	public float Life_LV_Up1;

	public float Life_LV_Up2;

	public float Life_LV_Up3;

	public GameObject Skill_1;

	public GameObject Skill_2;

	public GameObject Skill_3;

	public GameObject Skill_4;

	public GameObject Skill_5;

	public GameObject Skill_6;

	public GameObject Skill_7;

	public GameObject Skill_8;

	private void Start()
	{
		// A missing key keeps the inspector value, and only an exact 1 counts as unlocked.
		this.Life_LV_Up1 = PlayerPrefs.GetFloat("Life_LV_Up1", this.Life_LV_Up1);
		this.Life_LV_Up2 = PlayerPrefs.GetFloat("Life_LV_Up2", this.Life_LV_Up2);
		// For example, at level 11 both Skill_1 and Skill_3 show. Skill_5 needs level 23 here.
		if (this.LM.LV >= 4f)
		{
			this.Skill_1.SetActive(true);
		}
		if (this.Life_LV_Up1 == 1f)
		{
			this.Skill_2.SetActive(true);
		}
		if (this.LM.LV >= 11f)
		{
			this.Skill_3.SetActive(true);
		}
		if (this.Life_LV_Up2 == 1f)
		{
			this.Skill_4.SetActive(true);
		}
		if (this.LM.LV >= 23f)
		{
			this.Skill_5.SetActive(true);
		}
	}

	private void OnEnable()
	{
		this.Life_LV_Up1 = PlayerPrefs.GetFloat("Life_LV_Up1", this.Life_LV_Up1);
		this.Life_LV_Up2 = PlayerPrefs.GetFloat("Life_LV_Up2", this.Life_LV_Up2);
		if (this.LM.LV >= 4f)
		{
			this.Skill_1.SetActive(true);
		}
		if (this.Life_LV_Up1 == 1f)
		{
			this.Skill_2.SetActive(true);
		}
		if (this.LM.LV >= 11f)
		{
			this.Skill_3.SetActive(true);
		}
		if (this.Life_LV_Up2 == 1f)
		{
			this.Skill_4.SetActive(true);
		}
		// In OnEnable, Skill_5 needs level 22.
		if (this.LM.LV >= 22f)
		{
			this.Skill_5.SetActive(true);
		}
	}
}
