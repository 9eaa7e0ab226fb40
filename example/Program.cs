// The start: does Unity's part for the game. It registers the scenes (Scenes.cs), loads Intro and runs frames while it
// reads commands from standard input, one a line: click NAME | touch NAME | release | key NAME | wait SECONDS | show NAME
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Prints what the object shows now: its position, any TextMesh text, and the public float,
	/// int, bool and string fields of each MonoBehaviour on it, read by reflection; fields of other
	/// types are left out.
	/// </summary>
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
		Host.Register("Intro", Scenes.Intro);
		Host.Register("Basic", Scenes.Basic);
		Host.Register("lo", Scenes.Loading);
		// These count the scene loads and opened URLs already printed, so the two loops after each
		// command print only the entries added since.
		int scenes = 0, urls = 0;
		Host.LoadScene("Intro");
		Host.Step();
		string line;
		while (!Host.Quitting && (line = Console.ReadLine()) != null)
		{
			// Splitting at the first space only keeps the rest as one name, so "show Main Camera"
			// gives word[0] "show" and arg "Main Camera".
			string[] word = line.Trim().Split(' ', 2);
			string arg = word.Length > 1 ? word[1].Trim() : "";
			GameObject target = arg == "" ? null : GameObject.Find(arg);
			switch (word[0])
			{
				case "click": if (target != null) Host.Click(target); break;
				case "touch": if (target != null) Host.Touch(target); Host.Step(); break;
				case "release": Host.Release(); Host.Step(); break;
				// An unknown or empty key name makes Enum.Parse throw, and nothing here catches
				// it; wait parses with the invariant culture, so "wait 0.5" needs a dot.
				case "key": Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), arg)); Host.Step(); break;
				case "wait": Host.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
				case "show": Show(arg); break;
				case "": break;
				default: Console.WriteLine("commands: click NAME, touch NAME, release, key NAME, wait SECONDS, show NAME"); break;
			}
			// A missing target for click or touch is reported only after the switch, so touch has
			// still stepped a frame.
			if ((word[0] == "click" || word[0] == "touch") && target == null) Console.WriteLine(arg + ": not found among the active objects");
			for (; scenes < Host.LoadedScenes.Count; scenes++) Console.WriteLine("scene " + Host.LoadedScenes[scenes] + " loaded");
			for (; urls < Host.OpenedUrls.Count; urls++) Console.WriteLine("opened " + Host.OpenedUrls[urls]);
		}
		if (Host.Quitting) Console.WriteLine("the game quit");
	}
}
