/*
 * Hides any collider that enters this trigger and shows it again when it leaves. It turns off the
 * renderers and leaves the object active, so that it can still leave the trigger.
 */
using UnityEngine;

public class SetActive : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnTriggerEnter(Collider Get)
	{
		foreach (Renderer r in Get.GetComponentsInChildren<Renderer>())
		{
			r.enabled = false;
		}
	}

	private void CollisionEnter(Collision Get)
	{
		Get.gameObject.SetActive(false);
	}

	private void OnTriggerExit(Collider Get)
	{
		foreach (Renderer r in Get.GetComponentsInChildren<Renderer>())
		{
			r.enabled = true;
		}
	}

	private void CollisionExit(Collision Get)
	{
		Get.gameObject.SetActive(true);
	}
}
