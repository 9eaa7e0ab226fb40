/*
 * Drives one boss arena per test, built by Arena from the Rigs builders, through its whole life:
 * waking when the player comes in range, Shot4 attacks, damage and death rewards, the arena door
 * rules tied to the companion list, and the Hard_Boss_Resset revival. Each test moves the player
 * or sets down still bullets, then advances time with Host.Step or Host.Run and checks which
 * objects the boss scripts switch on and off.
 */
using UnityEngine;
using Xunit;
using static Rigs;
using static Scenes;

public class BossTests : GameTest
{
	/// <summary>
	/// Kept from the last Arena call so a test can change the companion values after the scene is
	/// built.
	/// </summary>
	Sum_TentIn_List list;

	/// <summary>
	/// Builds the stage with one boss at x = 10 (wake distance 5), plus whatever more adds. The
	/// scene is built inside Stage, so boss is already set when it is returned.
	/// </summary>
	Boss_Dmg_ctrl Arena(System.Action more = null)
	{
		Boss_Dmg_ctrl boss = null;
		Stage(() =>
		{
			list = Companions();
			boss = Boss(10f, pc.gameObject, music, list);
			if (more != null) more();
		});
		return boss;
	}

	[Fact]
	public void A_boss_wakes_near_the_player_fights_and_dies_for_EXP_coins_stage_music_and_its_item()
	{
		Sword sword = null;
		Boss_Dmg_ctrl boss = Arena(() => sword = Sword(pc, lm, cam));
		Assert.Equal("Stage", music.audio.clip.name);
		// x = 6 puts the player 4 units from the boss area, inside its distance of 5.
		pc.transform.position = new Vector3(6f, 0f, 0f);
		Host.Step();
		Assert.True(boss.Boss_EM.Door.activeSelf && boss.Boss_EM.Life_var.activeSelf && boss.Enemy.activeSelf);
		Assert.Equal("Boss", music.audio.clip.name);
		Host.Run(0.6f);
		Assert.True(boss.Boss1_Enemy.WP.Bullet3[0].activeSelf);
		Assert.Equal(Boss_State.Left, boss.Boss1_Enemy.ES);
		sword.transform.position = boss.Enemy.transform.position;
		sword.gameObject.SetActive(true);
		Host.Step();
		// One sword touch leaves Hp at 89, and the lifebar follows as Hp / 100, so 0.89.
		Assert.Equal(89f, boss.Hp);
		Assert.Equal(0.89f, boss.Lifebar.sliderValue, 3);
		Assert.True(boss.Hit.activeSelf);
		// Speed 0 keeps the 100-damage bullet sitting on the boss, so it lands on the next frame.
		Bullet("Hit_Shot", boss.Enemy.transform.position.x, 100f).Speed = 0f;
		Host.Step();
		Assert.Equal(Boss_State.Dead, boss.Boss1_Enemy.ES);
		// The boss's EXP of 100 is granted on death.
		Assert.Equal(100f, lm.Level_point);
		Assert.True(boss.Boss_EM.FX.activeSelf && boss.Coin[0].activeSelf);
		// Coins come out one after another: only the first at death, the fourth within a second.
		Host.Run(1f);
		Assert.True(boss.Coin[3].activeSelf);
		Assert.Equal("Stage", music.audio.clip.name);
		Assert.False(boss.Enemy.activeSelf || boss.Lifebar.gameObject.activeSelf);
		Host.Run(1.2f);
		Assert.True(boss.Boss_EM.Item.activeSelf);
	}

	[Fact]
	public void A_boss_or_an_enemy_hit_again_while_it_dies_grants_its_EXP_once()
	{
		Damage_Ctrl enemy = null;
		Boss_Dmg_ctrl boss = Arena(() => enemy = Enemy(-5f, 0f, pc.gameObject, lm));
		boss.Enemy.SetActive(true);
		Bullet("Kill", boss.Enemy.transform.position.x, 100f).Speed = 0f;
		Host.Step();
		Assert.Equal(0f, boss.Hp);
		// A second bullet into a boss already at 0 Hp must not grant EXP again, so 100 stays 100.
		Bullet("Again", boss.Enemy.transform.position.x, 10f).Speed = 0f;
		Host.Step();
		Assert.Equal(100f, lm.Level_point);
		// Both bullets hit the enemy in the same frame. 100 plus its EXP of 30 gives 130, not 160.
		Bullet("Kill2", enemy.transform.position.x, 100f).Speed = 0f;
		Bullet("Again2", enemy.transform.position.x, 10f).Speed = 0f;
		Host.Step();
		Assert.Equal(130f, lm.Level_point);
	}

	[Fact]
	public void Boss_aaaaa_calls_the_arena_only_while_its_companion_is_not_won_and_closes_it_22_below()
	{
		Boss_Dmg_ctrl boss = Arena();
		// A nonzero Sum0 keeps the door shut even with the player in range.
		list.Sum0 = 1f;
		pc.transform.position = new Vector3(6f, 0f, 0f);
		Host.Step();
		Assert.False(boss.Boss_EM.Door.activeSelf);
		list.Sum0 = 0f;
		Host.Step();
		Assert.True(boss.Boss_EM.Door.activeSelf);
		// Moved off its spot so the later check shows that closing the arena sends it back to the
		// area at (10, 0, 0).
		boss.Enemy.transform.position = new Vector3(3f, 3f, 0f);
		pc.transform.position = new Vector3(6f, -21.9f, 0f);
		// With gravity off the player stays at the exact test heights: -21.9 keeps the arena open
		// and -22 closes it.
		pc.rigidbody.useGravity = false;
		Host.Step();
		Assert.True(boss.Boss_EM.Door.activeSelf);
		pc.transform.position = new Vector3(6f, -22f, 0f);
		Host.Step();
		Assert.False(boss.Boss_EM.Door.activeSelf || boss.Enemy.activeSelf || boss.Boss_EM.Life_var.activeSelf);
		Assert.Equal(new Vector3(10f, 0f, 0f), boss.Enemy.transform.position);
	}

	[Fact]
	public void E_Weapone_Shot4_cycles_three_bullets()
	{
		Boss_Dmg_ctrl boss = Arena();
		boss.Boss1_Enemy.Boss3 = false;
		boss.Enemy.SetActive(true);
		E_Weapone wp = boss.Boss1_Enemy.WP;
		for (int i = 0; i < 4; i++)
		{
			// Four Shot4 runs over three bullets leave Counter at 4 mod 3 = 1, with all three
			// bullets used.
			wp.StartCoroutine("Shot4");
			Host.Run(0.55f);
		}
		Assert.Equal(1, wp.Counter);
		Assert.True(wp.Bullet3[0].activeSelf && wp.Bullet3[1].activeSelf && wp.Bullet3[2].activeSelf);
	}

	[Fact]
	public void Hard_Boss_Resset_puts_the_bosses_back()
	{
		Boss_Dmg_ctrl[] bosses = new Boss_Dmg_ctrl[5];
		Hard_Boss_Resset reset = null;
		Boss_Dmg_ctrl first = Arena(() =>
		{
			// These bosses sit at x = 20 to 60, well away from the player and from the reset zone
			// at x = -5.
			for (int i = 0; i < 5; i++) bosses[i] = Boss(20f + 10f * i, pc.gameObject, music, list);
			GameObject zone = Obj("Hard_Reset", -5f, 0f);
			Box(zone, true);
			reset = Fill(zone.AddComponent<Hard_Boss_Resset>(), zone);
			reset.H_Boos_1 = bosses[0];
			reset.H_Boos_2 = bosses[1];
			reset.H_Boos_4 = bosses[2];
			reset.H_Boos_5 = bosses[3];
			reset.H_Boos_6 = bosses[4];
			reset.pos1 = reset.pos2 = reset.pos4 = reset.pos5 = reset.pos6 = zone.transform;
			reset.AM = zone.AddComponent<Armor_Manager>();
			reset.AM.Player = pc.gameObject;
		});
		bosses[0].Enemy.SetActive(true);
		// 150 damage kills the boss, and it is marked not Live within the second.
		bosses[0].Hurt(150f);
		Host.Run(1f);
		Assert.False(bosses[0].Boss_EM.Live);
		pc.transform.position = new Vector3(-5f, 0f, 0f);
		// Entering the reset zone revives the boss in Wait, with Run_Speed 3, full alpha and its
		// revival objects shown.
		Host.Step();
		Assert.True(bosses[0].Boss_EM.Live);
		Assert.Equal(Boss_State.Wait, bosses[0].Boss1_Enemy.ES);
		Assert.Equal(3f, bosses[0].Boss1_Enemy.Run_Speed);
		Assert.True(bosses[0].Enemy2.activeSelf && reset.Life_8.activeSelf);
		Assert.False(reset.move1.activeSelf);
		Assert.Equal(1f, bosses[0].Ani.GetComponent<SpriteRenderer>().material.color.a);
	}
}
