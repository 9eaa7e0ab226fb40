/*
 * Same state set as the boss enum, including Dead, for the final boss.
 */
using UnityEngine;

public enum LastBoss_State
{
	Up,Down,Left,Right,Wait,Hit,Jump,Dead
};
