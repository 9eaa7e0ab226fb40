/*
 * Checks the player's touch controls in the Basic scene and in a scene built from the J, J_R and R
 * buttons. It covers running, facing by the sign of localScale.z, the two-jump limit, Touch_Char's
 * return to Wait and R's turn. Pointer positions come from Host.Point and Host.Touch, and time
 * runs on Host.Step and Host.Run.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class PlayerTests : GameTest
{
	[Fact]
	public void Touch_controls_run_the_player_and_jumps_stop_at_two_until_landing()
	{
		Load("Basic");
		// Half a second first so the player is settled before the run.
		Host.Run(0.5f);
		Player_Ctrl pc = The<Player_Ctrl>("Player");
		Host.Touch(GameObject.Find("L"));
		Host.Run(0.5f);
		// About 0.5 s of running left from x = 0 ends near -2.4. Facing left sets the z scale to
		// 1, and facing right gives -1.
		Assert.InRange(pc.transform.position.x, -2.5f, -2.3f);
		Assert.Equal(1f, pc.transform.localScale.z);
		Assert.True(pc.Ani.GetBool("Run"));
		Host.Release();
		// Two frames let the release reach the controller before the stop position is read.
		Frames(2);
		float stopped = pc.transform.position.x;
		Host.Run(0.5f);
		Assert.Equal(stopped, pc.transform.position.x, 1);
		Assert.False(pc.Ani.GetBool("Run"));
		Host.Touch(GameObject.Find("R"));
		Frames(2);
		Assert.Equal(-1f, pc.transform.localScale.z);
		Host.Release();
		Host.Step();

		GameObject jump = GameObject.Find("J_UP");
		// Hovering over J_UP already counts one jump, and a press 0.2 s later counts the second.
		Host.Point(jump);
		Host.Step();
		Assert.Equal(1, pc.Jump_Counter);
		Host.Run(0.2f);
		Host.MouseDown();
		Host.Step();
		Assert.Equal(2, pc.Jump_Counter);
		float rising = pc.rigidbody.velocity.y;
		Host.MouseUp();
		// Moving off and back onto J_UP is a fresh press, but the counter stays at 2 and the
		// upward speed keeps falling.
		Host.Point(new Vector2(640f, 700f));
		Host.Step();
		Host.Point(jump);
		Host.Step();
		Assert.Equal(2, pc.Jump_Counter);
		Assert.True(pc.rigidbody.velocity.y < rising);
		// 4 s is enough to land: the counter is back to 0 and y is at the ground height of 0.
		Host.Run(4f);
		Assert.Equal(0, pc.Jump_Counter);
		Assert.False(pc.Jump_Ing);
		Assert.Equal(0f, pc.transform.position.y, 1);
	}

	[Fact]
	public void Touch_Char_drops_to_wait_on_release_but_holds_the_state_while_dashing()
	{
		Load("Basic");
		Player_Ctrl pc = The<Player_Ctrl>("Player");
		Touch_Char touch = The<Touch_Char>("Touch");
		Host.Touch(GameObject.Find("R"));
		Host.Step();
		Assert.True(touch.Push_R.activeSelf);
		Host.Release();
		Host.Step();
		Assert.Equal(Player_State.Wait, pc.PS);
		Assert.False(touch.Push_R.activeSelf);
		// While Dash_ING is set, the Right state survives the released touch. Clearing it drops
		// the state to Wait on the next frame.
		pc.Dash_ING = true;
		pc.PS = Player_State.Right;
		Host.Run(0.2f);
		Assert.Equal(Player_State.Right, pc.PS);
		pc.Dash_ING = false;
		Host.Step();
		Assert.Equal(Player_State.Wait, pc.PS);
	}

	[Fact]
	public void J_and_J_R_jump_the_player_sideways_and_R_turns_it_through_its_NGUI_button()
	{
		Scene(() =>
		{
			Ground(0f, -1f, 60f);
			Player_Ctrl player = Player(0f, 0f);
			GameObject cam = Follow(player.gameObject).gameObject;
			GameObject stick = Obj("Stick", 0f, 0f, cam);
			J left = Obj("J", -6f, -3f, cam).AddComponent<J>();
			J_R right = Obj("J_R", -3f, -3f, cam).AddComponent<J_R>();
			left.Stick = right.Stick = stick;
			left.Stick_Point_L = Obj("Stick_L", -6f, -4f, cam).transform;
			right.Stick_Point_L = Obj("Stick_R", -3f, -4f, cam).transform;
			R turn = Obj("R_Turn", 3f, -3f, cam).AddComponent<R>();
			// ClickCounter starts at 2, so the later check of 0 shows that the turn resets it.
			turn.ClickCounter = 2f;
			turn.NGUI1 = turn.gameObject.AddComponent<UIButtonMessage>();
			turn.NGUI1.functionName = "hg";
			foreach (GameObject b in new[] { left.gameObject, right.gameObject, turn.gameObject }) Box(b, true);
		});
		Host.Step();
		Player_Ctrl pc = The<Player_Ctrl>("Player");
		GameObject stickObj = GameObject.Find("Stick");
		Host.Point(GameObject.Find("J"));
		Host.Step();
		Assert.Equal(Player_State.Left, pc.PS);
		Assert.Equal(1, pc.Jump_Counter);
		Assert.Equal(GameObject.Find("Stick_L").transform.position, stickObj.transform.position);
		Host.Point(GameObject.Find("J_R"));
		Host.Step();
		Assert.Equal(Player_State.Right, pc.PS);
		Assert.Equal(2, pc.Jump_Counter);
		Host.Point(GameObject.Find("R_Turn"));
		Host.Step();
		R turner = The<R>("R_Turn");
		Assert.True(turner.On);
		Assert.True(pc.Ani.GetBool("Turn"));
		Host.Run(0.35f);
		Assert.False(pc.Ani.GetBool("Turn"));
		Assert.Equal(0f, turner.ClickCounter);
		// Pointing away from the button clears On.
		Host.Point(new Vector2(640f, 700f));
		Host.Step();
		Assert.False(turner.On);
	}
}
