// Plain stand-in for the Unity engine: the host side, for hosts (the example, tests) and no script. It registers scenes
// by name, loads one now, steps frames, feeds touches, keys and the mouse, and resets everything between runs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		public static readonly List<string> Log = new List<string>();
		public static readonly List<Exception> Errors = new List<Exception>();
		public static readonly List<string> LoadedScenes = new List<string>();
		public static bool Echo = true;

		public static IList<string> OpenedUrls { get { return Application.urls; } }
		public static IList<string> Labels { get { return GUI.labels; } }
		public static bool Quitting { get { return Application.quitting; } }

		public static void Register(string scene, Action builder) { Application.scenes[scene] = builder; }

		// Builds the scene, then wakes its active objects once the whole scene stands.
		public static void LoadScene(string name)
		{
			foreach (GameObject g in Engine.objects) g.destroyed = true;
			Engine.objects.Clear();
			Engine.routines.Clear();
			Engine.destroyQueue.Clear();
			Physics.Reset();
			Input.Reset();
			Engine.building = true;
			try { Application.scenes[name](); }
			finally { Engine.building = false; }
			Application.loadedLevelName = name;
			LoadedScenes.Add(name);
			Engine.WakeAll();
		}

		public static void Step() { Engine.Step(); }

		// Frames of 1/60 s of real time.
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60f); i > 0; i--) Step();
		}

		public static Vector2 ScreenPoint(GameObject target)
		{
			Vector3 min, max;
			BoxCollider box = target.GetComponent<BoxCollider>();
			Vector3 at = target.transform.position;
			if (box != null) { box.Bounds(out min, out max); at = (min + max) / 2f; }
			return Camera.main.WorldToScreenPoint(at);
		}

		public static void Touch(GameObject target) { Input.touches.Add(new Touch { position = ScreenPoint(target), phase = TouchPhase.Began }); }

		// Every held touch ends in the next frame.
		public static void Release()
		{
			for (int i = 0; i < Input.touches.Count; i++) Input.touches[i] = new Touch { position = Input.touches[i].position, phase = TouchPhase.Ended };
		}

		public static void Key(KeyCode key) { Input.keys.Add(key); }
		public static void Point(Vector2 screen) { Input.mouse = screen; }
		public static void Point(GameObject target) { Point(ScreenPoint(target)); }
		public static void MouseDown() { Input.down = true; }
		public static void MouseUp() { Input.up = true; }

		// A press and release on the object, a frame each.
		public static void Click(GameObject target)
		{
			Point(target);
			MouseDown();
			Step();
			MouseUp();
			Step();
		}

		// Takes the object out of the scene as a template for Instantiate.
		public static GameObject Prefab(GameObject g)
		{
			g.prefab = true;
			return g;
		}

		public static void SetResource(string path, Object asset) { Resources.assets[path] = asset; }

		public static void Reset()
		{
			Engine.Reset();
			Physics.Reset();
			Input.Reset();
			Time.Reset();
			Application.scenes.Clear();
			Application.loading.Clear();
			Application.urls.Clear();
			Application.asked = null;
			Application.quitting = false;
			Application.loadedLevelName = null;
			Application.targetFrameRate = -1;
			QualitySettings.vSyncCount = 1;
			PlayerPrefs.DeleteAll();
			Resources.assets.Clear();
			GUI.labels.Clear();
			Screen.SetResolution(1280, 720, true);
			Log.Clear();
			Errors.Clear();
			LoadedScenes.Clear();
		}

		internal static void Write(string line)
		{
			Log.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		internal static void Fail(Exception e)
		{
			Errors.Add(e);
			Write("Exception: " + e);
		}

		static Host() { Reset(); }
	}
}
