/*
 * Abstract base for card views that swaps the shown sprite through the Image's override sprite,
 * where null falls back to its own sprite, and holds Inspector-hidden TargetLocalPosition and
 * RTarget fields.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base card.
/// </summary>
public abstract class BaseCard : MonoBehaviour
{
	// view utils
	public Image InstalledImage;

	[HideInInspector]
	public Vector3 TargetLocalPosition;

	[HideInInspector]
	public float RTarget;

	public void ChangeImage(Sprite sprite)
	{
		InstalledImage.overrideSprite = sprite;
	}
}
