using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	GameObject button, fx;

	void Title()
	{
		Host.Register("Basic", () => { });
		Scene(() =>
		{
			MainCamera();
			button = Obj("Start_Bu");
			Box(button);
			Intro intro = button.AddComponent<Intro>();
			intro.Start_Bu = true;
			intro.Start_Bu_FX = fx = Off("Start_Bu_FX");
		});
	}

	[Fact]
	public void Job1_start_button_shows_its_effect_then_loads_Basic()
	{
		Title();
		Host.Click(button);
		Assert.True(fx.activeSelf);
		Host.Run(0.8f);
		Host.Step();
		Assert.Equal("Basic", Application.loadedLevelName);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void Job1_release_after_the_pointer_left_does_nothing()
	{
		Title();
		Host.Point(button);
		Host.MouseDown();
		Host.Step();
		Host.Point(new Vector2(5f, 5f));
		Host.Step();
		Host.MouseUp();
		Host.Step();
		Host.Run(1f);
		Assert.False(fx.activeSelf);
		Assert.Equal("Test", Application.loadedLevelName);
	}
}
