// Plain stand-in for the Unity engine: time, application, saved prefs, input, screen, resources, logging and GUI labels.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Frame time, scene loading, prefs, input, screen size, resources, logging and labels live in
	/// static in-memory state, moved on through internal methods and cleared by Host.Reset.
	/// </summary>
	public static class Time
	{
		internal static double now;
		internal static int frameCount;
		static float delta;

		public static float timeScale = 1f;
		public static float deltaTime { get { return delta; } }
		public static float time { get { return (float)now; } }

		/// <summary>
		/// Each frame lasts exactly 1/60 s times timeScale, where Unity measures real elapsed time;
		/// with timeScale 0.5 every frame adds about 0.00833 s.
		/// </summary>
		internal static void Advance()
		{
			frameCount++;
			delta = 1f / 60f * timeScale;
			now += delta;
		}

		internal static void Reset() { now = 0; frameCount = 0; delta = 0f; timeScale = 1f; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	public static class Application
	{
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		internal static readonly List<string> urls = new List<string>();
		internal static string asked;
		internal static bool quitting;

		public static int targetFrameRate = -1;
		public static string loadedLevelName { get; internal set; }

		// The registered scene replaces the current one at the start of the next frame.
		public static void LoadLevel(string name)
		{
			if (!scenes.ContainsKey(name)) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return; }
			asked = name;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation { scene = name };
			if (!scenes.ContainsKey(name)) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); op.isDone = true; }
			else loading.Add(op);
			return op;
		}

		// Progress rises a tenth a frame up to 0.9; then the scene loads and the operation is done.
		internal static void Progress()
		{
			foreach (AsyncOperation op in loading.ToArray())
			{
				if (op.progress >= 0.9f)
				{
					asked = op.scene;
					op.progress = 1f;
					op.isDone = true;
					loading.Remove(op);
				}
				else op.progress = Math.Min(0.9f, op.progress + 0.1f);
			}
		}

		internal static void SwitchIfAsked()
		{
			if (asked == null) return;
			string name = asked;
			asked = null;
			Host.LoadScene(name);
		}

		public static void Quit() { quitting = true; }

		// Records the address and opens nothing.
		public static void OpenURL(string url) { urls.Add(url); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held only in memory and emptied by DeleteAll, so nothing persists between runs as
		/// Unity's saved prefs do.
		/// </summary>
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None = 0, Escape = 27 }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Vector2? mouse;
		internal static bool down, up;
		static GameObject hover, pressed;

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		// True in the frame the key went down.
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		// Enter and exit to the object under the pointer, down to it, and up to the object that had the down.
		internal static void SendMouse()
		{
			if (mouse == null) return;
			GameObject hit = null;
			Camera cam = Camera.main;
			RaycastHit h;
			if (cam != null && Physics.Raycast(cam.ScreenPointToRay(mouse.Value), out h, float.PositiveInfinity)) hit = h.collider.gameObject;
			if (hit != hover)
			{
				if (hover != null) Engine.Message(hover, "OnMouseExit", null);
				hover = hit;
				if (hit != null) Engine.Message(hit, "OnMouseEnter", null);
			}
			if (down)
			{
				pressed = hover;
				if (hover != null) Engine.Message(hover, "OnMouseDown", null);
			}
			if (up)
			{
				if (pressed != null) Engine.Message(pressed, "OnMouseUp", null);
				pressed = null;
			}
		}

		internal static void EndFrame()
		{
			keys.Clear();
			down = up = false;
			touches.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < touches.Count; i++) touches[i] = new Touch { position = touches[i].position, phase = TouchPhase.Stationary };
		}

		internal static void Reset()
		{
			touches.Clear();
			keys.Clear();
			mouse = null;
			down = up = false;
			hover = pressed = null;
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;

		/// <summary>
		/// The fullscreen flag is ignored and the size changes at once; Unity applies the flag and
		/// switches after the current frame.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class QualitySettings
	{
		public static int vSyncCount = 1;
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object o;
			return assets.TryGetValue(path, out o) ? o : null;
		}

		/// <summary>
		/// Finished at once; Unity's operation completes in later frames.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true, progress = 1f }; }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Write(message == null ? "Null" : message.ToString()); }
		internal static void LogWarning(object message) { Host.Write("Warning: " + message); }
		internal static void LogError(object message) { Host.Write("Error: " + message); }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		internal static readonly List<string> labels = new List<string>();

		// Remembered for the frame so that a host can show it.
		public static void Label(Rect position, string text, GUIStyle style) { labels.Add(text); }
	}
}
