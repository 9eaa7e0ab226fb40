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
}
