/*
 * Applies the saved upgrade level of seven weapon families to their scene objects and fills a
 * shared set of stat fields for whichever family is currently selected. Start reads each family's
 * level from PlayerPrefs and then calls Sum_MA_EXE. For each family, that method matches the level
 * against hard-coded tables for levels 1 to 5. The matching block writes the weapon's Dis and the
 * Damage of each listed missile's Shot component. Only the family equal to Sum_Active.SS also
 * writes s_Damage, s_Dis, Coin, Dis and Damage.
 */
using UnityEngine;

public class Sum_Manager : MonoBehaviour {


		/// <summary>
		/// Its SS value is compared against Sum_Stat members in Sum_MA_EXE. At most one family
		/// matches it, so that family alone writes the shared stat fields below.
		/// </summary>
		public Sum_Active Sum_Active;
		/// <summary>
		/// Upgrade levels, one per family, loaded in Start. Only the values 1 to 5 match a table
		/// block. Any other value, such as 0, leaves that family's weapon, missiles and stat fields
		/// exactly as they were.
		/// </summary>
		public int Sum0_LV;
		public int Sum1_LV;
		public int Sum2_LV;
		public int Sum3_LV;
		public int Sum4_LV;
		public int Sum5_LV;
		public int Sum6_LV;

		/// <summary>
		/// Sum_MA_EXE indexes these arrays directly and calls GetComponent&lt;Shot&gt; on each
		/// element. Sum1's array must hold at least ten objects, Sum4's at least four, and every
		/// other family's at least five, each carrying a Shot component. Otherwise the matching
		/// level block throws partway through.
		/// </summary>
		public GameObject[] Sum0_Missile1;
		public GameObject[] Sum1_Missile1;
		public GameObject[] Sum2_Missile1;
		public GameObject[] Sum3_Missile1;
		public GameObject[] Sum4_Missile1;
		public GameObject[] Sum5_Missile1;
		public GameObject[] Sum6_Missile1;

		/// <summary>
		/// Set only for the selected family, with a positive figure on levels 1 to 4 and 0 on level
		/// 5, together with the next-level stats in Dis and Damage.
		/// </summary>
		public int Coin;
		
		/// <summary>
		/// Current-level figures of the selected family. They repeat the Shot damage and, except
		/// for Sum4, the weapon Dis that the same block writes.
		/// </summary>
		public float s_Damage;
		public float s_Dis;
		/// <summary>
		/// Next-level figures of the selected family. At level n they equal the s_Dis and s_Damage
		/// that the level n+1 block would write. At level 5 both are 0.
		/// </summary>
		public float Dis;
		public int Damage;
		
		/// <summary>
		/// Each family's weapon. Sum_MA_EXE overwrites its Dis with the value from the matching
		/// level's table.
		/// </summary>
		public Sum_Weapone Sum0;
		public Sum_Weapone Sum1;
		public Sum_Weapone Sum2;
		public Sum_Weapone Sum3;
		public Sum_Weapone Sum4;
		public Sum_Weapone Sum5;
		public Sum_Weapone Sum6;
		
		public UILabel Sum_Level_Label;


	// Use this for initialization
	void Start () {
		// GetInt returns its second argument when the key has never been saved, so the level set
		// in the Inspector is the fallback for a fresh install.
		Sum0_LV = PlayerPrefs.GetInt("Sum0_LV",Sum0_LV);
		Sum1_LV = PlayerPrefs.GetInt("Sum1_LV",Sum1_LV);
		Sum2_LV = PlayerPrefs.GetInt("Sum2_LV",Sum2_LV);
		Sum3_LV = PlayerPrefs.GetInt("Sum3_LV",Sum3_LV);
		Sum4_LV = PlayerPrefs.GetInt("Sum4_LV",Sum4_LV);
		Sum5_LV = PlayerPrefs.GetInt("Sum5_LV",Sum5_LV);
		Sum6_LV = PlayerPrefs.GetInt("Sum6_LV",Sum6_LV);
		// Runs after all seven levels are loaded, so the tables are applied with the saved levels
		// rather than the Inspector defaults. Calling Sum_MA_EXE again after a level or
		// Sum_Active.SS changes re-applies everything the same way.
		Sum_MA_EXE();
	}
	
	// Update is called once per frame
	void Update () {
	

	
	
	
	}
	
	/// <summary>
	/// Works as seven independent groups of five level tests. Within a group the tests are mutually
	/// exclusive, so at most one block per family runs. Each block assigns fixed constants and
	/// computes nothing from the previous state. Because the shared stat fields are written only
	/// inside SS checks, after the call they hold the selected family's figures. If that family's
	/// level is outside 1 to 5, they keep whatever they held before.
	/// </summary>
	public void Sum_MA_EXE(){
		// Here the outer test also requires Sum0 to be the selected family. While another family
		// is selected, Sum0's Dis and missile damage keep their earlier values, and the inner SS
		// test always passes.
		if(Sum0_LV==1&&Sum_Active.SS==Sum_Stat.Sum0_){
			Sum0.Dis=0.7f;
			Sum0_Missile1[0].GetComponent<Shot>().Damage=15;
			Sum0_Missile1[1].GetComponent<Shot>().Damage=15;
			Sum0_Missile1[2].GetComponent<Shot>().Damage=15;
			Sum0_Missile1[3].GetComponent<Shot>().Damage=15;
			Sum0_Missile1[4].GetComponent<Shot>().Damage=15;
			// Pattern shared by every level block. s_Damage and s_Dis restate this level's values,
			// while Coin, Dis and Damage hold the next level's values. Here Dis 0.6 and Damage 20
			// are exactly what the level 2 block assigns.
			if(Sum_Active.SS==Sum_Stat.Sum0_){
				s_Damage=15;
				s_Dis=0.7f;
				Coin=30;
				Dis=0.6f;
				Damage=20;

			}
		}//LV1
		
		if(Sum0_LV==2&&Sum_Active.SS==Sum_Stat.Sum0_){
			Sum0.Dis=0.6f;
			Sum0_Missile1[0].GetComponent<Shot>().Damage=20;
			Sum0_Missile1[1].GetComponent<Shot>().Damage=20;
			Sum0_Missile1[2].GetComponent<Shot>().Damage=20;
			Sum0_Missile1[3].GetComponent<Shot>().Damage=20;
			Sum0_Missile1[4].GetComponent<Shot>().Damage=20;
			if(Sum_Active.SS==Sum_Stat.Sum0_){
				s_Damage=20;
				s_Dis=0.6f;
				Coin=80;
				Dis=0.5f;
				Damage=25;
			}
		}//LV2
		
		if(Sum0_LV==3&&Sum_Active.SS==Sum_Stat.Sum0_){
			Sum0.Dis=0.5f;
			Sum0_Missile1[0].GetComponent<Shot>().Damage=25;
			Sum0_Missile1[1].GetComponent<Shot>().Damage=25;
			Sum0_Missile1[2].GetComponent<Shot>().Damage=25;
			Sum0_Missile1[3].GetComponent<Shot>().Damage=25;
			Sum0_Missile1[4].GetComponent<Shot>().Damage=25;
			if(Sum_Active.SS==Sum_Stat.Sum0_){
				s_Damage=25;
				s_Dis=0.5f;
				Coin=300;
				Dis=0.5f;
				Damage=30;
			}
		}//LV3
		
		if(Sum0_LV==4&&Sum_Active.SS==Sum_Stat.Sum0_){
			Sum0.Dis=0.5f;
			Sum0_Missile1[0].GetComponent<Shot>().Damage=30;
			Sum0_Missile1[1].GetComponent<Shot>().Damage=30;
			Sum0_Missile1[2].GetComponent<Shot>().Damage=30;
			Sum0_Missile1[3].GetComponent<Shot>().Damage=30;
			Sum0_Missile1[4].GetComponent<Shot>().Damage=30;
			if(Sum_Active.SS==Sum_Stat.Sum0_){
				s_Damage=30;
				s_Dis=0.5f;
				Coin=1200;
				Dis=0.5f;
				Damage=50;
			}
		}//LV4
		
		// Top level of the table. Coin, Dis and Damage are zeroed because no further level's
		// figures exist.
		if(Sum0_LV==5&&Sum_Active.SS==Sum_Stat.Sum0_){
			Sum0.Dis=0.5f;
			Sum0_Missile1[0].GetComponent<Shot>().Damage=50;
			Sum0_Missile1[1].GetComponent<Shot>().Damage=50;
			Sum0_Missile1[2].GetComponent<Shot>().Damage=50;
			Sum0_Missile1[3].GetComponent<Shot>().Damage=50;
			Sum0_Missile1[4].GetComponent<Shot>().Damage=50;
			if(Sum_Active.SS==Sum_Stat.Sum0_){
				s_Damage=50;
				s_Dis=0.5f;
				Coin=0;
				Dis=0;
				Damage=0;
			}
		}//LV5
		
//****************************************************************
		if(Sum1_LV==1&&Sum_Active.SS==Sum_Stat.Sum1_){
			// Sum1 fires from ten missile objects, so its array needs indices 0 to 9. Like Sum0,
			// its level 1 block runs only while Sum1 is selected.
			Sum1.Dis=0.23f;
			Sum1_Missile1[0].GetComponent<Shot>().Damage=10;
			Sum1_Missile1[1].GetComponent<Shot>().Damage=10;
			Sum1_Missile1[2].GetComponent<Shot>().Damage=10;
			Sum1_Missile1[3].GetComponent<Shot>().Damage=10;
			Sum1_Missile1[4].GetComponent<Shot>().Damage=10;
			Sum1_Missile1[5].GetComponent<Shot>().Damage=10;
			Sum1_Missile1[6].GetComponent<Shot>().Damage=10;
			Sum1_Missile1[7].GetComponent<Shot>().Damage=10;
			Sum1_Missile1[8].GetComponent<Shot>().Damage=10;
			Sum1_Missile1[9].GetComponent<Shot>().Damage=10;
			if(Sum_Active.SS==Sum_Stat.Sum1_){
				s_Damage=10;
				s_Dis=0.23f;
				Coin=70;
				Dis=0.14f;
				Damage=15;
			}
		}//LV1
		
		// From level 2 onward, Sum1's weapon and missiles are written whatever family is selected,
		// and only the stat fields depend on SS.
		if(Sum1_LV==2){
			Sum1.Dis=0.14f;
			Sum1_Missile1[0].GetComponent<Shot>().Damage=15;
			Sum1_Missile1[1].GetComponent<Shot>().Damage=15;
			Sum1_Missile1[2].GetComponent<Shot>().Damage=15;
			Sum1_Missile1[3].GetComponent<Shot>().Damage=15;
			Sum1_Missile1[4].GetComponent<Shot>().Damage=15;
			Sum1_Missile1[5].GetComponent<Shot>().Damage=15;
			Sum1_Missile1[6].GetComponent<Shot>().Damage=15;
			Sum1_Missile1[7].GetComponent<Shot>().Damage=15;
			Sum1_Missile1[8].GetComponent<Shot>().Damage=15;
			Sum1_Missile1[9].GetComponent<Shot>().Damage=15;
			if(Sum_Active.SS==Sum_Stat.Sum1_){
				s_Damage=15;
				s_Dis=0.14f;
				Coin=220;
				Dis=0.12f;
				Damage=20;
			}
		}//LV2
		
		if(Sum1_LV==3){
			Sum1.Dis=0.12f;
			Sum1_Missile1[0].GetComponent<Shot>().Damage=20;
			Sum1_Missile1[1].GetComponent<Shot>().Damage=20;
			Sum1_Missile1[2].GetComponent<Shot>().Damage=20;
			Sum1_Missile1[3].GetComponent<Shot>().Damage=20;
			Sum1_Missile1[4].GetComponent<Shot>().Damage=20;
			Sum1_Missile1[5].GetComponent<Shot>().Damage=20;
			Sum1_Missile1[6].GetComponent<Shot>().Damage=20;
			Sum1_Missile1[7].GetComponent<Shot>().Damage=20;
			Sum1_Missile1[8].GetComponent<Shot>().Damage=20;
			Sum1_Missile1[9].GetComponent<Shot>().Damage=20;
			if(Sum_Active.SS==Sum_Stat.Sum1_){
				s_Damage=20;
				s_Dis=0.12f;
				Coin=550;
				Dis=0.12f;
				Damage=25;
			}
		}//LV3
		
		if(Sum1_LV==4){
			Sum1.Dis=0.12f;
			Sum1_Missile1[0].GetComponent<Shot>().Damage=25;
			Sum1_Missile1[1].GetComponent<Shot>().Damage=25;
			Sum1_Missile1[2].GetComponent<Shot>().Damage=25;
			Sum1_Missile1[3].GetComponent<Shot>().Damage=25;
			Sum1_Missile1[4].GetComponent<Shot>().Damage=25;
			Sum1_Missile1[5].GetComponent<Shot>().Damage=25;
			Sum1_Missile1[6].GetComponent<Shot>().Damage=25;
			Sum1_Missile1[7].GetComponent<Shot>().Damage=25;
			Sum1_Missile1[8].GetComponent<Shot>().Damage=25;
			Sum1_Missile1[9].GetComponent<Shot>().Damage=25;
			if(Sum_Active.SS==Sum_Stat.Sum1_){
				s_Damage=25;
				s_Dis=0.12f;
				Coin=1800;
				Dis=0.12f;
				Damage=45;
			}
		}//LV4
		
		if(Sum1_LV==5){
			Sum1.Dis=0.12f;
			Sum1_Missile1[0].GetComponent<Shot>().Damage=45;
			Sum1_Missile1[1].GetComponent<Shot>().Damage=45;
			Sum1_Missile1[2].GetComponent<Shot>().Damage=45;
			Sum1_Missile1[3].GetComponent<Shot>().Damage=45;
			Sum1_Missile1[4].GetComponent<Shot>().Damage=45;
			Sum1_Missile1[5].GetComponent<Shot>().Damage=45;
			Sum1_Missile1[6].GetComponent<Shot>().Damage=45;
			Sum1_Missile1[7].GetComponent<Shot>().Damage=45;
			Sum1_Missile1[8].GetComponent<Shot>().Damage=45;
			Sum1_Missile1[9].GetComponent<Shot>().Damage=45;
			if(Sum_Active.SS==Sum_Stat.Sum1_){
				s_Damage=45;
				s_Dis=0.12f;
				Coin=0;
				Dis=0;
				Damage=0;
			}
		}//LV5
		
		
		
//********************************************************************************
		
		if(Sum2_LV==1){
			// Worked example for level 3 with Sum2 selected. Sum2.Dis becomes 0.7 and all five
			// missiles get Damage 40. The stat fields become s_Damage 40, s_Dis 0.7, Coin 600, Dis
			// 0.6 and Damage 45, the last two matching the level 4 block.
			Sum2.Dis=2f;
			Sum2_Missile1[0].GetComponent<Shot>().Damage=30;
			Sum2_Missile1[1].GetComponent<Shot>().Damage=30;
			Sum2_Missile1[2].GetComponent<Shot>().Damage=30;
			Sum2_Missile1[3].GetComponent<Shot>().Damage=30;
			Sum2_Missile1[4].GetComponent<Shot>().Damage=30;
			if(Sum_Active.SS==Sum_Stat.Sum2_){
				s_Damage=30;
				s_Dis=2;
				Coin=90;
				Dis=1f;
				Damage=35;
			}
		}//LV1
		
		if(Sum2_LV==2){
			Sum2.Dis=1f;
			Sum2_Missile1[0].GetComponent<Shot>().Damage=35;
			Sum2_Missile1[1].GetComponent<Shot>().Damage=35;
			Sum2_Missile1[2].GetComponent<Shot>().Damage=35;
			Sum2_Missile1[3].GetComponent<Shot>().Damage=35;
			Sum2_Missile1[4].GetComponent<Shot>().Damage=35;
			if(Sum_Active.SS==Sum_Stat.Sum2_){
				s_Damage=35;
				s_Dis=1;
				Coin=220;
				Dis=0.7f;
				Damage=40;
			}
		}//LV2
		
		if(Sum2_LV==3){
			Sum2.Dis=0.7f;
			Sum2_Missile1[0].GetComponent<Shot>().Damage=40;
			Sum2_Missile1[1].GetComponent<Shot>().Damage=40;
			Sum2_Missile1[2].GetComponent<Shot>().Damage=40;
			Sum2_Missile1[3].GetComponent<Shot>().Damage=40;
			Sum2_Missile1[4].GetComponent<Shot>().Damage=40;
			if(Sum_Active.SS==Sum_Stat.Sum2_){
				s_Damage=40;
				s_Dis=0.7f;
				Coin=600;
				Dis=0.6f;
				Damage=45;
			}
		}//LV3
		
		if(Sum2_LV==4){
			Sum2.Dis=0.6f;
			Sum2_Missile1[0].GetComponent<Shot>().Damage=45;
			Sum2_Missile1[1].GetComponent<Shot>().Damage=45;
			Sum2_Missile1[2].GetComponent<Shot>().Damage=45;
			Sum2_Missile1[3].GetComponent<Shot>().Damage=45;
			Sum2_Missile1[4].GetComponent<Shot>().Damage=45;
			if(Sum_Active.SS==Sum_Stat.Sum2_){
				s_Damage=45;
				s_Dis=0.6f;
				Coin=1500;
				Dis=0.6f;
				Damage=70;
			}
			
			
			
		}//LV4
		
		if(Sum2_LV==5){
			Sum2.Dis=0.6f;
			Sum2_Missile1[0].GetComponent<Shot>().Damage=70;
			Sum2_Missile1[1].GetComponent<Shot>().Damage=70;
			Sum2_Missile1[2].GetComponent<Shot>().Damage=70;
			Sum2_Missile1[3].GetComponent<Shot>().Damage=70;
			Sum2_Missile1[4].GetComponent<Shot>().Damage=70;
			if(Sum_Active.SS==Sum_Stat.Sum2_){
				s_Damage=70;
				s_Dis=0.6f;
				Coin=0;
				Dis=0;
				Damage=0;
			}
		}//LV5
	
//******************************************************************

		if(Sum3_LV==1){
			// Same five-missile layout as Sum2, with its own table. Dis falls from 1.5 to 0.6 and
			// Damage rises from 25 to 80 across levels 1 to 5.
			Sum3.Dis=1.5f;
			Sum3_Missile1[0].GetComponent<Shot>().Damage=25;
			Sum3_Missile1[1].GetComponent<Shot>().Damage=25;
			Sum3_Missile1[2].GetComponent<Shot>().Damage=25;
			Sum3_Missile1[3].GetComponent<Shot>().Damage=25;
			Sum3_Missile1[4].GetComponent<Shot>().Damage=25;
			if(Sum_Active.SS==Sum_Stat.Sum3_){
				s_Damage=25;
				s_Dis=1.5f;
				Coin=90;
				Dis=1.2f;
				Damage=35;
			}
		}//LV1
		
		if(Sum3_LV==2){
			Sum3.Dis=1.2f;
			Sum3_Missile1[0].GetComponent<Shot>().Damage=35;
			Sum3_Missile1[1].GetComponent<Shot>().Damage=35;
			Sum3_Missile1[2].GetComponent<Shot>().Damage=35;
			Sum3_Missile1[3].GetComponent<Shot>().Damage=35;
			Sum3_Missile1[4].GetComponent<Shot>().Damage=35;
			if(Sum_Active.SS==Sum_Stat.Sum3_){
				s_Damage=35;
				s_Dis=1.2f;
				Coin=260;
				Dis=0.9f;
				Damage=45;
			}
		}//LV2
		
		if(Sum3_LV==3){
			Sum3.Dis=0.9f;
			Sum3_Missile1[0].GetComponent<Shot>().Damage=45;
			Sum3_Missile1[1].GetComponent<Shot>().Damage=45;
			Sum3_Missile1[2].GetComponent<Shot>().Damage=45;
			Sum3_Missile1[3].GetComponent<Shot>().Damage=45;
			Sum3_Missile1[4].GetComponent<Shot>().Damage=45;
			if(Sum_Active.SS==Sum_Stat.Sum3_){
				s_Damage=45;
				s_Dis=0.9f;
				Coin=650;
				Dis=0.7f;
				Damage=55;
			}
		}//LV3
		
		if(Sum3_LV==4){
			Sum3.Dis=0.7f;
			Sum3_Missile1[0].GetComponent<Shot>().Damage=55;
			Sum3_Missile1[1].GetComponent<Shot>().Damage=55;
			Sum3_Missile1[2].GetComponent<Shot>().Damage=55;
			Sum3_Missile1[3].GetComponent<Shot>().Damage=55;
			Sum3_Missile1[4].GetComponent<Shot>().Damage=55;
			if(Sum_Active.SS==Sum_Stat.Sum3_){
				s_Damage=55;
				s_Dis=0.7f;
				Coin=1500;
				Dis=0.6f;
				Damage=80;
			}
		}//LV4
		
		if(Sum3_LV==5){
			Sum3.Dis=0.6f;
			Sum3_Missile1[0].GetComponent<Shot>().Damage=80;
			Sum3_Missile1[1].GetComponent<Shot>().Damage=80;
			Sum3_Missile1[2].GetComponent<Shot>().Damage=80;
			Sum3_Missile1[3].GetComponent<Shot>().Damage=80;
			Sum3_Missile1[4].GetComponent<Shot>().Damage=80;
			if(Sum_Active.SS==Sum_Stat.Sum3_){
				s_Damage=80;
				s_Dis=0.6f;
				Coin=0;
				Dis=0;
				Damage=0;
			}
		}//LV5
		
//**************************************************************************		
		
		if(Sum4_LV==1){
			// Sum4's weapon Dis stays 99 at every level, so s_Dis here is not the weapon value.
			// Across levels, s_Dis follows 10, 5 and 3.3, and each level's Dis equals the next
			// level's s_Dis.
			Sum4.Dis=99;
			Sum4_Missile1[0].GetComponent<Shot>().Damage=11;
			// Sum4 grows by switching missile objects on rather than only raising damage. Level 1
			// activates index 0 only.
			Sum4_Missile1[0].SetActive(true);
			if(Sum_Active.SS==Sum_Stat.Sum4_){
				s_Damage=11;
				s_Dis=10;
				Coin=90;
				Dis=5;
				Damage=11;
			}
		}//LV1
		
		if(Sum4_LV==2){
			Sum4.Dis=99;
			Sum4_Missile1[0].GetComponent<Shot>().Damage=11;
			Sum4_Missile1[1].GetComponent<Shot>().Damage=11;
			// Level 2 activates indices 0 and 1 and gives both Damage 11.
			Sum4_Missile1[0].SetActive(true);
			Sum4_Missile1[1].SetActive(true);
			if(Sum_Active.SS==Sum_Stat.Sum4_){
				s_Damage=11;
				s_Dis=5;
				Coin=380;
				Dis=3.3f;
				Damage=11;
			}
		}//LV2
		
		if(Sum4_LV==3){
			Sum4.Dis=99;
			Sum4_Missile1[0].GetComponent<Shot>().Damage=11;
			Sum4_Missile1[2].GetComponent<Shot>().Damage=11;
			Sum4_Missile1[3].GetComponent<Shot>().Damage=11;
			Sum4_Missile1[0].SetActive(true);
			// From level 3 on, index 1 is switched off and indices 0, 2 and 3 are switched on.
			// Only those three get Damage, so index 1 keeps whatever value level 2 gave it.
			Sum4_Missile1[1].SetActive(false);
			Sum4_Missile1[2].SetActive(true);
			Sum4_Missile1[3].SetActive(true);
			if(Sum_Active.SS==Sum_Stat.Sum4_){
				s_Damage=11;
				s_Dis=3.3f;
				Coin=950;
				Dis=3.3f;
				Damage=16;
			}
		}//LV3
		
		if(Sum4_LV==4){
			Sum4.Dis=99;
			// Same three active objects as level 3. Only their Damage rises to 16, the figure
			// level 3 advertised in Damage.
			Sum4_Missile1[0].GetComponent<Shot>().Damage=16;
			Sum4_Missile1[2].GetComponent<Shot>().Damage=16;
			Sum4_Missile1[3].GetComponent<Shot>().Damage=16;
			Sum4_Missile1[0].SetActive(true);
			Sum4_Missile1[1].SetActive(false);
			Sum4_Missile1[2].SetActive(true);
			Sum4_Missile1[3].SetActive(true);
			if(Sum_Active.SS==Sum_Stat.Sum4_){
				s_Damage=16;
				s_Dis=3.3f;
				Coin=1600;
				Dis=3.3f;
				Damage=30;
			}
		}//LV4
		
		if(Sum4_LV==5){
			Sum4.Dis=99;
			// Level 5 keeps the three-object layout at Damage 30, with no next-level figures left
			// to show.
			Sum4_Missile1[0].GetComponent<Shot>().Damage=30;
			Sum4_Missile1[2].GetComponent<Shot>().Damage=30;
			Sum4_Missile1[3].GetComponent<Shot>().Damage=30;
			Sum4_Missile1[0].SetActive(true);
			Sum4_Missile1[1].SetActive(false);
			Sum4_Missile1[2].SetActive(true);
			Sum4_Missile1[3].SetActive(true);
			if(Sum_Active.SS==Sum_Stat.Sum4_){
				s_Damage=30;
				s_Dis=3.3f;
				Coin=0;
				Dis=0;
				Damage=0;
			}
		}//LV5
		
//********************************************************
		
		if(Sum5_LV==1){
			// Five missiles sharing one damage value. Dis falls from 2 to 0.8 and Damage rises
			// from 45 to 80 over the five levels.
			Sum5.Dis=2f;
			Sum5_Missile1[0].GetComponent<Shot>().Damage=45;
			Sum5_Missile1[1].GetComponent<Shot>().Damage=45;
			Sum5_Missile1[2].GetComponent<Shot>().Damage=45;
			Sum5_Missile1[3].GetComponent<Shot>().Damage=45;
			Sum5_Missile1[4].GetComponent<Shot>().Damage=45;
			if(Sum_Active.SS==Sum_Stat.Sum5_){
				s_Damage=45;
				s_Dis=2;
				Coin=100;
				Dis=1.4f;
				Damage=55;
			}
		}//LV1
		
		if(Sum5_LV==2){
			Sum5.Dis=1.4f;
			Sum5_Missile1[0].GetComponent<Shot>().Damage=55;
			Sum5_Missile1[1].GetComponent<Shot>().Damage=55;
			Sum5_Missile1[2].GetComponent<Shot>().Damage=55;
			Sum5_Missile1[3].GetComponent<Shot>().Damage=55;
			Sum5_Missile1[4].GetComponent<Shot>().Damage=55;
			if(Sum_Active.SS==Sum_Stat.Sum5_){
				s_Damage=55;
				s_Dis=1.4f;
				Coin=330;
				// Next-level figures for level 2. Level 3 assigns Dis 1 and Damage 60.
				Dis=1;
				Damage=60;
			}
		}//LV2
		
		if(Sum5_LV==3){
			Sum5.Dis=1;
			Sum5_Missile1[0].GetComponent<Shot>().Damage=60;
			Sum5_Missile1[1].GetComponent<Shot>().Damage=60;
			Sum5_Missile1[2].GetComponent<Shot>().Damage=60;
			Sum5_Missile1[3].GetComponent<Shot>().Damage=60;
			Sum5_Missile1[4].GetComponent<Shot>().Damage=60;
			if(Sum_Active.SS==Sum_Stat.Sum5_){
				s_Damage=60;
				s_Dis=1;
				Coin=1000;
				Dis=0.9f;
				Damage=65;
			}
		}//LV3
		
		if(Sum5_LV==4){
			Sum5.Dis=0.9f;
			Sum5_Missile1[0].GetComponent<Shot>().Damage=65;
			Sum5_Missile1[1].GetComponent<Shot>().Damage=65;
			Sum5_Missile1[2].GetComponent<Shot>().Damage=65;
			Sum5_Missile1[3].GetComponent<Shot>().Damage=65;
			Sum5_Missile1[4].GetComponent<Shot>().Damage=65;
			if(Sum_Active.SS==Sum_Stat.Sum5_){
				s_Damage=65;
				s_Dis=0.9f;
				Coin=1600;
				Dis=0.8f;
				Damage=80;
			}
		}//LV4
		
		if(Sum5_LV==5){
			Sum5.Dis=0.8f;
			Sum5_Missile1[0].GetComponent<Shot>().Damage=80;
			Sum5_Missile1[1].GetComponent<Shot>().Damage=80;
			Sum5_Missile1[2].GetComponent<Shot>().Damage=80;
			Sum5_Missile1[3].GetComponent<Shot>().Damage=80;
			Sum5_Missile1[4].GetComponent<Shot>().Damage=80;
			if(Sum_Active.SS==Sum_Stat.Sum5_){
				s_Damage=80;
				s_Dis=0.8f;
				Coin=0;
				Dis=0;
				Damage=0;
			}
		}//LV5
		
		
//**********************************************************
		if(Sum6_LV==1){
			// Highest-damage family in these tables, running from 90 at level 1 to 170 at level 5.
			// Dis falls from 2 to 1.1.
			Sum6.Dis=2f;
			Sum6_Missile1[0].GetComponent<Shot>().Damage=90;
			Sum6_Missile1[1].GetComponent<Shot>().Damage=90;
			Sum6_Missile1[2].GetComponent<Shot>().Damage=90;
			Sum6_Missile1[3].GetComponent<Shot>().Damage=90;
			Sum6_Missile1[4].GetComponent<Shot>().Damage=90;
			if(Sum_Active.SS==Sum_Stat.Sum6_){
				s_Damage=90;
				s_Dis=2;
				Coin=200;
				Dis=1.7f;
				Damage=110;
			}
		}//LV1
		
		if(Sum6_LV==2){
			Sum6.Dis=1.7f;
			Sum6_Missile1[0].GetComponent<Shot>().Damage=110;
			Sum6_Missile1[1].GetComponent<Shot>().Damage=110;
			Sum6_Missile1[2].GetComponent<Shot>().Damage=110;
			Sum6_Missile1[3].GetComponent<Shot>().Damage=110;
			Sum6_Missile1[4].GetComponent<Shot>().Damage=110;
			if(Sum_Active.SS==Sum_Stat.Sum6_){
				s_Damage=110;
				s_Dis=1.7f;
				Coin=500;
				// Next-level figures for level 2. Level 3 assigns Sum6.Dis 1.3 and missile Damage
				// 140.
				Dis=1.3f;
				Damage=140;
			}
		}//LV2
		
		if(Sum6_LV==3){
			Sum6.Dis=1.3f;
			Sum6_Missile1[0].GetComponent<Shot>().Damage=140;
			Sum6_Missile1[1].GetComponent<Shot>().Damage=140;
			Sum6_Missile1[2].GetComponent<Shot>().Damage=140;
			Sum6_Missile1[3].GetComponent<Shot>().Damage=140;
			Sum6_Missile1[4].GetComponent<Shot>().Damage=140;
			if(Sum_Active.SS==Sum_Stat.Sum6_){
				s_Damage=140;
				s_Dis=1.3f;
				Coin=700;
				Dis=1.2f;
				Damage=150;
			}
		}//LV3
		
		if(Sum6_LV==4){
			Sum6.Dis=1.2f;
			Sum6_Missile1[0].GetComponent<Shot>().Damage=150;
			Sum6_Missile1[1].GetComponent<Shot>().Damage=150;
			Sum6_Missile1[2].GetComponent<Shot>().Damage=150;
			Sum6_Missile1[3].GetComponent<Shot>().Damage=150;
			Sum6_Missile1[4].GetComponent<Shot>().Damage=150;
			if(Sum_Active.SS==Sum_Stat.Sum6_){
				s_Damage=150;
				s_Dis=1.2f;
				Coin=1700;
				Dis=1.1f;
				Damage=170;
			}
		}//LV4
		
		if(Sum6_LV==5){
			Sum6.Dis=1.1f;
			// Level 5 is Sum6's last table entry, so a saved level above 5 matches nothing and
			// leaves the values assigned in an earlier call or in the Inspector.
			Sum6_Missile1[0].GetComponent<Shot>().Damage=170;
			Sum6_Missile1[1].GetComponent<Shot>().Damage=170;
			Sum6_Missile1[2].GetComponent<Shot>().Damage=170;
			Sum6_Missile1[3].GetComponent<Shot>().Damage=170;
			Sum6_Missile1[4].GetComponent<Shot>().Damage=170;
			if(Sum_Active.SS==Sum_Stat.Sum6_){
				s_Damage=170;
				s_Dis=1.1f;
				// As with every family's level 5, zero cost and zero next-level stats are the
				// figures left for the selected weapon once it has no further level.
				Coin=0;
				Dis=0;
				Damage=0;
			}
		}//LV5
}
         
		
		
		
}
