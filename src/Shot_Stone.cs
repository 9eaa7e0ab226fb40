using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Marks any Enemy it touches, by trigger or by collision, as no longer live through that enemy's
/// Damage_Ctrl. It does this instead of dealing damage.
/// </summary>
public class Shot_Stone : MonoBehaviour
{
	private void OnEnable()
	{
	}

	private void Start()
	{
	}

	private void OnTriggerEnter(Collider Get)
	{
		if (Get.gameObject.CompareTag("Enemy"))
		{
			// Requires the enemy to carry Damage_Ctrl with its EM reference set.
			Get.gameObject.GetComponent<Damage_Ctrl>().EM.Live = false;
		}
	}

	private void OnCollisionEnter(Collision Get)
	{
		if (Get.gameObject.CompareTag("Enemy"))
		{
			Get.gameObject.GetComponent<Damage_Ctrl>().EM.Live = false;
		}
	}

	public IEnumerator poison1()
	{
		base.GetComponent<BoxCollider>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		base.GetComponent<BoxCollider>().enabled = false;
		yield return new WaitForSeconds(0.3f);
		base.StartCoroutine("poison1");
	}
}
