/*
 * Player states: left, right, hit, jump and waiting, with no up or down.
 */
using UnityEngine;

public enum Player_State
{
	Left,Right,Hit,Jump,Wait	
};
