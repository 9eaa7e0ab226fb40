// The scenes that the scripts name, built from the game's own classes and wired as the scripts expect: Intro (the
// title and its menu), Basic (the stage) and lo (the loading screen).
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Parents first and then sets localPosition, so x and y are relative to the parent when one is
	/// given; z is always 0, and a null tag leaves the default.
	/// </summary>
	public static GameObject Obj(string name, float x, float y, GameObject parent = null, string tag = null)
	{
		GameObject g = new GameObject(name);
		if (tag != null) g.tag = tag;
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0f);
		return g;
	}

	/// <summary>
	/// The object is made at the parent's origin and switched off, so it and all its children stay
	/// inactive until something activates it.
	/// </summary>
	public static GameObject Hidden(string name, GameObject parent = null)
	{
		GameObject g = Obj(name, 0f, 0f, parent);
		g.SetActive(false);
		return g;
	}

	/// <summary>
	/// Depth is always 1; in the stub physics a trigger box reports overlaps but never stops a
	/// moving body.
	/// </summary>
	public static BoxCollider Box(GameObject g, bool trigger, float w = 1f, float h = 1f)
	{
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.isTrigger = trigger;
		b.size = new Vector3(w, h, 1f);
		return b;
	}

	/// <summary>
	/// Tagged MainCamera, which Camera.main looks for; the world z of -10 overwrites the 0 that Obj
	/// set.
	/// </summary>
	public static GameObject Camera(string name)
	{
		GameObject cam = Obj(name, 0f, 0f, null, "MainCamera");
		cam.transform.position = new Vector3(0f, 0f, -10f);
		cam.AddComponent<Camera>();
		return cam;
	}

	// An NGUI button that sends its own name to target.
	public static GameObject Button(string name, float x, float y, GameObject target, GameObject parent)
	{
		GameObject b = Obj(name, x, y, parent);
		Box(b, true);
		UIButtonMessage m = b.AddComponent<UIButtonMessage>();
		m.target = target;
		m.functionName = name;
		return b;
	}

	public static void Intro()
	{
		GameObject cam = Camera("Main Camera");
		GameObject start = Obj("Start_Bu", 0f, 2f, cam);
		Box(start, true);
		Intro intro = start.AddComponent<Intro>();
		intro.Camera1 = cam.camera;
		intro.Start_Bu = true;
		intro.Start_Bu_FX = Hidden("Start_Bu_FX", cam);

		GameObject ui = Obj("UI_Player", 0f, 0f);
		UI_Player p = ui.AddComponent<UI_Player>();
		p.Story_Number = -1;
		p.Lang = Hidden("Lang", cam);
		// The three language buttons are children of the hidden Lang object, so they stay inactive
		// until Lang is shown.
		Button("ENG", -2f, 0f, ui, p.Lang);
		Button("KOR", 0f, 0f, ui, p.Lang);
		Button("JAP", 2f, 0f, ui, p.Lang);
		Button("MINI_LANG", 8f, 4f, ui, cam);
		p.KOR_Start = Hidden("KOR_Start", cam);
		p.JAP_Start = Hidden("JAP_Start", cam);
		p.ENG_Start = Hidden("ENG_Start", cam);
		// Field names and button names differ: Conti sends Play, Game_Butten sends Start_Bu1 and
		// Ahlapa_Butten sends Start_Bu2, each to UI_Player.
		p.Conti = Button("Play", -6f, -2f, ui, cam);
		p.Game_Exit1 = Button("Game_Exit", -4f, -2f, ui, cam);
		p.Pouse_Intro = Button("Pouse_Intro1", -2f, -2f, ui, cam);
		p.Reset_Yes = Button("Reset1", 0f, -2f, ui, cam);
		p.Reset_No = Button("Reset_No1", 2f, -2f, ui, cam);
		p.Game_Butten = Button("Start_Bu1", 4f, -2f, ui, cam);
		p.Ahlapa_Butten = Button("Start_Bu2", 6f, -2f, ui, cam);
		// Of the seven buttons at y -2, only Pouse_Intro1 and Start_Bu1 stay active.
		foreach (GameObject g in new[] { p.Conti, p.Game_Exit1, p.Reset_Yes, p.Reset_No, p.Ahlapa_Butten }) g.SetActive(false);
		p.Dark = Hidden("Dark", cam);
		p.Back_BG = Hidden("Back_BG", cam);
		p.Loading1 = Hidden("Loading1", cam);
		p.Exit = Hidden("Exit", cam);
		p.Reset = Hidden("Reset", cam);

		// Lang_Change gets the same three start objects that UI_Player holds.
		Lang_Change lang = Obj("Lang_Change", 0f, 0f).AddComponent<Lang_Change>();
		lang.KOR_Start = p.KOR_Start;
		lang.JAP_Start = p.JAP_Start;
		lang.ENG_Start = p.ENG_Start;
	}

	/// <summary>
	/// Level_Manager's Awake writes to both TextMeshes, so they must be wired before the scene
	/// wakes.
	/// </summary>
	public static Level_Manager Levels()
	{
		GameObject levels = Obj("Level_Manager", 0f, 0f);
		Level_Manager lm = levels.AddComponent<Level_Manager>();
		lm.Coin_Text = Obj("Coin_Text", 0f, 0f, levels).AddComponent<TextMesh>();
		lm.LV_Text = Obj("LV_Text", 0f, 0f, levels).AddComponent<TextMesh>();
		return lm;
	}

	public static Music Music()
	{
		GameObject music = Obj("Music", 0f, 0f);
		// The AudioSource comes before Music, whose Start sets and plays audio's clip.
		music.AddComponent<AudioSource>();
		Music ms = music.AddComponent<Music>();
		ms.Stage = new AudioClip("Stage");
		ms.Boss = new AudioClip("Boss");
		return ms;
	}

	public static GameObject Ground(float x, float y, float width)
	{
		// Tag Load is what Life treats as ground, and a solid box with no rigidbody is what stops
		// the player in the stub physics; with width 60 at x 0 it spans x -30 to 30.
		GameObject ground = Obj("Ground", x, y, null, "Load");
		Box(ground, false, width, 1f);
		return ground;
	}

	// The player (tag Player) with its foot sensor.
	public static Player_Ctrl Player(float x, float y)
	{
		GameObject player = Obj("Player", x, y, null, "Player");
		Player_Ctrl pc = player.AddComponent<Player_Ctrl>();
		pc.Ani = player.AddComponent<Animator>();
		pc.Life_Ma = player.AddComponent<Life_Manager>();
		player.AddComponent<Rigidbody>();
		Box(player, false);
		// The foot trigger sits at the bottom edge of the one-unit player box.
		GameObject foot = Obj("Foot", 0f, -0.5f, player);
		Box(foot, true, 0.8f, 0.2f);
		Ani_Ctrl1 landing = foot.AddComponent<Ani_Ctrl1>();
		landing.Ani = pc.Ani;
		landing.PC = pc;
		return pc;
	}

	// The main camera that follows the player.
	public static Player_Camera Follow(GameObject player)
	{
		GameObject cam = Camera("Camera");
		Player_Camera follow = cam.AddComponent<Player_Camera>();
		follow.Player = player;
		follow.Black_Screen = Hidden("Black_Screen", cam);
		// Tent_Pos is a root object, not under the camera, so it stays at y -52, where the camera
		// goes while Tent_In is set.
		follow.Tent_Pos = Obj("Tent_Pos", 0f, -52f).transform;
		return follow;
	}

	public static Coin Coin(float x, float y, Level_Manager lm)
	{
		GameObject coin = Obj("Coin", x, y, null, "Coin");
		Box(coin, true, 0.5f, 0.5f);
		Coin c = coin.AddComponent<Coin>();
		c.LM = lm;
		c.Coin_EXP = 10;
		c.Coin_Img = Obj("Coin_Img", 0f, 0f, coin);
		c.Coin_Fx = Hidden("Coin_Fx", coin);
		c.Coin_Mesh_OBJ = Hidden("Coin_Mesh", coin);
		c.Coin_Mesh = c.Coin_Mesh_OBJ.AddComponent<TextMesh>();
		GameObject sensor = Obj("Coin2", 0f, -0.3f, coin);
		Box(sensor, true, 0.2f, 0.2f);
		sensor.AddComponent<Coin2>().Coin_scrip = c;
		return c;
	}

	public static void Basic()
	{
		Level_Manager lm = Levels();
		Music();
		Ground(0f, -1f, 60f);
		// At y 0.01 the player's bottom is at -0.49, just above the ground's top at -0.5, while
		// the foot box, from -0.59 to -0.39, already overlaps the ground.
		Player_Ctrl pc = Player(0f, 0.01f);
		GameObject cam = Follow(pc.gameObject).gameObject;

		Touch_Char touch = Obj("Touch", 0f, 0f).AddComponent<Touch_Char>();
		touch.PC = pc;
		touch.Camera1 = cam.camera;
		// L, R and J_UP are children of the following camera, so they keep their place on screen.
		Box(Obj("L", -7f, -3.5f, cam), true, 1.5f, 1.5f);
		Box(Obj("R", -5f, -3.5f, cam), true, 1.5f, 1.5f);
		touch.Push_L = Hidden("Push_L", cam);
		touch.Push_R = Hidden("Push_R", cam);
		GameObject jump = Obj("J_UP", 7f, -3.5f, cam);
		Box(jump, true, 1.5f, 1.5f);
		jump.AddComponent<J_UP>();

		Coin(4f, 0f, lm).DownSpeed = 0f;

		GameObject shot = Obj("E_Shot", 12f, 0f);
		// LookRotation(Vector3.left) turns the shot's forward axis toward -x.
		shot.transform.rotation = Quaternion.LookRotation(Vector3.left);
		Box(shot, true, 0.3f, 0.3f);
		shot.AddComponent<E_Shot>().Speed = 2f;
	}

	public static void Loading()
	{
		GameObject cam = Camera("Main Camera");
		H_Loading loading = Obj("Loading", 0f, 0f, cam).AddComponent<H_Loading>();
		// This is the lo scene that Player_Ctrl.Die loads; SSin names Basic.
		loading.SSin = "Basic";
		loading.Script = Obj("Bar", 0f, -1f, cam).AddComponent<UISlider>();
		loading.ScriptPercent = Obj("Percent_Bar", 0f, -2f, cam).AddComponent<UISlider>();
		loading.textScript = Obj("Percent", 0f, -3f, cam).AddComponent<TextMesh>();
	}
}
