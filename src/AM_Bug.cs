/*
 * Calls Armor_Move on the assigned Armor_Manager whenever a Player-tagged collider enters this
 * trigger.
 */
using UnityEngine;

public class AM_Bug : MonoBehaviour {

	public Armor_Manager AM;

	void OnTriggerEnter(Collider Get)
	{
		if(Get.CompareTag("Player"))
		{
			AM.Armor_Move ();
		}
	}
}
