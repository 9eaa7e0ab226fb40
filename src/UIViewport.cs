/*
 * Each frame after updates, projects the topLeft and bottomRight anchors through sourceCamera into
 * screen pixels. It turns them into a normalized viewport rect for the attached camera and sets
 * its orthographic size from that rect's height. Start must run first to cache the camera and to
 * fall back to the main camera.
 */
using UnityEngine;

// This script modifies the viewport rect (in normalized coordinates) so that the object it's attached to represents
// the area on the screen in world coordinates specified by the "topLeft" and "bottomRight" objects.
// Example: You have a large 2D background that you want to show through a 3rd-person camera (has perspective).
// In this case attaching this script to a camera will let you position the 2D element to show up in the right place
// (assuming the 2D element's world coordinates are under the control of a 2D coordinate system such as UI Root).

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// The y origin comes from bottomRight because screen y grows upward; on a 1000x500
			// screen, tl (100,400) and br (500,100) give x 0.1, y 0.2, width 0.4, height 0.6.
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

			// With fullSize 1 and a rect height of 0.6, the orthographic size becomes 0.6.
			float size = fullSize * rect.height;

			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
