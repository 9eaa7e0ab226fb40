/*
 * Selects among three weapons, Weapone1 through Weapone3.
 */
using UnityEngine;

public enum Weapone_State
{
	Weapone1,
	Weapone2,
	Weapone3
};
