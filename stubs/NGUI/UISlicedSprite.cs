// Plain stand-in for NGUI: the sliced sprite that UITiledSprite overrides, with its virtual type.
using UnityEngine;

public class UISlicedSprite : MonoBehaviour
{
	public enum Type { Sliced, Tiled }

	public virtual Type type { get { return Type.Sliced; } }
}
