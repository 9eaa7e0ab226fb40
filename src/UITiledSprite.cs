/*
 * Reuses all of UISlicedSprite and only overrides type to report Tiled, also running in edit mode.
 */
using UnityEngine;

/// <summary>
/// Tiled sprite is capable of repeating the sprite across the the surface it's filling, instead of stretching it.
/// </summary>

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	public override Type type { get { return Type.Tiled; } }
}
