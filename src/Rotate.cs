/*
 * Spins the object around its z axis every frame, with UP_Down_Start choosing the direction. When
 * UP_Down is set, a coroutine loops forever and flips that direction every Dis seconds, so the
 * object swings back and forth.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Rotate : MonoBehaviour
{
	public bool UP_Down;

	public bool UP_Down_Start;

	public float RotateSpeed = 333f;

	public float Dis = 3f;

	private void Start()
	{
	}

	/// <summary>
	/// The angle is reset so each swing starts from zero. The coroutine has to be started here
	/// because disabling the object stops it.
	/// </summary>
	private void OnEnable()
	{
		if (this.UP_Down)
		{
			base.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		}
		if (this.UP_Down)
		{
			base.StartCoroutine("UP_Down1");
		}
	}

	private void Update()
	{
		if (!this.UP_Down_Start)
		{
			base.transform.Rotate(Vector3.forward * this.RotateSpeed * Time.deltaTime);
		}
		else
		{
			base.transform.Rotate(Vector3.forward * -this.RotateSpeed * Time.deltaTime);
		}
	}

	/// <summary>
	/// For example, a speed of 333 with a Dis of 3 turns about 999 degrees one way, then the same
	/// amount back.
	/// </summary>
	public IEnumerator UP_Down1()
	{
		this.UP_Down_Start = true;
		yield return new WaitForSeconds(this.Dis);
		this.UP_Down_Start = false;
		yield return new WaitForSeconds(this.Dis);
		base.StartCoroutine("UP_Down1");
	}
}
