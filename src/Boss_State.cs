/*
 * Names the movement, action and death states of a boss.
 */
using UnityEngine;

public enum Boss_State
{
	Up,Down,Left,Right,Wait,Hit,Jump,Dead
};
