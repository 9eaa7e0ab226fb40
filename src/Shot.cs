/*
 * Moves a projectile forward every frame and damages any Enemy or Boss_Enemy it touches through
 * that object's damage component. Setup runs in OnEnable, so a reused shot resets each time it is
 * switched back on. Mode flags add a physics push, a boomerang return toward Sum, or a pulsing
 * poison collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shot : MonoBehaviour
{
	public float Speed = 5f;

	public float Damage;

	public bool Stone_Missle;

	public bool E_destroy;

	public bool Rigid;

	public bool Boomelang;

	public bool poison;

	public GameObject Sum;

	private void OnEnable()
	{
		if (this.Rigid)
		{
			// Velocity is cleared first so leftover speed from an earlier use does not add to the
			// new push.
			base.rigidbody.velocity = new Vector3(0f, 0f, 0f);
			if (!this.Stone_Missle)
			{
				base.rigidbody.AddForce(base.transform.forward * 60f * 1f);
			}
			if (this.Stone_Missle)
			{
				base.rigidbody.AddForce(base.transform.forward * 999f * 1f);
			}
		}
		// A boomerang flies forward at speed 11 until Boomelang1 sets its speed to 0 after 0.95
		// seconds. After that, only the pull toward Sum in Update moves it.
		if (this.Boomelang)
		{
			this.Speed = 11f;
			base.StartCoroutine("Boomelang1");
		}
		if (this.poison)
		{
			base.StartCoroutine("poison1");
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
		base.transform.Translate(Vector3.forward * this.Speed * Time.deltaTime);
		if (this.Boomelang)
		{
			// This runs after the forward step, so during the outward flight both movements act in
			// the same frame.
			base.transform.position = Vector3.MoveTowards(base.transform.position, this.Sum.transform.position, Time.deltaTime * 6f);
		}
	}

	private void OnTriggerEnter(Collider Get)
	{
		if (Get.gameObject.CompareTag("Enemy"))
		{
			// Unless E_destroy is set, the shot switches itself off on the first hit but still
			// deals its damage. The enemy must carry Damage_Ctrl.
			if (!this.E_destroy)
			{
				base.gameObject.SetActive(false);
			}
			Get.gameObject.GetComponent<Damage_Ctrl>().Hurt(this.Damage);
		}
		if (Get.gameObject.CompareTag("Boss_Enemy"))
		{
			if (!this.E_destroy)
			{
				base.gameObject.SetActive(false);
			}
			Get.gameObject.GetComponent<Boss_Dmg_ctrl>().Hurt(this.Damage);
		}
	}

	private void OnCollisionEnter(Collision Get)
	{
		if (Get.gameObject.CompareTag("Enemy"))
		{
			if (!this.E_destroy)
			{
				base.gameObject.SetActive(false);
			}
			Get.gameObject.GetComponent<Damage_Ctrl>().Hurt(this.Damage);
		}
		if (Get.gameObject.CompareTag("Boss_Enemy"))
		{
			if (!this.E_destroy)
			{
				base.gameObject.SetActive(false);
			}
			Get.gameObject.GetComponent<Boss_Dmg_ctrl>().Hurt(this.Damage);
		}
	}

	public IEnumerator Boomelang1()
	{
		yield return new WaitForSeconds(0.95f);
		this.Speed = 0f;
	}

	/// <summary>
	/// Turns the box collider on and off every 0.3 seconds and then restarts itself, so contact
	/// happens again and again. Switching the shot off stops this loop until OnEnable starts it
	/// again.
	/// </summary>
	public IEnumerator poison1()
	{
		base.GetComponent<BoxCollider>().enabled = true;
		yield return new WaitForSeconds(0.3f);
		base.GetComponent<BoxCollider>().enabled = false;
		yield return new WaitForSeconds(0.3f);
		base.StartCoroutine("poison1");
	}
}
