/*
 * Drives the Intro scene's menu through Host clicks, pointer moves and keys: the start buttons and
 * their loads, the language picker and its saved choice, the Escape pause menu, the reset dialog,
 * the Km-gated bonus button and the loading scene. Menu loads Intro with a given Km and by default
 * picks Korean, which also closes the picker that most tests need out of the way.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class MenuTests : GameTest
{
	/// <summary>
	/// Km is written before loading so Intro sees it when the scene starts. Passing chooseKorean as
	/// false leaves the picker open.
	/// </summary>
	UI_Player Menu(float km = 0f, bool chooseKorean = true)
	{
		PlayerPrefs.SetFloat("Km", km);
		Load("Intro");
		if (chooseKorean) Host.Click(GameObject.Find("KOR"));
		return The<UI_Player>("UI_Player");
	}

	[Fact]
	public void Start_button_shows_its_effect_then_loads_Basic()
	{
		UI_Player menu = Menu();
		GameObject fx = GameObject.Find("Start_Bu").GetComponent<Intro>().Start_Bu_FX;
		Host.Click(GameObject.Find("Start_Bu"));
		Assert.True(fx.activeSelf);
		// The scene change needs the 0.8 s effect and then one more frame.
		Host.Run(0.8f);
		Host.Step();
		Assert.Equal("Basic", Application.loadedLevelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void A_release_after_the_pointer_left_does_nothing()
	{
		Menu();
		GameObject button = GameObject.Find("Start_Bu");
		Host.Point(button);
		Host.MouseDown();
		Host.Step();
		// The press starts on the button but the release happens at (5, 5). No click fires, so
		// there is no effect and no load.
		Host.Point(new Vector2(5f, 5f));
		Host.Step();
		Host.MouseUp();
		Host.Run(1f);
		Assert.False(button.GetComponent<Intro>().Start_Bu_FX.activeSelf);
		Assert.Equal("Intro", Application.loadedLevelName);
	}

	[Fact]
	public void Language_choice_is_saved_and_shown_next_time()
	{
		UI_Player menu = Menu(0f, false);
		Host.Click(GameObject.Find("JAP"));
		// JAP saves 2. The KOR choice made by Menu saves 0, as the reset-no test shows.
		Assert.Equal(2, PlayerPrefs.GetInt("Lang_Number", -1));
		Assert.True(menu.JAP_Start.activeSelf);
		Assert.False(menu.ENG_Start.activeSelf || menu.KOR_Start.activeSelf || menu.Lang.activeSelf);
		Host.Click(GameObject.Find("MINI_LANG"));
		Assert.True(menu.Lang.activeSelf);
		Host.Click(GameObject.Find("ENG"));
		Assert.True(menu.ENG_Start.activeSelf);
		Assert.False(menu.JAP_Start.activeSelf);

		// A fresh Intro reads the saved choice, so only ENG_Start shows.
		Load("Intro");
		Lang_Change next = The<Lang_Change>("Lang_Change");
		Assert.True(next.ENG_Start.activeSelf);
		Assert.False(next.KOR_Start.activeSelf || next.JAP_Start.activeSelf);
	}

	[Fact]
	public void Escape_pauses_and_the_resume_button_plays_on()
	{
		UI_Player menu = Menu();
		Host.Key(KeyCode.Escape);
		Host.Step();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(menu.Conti.activeSelf && menu.Dark.activeSelf && menu.Game_Exit1.activeSelf);
		// Clicks still work at time scale 0, and Play restores it to 1.
		Host.Click(GameObject.Find("Play"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(menu.Conti.activeSelf);
	}

	[Fact]
	public void Escape_does_nothing_while_the_language_picker_is_up()
	{
		UI_Player menu = Menu(0f, false);
		// While the picker is still up, Escape leaves time running and the pause menu hidden.
		Host.Key(KeyCode.Escape);
		Host.Step();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(menu.Conti.activeSelf);
	}

	[Fact]
	public void Reset_yes_empties_the_saves_and_shows_the_language_picker()
	{
		UI_Player menu = Menu();
		PlayerPrefs.SetFloat("Coin", 50f);
		Host.Click(GameObject.Find("Pouse_Intro1"));
		Assert.True(menu.Reset_Yes.activeSelf && menu.Reset_No.activeSelf && menu.Back_BG.activeSelf);
		Host.Click(GameObject.Find("Reset1"));
		// Reset1 removes the saved keys: Coin and Lang_Number both fall back to their -1 defaults,
		// and the picker opens again.
		Assert.Equal(-1f, PlayerPrefs.GetFloat("Coin", -1f));
		Assert.Equal(-1, PlayerPrefs.GetInt("Lang_Number", -1));
		Assert.True(menu.Lang.activeSelf);
		Assert.False(menu.Reset_Yes.activeSelf);
	}

	[Fact]
	public void Reset_no_only_hides_the_dialog_and_keeps_the_saves()
	{
		UI_Player menu = Menu();
		Host.Click(GameObject.Find("Pouse_Intro1"));
		Host.Click(GameObject.Find("Reset_No1"));
		Assert.False(menu.Reset_Yes.activeSelf || menu.Reset_No.activeSelf || menu.Back_BG.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Lang_Number", -1));
		Assert.False(menu.Lang.activeSelf);
	}

	[Fact]
	public void Start_shows_loading_and_loads_lo()
	{
		UI_Player menu = Menu();
		Host.Click(GameObject.Find("Start_Bu1"));
		Host.Run(0.3f);
		// Loading1 shows by 0.3 s, and lo has loaded by 1.3 s.
		Assert.True(menu.Loading1.activeSelf);
		Host.Run(1f);
		Assert.Equal("lo", Application.loadedLevelName);
	}

	[Fact]
	public void Bonus_start_loads_lo2_and_exit_quits()
	{
		// lo2 is registered as an empty scene so the bonus load can be checked by name. Km 99
		// makes Start_Bu2 available.
		Host.Register("lo2", () => { });
		Menu(99f);
		Host.Click(GameObject.Find("Start_Bu2"));
		Host.Step();
		Assert.Equal("lo2", Application.loadedLevelName);

		// A second Menu with Km 0 reloads Intro before the exit check. Game_Exit is reached
		// through the pause menu.
		Menu();
		Host.Key(KeyCode.Escape);
		Host.Step();
		Host.Click(GameObject.Find("Game_Exit"));
		Assert.True(Host.Quitting);
	}

	[Fact]
	public void The_bonus_button_shows_only_from_Km_99()
	{
		// The threshold is 99 inclusive, so 98.9 keeps the button hidden.
		Assert.False(Menu(98.9f).Ahlapa_Butten.activeSelf);
		Assert.True(Menu(99f).Ahlapa_Butten.activeSelf);
	}

	[Fact]
	public void Loading_bar_and_percent_rise_then_the_scene_loads()
	{
		// Replaces the empty lo from GameTest with the loading scene.
		Host.Register("lo", Scenes.Loading);
		Load("lo");
		H_Loading loading = The<H_Loading>("Loading");
		Host.Run(0.6f);
		float before = loading.ScriptPercent.sliderValue;
		// Three frames after the first 0.6 s the percent bar has risen and the text reads above 0.
		// Basic then loads within 0.5 s more.
		Frames(3);
		Assert.True(loading.ScriptPercent.sliderValue > before);
		Assert.True(int.Parse(loading.textScript.text) > 0);
		Assert.True(loading.Script.sliderValue > 0f);
		Host.Run(0.5f);
		Assert.Equal("Basic", Application.loadedLevelName);
	}
}
