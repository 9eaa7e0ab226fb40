/*
 * Exercises the stage hazards and moving platforms by placing each on the x axis, moving the
 * player onto it and advancing the host by set times. Countdown and Zone are builders: Countdown
 * makes a two-second A_Time with a hidden text label and an arrow point five units above, and Zone
 * makes a trigger box at a given x before adding the component. Runs slightly past a whole second
 * and one-decimal position checks allow for frame steps not landing exactly on the times given.
 */
using UnityEngine;
using Xunit;
using static Rigs;
using static Scenes;

public class TrapTests : GameTest
{

	/// <summary>
	/// The arrow point at (x, 5) is where the second test expects Arr to be put back when the
	/// player leaves early.
	/// </summary>
	static A_Time Countdown(float x)
	{
		A_Time trap = Fill(Obj("A_Time", x, 0f).AddComponent<A_Time>());
		Box(trap.gameObject, true);
		// time 2 shows "2" on entry and "1" after 1.1 s, and Arr is shown after about 2 s in the
		// zone.
		trap.time = 2;
		trap.L_Time = Obj("L_Time", x, 2f).AddComponent<TextMesh>();
		trap.L_Time.gameObject.SetActive(false);
		trap.pos = Obj("Arr_Pos", x, 5f).transform;
		return trap;
	}

	[Fact]
	public void The_player_walks_over_a_countdown_a_falling_block_and_a_lift()
	{
		A_Time trap = null;
		Att_BG fall = null;
		Auto_Move_BG lift = null;
		Stage(() =>
		{
			trap = Countdown(3f);
			fall = Obj("Att_BG", 6f, 0f).AddComponent<Att_BG>();
			Box(fall.gameObject, true);
			fall.Pos = Obj("Block_Pos", 6f, 4f).transform;
			fall.Obj = Obj("Block", 6f, 4f);
			Box(fall.Obj, true);
			fall.Obj.AddComponent<Att_BG1>().On = fall;
			lift = Fill(Obj("Lift", 12f, 0f).AddComponent<Auto_Move_BG>());
			Box(lift.gameObject, false, 2f, 0.5f);
			lift.player = GameObject.Find("Player");
			lift.Pos = Obj("Lift_Top", 12f, 4f);
			lift.Pos2 = Obj("Lift_Bottom", 12f, 0f);
		});
		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Step();
		Assert.True(trap.L_Time.gameObject.activeSelf);
		Assert.Equal("2", trap.L_Time.text);
		Host.Run(1.1f);
		Assert.Equal("1", trap.L_Time.text);
		Host.Run(1f);
		Assert.True(trap.Arr.activeSelf);

		pc.transform.position = new Vector3(6f, 0f, 0f);
		Host.Step();
		Assert.True(fall.on);
		Host.Run(0.5f);
		// The block starts at y 4 and is near 2.5 after 0.5 s, about 3 units per second while on
		// is set.
		Assert.Equal(2.5f, fall.Obj.transform.position.y, 1);
		Host.Run(0.8f);
		Assert.False(fall.on);
		float low = fall.Obj.transform.position.y;
		Host.Run(0.5f);
		// Once on clears, the block climbs back about 1 unit in 0.5 s.
		Assert.Equal(low + 1f, fall.Obj.transform.position.y, 1);

		pc.transform.position = new Vector3(12f, 1.5f, 0f);
		Host.Run(0.5f);
		Assert.True(lift.Up1 && lift.Arr.activeSelf);
		// Riding the lift makes it the player's parent, so the player's y moves with the lift's.
		Assert.Equal(lift.transform, pc.transform.parent);
		Host.Run(1.5f);
		Assert.Equal(4f, lift.transform.position.y, 1);
		Assert.Equal(4.75f, pc.transform.position.y, 1);
	}

	[Fact]
	public void A_Time_left_before_its_time_puts_Arr_back_hidden()
	{
		A_Time trap = null;
		Stage(() => trap = Countdown(3f));
		// Arr is forced on first so the test can see leaving early hide it and move it back to (3,
		// 5).
		trap.Arr.SetActive(true);
		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Run(1f);
		pc.transform.position = new Vector3(8f, 0f, 0f);
		Host.Step();
		Assert.False(trap.Arr.activeSelf || trap.L_Time.gameObject.activeSelf);
		Assert.Equal(new Vector3(3f, 5f, 0f), trap.Arr.transform.position);
		// Running past the original 2 s checks that the countdown does not resume and show Arr
		// after the player has left.
		Host.Run(2f);
		Assert.False(trap.Arr.activeSelf);
	}

	[Fact]
	public void Wall_Real_moves_down_for_as_many_seconds_as_the_EXP_it_spends()
	{
		Wall_Real wall = null;
		Stage(() =>
		{
			wall = Obj("Wall_Real", 20f, 0f).AddComponent<Wall_Real>();
			wall.LM = lm;
			wall.Up1 = true;
			wall.Speed = 1f;
			wall.Pos = Obj("Wall_Top", 20f, 0f).transform;
			wall.Pos2 = Obj("Wall_Bottom", 20f, -10f).transform;
		});
		// With no EXP spent the wall stays at y 0 even with Up1 set.
		Host.Run(2.1f);
		Assert.Equal(0f, wall.transform.position.y);
		// Fiver 2 is spent in one step and buys 2 s of downward motion at Speed 1, so the wall is
		// near y -2 after 3 s.
		lm.Fiver = 2f;
		Host.Step();
		Assert.Equal(0f, lm.Fiver);
		Assert.True(wall.DD);
		Host.Run(3f);
		Assert.False(wall.DD);
		Assert.Equal(-2f, wall.transform.position.y, 1);
	}

	static T Zone<T>(string name, float x) where T : Component
	{
		GameObject g = Obj(name, x, 0f);
		Box(g, true);
		return g.AddComponent<T>();
	}

	[Fact]
	public void Platform_pieces_spinners_and_markers_move_as_written()
	{
		A_Time1 clock = null;
		A_Pos shift = null;
		Rotate spin = null;
		Wepone_Rotate orbit = null;
		Stone_Map marker = null;
		Thorn thorn = null;
		Wall2 gate = null;
		Auto2_P_Move_BG entry = null;
		Auto_P_Move_BG mid = null;
		GameObject hideMe = null;
		Stage(() =>
		{
			clock = Obj("A_Time1", 0f, 20f).AddComponent<A_Time1>();
			// A_Time 5 minus the 1.1 s run is shown as "4%".
			clock.A_Time = 5f;
			clock.L_Time = clock.gameObject.AddComponent<TextMesh>();
			shift = Zone<A_Pos>("A_Pos", 3f);
			shift.Arr = Obj("Arr", 3f, 20f);
			spin = Obj("Rotate", 0f, 30f).AddComponent<Rotate>();
			// 90 degrees per second for about 1.1 s gives the 99 to 101 degree window asserted
			// below.
			spin.RotateSpeed = 90f;
			orbit = Obj("Wepone_Rotate", 0f, 40f).AddComponent<Wepone_Rotate>();
			orbit.Sum4 = Obj("Sum4", 7f, 40f);
			marker = Obj("Stone_Map", 0f, 0f).AddComponent<Stone_Map>();
			marker.Stone = Obj("Stone", 2f, 50f).transform;
			thorn = Obj("Thorn", 0f, 60f).AddComponent<Thorn>();
			thorn.Up1 = true;
			thorn.Speed_ = 2f;
			thorn.Dis = 1f;
			thorn.Start_Dis = 1f;
			thorn.Pos = Obj("Thorn_Top", 0f, 70f).transform;
			thorn.Pos2 = Obj("Thorn_Bottom", 0f, 60f).transform;
			gate = Zone<Wall2>("Wall2", 9f);
			gate.In_Pos = true;
			gate.Wall = Hidden("Wall");
			mid = Fill(Zone<Auto_P_Move_BG>("Auto_P_Move_BG", 15f));
			mid.Player = GameObject.Find("Player");
			mid.load = Obj("Load_Lift", 15f, 80f);
			mid.Pos = Obj("Load_Top", 15f, 90f);
			mid.Pos2 = Obj("Load_Bottom", 15f, 80f);
			entry = Zone<Auto2_P_Move_BG>("Auto2_P_Move_BG", 12f);
			entry.In_Pos = entry.Left = true;
			entry.Mid_Pos = mid;
			// The SetActive zone is moved up to y 5 so its box covers the Crate's test point (-6,
			// 5); the Crate starts at y 8, outside it.
			Zone<SetActive>("SetActive", -6f).transform.position = new Vector3(-6f, 5f, 0f);
			hideMe = Obj("Crate", -6f, 8f);
			Box(hideMe, true);
			hideMe.AddComponent<SpriteRenderer>();
		});
		Host.Run(1.1f);
		Assert.Equal("4%", clock.L_Time.text);
		Assert.InRange(spin.transform.eulerAngles.z, 99f, 101f);
		Assert.Equal(new Vector3(7f, 40f, 0f), orbit.transform.position);
		Assert.NotEqual(0f, orbit.transform.eulerAngles.x + orbit.transform.eulerAngles.y);
		Assert.Equal(new Vector3(327f, 50f, 4f), marker.transform.position);
		Assert.Equal(62f, thorn.transform.position.y, 1);
		Host.Run(2f);
		Assert.Equal(60f, thorn.transform.position.y, 1);

		pc.transform.position = new Vector3(3f, 0f, 0f);
		Host.Step();
		Assert.Equal(-97f, shift.Arr.transform.position.x);
		pc.transform.position = new Vector3(9f, 0f, 0f);
		Host.Step();
		Assert.True(gate.Wall.activeSelf);
		pc.transform.position = new Vector3(12f, 0f, 0f);
		Host.Step();
		Assert.True(mid.On);
		// Entering the Auto2_P_Move_BG zone with Left set moves the player from x 12 to about 8
		// and turns on the linked mid piece.
		Assert.Equal(8f, pc.transform.position.x, 1);
		pc.transform.position = new Vector3(15f, 0f, 0f);
		Host.Step();
		Assert.True(mid.Up1 && mid.Arr.activeSelf && mid.Load_Up.activeSelf);
		Host.Run(1f);
		Assert.True(mid.load.transform.position.y > 83f);
		hideMe.transform.position = new Vector3(-6f, 5f, 0f);
		Host.Step();
		Assert.True(hideMe.activeSelf);
		// Inside the SetActive zone the Crate stays active but its renderer is off; moving it back
		// to y 8 turns the renderer on again.
		Assert.False(hideMe.GetComponent<SpriteRenderer>().enabled);
		hideMe.transform.position = new Vector3(-6f, 8f, 0f);
		Host.Step();
		Assert.True(hideMe.GetComponent<SpriteRenderer>().enabled);
	}
}
