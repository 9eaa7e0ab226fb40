/*
 * Hides any collider that enters this trigger and shows it again when it leaves.
 */
using UnityEngine;

public class SetActive : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnTriggerEnter(Collider Get)
	{
		Get.gameObject.SetActive(false);
	}

	private void CollisionEnter(Collision Get)
	{
		Get.gameObject.SetActive(false);
	}

	private void OnTriggerExit(Collider Get)
	{
		Get.gameObject.SetActive(true);
	}

	private void CollisionExit(Collision Get)
	{
		Get.gameObject.SetActive(true);
	}
}
