// The start: does Unity's part for the game. It registers the scenes that the scripts name, built from the game's
// own classes, loads Intro and runs frames while it reads commands from standard input, one a line:
//   click NAME | touch NAME | release | key NAME | wait SECONDS | show NAME
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

static class Program
{
	static GameObject Obj(string name, float x, float y, GameObject parent = null, string tag = null)
	{
		GameObject g = new GameObject(name);
		if (tag != null) g.tag = tag;
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, parent == null ? 0f : 5f);
		return g;
	}

	static GameObject Hidden(string name, GameObject parent = null)
	{
		GameObject g = Obj(name, 0f, 0f, parent);
		g.SetActive(false);
		return g;
	}

	static BoxCollider Box(GameObject g, bool trigger, float w = 1f, float h = 1f)
	{
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.isTrigger = trigger;
		b.size = new Vector3(w, h, 1f);
		return b;
	}

	static GameObject Camera(string name)
	{
		GameObject cam = Obj(name, 0f, 0f, null, "MainCamera");
		cam.transform.position = new Vector3(0f, 0f, -10f);
		cam.AddComponent<Camera>();
		return cam;
	}

	// An NGUI button that sends its own name to target.
	static GameObject Button(string name, float x, float y, GameObject target, GameObject parent)
	{
		GameObject b = Obj(name, x, y, parent);
		Box(b, true);
		UIButtonMessage m = b.AddComponent<UIButtonMessage>();
		m.target = target;
		m.functionName = name;
		return b;
	}

	static void Intro()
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
		Button("ENG", -2f, 0f, ui, p.Lang);
		Button("KOR", 0f, 0f, ui, p.Lang);
		Button("JAP", 2f, 0f, ui, p.Lang);
		p.KOR_Start = Hidden("KOR_Start", cam);
		p.JAP_Start = Hidden("JAP_Start", cam);
		p.ENG_Start = Hidden("ENG_Start", cam);
		p.Conti = Button("Play", -6f, -2f, ui, cam);
		p.Game_Exit1 = Button("Game_Exit", -4f, -2f, ui, cam);
		p.Pouse_Intro = Button("Pouse_Intro1", -2f, -2f, ui, cam);
		p.Reset_Yes = Button("Reset1", 0f, -2f, ui, cam);
		p.Reset_No = Button("Reset_No1", 2f, -2f, ui, cam);
		p.Game_Butten = Button("Start_Bu1", 4f, -2f, ui, cam);
		p.Ahlapa_Butten = Button("Start_Bu2", 6f, -2f, ui, cam);
		foreach (GameObject g in new[] { p.Conti, p.Game_Exit1, p.Reset_Yes, p.Reset_No, p.Ahlapa_Butten }) g.SetActive(false);
		p.Dark = Hidden("Dark", cam);
		p.Back_BG = Hidden("Back_BG", cam);
		p.Loading1 = Hidden("Loading1", cam);
		p.Exit = Hidden("Exit", cam);
		p.Reset = Hidden("Reset", cam);

		Lang_Change lang = Obj("Lang_Change", 0f, 0f).AddComponent<Lang_Change>();
		lang.KOR_Start = p.KOR_Start;
		lang.JAP_Start = p.JAP_Start;
		lang.ENG_Start = p.ENG_Start;
	}

	static void Basic()
	{
		GameObject levels = Obj("Level_Manager", 0f, 0f);
		Level_Manager lm = levels.AddComponent<Level_Manager>();
		lm.Coin_Text = Obj("Coin_Text", 0f, 0f, levels).AddComponent<TextMesh>();
		lm.LV_Text = Obj("LV_Text", 0f, 0f, levels).AddComponent<TextMesh>();

		GameObject music = Obj("Music", 0f, 0f);
		music.AddComponent<AudioSource>();
		Music ms = music.AddComponent<Music>();
		ms.Stage = new AudioClip("Stage");
		ms.Boss = new AudioClip("Boss");

		GameObject ground = Obj("Ground", 0f, -1f, null, "Load");
		Box(ground, false, 60f, 1f);

		GameObject player = Obj("Player", 0f, 0.01f, null, "Player");
		Player_Ctrl pc = player.AddComponent<Player_Ctrl>();
		pc.Ani = player.AddComponent<Animator>();
		pc.Life_Ma = player.AddComponent<Life_Manager>();
		player.AddComponent<Rigidbody>();
		Box(player, false);
		GameObject foot = Obj("Foot", 0f, -0.5f, player);
		foot.transform.localPosition = new Vector3(0f, -0.5f, 0f);
		Box(foot, true, 0.8f, 0.2f);
		Ani_Ctrl1 landing = foot.AddComponent<Ani_Ctrl1>();
		landing.Ani = pc.Ani;
		landing.PC = pc;

		GameObject cam = Camera("Camera");
		Player_Camera follow = cam.AddComponent<Player_Camera>();
		follow.Player = player;
		follow.Black_Screen = Hidden("Black_Screen", cam);
		follow.Tent_Pos = Obj("Tent_Pos", 0f, -52f).transform;

		Touch_Char touch = Obj("Touch", 0f, 0f).AddComponent<Touch_Char>();
		touch.PC = pc;
		touch.Camera1 = cam.camera;
		Box(Obj("L", -7f, -3.5f, cam), true, 1.5f, 1.5f);
		Box(Obj("R", -5f, -3.5f, cam), true, 1.5f, 1.5f);
		touch.Push_L = Hidden("Push_L", cam);
		touch.Push_R = Hidden("Push_R", cam);
		GameObject jump = Obj("J_UP", 7f, -3.5f, cam);
		Box(jump, true, 1.5f, 1.5f);
		jump.AddComponent<J_UP>();

		GameObject coin = Obj("Coin", 4f, 0f, null, "Coin");
		Box(coin, true, 0.5f, 0.5f);
		Coin c = coin.AddComponent<Coin>();
		c.LM = lm;
		c.Coin_EXP = 10;
		c.DownSpeed = 0f;
		c.Coin_Img = Obj("Coin_Img", 0f, 0f, coin);
		c.Coin_Fx = Hidden("Coin_Fx", coin);
		c.Coin_Mesh_OBJ = Hidden("Coin_Mesh", coin);
		c.Coin_Mesh = c.Coin_Mesh_OBJ.AddComponent<TextMesh>();
		GameObject sensor = Obj("Coin2", 0f, 0f, coin);
		sensor.transform.localPosition = new Vector3(0f, -0.3f, 0f);
		Box(sensor, true, 0.2f, 0.2f);
		sensor.AddComponent<Coin2>().Coin_scrip = c;

		GameObject shot = Obj("E_Shot", 12f, 0f);
		shot.transform.rotation = Quaternion.LookRotation(Vector3.left);
		Box(shot, true, 0.3f, 0.3f);
		shot.AddComponent<E_Shot>().Speed = 2f;
	}

	static void Loading()
	{
		GameObject cam = Camera("Main Camera");
		H_Loading loading = Obj("Loading", 0f, 0f, cam).AddComponent<H_Loading>();
		loading.SSin = "Basic";
		loading.Script = Obj("Bar", 0f, -1f, cam).AddComponent<UISlider>();
		loading.ScriptPercent = Obj("Percent_Bar", 0f, -2f, cam).AddComponent<UISlider>();
		loading.textScript = Obj("Percent", 0f, -3f, cam).AddComponent<TextMesh>();
	}

	static void Show(string name)
	{
		GameObject g = GameObject.Find(name);
		if (g == null) { Console.WriteLine(name + ": not found among the active objects"); return; }
		Console.WriteLine(name + ": active, at " + g.transform.position);
		TextMesh text = g.GetComponent<TextMesh>();
		if (text != null) Console.WriteLine("  text = " + text.text);
		foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
		{
			foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(float) || f.FieldType == typeof(int) || f.FieldType == typeof(bool) || f.FieldType == typeof(string))
					Console.WriteLine("  " + b.GetType().Name + "." + f.Name + " = " + f.GetValue(b));
		}
	}

	static void Main()
	{
		Host.Register("Intro", Intro);
		Host.Register("Basic", Basic);
		Host.Register("lo", Loading);
		int scenes = 0, urls = 0;
		Host.LoadScene("Intro");
		Host.Step();
		string line;
		while (!Host.Quitting && (line = Console.ReadLine()) != null)
		{
			string[] word = line.Trim().Split(' ', 2);
			string arg = word.Length > 1 ? word[1].Trim() : "";
			GameObject target = arg == "" ? null : GameObject.Find(arg);
			switch (word[0])
			{
				case "click": if (target != null) Host.Click(target); break;
				case "touch": if (target != null) Host.Touch(target); Host.Step(); break;
				case "release": Host.Release(); Host.Step(); break;
				case "key": Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), arg)); Host.Step(); break;
				case "wait": Host.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
				case "show": Show(arg); break;
				case "": break;
				default: Console.WriteLine("commands: click NAME, touch NAME, release, key NAME, wait SECONDS, show NAME"); break;
			}
			if ((word[0] == "click" || word[0] == "touch") && target == null) Console.WriteLine(arg + ": not found among the active objects");
			for (; scenes < Host.LoadedScenes.Count; scenes++) Console.WriteLine("scene " + Host.LoadedScenes[scenes] + " loaded");
			for (; urls < Host.OpenedUrls.Count; urls++) Console.WriteLine("opened " + Host.OpenedUrls[urls]);
		}
		if (Host.Quitting) Console.WriteLine("the game quit");
	}
}
