/*
 * On start, sets 1280×720 fullscreen and a 40 fps frame-rate target.
 */
using UnityEngine;

	public class ggg : MonoBehaviour {
		void Start () {
			Screen.SetResolution(1280, 720, true);
			Application.targetFrameRate = 40;
		}
		}
