/*
 * Covers combat outside boss fights: damage between the player, enemies and shots, the sword's
 * level bonus and knockback, the shot variants, enemy patrol, death, drops and respawn, and the
 * small enemy helper scripts. Most tests build a stage with Stage and the Rigs builders and place
 * objects so they overlap from the first frame or after one move. They then run time and check Hp,
 * Life, EXP and which objects are active. Rigs.Enemy wires each enemy with 100 Hp and 30 EXP.
 */
using UnityEngine;
using Xunit;
using static Rigs;
using static Scenes;

public class CombatTests : GameTest
{

	[Fact]
	public void An_enemy_shot_in_the_stage_takes_its_damage_once()
	{
		// After 6.5 s in Basic, one enemy shot has cost the player 5 Life and the shot is gone.
		Load("Basic");
		Host.Run(6.5f);
		Assert.Equal(95f, The<Player_Ctrl>("Player").Life);
		Assert.Null(GameObject.Find("E_Shot"));
	}

	[Fact]
	public void Contact_hurts_once_per_guard_and_death_reloads_lo()
	{
		Damage_Ctrl enemy = null;
		Stage(() => enemy = Enemy(0f, 0f, GameObject.Find("Player"), lm));
		// The enemy sits on the player at x = 0, so contact starts at once. Life goes from 100 to
		// 70 in the first half second, and only one more hit lands in the next second (40), so
		// hits are spaced by a guard period.
		enemy.EP.damage = 30f;
		Host.Run(0.5f);
		Assert.Equal(70f, pc.Life);
		Assert.True(pc.Ani.GetBool("Hit"));
		Host.Run(1f);
		Assert.Equal(40f, pc.Life);
		Host.Run(2f);
		Assert.True(pc.Life <= 0f);
		Assert.True(pc.Ani.GetBool("Die"));
		Host.Run(2f);
		// GameTest registers lo as an empty scene, so the reload on death can be checked by name.
		Assert.Equal("lo", Application.loadedLevelName);
	}

	[Fact]
	public void A_heart_heals_up_to_the_maximum_then_hides()
	{
		Life heart = null;
		Stage(() => heart = Heart(0f, 3f));
		// 90 plus the heal would pass 100, and the assert shows Life stops at the maximum of 100.
		pc.Life = 90f;
		Host.Run(0.5f);
		Assert.Equal(100f, pc.Life);
		Assert.True(heart.Life_Fx.activeSelf);
		Assert.False(heart.Life_Img.activeSelf);
		Host.Run(0.7f);
		Assert.False(heart.gameObject.activeSelf);
	}

	[Fact]
	public void The_sword_hurts_an_enemy_with_the_LV_bonus_knocks_it_back_and_shakes_the_camera()
	{
		Damage_Ctrl enemy = null;
		Sword sword = null;
		// Sword_Number 2 picks the second sword's objects, and Level 250 gives the bonus shown as
		// attack "27" and 3 extra damage.
		PlayerPrefs.SetInt("Sword_Number", 2);
		PlayerPrefs.SetFloat("Level", 250f);
		Stage(() =>
		{
			enemy = Enemy(1.5f, 0f, GameObject.Find("Player"), lm);
			sword = Sword(pc, lm, cam);
		});
		Assert.True(sword.SM.Sword2.activeSelf && sword.SM.Sword_S2_3.activeSelf);
		Assert.False(sword.SM.Sword1.activeSelf || sword.SM.Sword3_2.activeSelf);
		Assert.Equal("27", sword.SM.PC_Att.text);
		// A z scale of -1 makes the knockback push the enemy +1 on x. The next test uses +1 and
		// gets a push of -1.
		pc.transform.localScale = new Vector3(1f, 1f, -1f);
		float x = enemy.transform.position.x;
		sword.gameObject.SetActive(true);
		Host.Step();
		// 10 base damage plus the level bonus of 3, while sword.Damage itself stays 10.
		Assert.Equal(100f - (10f + 3f), enemy.Hp);
		Assert.Equal(10f, sword.Damage);
		Assert.Equal(x + 1f, enemy.transform.position.x, 2);
		Assert.True(sword.SW_Hit[1].activeSelf);
		Assert.True(enemy.Hit.activeSelf);
		Assert.True(sword.SM.audio.isPlaying);
		// The shake is set on the hit frame and is back to zero 0.2 s later.
		Assert.NotEqual(Vector3.zero, cam.Shake);
		Host.Run(0.2f);
		Assert.Equal(Vector3.zero, cam.Shake);
	}

	[Fact]
	public void Facing_left_knocks_left_and_an_NPC_hit_flies_the_stone()
	{
		Damage_Ctrl enemy = null;
		Sword sword = null;
		Stage(() =>
		{
			enemy = Enemy(1.5f, 0f, GameObject.Find("Player"), lm);
			sword = Sword(pc, lm, cam);
			// The NPC-tagged box at x = 1 overlaps the sword, so the hit sends out the stone at
			// the weapon's ShotPoint.
			Box(Obj("NPC", 1f, 0.5f, null, "NPC"), true);
		});
		pc.transform.localScale = new Vector3(1f, 1f, 1f);
		float x = enemy.transform.position.x;
		sword.gameObject.SetActive(true);
		Host.Step();
		Assert.Equal(x - 1f, enemy.transform.position.x, 2);
		Assert.True(sword.WP.Bullet2.activeSelf);
		Assert.Equal(sword.WP.ShotPoint.position, sword.WP.Bullet2.transform.position);
	}

	[Fact]
	public void Fired_shots_fly_and_hurt_enemies_and_effects_end_after_their_time()
	{
		Damage_Ctrl enemy = null;
		Weapone wp = null;
		GameObject fx = null;
		Stage(() =>
		{
			enemy = Enemy(4f, 0f, GameObject.Find("Player"), lm);
			GameObject gun = Obj("Gun", 1f, 0f);
			gun.transform.rotation = Quaternion.LookRotation(Vector3.right);
			gun.AddComponent<AudioSource>();
			wp = gun.AddComponent<Weapone>();
			wp.ShotPoint = gun.transform;
			wp.Bullet = Host.Prefab(Bullet("Bullet", 0f, 7f).gameObject);
			fx = Hidden("Fx");
			// Both timers are 0.5 s: Destroy only deactivates Fx, while DEstroy_real removes Smoke
			// so that Find returns null.
			fx.AddComponent<Destroy>().Life = 0.5f;
			Obj("Smoke", 0f, 5f).AddComponent<DEstroy_real>().Life = 0.5f;
		});
		wp.StartCoroutine("Shot1");
		fx.SetActive(true);
		// Each shot deals 7. Hp reads 93 after 0.4 s and 86 after 0.6 s.
		Host.Run(0.4f);
		Assert.Equal(93f, enemy.Hp);
		Assert.True(wp.audio.isPlaying);
		Assert.True(enemy.Ani.GetBool("Hit"));
		Assert.True(GameObject.Find("Bullet").transform.position.x < 4f);
		Host.Run(0.2f);
		Assert.Equal(86f, enemy.Hp);
		Assert.False(fx.activeSelf);
		Assert.Null(GameObject.Find("Smoke"));
	}

	[Fact]
	public void Shot_variants_switch_off_unless_E_destroy_push_return_and_pulse()
	{
		Damage_Ctrl enemy = null;
		Shot through = null, push = null, boomerang = null, poison = null;
		Stage(() =>
		{
			enemy = Enemy(3f, 0f, GameObject.Find("Player"), lm);
			through = Bullet("Through", 2f, 5f);
			// With E_destroy set, the shot hits for 5 and keeps flying past the enemy at x = 3,
			// still active.
			through.E_destroy = true;
			push = Bullet("Push", 0f, 0f, false);
			// The push, boomerang and poison shots are placed away from the enemy, so its Hp stays
			// at 95 through the rest.
			push.gameObject.transform.position = new Vector3(0f, 9f, 0f);
			push.gameObject.AddComponent<Rigidbody>().useGravity = false;
			push.Rigid = true;
			push.Speed = 0f;
			boomerang = Bullet("Boomerang", 0f, 0f, false);
			boomerang.transform.position = new Vector3(-10f, 20f, 0f);
			boomerang.Boomelang = true;
			boomerang.Sum = Obj("Sum", -20f, 20f);
			poison = Bullet("Poison", -20f, 0f, false);
			poison.Speed = 0f;
			poison.poison = true;
		});
		Host.Run(0.2f);
		Assert.Equal(95f, enemy.Hp);
		Assert.True(through.gameObject.activeSelf);
		Assert.True(through.transform.position.x > 3.5f);

		push.gameObject.SetActive(true);
		// Enabling a Rigid shot sets its velocity at once to 1.2 on x, even with Speed 0.
		Assert.Equal(1.2f, push.rigidbody.velocity.x, 3);
		boomerang.gameObject.SetActive(true);
		poison.gameObject.SetActive(true);
		Host.Run(0.4f);
		// The poison shot pulses its collider: off at 0.4 s and on again by 0.7 s.
		Assert.False(poison.GetComponent<BoxCollider>().enabled);
		Host.Run(0.3f);
		Assert.True(poison.GetComponent<BoxCollider>().enabled);
		Host.Run(0.5f);
		// The boomerang stops after its outward flight, then moves 3 units left in 0.5 s, back in
		// the direction of Sum at x = -20.
		Assert.Equal(0f, boomerang.Speed);
		float x = boomerang.transform.position.x;
		Host.Run(0.5f);
		Assert.Equal(x - 3f, boomerang.transform.position.x, 1);
	}

	[Fact]
	public void Shot_Stone_puts_an_enemy_to_its_respawn()
	{
		Damage_Ctrl enemy = null;
		Stage(() =>
		{
			enemy = Enemy(3f, 0f, GameObject.Find("Player"), lm);
			GameObject stone = Obj("Stone", 3f, 0f);
			Box(stone, true);
			stone.AddComponent<Shot_Stone>();
		});
		// The stone overlaps the enemy at x = 3. The enemy is hidden and its area is marked as
		// respawning.
		Host.Step();
		Assert.False(enemy.gameObject.activeSelf);
		Assert.True(enemy.EM.Rezen_Ing);
	}

	[Fact]
	public void An_enemy_patrols_shoots_dies_for_EXP_and_a_coin_respawns_and_sleeps_far_away()
	{
		Damage_Ctrl enemy = null;
		Shot kill = null;
		Stage(() =>
		{
			enemy = Enemy(5f, 0f, GameObject.Find("Player"), lm);
			// M_Distance 1 lets it walk left from x = 5 within 0.5 s. Att_Wait with A_Distance 0.5
			// leads to the shot and the Att animation by 1.1 s.
			enemy.EP.LR_Move = true;
			enemy.EP.M_Distance = 1f;
			enemy.EP.Att_Wait = true;
			enemy.EP.A_Distance = 0.5f;
			kill = Bullet("Kill", 0f, 150f, false);
			kill.Speed = 0f;
		});
		Host.Run(0.5f);
		Assert.True(enemy.transform.position.x < 5f);
		Host.Run(0.6f);
		Assert.True(enemy.EP.WP.Bullet.activeSelf);
		Assert.True(enemy.EP.Ani.GetBool("Att"));

		// A roll of 50 is below the 96 a heart needs, so only the coin drops.
		enemy.RanDom_R = 50;
		kill.transform.position = enemy.transform.position;
		kill.gameObject.SetActive(true);
		Host.Step();
		// The EXP of 30 is added to both Level_point and Fiver.
		Assert.Equal(30f, lm.Level_point);
		Assert.Equal(30f, lm.Fiver);
		Assert.True(enemy.Coin.activeSelf);
		Assert.False(enemy.Life.activeSelf);
		Assert.False(enemy.gameObject.activeSelf);
		// Respawn takes two steps: the Regen effect appears by 2.1 s, and the enemy is back at
		// full Hp 1.5 s later.
		Host.Run(2.1f);
		Assert.True(enemy.EM.Regen1.activeSelf);
		Host.Run(1.5f);
		Assert.True(enemy.gameObject.activeSelf);
		Assert.Equal(100f, enemy.Hp);

		// x = -20 puts the player 25 units from the area, beyond its Dis of 10, so the enemy
		// sleeps.
		pc.transform.position = new Vector3(-20f, 0f, 0f);
		Host.Run(0.2f);
		Assert.False(enemy.gameObject.activeSelf);
	}

	[Fact]
	public void An_enemy_with_random_moves_turns_back_and_forth_on_both_axes()
	{
		Damage_Ctrl enemy = null;
		Stage(() =>
		{
			enemy = Enemy(-5f, 0f, GameObject.Find("Player"), lm);
			enemy.EP.RanDom_Move = enemy.EP.LR_Move = enemy.EP.UD_Move = true;
			// With RanDom_R 1 the directions flip on a timer: Right and Down at 1.5 s, then Left
			// and Up a second later.
			enemy.EP.RanDom_R = 1f;
		});
		Host.Run(1.5f);
		Assert.Equal(Enemy_State.Right, enemy.EP.ES);
		Assert.True(enemy.EP.Down && !enemy.EP.Up);
		Host.Run(1f);
		Assert.Equal(Enemy_State.Left, enemy.EP.ES);
		Assert.True(enemy.EP.Up && !enemy.EP.Down);
	}

	[Fact]
	public void Damage_Ctrl_drops_a_heart_only_at_a_roll_of_96_or_more()
	{
		Damage_Ctrl low = null, high = null;
		Stage(() =>
		{
			low = Enemy(3f, 0f, GameObject.Find("Player"), lm);
			high = Enemy(-3f, 0f, GameObject.Find("Player"), lm);
		});
		// Hurt is called directly with no frame run. A roll of 95 drops no heart and 96 does, and
		// both enemies still give 30 EXP, for 60 in total.
		low.RanDom_R = 95;
		high.RanDom_R = 96;
		low.Hurt(200f);
		high.Hurt(200f);
		Assert.False(low.Life.activeSelf);
		Assert.True(high.Life.activeSelf);
		Assert.Equal(60f, lm.Level_point);
	}

	[Fact]
	public void Enemy_helpers_land_face_attack_copy_push_and_sleep()
	{
		Damage_Ctrl enemy = null;
		E_Att_BG att = null;
		E_Copy copy = null;
		a1 push = null;
		Tent_Dis tent = null;
		Stage(() =>
		{
			enemy = Enemy(-8f, 0f, GameObject.Find("Player"), lm);
			GameObject foot = Obj("E_Foot", 8f, -0.5f);
			Box(foot, true);
			E_Ani_Ctrl land = foot.AddComponent<E_Ani_Ctrl>();
			land.Ani = enemy.Ani;
			land.PC = enemy.EP;
			// Jump_Ing is set so the foot sensor has a landing to report on the first frame.
			enemy.EP.Jump_Ing = true;
			// At x = -0.5 the zone overlaps the player at x = 0, which starts the attack and turns
			// Enemy7 to yaw 180.
			GameObject zone = Obj("Att_Zone", -0.5f, 0f);
			Box(zone, true);
			att = zone.AddComponent<E_Att_BG>();
			att.Ani = zone.AddComponent<Animator>();
			att.Enemy7 = Obj("Enemy7", 0f, 0f);
			copy = Obj("Copy_Zone", 0f, 0f).AddComponent<E_Copy>();
			Box(copy.gameObject, true);
			copy.En = Obj("En", 0f, 30f);
			copy.pos = Obj("Copy_Pos", 4f, 30f).transform;
			push = Obj("Edge", 10f, -0.5f).AddComponent<a1>();
			Box(push.gameObject, true);
			// With L set, a1 moves E_PC from x = 10 to about 13 within 0.5 s.
			push.L = true;
			push.E_PC = Obj("E_PC", 10f, 30f);
			// Tent_Dis is 40 units from the player. Its sleeper is still active at 0.5 s and
			// switched off by 1.1 s.
			tent = Obj("Tent_Dis", 40f, 0f).AddComponent<Tent_Dis>();
			tent.Player = GameObject.Find("Player");
			tent.en = Obj("Sleeper", 40f, 30f);
		});
		Host.Step();
		Assert.True(enemy.Ani.GetBool("Ground"));
		Assert.False(enemy.EP.Jump_Ing);
		Assert.True(att.Ani.GetBool("Att"));
		Assert.Equal(180f, att.Enemy7.transform.eulerAngles.y, 1);
		Assert.Equal(4f, copy.En.transform.position.x);
		Host.Run(0.5f);
		Assert.Equal(13f, push.E_PC.transform.position.x, 0);
		Assert.True(tent.en.activeSelf);
		Host.Run(0.6f);
		Assert.False(tent.en.activeSelf);
	}

	[Fact]
	public void Enemy_magic_homes_on_the_player_and_an_enemy_gun_fires_its_loaded_bullet()
	{
		E_Weapone gun = null;
		Stage(() =>
		{
			// Magic starts near y = 3 and homes onto the player, dealing 15 within a second, after
			// which it is removed.
			GameObject magic = Obj("Magic", 0f, 3f, Obj("Caster", 4f, 3f));
			Box(magic, true, 0.3f, 0.3f);
			E_U_Shot homing = magic.AddComponent<E_U_Shot>();
			homing.Magic1 = true;
			homing.damage = 15f;
			GameObject bullet = Host.Prefab(Obj("Boss6_Bullet", 0f, 0f));
			Box(bullet, true, 0.3f, 0.3f);
			bullet.AddComponent<E_Shot>().damage = 20f;
			// Registered under the same name as the gun's WS value, which Shot1 fires. The bullet
			// adds 20 damage, taking Life from 85 to 65, and is then removed.
			Host.SetResource("Boss6_Weapone1", bullet);
			GameObject point = Obj("E_Gun", -4f, 0f);
			point.transform.rotation = Quaternion.LookRotation(Vector3.right);
			gun = point.AddComponent<E_Weapone>();
			gun.WS = E_Weapone_Stat.Boss6_Weapone1;
			gun.ShotPoint = point.transform;
			gun.Dis = 5f;
		});
		Assert.InRange(GameObject.Find("Magic").transform.position.y, 2.9f, 3.1f);
		Host.Run(1f);
		Assert.Equal(85f, pc.Life);
		Assert.Null(GameObject.Find("Magic"));
		Host.Run(1f);
		gun.StartCoroutine("Shot1");
		Host.Run(1f);
		Assert.Equal(65f, pc.Life);
		Assert.Null(GameObject.Find("Boss6_Bullet"));
	}
}
