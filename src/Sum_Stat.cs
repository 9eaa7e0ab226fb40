/*
 * Not means no state; Sum0_ through Sum6_ name seven further states.
 */
using UnityEngine;

public enum Sum_Stat
{
	Not,
	Sum0_,Sum1_,Sum2_,Sum3_,Sum4_,Sum5_,Sum6_
};
