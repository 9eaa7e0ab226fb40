// Builders for the tests: enemies, bosses and the sword, wired as the scripts expect.
using System.Reflection;
using UnityEngine;
using static Scenes;

public static class Rigs
{
	// Wires every GameObject field of a script that is still empty with a hidden object of that name, as an inspector would.
	public static T Fill<T>(T script, GameObject parent = null) where T : Component
	{
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GameObject) && f.GetValue(script) == null) f.SetValue(script, Hidden(f.Name, parent));
		return script;
	}

	// A player shot flying right.
	public static Shot Bullet(string name, float x, float damage, bool active = true)
	{
		GameObject b = Obj(name, x, 0f);
		b.transform.rotation = Quaternion.LookRotation(Vector3.right);
		Box(b, true, 0.3f, 0.3f);
		Shot shot = b.AddComponent<Shot>();
		shot.Speed = 10f;
		shot.Damage = damage;
		b.SetActive(active);
		return shot;
	}

	public static Life Heart(float x, float y)
	{
		GameObject heart = Obj("Heart", x, y);
		Box(heart, true, 0.5f, 0.5f);
		Life life = Fill(heart.AddComponent<Life>(), heart);
		life.Life_Img.SetActive(true);
		GameObject sensor = Obj("Coin2", 0f, -0.3f, heart);
		Box(sensor, true, 0.2f, 0.2f);
		Coin2 c2 = sensor.AddComponent<Coin2>();
		c2.Lief = true;
		c2.Life_scrip = life;
		return life;
	}

	// An enemy as the scripts wire it: its area (aaaaaa) wakes and respawns it, E_Player_Ctrl moves and shoots,
	// Damage_Ctrl takes the hits and drops a coin or a heart.
	public static Damage_Ctrl Enemy(float x, float y, GameObject player, Level_Manager lm)
	{
		GameObject area = Obj("Enemy_Area", x, y);
		aaaaaa em = area.AddComponent<aaaaaa>();
		em.Live = true;
		em.Player = player;
		em.Dis = 10;
		em.Regen_Dis = 2f;
		em.Regen1 = Hidden("Regen", area);
		GameObject en = Obj("Enemy", 0f, 0f, area, "Enemy");
		Box(en, true);
		en.AddComponent<AudioSource>();
		en.AddComponent<SpriteRenderer>();
		E_Player_Ctrl ep = en.AddComponent<E_Player_Ctrl>();
		ep.Player = player;
		ep.EM = em;
		ep.Enemy = en;
		ep.Run = en.transform;
		ep.RePoint = area.transform;
		ep.Real_Speed = ep.Run_Speed;
		ep.ES = Enemy_State.Wait;
		ep.Ani = en.AddComponent<Animator>();
		GameObject gun = Obj("E_Weapone", 0f, 0f, en);
		ep.WP = gun.AddComponent<E_Weapone>();
		ep.WP.ShotPoint = gun.transform;
		ep.WP.Bullet = Hidden("E_Bullet");
		Damage_Ctrl dc = en.AddComponent<Damage_Ctrl>();
		dc.EM = em;
		dc.Enemy = en;
		dc.EP = ep;
		dc.LM = lm;
		dc.Ani = ep.Ani;
		dc.EXP = 30f;
		dc.Lifebar = Obj("Lifebar", 0f, 0f, en).AddComponent<UISlider>();
		dc.Hit = Hidden("Hit");
		dc.Dead1 = Hidden("Dead");
		dc.Coin = Coin(0f, -50f, lm).gameObject;
		dc.Coin.SetActive(false);
		dc.Life = Heart(0f, -50f).gameObject;
		dc.Life.SetActive(false);
		em.en = en;
		em.EPC = dc;
		return dc;
	}

	// The sword on the player, with its manager, weapon, hit effects and the camera it shakes.
	public static Sword Sword(Player_Ctrl pc, Level_Manager lm, Player_Camera cam)
	{
		GameObject blade = Obj("Sword", 1f, 0f, pc.gameObject, "Sword");
		Box(blade, true);
		blade.SetActive(false);
		Sword sword = blade.AddComponent<Sword>();
		sword.Damage = 10f;
		sword.TaGukkam = 60f;
		sword.LM = lm;
		sword.Camera = cam;
		sword.Sword_beta = pc.gameObject;
		sword.HitPoint = blade.transform;
		sword.SW_Hit = new GameObject[11];
		for (int i = 0; i < 11; i++) sword.SW_Hit[i] = Hidden("SW_Hit");
		GameObject manager = Obj("Sword_Manager", 0f, 0f);
		manager.AddComponent<AudioSource>();
		sword.SM = Fill(manager.AddComponent<Sword_Manager>(), manager);
		sword.SM.LM = lm;
		sword.SM.PC_Att = Obj("PC_Att", 0f, 0f, manager).AddComponent<TextMesh>();
		sword.SM.Hit2 = new AudioClip("Hit2");
		GameObject gun = Obj("Weapone", 0f, 0f, pc.gameObject);
		sword.WP = gun.AddComponent<Weapone>();
		sword.WP.ShotPoint = gun.transform;
		sword.WP.Bullet2 = Hidden("Stone");
		return sword;
	}

	static GameObject[] Many(string name, int n)
	{
		GameObject[] list = new GameObject[n];
		for (int i = 0; i < n; i++) list[i] = Hidden(name + i);
		return list;
	}

	// The companion list (on Sum_TentIn_List) and the active companion (on Sum), both found by name.
	public static Sum_TentIn_List Companions()
	{
		Sum_TentIn_List list = Fill(Obj("Sum_TentIn_List", 0f, 0f).AddComponent<Sum_TentIn_List>());
		list.Sum_AC = Fill(Obj("Sum", 0f, 0f).AddComponent<Sum_Active>());
		return list;
	}

	// A boss in its arena: Boss_aaaaa calls it when the player comes near, Boss1_Ctrl1 runs pattern 3 and shoots
	// with Shot4, Boss_Dmg_ctrl takes the hits.
	public static Boss_Dmg_ctrl Boss(float x, GameObject player, Music music, Sum_TentIn_List list)
	{
		GameObject area = Obj("Boss_Area", x, 0f);
		Boss_aaaaa em = area.AddComponent<Boss_aaaaa>();
		em.Player = player;
		em.Active_pos = em.Repos = area.transform;
		em.Sum_TentIn_List = list;
		em.Live = true;
		em.Dis = 5f;
		GameObject en = Obj("Boss", x, 0f, null, "Boss_Enemy");
		Box(en, true, 2f, 2f);
		en.AddComponent<AudioSource>();
		en.AddComponent<SpriteRenderer>();
		Boss1_Ctrl1 ctrl = en.AddComponent<Boss1_Ctrl1>();
		ctrl.EM = em;
		ctrl.Enemy = en;
		ctrl.Run = en.transform;
		ctrl.ES = Boss_State.Wait;
		ctrl.Boss3 = true;
		ctrl.Ani = en.AddComponent<Animator>();
		GameObject gun = Obj("Boss_Weapone", 0f, 0f, en);
		ctrl.WP = gun.AddComponent<E_Weapone>();
		ctrl.WP.ShotPoint = gun.transform;
		ctrl.WP.Bullet3 = Many("Boss_Bullet", 3);
		en.SetActive(false);
		em.en = en;
		Fill(em, area);
		Boss_Dmg_ctrl dmg = en.AddComponent<Boss_Dmg_ctrl>();
		dmg.Boss_EM = em;
		dmg.Music_Play = music;
		dmg.Boss1_Enemy = ctrl;
		dmg.Enemy = en;
		dmg.Enemy2 = em.en2;
		dmg.Ani = ctrl.Ani;
		dmg.Hit = Hidden("Boss_Hit");
		dmg.Dead1 = Many("Boss_Dead", 3);
		dmg.Coin = Many("Boss_Coin", 4);
		dmg.Lifebar = em.Life_var.AddComponent<UISlider>();
		dmg.EXP = 100f;
		dmg.C_EXP = 50;
		dmg.Cn = Coin(0f, -50f, GameObject.Find("Level_Manager").GetComponent<Level_Manager>());
		dmg.Cn.gameObject.SetActive(false);
		em.EPC = dmg;
		return dmg;
	}
}
