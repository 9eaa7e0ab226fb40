using UnityEngine;
using Xunit;
using static Rigs;
using static Scenes;

public class StageTests : GameTest
{
	Player_Ctrl pc;
	Level_Manager lm;
	Music music;
	Sword sword;

	void Stage(System.Action more)
	{
		Scene(() =>
		{
			lm = Levels();
			music = Music();
			Ground(0f, -1f, 80f);
			pc = Player(0f, 0f);
			sword = Sword(pc, lm, Follow(pc.gameObject));
			more();
		});
		Host.Step();
	}

	static T Chest<T>(string name, float x) where T : Component
	{
		GameObject box = Obj(name, x, 0f);
		Box(box, true);
		box.AddComponent<AudioSource>();
		return Fill(box.AddComponent<T>());
	}

	[Fact]
	public void Job22_a_sword_hit_opens_a_box_and_a_shaking_box_sounds_while_the_player_is_near()
	{
		Box chest = null;
		Box2 saved = null;
		box_move_ shaker = null;
		Stage(() =>
		{
			chest = Chest<Box>("Box", 1f);
			chest.Rock.SetActive(true);
			saved = Chest<Box2>("Box2", 1f);
			saved.A = "Box2_key";
			shaker = Fill(Obj("box_move_", -3f, 0f).AddComponent<box_move_>());
			Box(shaker.gameObject, true);
			shaker.gameObject.AddComponent<AudioSource>();
		});
		sword.gameObject.SetActive(true);
		Host.Step();
		Assert.True(chest.Open.activeSelf && chest.In.activeSelf && chest.Hit.activeSelf);
		Assert.False(chest.Rock.activeSelf);
		Assert.True(chest.audio.isPlaying);
		Assert.Equal(1f, PlayerPrefs.GetFloat("Box2_key", 0f));
		Assert.True(saved.In.activeSelf);

		pc.transform.position = new Vector3(-3f, 0f, 0f);
		Host.Step();
		Assert.True(shaker.near && shaker.audio.isPlaying);
		Assert.Equal(270f, shaker.Box_Rock.transform.eulerAngles.y, 1);
		pc.transform.position = new Vector3(-8f, 0f, 0f);
		Host.Step();
		Assert.False(shaker.near || shaker.audio.isPlaying);

		Stage(() =>
		{
			saved = Chest<Box2>("Box2", 1f);
			saved.A = "Box2_key";
		});
		Assert.False(saved.gameObject.activeSelf);
	}

	[Fact]
	public void Job23_the_ending_box_draws_the_player_into_the_hole_and_the_stage_revives()
	{
		Box_Ending ending = null;
		A_Ending_ speech = null;
		Stage(() =>
		{
			ending = Fill(Obj("Box_Ending", 3f, 2f).AddComponent<Box_Ending>());
			Box(ending.gameObject, true);
			ending.Player = GameObject.Find("Player");
			ending.Pos = Obj("Hole_Pos", 3f, 4f).transform;
			ending.music = music;
			ending.Stage1_Dead.SetActive(true);
		});
		Host.Click(ending.gameObject);
		Assert.False(pc.rigidbody.useGravity);
		Assert.True(ending.hole.activeSelf);
		Host.Run(1f);
		Assert.True(pc.transform.position.y > 1f);
		Assert.True(pc.transform.localScale.x < 1f);
		Host.Run(1.1f);
		Assert.False(pc.gameObject.activeSelf || ending.Stage1_Dead.activeSelf || ending.Box_Open.activeSelf);
		Assert.True(ending.Stage1_Live.activeSelf && ending.Box_Rock.activeSelf);
		Assert.Equal("Boss", music.audio.clip.name);
		Host.Run(0.5f);
		Assert.True(ending.FX.activeSelf && ending.white_screen.activeSelf);

		Stage(() =>
		{
			speech = Fill(Obj("A_Ending_", 2f, 0f).AddComponent<A_Ending_>());
			Box(speech.gameObject, true);
			speech.MS = music;
			speech.Controll.SetActive(true);
		});
		pc.transform.position = new Vector3(2f, 0f, 0f);
		Host.Step();
		Assert.False(speech.Controll.activeSelf);
		Host.Run(4.9f);
		Assert.False(speech.Speck.activeSelf);
		Host.Run(0.2f);
		Assert.True(speech.Speck.activeSelf);
		Assert.Equal(0f, music.audio.volume);
	}

	[Fact]
	public void Job23_the_scroll_shows_only_after_the_fifth_click()
	{
		Ending_att eye = null;
		Stage(() =>
		{
			eye = Fill(Obj("Ending_att", 3f, 2f).AddComponent<Ending_att>());
			Box(eye.gameObject, true);
			eye.gameObject.AddComponent<AudioSource>();
			eye.gameObject.AddComponent<MeshRenderer>();
			eye.Ani = eye.gameObject.AddComponent<Animator>();
			eye.Music = music;
			eye.Game_Butten.SetActive(true);
		});
		Assert.True(eye.Ani.GetBool("wa"));
		Assert.False(eye.Game_Butten.activeSelf);
		for (int i = 0; i < 4; i++)
		{
			Host.Click(eye.gameObject);
			Host.Run(0.5f);
		}
		Assert.Equal(4, eye.Count);
		Host.Run(3.5f);
		Assert.False(eye.Ending_Scroll.activeSelf);
		Host.Click(eye.gameObject);
		Host.Run(0.5f);
		Assert.False(eye.GetComponent<BoxCollider>().enabled);
		Host.Run(3f);
		Assert.True(eye.Ending_Scroll.activeSelf);
		Assert.False(eye.GetComponent<MeshRenderer>().enabled);
		Assert.Equal("Boss", music.audio.clip.name);
	}
}
