using UnityEngine;
using Xunit;
using static Rigs;
using static Scenes;

public class WorldTests : GameTest
{
	Player_Ctrl pc;
	Level_Manager lm;

	void World(System.Action more)
	{
		Scene(() =>
		{
			lm = Levels();
			Music();
			Ground(0f, -1f, 60f);
			pc = Player(0f, 0f);
			Follow(pc.gameObject);
			more();
		});
		Host.Step();
	}

	static Story_Manager Story()
	{
		return Fill(Obj("Story_Manager", 0f, 0f).AddComponent<Story_Manager>());
	}

	static Skill_Tree Skills(Level_Manager lm)
	{
		GameObject panel = Obj("Skill_Tree", 0f, 0f);
		Skill_Tree tree = Fill(panel.AddComponent<Skill_Tree>(), panel);
		tree.LM = lm;
		return tree;
	}

	[Fact]
	public void Job15_a_coin_met_by_the_player_is_counted_saved_and_shown_and_EXP_sets_the_level_and_skills()
	{
		PlayerPrefs.SetFloat("Coin", 5f);
		PlayerPrefs.SetFloat("Level", 350f);
		PlayerPrefs.SetFloat("Life_LV_Up1", 1f);
		Skill_Tree tree = null;
		World(() => tree = Skills(lm));
		Assert.Equal(4f, lm.LV);
		Assert.Equal("Lv4", lm.LV_Text.text);
		Assert.True(tree.Skill_1.activeSelf && tree.Skill_2.activeSelf);
		Assert.False(tree.Skill_3.activeSelf || tree.Skill_4.activeSelf);

		Load("Basic");
		Host.Touch(GameObject.Find("R"));
		Host.Run(1f);
		Level_Manager levels = The<Level_Manager>("Level_Manager");
		Assert.Equal(15f, levels.Coin_point);
		Assert.Equal(15f, PlayerPrefs.GetFloat("Coin", 0f));
		Assert.Equal("15", levels.Coin_Text.text);
		Coin coin = The<Coin>("Coin");
		Assert.Equal("10", coin.Coin_Mesh.text);
		Assert.True(coin.Coin_Fx.activeSelf);
		Host.Run(0.7f);
		Assert.False(coin.gameObject.activeSelf);
	}

	[Fact]
	public void A_landed_coin_collects_itself()
	{
		Coin coin = null;
		World(() => coin = Coin(6f, 3f, lm));
		Host.Run(0.4f);
		Assert.Equal(0f, lm.Coin_point);
		Host.Run(0.4f);
		Assert.Equal(10f, lm.Coin_point);
		Assert.False(coin.Coin_Img.activeSelf);
	}

	[Fact]
	public void Skill_Tree_needs_LV_23_at_start_but_22_when_reopened()
	{
		PlayerPrefs.SetFloat("Level", 2150f);
		Skill_Tree tree = null;
		World(() => tree = Skills(lm));
		Assert.True(tree.Skill_3.activeSelf);
		Assert.False(tree.Skill_5.activeSelf);
		tree.gameObject.SetActive(false);
		tree.gameObject.SetActive(true);
		Assert.True(tree.Skill_5.activeSelf);

		PlayerPrefs.SetFloat("Level", 2250f);
		World(() => tree = Skills(lm));
		Assert.True(tree.Skill_5.activeSelf);
	}

	// The first companion: its weapon fires its five missiles in turn; Sum_Manager sets their damage by level.
	static Sum_Manager Manager(Sum_TentIn_List list)
	{
		GameObject buddy = Obj("Sum0_Buddy", 0f, 2f);
		buddy.SetActive(false);
		list.Sum_AC.Sum0 = buddy;
		Sum_Weapone gun = buddy.AddComponent<Sum_Weapone>();
		gun.Sum0_B = true;
		gun.ShotPoint = buddy.transform;
		gun.bullet0 = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			gun.bullet0[i] = Hidden("Missile" + i);
			gun.bullet0[i].AddComponent<Shot>().Speed = 0f;
		}
		Sum_Manager sm = Obj("Sum_Manager", 0f, 0f).AddComponent<Sum_Manager>();
		sm.Sum_Active = list.Sum_AC;
		sm.Sum0 = gun;
		sm.Sum0_Missile1 = gun.bullet0;
		return sm;
	}

	[Fact]
	public void Job16_a_picked_up_companion_is_won_active_listed_and_fires_its_missiles_by_level()
	{
		PlayerPrefs.SetInt("Sum0_LV", 2);
		Sum_TentIn_List list = null;
		Sum_Manager sm = null;
		Sum_Item item = null;
		World(() =>
		{
			list = Companions();
			sm = Manager(list);
			GameObject pickup = Obj("Sum0_Item", 3f, 0f);
			Box(pickup, true);
			item = Fill(pickup.AddComponent<Sum_Item>(), pickup);
			item.Sum0_Item = true;
			item.Story_Ma = Story();
			item.Story_Bug = 3;
			item.Sum_MA = sm;
			item.UI_LV = Obj("UI_LV", 0f, 0f).AddComponent<TextMesh>();
			item.UI_s_Damage = Obj("UI_s_Damage", 0f, 0f).AddComponent<TextMesh>();
			item.UI_s_Dis = Obj("UI_s_Dis", 0f, 0f).AddComponent<TextMesh>();
		});
		Assert.True(item.Sum0_Img.activeSelf);
		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Step();
		Assert.Equal(1f, PlayerPrefs.GetFloat("Sum0_List", 0f));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Sum_Number", 0f));
		Assert.Equal(3, PlayerPrefs.GetInt("Story_Number", 0));
		Assert.Equal(Sum_Stat.Sum0_, list.Sum_AC.SS);
		Assert.True(list.Sum_AC.Sum0.activeSelf && list.Sum_AC.UI_Sum0.activeSelf && list.Sum0_.activeSelf);
		Assert.False(list.Sum0_IMG.activeSelf);
		Assert.Equal("Lv2", item.UI_LV.text);
		Assert.Equal("20", item.UI_s_Damage.text);
		Assert.Equal(20f, sm.Sum0_Missile1[4].GetComponent<Shot>().Damage);
		Assert.Null(GameObject.Find("Sum0_Item"));
		Assert.True(sm.Sum0_Missile1[0].activeSelf);
		Assert.False(sm.Sum0_Missile1[1].activeSelf);
		Host.Run(0.65f);
		Assert.True(sm.Sum0_Missile1[1].activeSelf);
	}

	[Fact]
	public void Sum_Active_numbers_the_first_companion_half_and_a_tent_switch_saves_it()
	{
		Sum_TentIn_List list = null;
		Sum_Tent_List_Butten button = null;
		PlayerPrefs.SetFloat("Sum_Number", 0f);
		World(() =>
		{
			list = Companions();
			GameObject entry = Obj("Sum0_Entry", 2f, 2f);
			Box(entry, true);
			entry.AddComponent<AudioSource>();
			button = entry.AddComponent<Sum_Tent_List_Butten>();
			button.Sum = list.Sum_AC;
			button.S_T_N_L = list;
			button.SM = Manager(list);
			button.Sum0 = true;
		});
		Assert.Equal(Sum_Stat.Not, list.Sum_AC.SS);
		Assert.False(list.Sum_AC.Sum0.activeSelf);
		Host.Click(button.gameObject);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Sum_Number", 0f));
		Assert.True(list.Sum_AC.Sum0.activeSelf);
		Assert.False(list.Sum0_IMG.activeSelf);

		World(() => list = Companions());
		Assert.Equal(Sum_Stat.Sum0_, list.Sum_AC.SS);
	}
}
