// Helpers for the tests: a fresh engine stand-in per test, and scenes built from the game's own classes with the
// start's own helpers (example/Scenes.cs).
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
		Host.Register("Intro", Scenes.Intro);
		Host.Register("Basic", Scenes.Basic);
	}

	// No script may throw in a test.
	public void Dispose()
	{
		Assert.Empty(Host.Errors);
	}

	// Builds a scene under the name Test and loads it now.
	protected static void Scene(Action build)
	{
		Host.Register("Test", build);
		Host.LoadScene("Test");
	}

	protected static void Load(string scene)
	{
		Host.LoadScene(scene);
		Host.Step();
	}

	protected static T The<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static void Frames(int n)
	{
		for (int i = 0; i < n; i++) Host.Step();
	}
}
