/*
 * Covers the save-backed world systems: coins and EXP levels, the skill tree, companions, keys and
 * doors, story steps, the exploration rate and armor. Most tests set PlayerPrefs first and build
 * with Stage, so the components start from those keys, then check both live fields and the keys
 * written back. The static builders and the Keys setup return or store the objects the assertions
 * need. A test may call Stage again to rebuild the same objects over what it has saved.
 */
using UnityEngine;
using Xunit;
using static Rigs;
using static Scenes;

public class WorldTests : GameTest
{

	static Story_Manager Story()
	{
		return Fill(Obj("Story_Manager", 0f, 0f).AddComponent<Story_Manager>());
	}

	/// <summary>
	/// lm may be null: PanelFirst passes null and sets LM only after the panel exists.
	/// </summary>
	static Skill_Tree Skills(Level_Manager lm)
	{
		GameObject panel = Obj("Skill_Tree", 0f, 0f);
		Skill_Tree tree = Fill(panel.AddComponent<Skill_Tree>(), panel);
		tree.LM = lm;
		return tree;
	}

	[Fact]
	public void A_coin_met_by_the_player_is_counted_saved_and_shown_and_EXP_sets_the_level_and_skills()
	{
		PlayerPrefs.SetFloat("Coin", 5f);
		// Level 350 gives LV 4 and "Lv4"; with Life_LV_Up1 saved, Skill_1 and Skill_2 show but 3
		// and 4 do not.
		PlayerPrefs.SetFloat("Level", 350f);
		PlayerPrefs.SetFloat("Life_LV_Up1", 1f);
		Skill_Tree tree = null;
		Stage(() => tree = Skills(lm));
		Assert.Equal(4f, lm.LV);
		Assert.Equal("Lv4", lm.LV_Text.text);
		Assert.True(tree.Skill_1.activeSelf && tree.Skill_2.activeSelf);
		Assert.False(tree.Skill_3.activeSelf || tree.Skill_4.activeSelf);

		// After touching R and 1 s, the saved 5 coins become 15 and the coin's label reads 10, so
		// this coin adds 10.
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
		// The coin's effect shows for under 0.7 s before the coin object turns off.
		Host.Run(0.7f);
		Assert.False(coin.gameObject.activeSelf);
	}

	[Fact]
	public void A_landed_coin_collects_itself()
	{
		Coin coin = null;
		Stage(() => coin = Coin(6f, 3f, lm));
		// The coin placed at y 3 is not counted at 0.4 s but is by 0.8 s, after it has landed.
		Host.Run(0.4f);
		Assert.Equal(0f, lm.Coin_point);
		Host.Run(0.4f);
		Assert.Equal(10f, lm.Coin_point);
		Assert.False(coin.Coin_Img.activeSelf);
	}

	// The panel stands before Level_Manager: its OnEnable still sees LV 1, its Start the saved level.
	static Skill_Tree PanelFirst()
	{
		Skill_Tree tree = null;
		Scene(() =>
		{
			tree = Skills(null);
			tree.LM = Scenes.Levels();
		});
		// This step must run before returning so Start has run and the skills reflect the saved
		// level.
		Host.Step();
		return tree;
	}

	[Fact]
	public void Skill_Tree_needs_LV_23_at_start_but_22_when_reopened()
	{
		// Level 2150 is LV 22, enough when reopened but not at start, so Skill_5 shows only after
		// the toggle; 2250 is LV 23 and passes both.
		PlayerPrefs.SetFloat("Level", 2150f);
		Skill_Tree tree = PanelFirst();
		Assert.True(tree.Skill_3.activeSelf);
		Assert.False(tree.Skill_5.activeSelf);
		// Turning the panel off and on runs its OnEnable again, now after Level_Manager has
		// started.
		tree.gameObject.SetActive(false);
		tree.gameObject.SetActive(true);
		Assert.True(tree.Skill_5.activeSelf);

		PlayerPrefs.SetFloat("Level", 2250f);
		tree = PanelFirst();
		Assert.True(tree.Skill_5.activeSelf);
	}

	// The first companion: its weapon fires its five missiles in turn; Sum_Manager sets their damage by level.
	static Sum_Manager Manager(Sum_TentIn_List list)
	{
		GameObject buddy = Obj("Sum0_Buddy", 0f, 2f);
		// The buddy starts inactive so the pickup and the tent switch can be seen to turn it on.
		buddy.SetActive(false);
		list.Sum_AC.Sum0 = buddy;
		Sum_Weapone gun = buddy.AddComponent<Sum_Weapone>();
		gun.Sum0_B = true;
		gun.ShotPoint = buddy.transform;
		gun.bullet0 = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			gun.bullet0[i] = Hidden("Missile" + i);
			// Speed 0 keeps the missiles where they appear, so only their activation and damage
			// are checked.
			gun.bullet0[i].AddComponent<Shot>().Speed = 0f;
		}
		Sum_Manager sm = Obj("Sum_Manager", 0f, 0f).AddComponent<Sum_Manager>();
		sm.Sum_Active = list.Sum_AC;
		sm.Sum0 = gun;
		sm.Sum0_Missile1 = gun.bullet0;
		return sm;
	}

	[Fact]
	public void A_picked_up_companion_is_won_active_listed_and_fires_its_missiles_by_level()
	{
		// Sum0_LV 2 gives the "Lv2" label and damage 20 on the missiles.
		PlayerPrefs.SetInt("Sum0_LV", 2);
		Sum_TentIn_List list = null;
		Sum_Manager sm = null;
		Sum_Item item = null;
		Stage(() =>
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
		// The first companion is numbered 0.5 in Sum_Number, the same value the tent switch test
		// expects.
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Sum_Number", 0f));
		Assert.Equal(3, PlayerPrefs.GetInt("Story_Number", 0));
		Assert.Equal(Sum_Stat.Sum0_, list.Sum_AC.SS);
		Assert.True(list.Sum_AC.Sum0.activeSelf && list.Sum_AC.UI_Sum0.activeSelf && list.Sum0_.activeSelf);
		Assert.False(list.Sum0_IMG.activeSelf);
		Assert.Equal("Lv2", item.UI_LV.text);
		Assert.Equal("20", item.UI_s_Damage.text);
		Assert.Equal(20f, sm.Sum0_Missile1[4].GetComponent<Shot>().Damage);
		Assert.Null(GameObject.Find("Sum0_Item"));
		// Missiles fire in turn: only the first is active at pickup, the second by 0.65 s.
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
		// Sum_Number is cleared so the list starts as Not and the click is the only source of 0.5.
		PlayerPrefs.SetFloat("Sum_Number", 0f);
		Stage(() =>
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

		// Rebuilding over the saved 0.5 restores the state as Sum0_.
		Stage(() => list = Companions());
		Assert.Equal(Sum_Stat.Sum0_, list.Sum_AC.SS);
	}

	static Key_Door Door(string save, float x)
	{
		GameObject gate = Obj("Door", x, 0f);
		Box(gate, true);
		gate.AddComponent<AudioSource>();
		Key_Door door = gate.AddComponent<Key_Door>();
		door.IMG = Obj("Door_IMG", x, 0f);
		door.Rock_Door = Obj("Rock_Door", x, 0f);
		door.A = save;
		door.pos = Obj("Door_Pos", x, 5f).transform;
		door.Hit = Host.Prefab(Obj("Door_Hit", 0f, 0f));
		return door;
	}

	Key_Manager keys;
	Key key;
	Key_Door door;

	void Keys()
	{
		Stage(() =>
		{
			keys = Fill(Obj("Key_Manager", 0f, 0f).AddComponent<Key_Manager>());
			GameObject pickup = Obj("Key", 3f, 0f);
			Box(pickup, true);
			key = Fill(pickup.AddComponent<Key>(), pickup);
			key.Story_Ma = Story();
			key.Story_Bug = 2;
			key.A = "Key1";
			door = Door("Door1", 6f);
			door.Door_Key = true;
			Box(Obj("Key_Sensor", 0f, 0f, pc.gameObject, "Key"), true, 0.5f, 0.5f);
		});
	}

	[Fact]
	public void A_key_is_picked_up_and_opens_a_key_door_that_stays_open()
	{
		Keys();
		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Step();
		Assert.Equal(1f, keys.Key_number);
		Assert.True(keys.Key_Img1.activeSelf && key.Key_Ment.activeSelf);
		Assert.Equal(1f, PlayerPrefs.GetFloat("Key1", 0f));
		Assert.Equal(2, PlayerPrefs.GetInt("Story_Number", 0));
		// Key_Ment stays up about 4 s after the pickup.
		Host.Run(4.1f);
		Assert.False(key.Key_Ment.activeSelf);
		pc.transform.position = new Vector3(6f, 0f, 0f);
		Host.Step();
		Assert.False(door.Rock_Door.activeSelf || keys.Key_Img1.activeSelf);
		// Opening the door spends the key: the saved Key_number drops from 1 to 0, and the default
		// of 1 keeps an unwritten key from passing.
		Assert.Equal(0f, PlayerPrefs.GetFloat("Key_number", 1f));
		Host.Run(0.5f);
		// IMG rises from y 0 to about 1 in 0.5 s as the door opens.
		Assert.Equal(1f, door.IMG.transform.position.y, 1);

		// Rebuilding over the saved Key1 and Door1 hides the key, the door and its image from the
		// start.
		Keys();
		Assert.False(key.gameObject.activeSelf || door.gameObject.activeSelf || door.IMG.activeSelf);
	}

	[Fact]
	public void A_key_door_stays_shut_without_a_key_and_a_companion_door_opens_for_its_own_companion_only()
	{
		Key_Door gate = null;
		Stage(() =>
		{
			keys = Fill(Obj("Key_Manager", 0f, 0f).AddComponent<Key_Manager>());
			door = Door("Door1", 6f);
			door.Door_Key = true;
			gate = Door("Door2", -6f);
			gate.Door_Sum2 = true;
			Box(Obj("Key_Sensor", 0f, 0f, pc.gameObject, "Key"), true, 0.5f, 0.5f);
			Box(Obj("Buddy", -6f, 10f, null, "Sum1"), true);
		});
		pc.transform.position = new Vector3(6f, 0f, 0f);
		Host.Step();
		Assert.True(door.Rock_Door.activeSelf);
		// With no key in Key_Manager, B stays 0 and the door stays shut.
		Assert.Equal(0f, door.B);
		GameObject buddy = GameObject.Find("Buddy");
		buddy.transform.position = new Vector3(-6f, 0f, 0f);
		Host.Step();
		Assert.False(gate.Move_ON);
		// The buddy is moved out before its tag changes, so its next entry is a fresh one as Sum2.
		buddy.transform.position = new Vector3(-6f, 10f, 0f);
		Host.Step();
		buddy.tag = "Sum2";
		buddy.transform.position = new Vector3(-6f, 0f, 0f);
		Host.Step();
		Assert.True(gate.Move_ON);
		Assert.Equal(1f, PlayerPrefs.GetFloat("Door2", 0f));
		Assert.NotNull(GameObject.Find("Door_Hit"));
	}

	[Fact]
	public void The_story_arrow_goes_to_the_saved_step_and_objects_follow_the_step()
	{
		// Story step 7 with saved scene Stage2 decides the arrow's position and markers;
		// story_hide uses step 5 and jump_bug step 7.
		PlayerPrefs.SetInt("Story_Number", 7);
		PlayerPrefs.SetString("Scene", "Stage2");
		Story_Manager story = null;
		story_hide hide = null;
		jump_bug bug = null;
		Stage(() =>
		{
			story = Story();
			hide = Fill(Obj("story_hide", 0f, 0f).AddComponent<story_hide>());
			hide.SM = story;
			hide.SN = 5;
			bug = Obj("jump_bug", 4f, 0f).AddComponent<jump_bug>();
			Box(bug.gameObject, true);
			bug.SM = story;
			bug.story = 7;
			bug.hide = Obj("Block", 0f, 9f);
		});
		Assert.Equal(new Vector3(-107.3f, 76.5f, -9f), story.Arrow_map.transform.position);
		Assert.True(story.Arrow_map2.activeSelf && story.Near2_2.activeSelf);
		Assert.True(hide.Hide.activeSelf);
		Assert.False(hide.delete.activeSelf);
		pc.transform.position = new Vector3(4f, 0f, 0f);
		Host.Step();
		Assert.False(bug.hide.activeSelf);
	}

	[Fact]
	public void Story_Manager_rolls_steps_back_on_load()
	{
		// Each row is saved step, Sum5_List, step after load: 4 to 3, 11 to 10, 16 to 15 with
		// Sum5_List 1 but 14 without, 15 to 14, and 17 unchanged.
		int[,] cases = { { 4, 0, 3 }, { 11, 0, 10 }, { 16, 1, 15 }, { 16, 0, 14 }, { 15, 0, 14 }, { 17, 0, 17 } };
		for (int i = 0; i < cases.GetLength(0); i++)
		{
			PlayerPrefs.SetInt("Story_Number", cases[i, 0]);
			PlayerPrefs.SetFloat("Sum5_List", cases[i, 1]);
			Story_Manager story = null;
			Stage(() => story = Story());
			Assert.Equal(cases[i, 2], story.Story_Number);
			// The rolled-back step is also written back to the save.
			Assert.Equal(cases[i, 2], PlayerPrefs.GetInt("Story_Number", 0));
		}
	}

	static km Km()
	{
		km k = Obj("km", 0f, 0f).AddComponent<km>();
		k.Km_Text = Obj("Km_Text", 0f, 0f).AddComponent<TextMesh>();
		k.Km_Ment_Text = Obj("Km_Ment_Text", 0f, 0f).AddComponent<TextMesh>();
		return k;
	}

	[Fact]
	public void Map_pieces_raise_the_exploration_rate_and_markers_set_it()
	{
		// Km 10 shows as "10%"; one map piece adds 0.235 for 10.235, and the marker then sets 99,
		// shown with one decimal.
		PlayerPrefs.SetFloat("Km", 10f);
		km k = null;
		map_s piece = null;
		Bug_KM marker = null;
		Stage(() =>
		{
			k = Km();
			piece = Obj("map_s", 3f, 0f).AddComponent<map_s>();
			Box(piece.gameObject, true);
			piece.A = "map1";
			piece.KM = k;
			marker = Obj("Bug_KM", -3f, 0f).AddComponent<Bug_KM>();
			Box(marker.gameObject, true);
			marker.KM = k;
			marker.KM_BUGG1 = true;
		});
		Assert.Equal("10%", k.Km_Ment_Text.text);
		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Step();
		Assert.Equal(10.235f, k.Km, 3);
		Assert.Equal(10.235f, PlayerPrefs.GetFloat("Km", 0f), 3);
		Assert.False(piece.gameObject.activeSelf);
		Assert.Equal(1f, PlayerPrefs.GetFloat("map1", 0f));
		pc.transform.position = new Vector3(-3f, 0f, 0f);
		Host.Step();
		Assert.Equal(99f, PlayerPrefs.GetFloat("Km", 0f));
		Assert.Equal("99.0%", k.Km_Ment_Text.text);
		Assert.False(marker.gameObject.activeSelf);

		Stage(() =>
		{
			k = Km();
			marker = Obj("Bug_KM", -3f, 0f).AddComponent<Bug_KM>();
			marker.KM_BUGG1 = true;
		});
		// The rebuilt marker, with no KM set, starts hidden because of what the first part saved.
		Assert.False(marker.gameObject.activeSelf);
	}

	[Fact]
	public void km_stops_rising_past_96()
	{
		PlayerPrefs.SetFloat("Km", 96.1f);
		km k = null;
		Stage(() => k = Km());
		// At 96.1 Km_Exe adds nothing; at exactly 96 it still adds 0.235, so the cut-off lies
		// above 96.
		k.Km_Exe();
		Assert.Equal(96.1f, k.Km, 3);
		k.Km = 96f;
		k.Km_Exe();
		Assert.Equal(96.235f, k.Km, 3);
	}

	[Fact]
	public void The_saved_armor_picks_the_animator_layer_and_its_price()
	{
		// Armor 1 gives Coin 140 and full weight on animator layer 1 only; entering AM_Bug with
		// Armor 3 gives layer 3 and Coin 0.
		PlayerPrefs.SetInt("Armor", 1);
		Armor_Manager am = null;
		Stage(() =>
		{
			am = Obj("Armor_Manager", 0f, 0f).AddComponent<Armor_Manager>();
			am.Player = GameObject.Find("Player");
			GameObject zone = Obj("AM_Bug", 4f, 0f);
			Box(zone, true);
			zone.AddComponent<AM_Bug>().AM = am;
		});
		Assert.Equal(140f, am.Coin);
		Assert.Equal(1f, pc.Ani.GetLayerWeight(1));
		Assert.Equal(0f, pc.Ani.GetLayerWeight(0) + pc.Ani.GetLayerWeight(2));
		am.Armor = 3;
		pc.transform.position = new Vector3(4f, 0f, 0f);
		Host.Step();
		Assert.Equal(0f, am.Coin);
		Assert.Equal(1f, pc.Ani.GetLayerWeight(3));
	}

	[Fact]
	public void The_tent_NPC_hides_for_the_last_companion_and_the_list_button_shows_near_the_player()
	{
		Sum_Number talk = null;
		Sum_TentIn_List2 entry = null;
		Stage(() =>
		{
			talk = Obj("Sum_Number", 3f, 0f).AddComponent<Sum_Number>();
			Box(talk.gameObject, true);
			talk.SA = Companions().Sum_AC;
			talk.Npc = Hidden("Npc");
			entry = Obj("Sum_TentIn_List2", -3f, 0f).AddComponent<Sum_TentIn_List2>();
			entry.Player = GameObject.Find("Player");
			entry.Butten = Hidden("List_Butten");
			entry.Dis = 1f;
		});
		Assert.False(entry.Butten.activeSelf);
		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Step();
		Assert.True(talk.Npc.activeSelf);
		// Sum_Number 6 hides the NPC on the next visit.
		talk.SA.Sum_Number = 6f;
		// x -3.5 is 0.5 from the entry at -3, within Dis 1; at x 3, six units away, the button
		// hides again.
		pc.transform.position = new Vector3(-3.5f, 0f, 0f);
		Host.Step();
		Assert.True(entry.Butten.activeSelf);
		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Step();
		Assert.False(talk.Npc.activeSelf || entry.Butten.activeSelf);
	}
}
