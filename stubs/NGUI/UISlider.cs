// Plain stand-in for NGUI: a slider that holds its value (0..1).
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}
