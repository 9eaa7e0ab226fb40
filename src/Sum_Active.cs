/*
 * Keeps exactly one companion and its UI icon active, chosen by the Sum_Stat value in SS. Start
 * turns the saved Sum_Number into SS, and SA_EXE then shows the matching companion and hides the
 * other six. Sum_Item sets SS and calls SA_EXE when a companion is collected.
 */
using UnityEngine;

public class Sum_Active : MonoBehaviour
{
	public Sum_Stat SS;

	public float Sum_Number;

	public GameObject Sum0;

	public GameObject Sum1;

	public GameObject Sum2;

	public GameObject Sum3;

	public GameObject Sum4;

	public GameObject Sum5;

	public GameObject Sum6;

	public GameObject UI_Sum0;

	public GameObject UI_Sum1;

	public GameObject UI_Sum2;

	public GameObject UI_Sum3;

	public GameObject UI_Sum4;

	public GameObject UI_Sum5;

	public GameObject UI_Sum6;

	public bool Sum0_Bool;

	public bool Sum1_Bool;

	public bool Sum2_Bool;

	public bool Sum3_Bool;

	public bool Sum4_Bool;

	public bool Sum5_Bool;

	public bool Sum6_Bool;

	public UILabel Sum_Level_Label;

	private void Start()
	{
		this.Sum_Number = PlayerPrefs.GetFloat("Sum_Number", this.Sum_Number);
		// A value of 0 means no companion, so the first companion is stored as 0.5. A value that
		// matches none, such as 7, leaves SS as set in the inspector.
		if (this.Sum_Number == 0f)
		{
			this.SS = Sum_Stat.Not;
		}
		if (this.Sum_Number == 0.5f)
		{
			this.SS = Sum_Stat.Sum0_;
		}
		if (this.Sum_Number == 1f)
		{
			this.SS = Sum_Stat.Sum1_;
		}
		if (this.Sum_Number == 2f)
		{
			this.SS = Sum_Stat.Sum2_;
		}
		if (this.Sum_Number == 3f)
		{
			this.SS = Sum_Stat.Sum3_;
		}
		if (this.Sum_Number == 4f)
		{
			this.SS = Sum_Stat.Sum4_;
		}
		if (this.Sum_Number == 5f)
		{
			this.SS = Sum_Stat.Sum5_;
		}
		if (this.Sum_Number == 6f)
		{
			this.SS = Sum_Stat.Sum6_;
		}
		this.SA_EXE();
	}

	private void Update()
	{
	}

	/// <summary>
	/// Every slot is checked, so choosing Sum3_ also hides whichever companion was shown before.
	/// With Not, all seven are hidden and Sum_Number is left unchanged.
	/// </summary>
	public void SA_EXE()
	{
		if (this.SS == Sum_Stat.Sum0_)
		{
			// Writes the number back in its saved form but does not save it; Sum_Item.On stores
			// Sum_Number in PlayerPrefs.
			this.Sum_Number = 0.5f;
			this.UI_Sum0.SetActive(true);
			this.Sum0.SetActive(true);
		}
		else
		{
			this.Sum0.SetActive(false);
			this.UI_Sum0.SetActive(false);
		}
		if (this.SS == Sum_Stat.Sum1_)
		{
			this.Sum_Number = 1f;
			this.UI_Sum1.SetActive(true);
			this.Sum1.SetActive(true);
		}
		else
		{
			this.Sum1.SetActive(false);
			this.UI_Sum1.SetActive(false);
		}
		if (this.SS == Sum_Stat.Sum2_)
		{
			this.Sum_Number = 2f;
			this.UI_Sum2.SetActive(true);
			this.Sum2.SetActive(true);
		}
		else
		{
			this.Sum2.SetActive(false);
			this.UI_Sum2.SetActive(false);
		}
		if (this.SS == Sum_Stat.Sum3_)
		{
			this.Sum_Number = 3f;
			this.UI_Sum3.SetActive(true);
			this.Sum3.SetActive(true);
		}
		else
		{
			this.Sum3.SetActive(false);
			this.UI_Sum3.SetActive(false);
		}
		if (this.SS == Sum_Stat.Sum4_)
		{
			this.Sum_Number = 4f;
			this.UI_Sum4.SetActive(true);
			this.Sum4.SetActive(true);
		}
		else
		{
			this.Sum4.SetActive(false);
			this.UI_Sum4.SetActive(false);
		}
		if (this.SS == Sum_Stat.Sum5_)
		{
			this.Sum_Number = 5f;
			this.UI_Sum5.SetActive(true);
			this.Sum5.SetActive(true);
		}
		else
		{
			this.Sum5.SetActive(false);
			this.UI_Sum5.SetActive(false);
		}
		if (this.SS == Sum_Stat.Sum6_)
		{
			this.Sum_Number = 6f;
			this.UI_Sum6.SetActive(true);
			this.Sum6.SetActive(true);
		}
		else
		{
			this.Sum6.SetActive(false);
			this.UI_Sum6.SetActive(false);
		}
	}
}
