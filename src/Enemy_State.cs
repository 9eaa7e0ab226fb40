/*
 * Enemy states: four directions, waiting, hit and jump, with no death state.
 */
using UnityEngine;

public enum Enemy_State
{
	Up,Down,Left,Right,Wait,Hit,Jump,
};
