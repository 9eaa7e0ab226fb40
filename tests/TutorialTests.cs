/*
 * Checks the tutorial chest and boss. Tutorial builds a sword, the chest with its boss, and a
 * separate damageable body in one Stage call, and sets the fields each test reads. Activating the
 * sword is the hit; where the sword stands decides whether it strikes the chest at x 1 or the body
 * it is moved onto. Calling Tutorial again rebuilds everything, so a saved key can be seen to
 * change the starting state.
 */
using UnityEngine;
using Xunit;
using static Rigs;
using static Scenes;

public class TutorialTests : GameTest
{
	Sword sword;
	Box_Tuto box;
	Tuto_Boss boss;
	tutobossdmg body;

	void Tutorial()
	{
		Stage(() =>
		{
			sword = Sword(pc, lm, cam);
			GameObject chest = Obj("Box_Tuto", 1f, 0f);
			Box(chest, true);
			chest.AddComponent<AudioSource>();
			box = Fill(chest.AddComponent<Box_Tuto>(), chest);
			boss = Fill(box.Last_Boss.AddComponent<Tuto_Boss>(), box.Last_Boss);
			boss.PC = pc;
			boss.PCA = cam;
			boss.Music_ = music;
			boss.Last_Boss.SetActive(true);
			boss.Last_Boss_Up.SetActive(true);
			// Last_Boss_Up starts at y 0 and is expected above y 2 once the slow-motion phase is
			// over.
			boss.Last_Boss_Up.transform.position = new Vector3(20f, 0f, 0f);
			GameObject target = Obj("Tuto_Body", 20f, 20f);
			Box(target, true);
			target.AddComponent<AudioSource>();
			body = target.AddComponent<tutobossdmg>();
			body.Enemy = target;
			body.Hit = Hidden("Tuto_Hit");
			body.Ani = target.AddComponent<Animator>();
			target.AddComponent<SpriteRenderer>();
		});
	}

	[Fact]
	public void The_tutorial_box_opens_on_a_sword_hit_and_the_boss_rises_in_slow_motion()
	{
		Tutorial();
		Assert.True(box.Rock.activeSelf && box.Live.activeSelf);
		Assert.False(box.Last_Boss.activeSelf);
		sword.gameObject.SetActive(true);
		Host.Step();
		Assert.True(box.Open.activeSelf && box.Dead.activeSelf && box.Last_Boss.activeSelf);
		Assert.False(box.Rock.activeSelf);
		Host.Step();
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal(0f, music.audio.volume);
		// The 2.1 s run must outlast the slow motion; the checks on Missille1 and the camera shake
		// come after it.
		Host.Run(2.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(boss.Missille1.activeSelf);
		Assert.NotEqual(Vector3.zero, cam.Shake);
		Assert.True(boss.Last_Boss_Up.transform.position.y > 2f);
		pc.transform.position = new Vector3(18f, 0f, 0f);
		Host.Step();
		Assert.True(boss.Sum_Door.activeSelf);
		Host.Run(10.1f);
		Assert.True(boss.Up_On);
	}

	[Fact]
	public void A_sword_hit_flashes_the_tutorial_boss_and_saved_progress_skips_the_box()
	{
		Tutorial();
		SpriteRenderer sprite = body.GetComponent<SpriteRenderer>();
		sword.transform.position = body.transform.position;
		sword.gameObject.SetActive(true);
		Host.Step();
		Assert.True(body.Hit.activeSelf);
		// Green is 0.3 right after the hit and back to 1 after 0.2 s, so the flash lasts under 0.2
		// s.
		Assert.Equal(0.3f, sprite.material.color.g, 3);
		Host.Run(0.2f);
		Assert.Equal(1f, sprite.material.color.g);

		// A saved Sum0_List of 1 makes the rebuilt chest start open with Sum_Door shown and no
		// rock or boss.
		PlayerPrefs.SetFloat("Sum0_List", 1f);
		Tutorial();
		Assert.True(box.Open.activeSelf && box.Sum_Door.activeSelf);
		Assert.False(box.Rock.activeSelf || box.Last_Boss.activeSelf);
	}
}
