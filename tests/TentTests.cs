/*
 * Checks the save tent and its interior exit. Camp builds both in one Stage call and wires them to
 * the shared player, camera and music, and each test then moves the player and steps the host.
 * Results are read back from PlayerPrefs, so each test depends on which keys the tent writes in
 * normal and Ahlpa mode. Camp must run before anything reads the tent or exit fields it sets.
 */
using UnityEngine;
using Xunit;
using static Rigs;
using static Scenes;

public class TentTests : GameTest
{
	Tent tent;
	Tent_In exit;

	/// <summary>
	/// ahlpa goes to both the tent and the exit, but hard reaches only the exit; the second test
	/// sets both to reach the exit that sends the player to the origin.
	/// </summary>
	void Camp(bool ahlpa = false, bool hard = false)
	{
		Stage(() =>
		{
			Ground(0f, -54f, 60f);
			tent = Fill(Obj("Tent", 3f, 0f).AddComponent<Tent>());
			tent.Player = pc.gameObject;
			tent.LV_M = lm;
			tent.Sum_Ac = Companions().Sum_AC;
			tent.Scene = "Stage1";
			tent.Ahlpa = ahlpa;
			tent.Butten.transform.position = new Vector3(3f, 2f, 0f);
			Box(tent.Butten, true);
			tent.Butten.AddComponent<AudioSource>();
			ZUI_Tent_Enter enter = Fill(tent.Butten.AddComponent<ZUI_Tent_Enter>());
			enter.Player = pc.gameObject;
			enter.PC = pc;
			enter.Music_Play = music;
			enter.Camera = cam;
			exit = Fill(Obj("Tent_In", 0f, -50f).AddComponent<Tent_In>());
			exit.Player = pc.gameObject;
			exit.Camera = cam;
			exit.Ahlpa = ahlpa;
			exit.hard = hard;
			// Skill_Tree starts active so the first test can see leaving the tent hide it.
			exit.Skill_Tree.SetActive(true);
		});
	}

	[Fact]
	public void A_tent_saves_the_game_heals_inside_and_walking_out_returns_to_the_saved_point()
	{
		Camp();
		lm.Coin_point = 40f;
		pc.Life = 20f;
		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Step();
		Assert.True(tent.Save_FX.activeSelf && tent.Butten.activeSelf);
		Assert.Equal("Stage1", PlayerPrefs.GetString("Scene", ""));
		Assert.Equal(3f, PlayerPrefs.GetFloat("position_x", 0f));
		Assert.Equal(40f, PlayerPrefs.GetFloat("Coin", 0f));
		Host.Run(0.6f);
		Assert.False(tent.Save_FX.activeSelf);

		Host.Click(tent.Butten);
		Assert.True(cam.Tent_In);
		// Entering takes Life from 20 to 70, mutes the music and shows the black screen for under
		// 0.6 s.
		Assert.Equal(70f, pc.Life);
		Assert.Equal(0f, music.audio.volume);
		Assert.True(cam.Black_Screen.activeSelf);
		// The camera is expected near y -52, inside the interior built at y -50, checked to one
		// decimal place.
		Assert.Equal(-52f, cam.transform.position.y, 1);
		Host.Run(0.6f);
		Assert.False(cam.Black_Screen.activeSelf);

		// (9.5, -53) lies in the interior built around (0, -50) and triggers the exit, which
		// should put the player back at the tent's x of 3.
		pc.transform.position = new Vector3(9.5f, -53f, 0f);
		Host.Step();
		Assert.Equal(3f, pc.transform.position.x, 1);
		Assert.False(cam.Tent_In);
		Assert.Equal(0.8f, music.audio.volume, 3);
		Assert.False(exit.Skill_Tree.activeSelf);
	}

	[Fact]
	public void A_tent_in_Ahlpa_saves_its_own_point_and_the_hard_exit_goes_to_the_origin()
	{
		Camp(true, true);
		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Step();
		Assert.Equal(3f, PlayerPrefs.GetFloat("position_xxx", 0f));
		// The -1 default tells an unwritten key from a written 0; Ahlpa mode must leave the normal
		// position_x and Scene keys alone.
		Assert.Equal(-1f, PlayerPrefs.GetFloat("position_x", -1f));
		Assert.Equal("", PlayerPrefs.GetString("Scene", ""));
		pc.transform.position = new Vector3(10f, -53f, 0f);
		Host.Step();
		Assert.Equal(Vector3.zero, pc.transform.position);
	}
}
