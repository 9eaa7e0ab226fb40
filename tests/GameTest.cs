// Helpers for the tests: a fresh engine stand-in per test, and scenes built from the game's own classes.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Host.Reset();
		Host.Echo = false;
		Host.Register("lo", () => { });
	}

	public virtual void Dispose() { }

	// Builds a scene under the name Test and loads it now.
	protected static void Scene(Action build)
	{
		Host.Register("Test", build);
		Host.LoadScene("Test");
	}

	protected static GameObject Obj(string name, float x = 0f, float y = 0f, string tag = null, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (tag != null) g.tag = tag;
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, 0f);
		return g;
	}

	protected static GameObject Off(string name, GameObject parent = null)
	{
		GameObject g = Obj(name, 0f, 0f, null, parent);
		g.SetActive(false);
		return g;
	}

	protected static BoxCollider Box(GameObject g, bool trigger = false, float w = 1f, float h = 1f)
	{
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.isTrigger = trigger;
		b.size = new Vector3(w, h, 1f);
		return b;
	}

	protected static Camera MainCamera(string name = "Main Camera")
	{
		GameObject g = Obj(name, 0f, 0f, "MainCamera");
		g.transform.position = new Vector3(0f, 0f, -10f);
		return g.AddComponent<Camera>();
	}

	protected static TextMesh Text(string name, GameObject parent = null)
	{
		return Obj(name, 0f, 0f, null, parent).AddComponent<TextMesh>();
	}

	protected static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Host.Step();
	}
}
