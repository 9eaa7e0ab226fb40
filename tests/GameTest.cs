// Helpers for the tests: a fresh engine stand-in per test, and scenes built from the game's own classes with the
// start's own helpers (example/Scenes.cs).
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected Player_Ctrl pc;
	protected Level_Manager lm;
	protected Music music;
	protected Player_Camera cam;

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

	// A stage: levels, music, ground, the player and the camera that follows it, and more; then one frame.
	protected void Stage(Action more = null)
	{
		Scene(() =>
		{
			lm = Scenes.Levels();
			music = Scenes.Music();
			Scenes.Ground(0f, -1f, 80f);
			pc = Scenes.Player(0f, 0f);
			cam = Scenes.Follow(pc.gameObject);
			if (more != null) more();
		});
		Host.Step();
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
