/*
 * Checks scene travel: objects that write a target scene and position to PlayerPrefs and then load
 * the scene "lo", and the next scene reading those keys to place the player. The first test points
 * and presses the mouse by hand, then loads Basic to see the spawn; the others click or time their
 * triggers. Each check of Application.loadedLevelName tells whether the load has happened yet.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class TravelTests : GameTest
{
	[Fact]
	public void The_scene_button_saves_the_target_and_the_next_scene_spawns_the_player_there()
	{
		Scene_Move_Butten button = null;
		Scene(() =>
		{
			Camera("Main Camera");
			GameObject player = Obj("Player", 0f, 0f, null, "Player");
			Scene_Move near = Obj("Gate", 5f, 0f).AddComponent<Scene_Move>();
			near.Player = player;
			near.Butten = Obj("Move", 5f, 2f);
			Box(near.Butten, true);
			button = near.Butten.AddComponent<Scene_Move_Butten>();
			button.Player = player;
			button.Loading = Hidden("Loading");
			button.Move_Pos = Obj("Move_Pos", 30f, 0f).transform;
			button.Scene = "Stage2";
			button.X = 20f;
			button.Y = 3f;
		});
		// The first step runs with the player at the origin, five units from the gate, so the
		// button starts hidden.
		Host.Step();
		Assert.False(button.gameObject.activeSelf);
		GameObject.Find("Player").transform.position = new Vector3(4f, 0.5f, 0f);
		// (4, 0.5) is within 1.3 of the gate at x 5 on both axes, so this step shows the button
		// before it is pressed.
		Host.Step();
		Host.Point(button.gameObject);
		Host.MouseDown();
		Host.Step();
		Assert.Equal("Stage2", PlayerPrefs.GetString("Scene", ""));
		Assert.Equal(20f, PlayerPrefs.GetFloat("position_x", 0f));
		Assert.True(button.Loading.activeSelf);
		// The load of lo is seen only one step after the save and the Loading screen.
		Host.Step();
		Assert.Equal("lo", Application.loadedLevelName);

		Load("Basic");
		Vector3 at = GameObject.Find("Player").transform.position;
		// The spawn takes X and Y (20, 3), not Move_Pos at x 30.
		Assert.Equal(20f, at.x, 2);
		Assert.Equal(3f, at.y, 1);
	}

	[Fact]
	public void Scene_Move_shows_its_button_only_within_1_3_on_both_axes()
	{
		Scene_Move near = null;
		Scene(() =>
		{
			near = Obj("Gate", 0f, 0f).AddComponent<Scene_Move>();
			// (1, -1.2) is within 1.3 on both axes; the later points each break one axis, 1.4 on x
			// and 1.31 on y.
			near.Player = Obj("Player", 1f, -1.2f);
			near.Butten = Hidden("Butten");
		});
		Host.Step();
		Assert.True(near.Butten.activeSelf);
		near.Player.transform.position = new Vector3(1.4f, 0f, 0f);
		Host.Step();
		Assert.False(near.Butten.activeSelf);
		near.Player.transform.position = new Vector3(0f, 1.31f, 0f);
		Host.Step();
		Assert.False(near.Butten.activeSelf);
	}

	[Fact]
	public void A_OK_and_A_GoAhlpa_save_their_target_on_a_click_and_load_lo()
	{
		A_GoAhlpa go = null;
		Scene(() =>
		{
			Camera("Main Camera");
			GameObject ok = Obj("OK", -3f, 0f);
			Box(ok, true);
			ok.AddComponent<A_OK>().Scene = "Stage3";
			GameObject ahlpa = Obj("Ahlpa", 3f, 0f);
			Box(ahlpa, true);
			go = ahlpa.AddComponent<A_GoAhlpa>();
			go.Scene = "Ahlpa";
			go.x = 7f;
			go.Loading1 = Hidden("Loading1");
		});
		Host.Click(GameObject.Find("OK"));
		Assert.Equal("Stage3", PlayerPrefs.GetString("Scene", ""));
		Assert.Equal("lo", Application.loadedLevelName);

		Host.LoadScene("Test");
		Host.Click(GameObject.Find("Ahlpa"));
		Assert.Equal("Ahlpa", PlayerPrefs.GetString("Scene", ""));
		Assert.Equal(7f, PlayerPrefs.GetFloat("position_xx", 0f));
		// Only x is set on A_GoAhlpa, yet the saved y is -53.
		Assert.Equal(-53f, PlayerPrefs.GetFloat("position_yy", 0f));
		Assert.Equal("lo", Application.loadedLevelName);
	}

	[Fact]
	public void A_Active_loads_lo_only_after_its_3_seconds()
	{
		GameObject timer = null;
		Scene(() =>
		{
			timer = Hidden("Timer");
			timer.AddComponent<A_Active>();
		});
		// While the object is inactive no time counts: 5 s pass with no load, and the 3 s start
		// only once it is activated.
		Host.Run(5f);
		Assert.Equal("Test", Application.loadedLevelName);
		timer.SetActive(true);
		Host.Run(2.9f);
		Assert.Equal("Test", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("lo", Application.loadedLevelName);
	}
}
