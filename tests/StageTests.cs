/*
 * Checks the stage props that react to the sword, the player or clicks: breakable boxes and their
 * saved state, the shaking box, the ending sequence, the clicked Ending_att, NPC speech, the Rivew
 * prompt and the display setup scripts. Armed builds a stage with the sword already wired, so a
 * test only needs to activate the sword to hit whatever sits at x = 1. Some tests build the stage
 * a second time to show state kept in PlayerPrefs.
 */
using UnityEngine;
using Xunit;
using static Rigs;
using static Scenes;

public class StageTests : GameTest
{
	/// <summary>
	/// Set by each Armed call, so it points at the sword of the last stage built.
	/// </summary>
	Sword sword;

	void Armed(System.Action more)
	{
		Stage(() =>
		{
			sword = Sword(pc, lm, cam);
			more();
		});
	}

	/// <summary>
	/// A box prop with its own trigger and sound. Fill wires its empty GameObject fields with
	/// hidden objects, which the assertions then read.
	/// </summary>
	static T Chest<T>(string name, float x) where T : Component
	{
		GameObject box = Obj(name, x, 0f);
		Box(box, true);
		box.AddComponent<AudioSource>();
		return Fill(box.AddComponent<T>());
	}

	[Fact]
	public void A_sword_hit_opens_a_box_and_a_shaking_box_sounds_while_the_player_is_near()
	{
		Box chest = null;
		Box2 saved = null;
		box_move_ shaker = null;
		Armed(() =>
		{
			chest = Chest<Box>("Box", 1f);
			chest.Rock.SetActive(true);
			saved = Chest<Box2>("Box2", 1f);
			saved.A = "Box2_key";
			shaker = Fill(Obj("box_move_", -3f, 0f).AddComponent<box_move_>());
			Box(shaker.gameObject, true);
			shaker.gameObject.AddComponent<AudioSource>();
		});
		// The sword sits at x = 1, on both boxes.
		sword.gameObject.SetActive(true);
		Host.Step();
		Assert.True(chest.Open.activeSelf && chest.In.activeSelf && chest.Hit.activeSelf);
		Assert.False(chest.Rock.activeSelf);
		Assert.True(chest.audio.isPlaying);
		// Box2 saves 1 under its key A and shows its contents.
		Assert.Equal(1f, PlayerPrefs.GetFloat("Box2_key", 0f));
		Assert.True(saved.In.activeSelf);

		pc.transform.position = new Vector3(-3f, 0f, 0f);
		// At x = -3 the player is on the shaker, which plays and turns Box_Rock to yaw 270. At -8
		// it stops.
		Host.Step();
		Assert.True(shaker.near && shaker.audio.isPlaying);
		Assert.Equal(270f, shaker.Box_Rock.transform.eulerAngles.y, 1);
		pc.transform.position = new Vector3(-8f, 0f, 0f);
		Host.Step();
		Assert.False(shaker.near || shaker.audio.isPlaying);

		// A new stage with the key already saved starts Box2 switched off.
		Armed(() =>
		{
			saved = Chest<Box2>("Box2", 1f);
			saved.A = "Box2_key";
		});
		Assert.False(saved.gameObject.activeSelf);
	}

	[Fact]
	public void The_ending_box_draws_the_player_into_the_hole_and_the_stage_revives()
	{
		Box_Ending ending = null;
		A_Ending_ speech = null;
		Armed(() =>
		{
			ending = Fill(Obj("Box_Ending", 3f, 2f).AddComponent<Box_Ending>());
			Box(ending.gameObject, true);
			ending.Player = GameObject.Find("Player");
			ending.Pos = Obj("Hole_Pos", 3f, 4f).transform;
			ending.music = music;
			ending.Stage1_Dead.SetActive(true);
		});
		// The click takes the player off gravity and opens the hole. Over the next second the
		// player rises above y = 1 and shrinks.
		Host.Click(ending.gameObject);
		Assert.False(pc.rigidbody.useGravity);
		Assert.True(ending.hole.activeSelf);
		Host.Run(1f);
		Assert.True(pc.transform.position.y > 1f);
		Assert.True(pc.transform.localScale.x < 1f);
		// By 2.1 s the player is gone, the stage has switched from Dead to Live, the box has
		// closed and the music is Boss. FX and white_screen follow half a second later.
		Host.Run(1.1f);
		Assert.False(pc.gameObject.activeSelf || ending.Stage1_Dead.activeSelf || ending.Box_Open.activeSelf);
		Assert.True(ending.Stage1_Live.activeSelf && ending.Box_Rock.activeSelf);
		Assert.Equal("Boss", music.audio.clip.name);
		Host.Run(0.5f);
		Assert.True(ending.FX.activeSelf && ending.white_screen.activeSelf);

		Armed(() =>
		{
			speech = Fill(Obj("A_Ending_", 2f, 0f).AddComponent<A_Ending_>());
			Box(speech.gameObject, true);
			speech.MS = music;
			speech.Controll.SetActive(true);
		});
		pc.transform.position = new Vector3(2f, 0f, 0f);
		Host.Step();
		Assert.False(speech.Controll.activeSelf);
		// The speech shows between 4.9 and 5.1 s after the player arrives, and the music is muted.
		Host.Run(4.9f);
		Assert.False(speech.Speck.activeSelf);
		Host.Run(0.2f);
		Assert.True(speech.Speck.activeSelf);
		Assert.Equal(0f, music.audio.volume);
	}

	[Fact]
	public void The_scroll_shows_only_after_the_fifth_click()
	{
		Ending_att eye = null;
		Armed(() =>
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
		// Each click gets half a second. Four clicks are counted but show nothing.
		for (int i = 0; i < 4; i++)
		{
			Host.Click(eye.gameObject);
			Host.Run(0.5f);
		}
		Assert.Equal(4, eye.Count);
		Host.Run(3.5f);
		Assert.False(eye.Ending_Scroll.activeSelf);
		// The fifth click disables the collider. About 3 s later the scroll appears and the
		// renderer hides.
		Host.Click(eye.gameObject);
		Host.Run(0.5f);
		Assert.False(eye.GetComponent<BoxCollider>().enabled);
		Host.Run(3f);
		Assert.True(eye.Ending_Scroll.activeSelf);
		Assert.False(eye.GetComponent<MeshRenderer>().enabled);
		Assert.Equal("Boss", music.audio.clip.name);
	}

	static Publick_NPC Npc()
	{
		// Every NPC built here stands at x = 5 with the same bubble layout, one text per language.
		Publick_NPC npc = Obj("NPC", 5f, 0f, null, "NPC").AddComponent<Publick_NPC>();
		Box(npc.gameObject, true);
		npc.Player = GameObject.Find("Player");
		npc.NPC = npc.gameObject;
		npc.Ani = npc.gameObject.AddComponent<Animator>();
		npc.Speck = Obj("Speck", 5f, 2f);
		npc.speck_in = Obj("speck_in", 5f, 2f, npc.Speck).AddComponent<TextMesh>();
		npc.E_speck_in = Obj("E_speck_in", 5f, 2f, npc.Speck).AddComponent<TextMesh>();
		npc.J_speck_in = Obj("J_speck_in", 5f, 2f, npc.Speck).AddComponent<TextMesh>();
		return npc;
	}

	[Fact]
	public void An_NPC_speaks_in_the_saved_language_near_the_player_and_answers_a_hit()
	{
		// Lang_Number 1 selects the E_speck_in text, which already shows before any frame runs.
		PlayerPrefs.SetInt("Lang_Number", 1);
		Publick_NPC npc = null, other = null;
		Armed(() =>
		{
			npc = Npc();
			npc.NPC31 = true;
			other = Npc();
			other.NPC1 = true;
		});
		string otherLine = other.speck_in.text;
		Assert.True(npc.E_speck_in.gameObject.activeSelf);
		Assert.False(npc.speck_in.gameObject.activeSelf || npc.J_speck_in.gameObject.activeSelf);
		Assert.False(npc.Speck.activeSelf);
		string line = npc.speck_in.text;
		Assert.StartsWith("\nYou can see", npc.E_speck_in.text);
		// x = 3 is 2 units from the NPCs. The bubble shows on the next frame, and the sword at x =
		// 4 then hits.
		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Step();
		Assert.True(npc.Speck.activeSelf);
		sword.gameObject.SetActive(true);
		Host.Step();
		Assert.True(npc.Ani.GetBool("Npc_Hit"));
		// Only the NPC31 one changes its text on the hit, and it restores the text 3.1 s later.
		// The NPC1 one changes between 3.1 and 6.1 s and then returns to its first line.
		Assert.NotEqual(line, npc.speck_in.text);
		Assert.Equal(otherLine, other.speck_in.text);
		Host.Run(3.1f);
		Assert.Equal(line, npc.speck_in.text);
		Assert.NotEqual(otherLine, other.speck_in.text);
		Host.Run(3f);
		Assert.Equal(otherLine, other.speck_in.text);
	}

	[Fact]
	public void The_review_prompt_counts_the_click_saves_the_coins_opens_the_store_and_stays_hidden()
	{
		Rivew review = null;
		Armed(() =>
		{
			review = Obj("Rivew", 3f, 2f).AddComponent<Rivew>();
			Box(review.gameObject, true);
			review.LM = lm;
			review.NPC = Obj("Review_NPC", 3f, 0f);
		});
		// The click saves its counter key as 1 and the 70 coins under Coin, opens one address, and
		// hides the prompt.
		lm.Coin_point = 70f;
		Host.Click(review.gameObject);
		Assert.Equal(1f, PlayerPrefs.GetFloat("review", 0f));
		Assert.Equal(70f, PlayerPrefs.GetFloat("Coin", 0f));
		Assert.StartsWith("https://", Assert.Single(Host.OpenedUrls));
		Assert.False(review.gameObject.activeSelf);
		// The resolution set here is back to 1280 wide 5.1 s later.
		Screen.SetResolution(800, 600, false);
		Host.Run(5.1f);
		Assert.Equal(1280, Screen.width);

		Armed(() =>
		{
			review = Obj("Rivew", 3f, 2f).AddComponent<Rivew>();
			review.NPC = Obj("Review_NPC", 3f, 0f);
		});
		// With the counter saved, a new stage starts with the NPC hidden.
		Assert.False(review.NPC.activeSelf);
	}

	[Fact]
	public void Display_set_up_shows_fps_sets_resolution_and_frame_rate_places_the_player_and_the_viewport()
	{
		UIViewport view = null;
		// Starts from 800 × 600 so the switch to 1280 × 720 can be seen.
		Screen.SetResolution(800, 600, false);
		Scene(() =>
		{
			Camera("Main Camera");
			GameObject player = Obj("Player", 3f, 3f);
			Obj("FPSDisplay", 0f, 0f).AddComponent<FPSDisplay>();
			Obj("ggg", 0f, 0f).AddComponent<ggg>();
			Obj("dontdestroy", 0f, 0f).AddComponent<dontdestroy>().Player = player;
			view = Obj("UI_Camera", 0f, 0f).AddComponent<UIViewport>();
			view.topLeft = Obj("Top_Left", -4.4444f, 2.5f).transform;
			view.bottomRight = Obj("Bottom_Right", 4.4444f, -2.5f).transform;
			view.fullSize = 2f;
			Obj("Tiles", 0f, 0f).AddComponent<UITiledSprite>();
		});
		Host.Run(2f);
		Assert.Equal(1280, Screen.width);
		Assert.Equal(720, Screen.height);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(0, QualitySettings.vSyncCount);
		// The Player object has been moved from (3, 3) to (-50, -15).
		Assert.Equal(new Vector3(-50f, -15f, 0f), GameObject.Find("Player").transform.position);
		// 1000 ms / 60 fps = 16.7 ms, drawn as the single label.
		Assert.Equal("16.7 ms (60 fps)", Assert.Single(Host.Labels));
		Camera ui = view.GetComponent<Camera>();
		// The corners map to the middle half of the screen, so the rect starts at 0.25 with width
		// 0.5. The orthographic size is that 0.5 height times fullSize 2, which gives 1.
		Assert.Equal(0.25f, ui.rect.x, 3);
		Assert.Equal(0.25f, ui.rect.y, 3);
		Assert.Equal(0.5f, ui.rect.width, 3);
		Assert.Equal(1f, ui.orthographicSize, 3);
		// The UITiledSprite is read through its UISlicedSprite base and reports type Tiled.
		UISlicedSprite tiles = The<UISlicedSprite>("Tiles");
		Assert.Equal(UISlicedSprite.Type.Tiled, tiles.type);
	}
}
