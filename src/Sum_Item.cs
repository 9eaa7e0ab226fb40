/*
 * Works as a collectible companion pickup. When the player touches it, it moves the story arrow,
 * makes its companion the active one, records that companion as collected, and shows the
 * companion's level and stats. Start finds the shared Sum_TentIn_List and Sum_Active objects by
 * name and shows the picture for each item flag that is set. After a pickup it saves the active
 * companion number and destroys itself.
 */
using UnityEngine;

public class Sum_Item : MonoBehaviour
{
	public Sum_Active Sum;

	public Story_Manager Story_Ma;

	public Sum_TentIn_List S_T_I_L;

	public Sum_Manager Sum_MA;

	public TextMesh UI_LV;

	public TextMesh UI_s_Damage;

	public TextMesh UI_s_Dis;

	public bool Sum0_Item;

	public bool Sum1_Item;

	public bool Sum2_Item;

	public bool Sum3_Item;

	public bool Sum4_Item;

	public bool Sum5_Item;

	public bool Sum6_Item;

	public GameObject Sum0_Img;

	public GameObject Sum1_Img;

	public GameObject Sum2_Img;

	public GameObject Sum3_Img;

	public GameObject Sum4_Img;

	public GameObject Sum5_Img;

	public GameObject Sum6_Img;

	/// <summary>
	/// The story step given to Story_Manager on pickup; it replaces the current step rather than
	/// adding to it.
	/// </summary>
	public int Story_Bug;

	private void Start()
	{
		this.S_T_I_L = GameObject.Find("Sum_TentIn_List").GetComponent<Sum_TentIn_List>();
		this.Sum = GameObject.Find("Sum").GetComponent<Sum_Active>();
		if (this.Sum0_Item)
		{
			this.Sum0_Img.SetActive(true);
		}
		if (this.Sum1_Item)
		{
			this.Sum1_Img.SetActive(true);
		}
		if (this.Sum2_Item)
		{
			this.Sum2_Img.SetActive(true);
		}
		if (this.Sum3_Item)
		{
			this.Sum3_Img.SetActive(true);
		}
		if (this.Sum4_Item)
		{
			this.Sum4_Img.SetActive(true);
		}
		if (this.Sum5_Item)
		{
			this.Sum5_Img.SetActive(true);
		}
		if (this.Sum6_Item)
		{
			this.Sum6_Img.SetActive(true);
		}
	}

	private void OnEnable()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider Get)
	{
		// Only objects tagged Player trigger the pickup.
		if (Get.gameObject.tag == "Player")
		{
			// Arrow_Move saves this step, so a step that Story_Manager rolls back on load, such as
			// 4, stays stored until the next load.
			this.Story_Ma.Story_Number = this.Story_Bug;
			this.Story_Ma.Arrow_Move();
			// The order matters: mark the list entry, switch the active companion, let Sum_MA_EXE
			// and EXE refresh from it, then save the collected flag and update the text.
			if (this.Sum0_Item)
			{
				this.S_T_I_L.Sum0 = 1f;
				Sum_Active active = GameObject.Find("Sum").GetComponent<Sum_Active>();
				active.SS = Sum_Stat.Sum0_;
				active.SA_EXE();
				this.Sum_MA.Sum_MA_EXE();
				this.S_T_I_L.EXE();
				PlayerPrefs.SetFloat("Sum0_List", this.S_T_I_L.Sum0);
				this.On();
			}
			if (this.Sum1_Item)
			{
				this.S_T_I_L.Sum1 = 1f;
				Sum_Active active = GameObject.Find("Sum").GetComponent<Sum_Active>();
				active.SS = Sum_Stat.Sum1_;
				active.SA_EXE();
				this.Sum_MA.Sum_MA_EXE();
				this.S_T_I_L.EXE();
				PlayerPrefs.SetFloat("Sum1_List", this.S_T_I_L.Sum1);
				this.On();
			}
			if (this.Sum2_Item)
			{
				this.S_T_I_L.Sum2 = 1f;
				Sum_Active active = GameObject.Find("Sum").GetComponent<Sum_Active>();
				active.SS = Sum_Stat.Sum2_;
				active.SA_EXE();
				this.Sum_MA.Sum_MA_EXE();
				this.S_T_I_L.EXE();
				PlayerPrefs.SetFloat("Sum2_List", this.S_T_I_L.Sum2);
				this.On();
			}
			if (this.Sum3_Item)
			{
				this.S_T_I_L.Sum3 = 1f;
				this.S_T_I_L.EXE();
				Sum_Active active = GameObject.Find("Sum").GetComponent<Sum_Active>();
				active.SS = Sum_Stat.Sum3_;
				active.SA_EXE();
				this.Sum_MA.Sum_MA_EXE();
				this.S_T_I_L.EXE();
				PlayerPrefs.SetFloat("Sum3_List", this.S_T_I_L.Sum3);
				this.On();
			}
			if (this.Sum4_Item)
			{
				this.S_T_I_L.Sum4 = 1f;
				this.S_T_I_L.EXE();
				Sum_Active active = GameObject.Find("Sum").GetComponent<Sum_Active>();
				active.SS = Sum_Stat.Sum4_;
				active.SA_EXE();
				this.Sum_MA.Sum_MA_EXE();
				this.S_T_I_L.EXE();
				PlayerPrefs.SetFloat("Sum4_List", this.S_T_I_L.Sum4);
				this.On();
			}
			if (this.Sum5_Item)
			{
				this.S_T_I_L.Sum5 = 1f;
				this.S_T_I_L.EXE();
				Sum_Active active = GameObject.Find("Sum").GetComponent<Sum_Active>();
				active.SS = Sum_Stat.Sum5_;
				active.SA_EXE();
				this.Sum_MA.Sum_MA_EXE();
				this.S_T_I_L.EXE();
				// This saved flag is what lets Story_Manager keep step 15 instead of moving it
				// back to 14.
				PlayerPrefs.SetFloat("Sum5_List", this.S_T_I_L.Sum5);
				this.On();
			}
			if (this.Sum6_Item)
			{
				this.S_T_I_L.Sum6 = 1f;
				this.S_T_I_L.EXE();
				Sum_Active active = GameObject.Find("Sum").GetComponent<Sum_Active>();
				active.SS = Sum_Stat.Sum6_;
				active.SA_EXE();
				this.Sum_MA.Sum_MA_EXE();
				this.S_T_I_L.EXE();
				PlayerPrefs.SetFloat("Sum6_List", this.S_T_I_L.Sum6);
				this.On();
			}
		}
	}

	/// <summary>
	/// Shows s_Damage, s_Dis and the level of whichever companion Sum_Active now holds. It then
	/// saves that companion's Sum_Number so Start can restore it next session, and removes the
	/// pickup.
	/// </summary>
	public void On()
	{
		this.UI_s_Damage.text = string.Format("{0}", this.Sum_MA.s_Damage);
		this.UI_s_Dis.text = string.Format("{0}", this.Sum_MA.s_Dis);
		if (this.Sum.SS == Sum_Stat.Sum0_)
		{
			this.UI_LV.text = string.Format("Lv{0}", this.Sum_MA.Sum0_LV);
		}
		if (this.Sum.SS == Sum_Stat.Sum1_)
		{
			this.UI_LV.text = string.Format("Lv{0}", this.Sum_MA.Sum1_LV);
		}
		if (this.Sum.SS == Sum_Stat.Sum2_)
		{
			this.UI_LV.text = string.Format("Lv{0}", this.Sum_MA.Sum2_LV);
		}
		if (this.Sum.SS == Sum_Stat.Sum3_)
		{
			this.UI_LV.text = string.Format("Lv{0}", this.Sum_MA.Sum3_LV);
		}
		if (this.Sum.SS == Sum_Stat.Sum4_)
		{
			this.UI_LV.text = string.Format("Lv{0}", this.Sum_MA.Sum4_LV);
		}
		if (this.Sum.SS == Sum_Stat.Sum5_)
		{
			this.UI_LV.text = string.Format("Lv{0}", this.Sum_MA.Sum5_LV);
		}
		if (this.Sum.SS == Sum_Stat.Sum6_)
		{
			this.UI_LV.text = string.Format("Lv{0}", this.Sum_MA.Sum6_LV);
		}
		Sum_Active active = GameObject.Find("Sum").GetComponent<Sum_Active>();
		PlayerPrefs.SetFloat("Sum_Number", active.Sum_Number);
		// Destroy takes effect at the end of the frame, so the rest of OnTriggerEnter still runs
		// when more than one item flag is set.
		Object.Destroy(base.gameObject);
	}
}
