/*
 * Shows the given sprite as decoration and hides the image when the sprite is null.
 */
using UnityEngine;
using UnityEngine.UI;

public class TableDecoration : MonoBehaviour {

	public Image Decoration;

	public void UpdateDecoration(Sprite sprite) {
		Decoration.overrideSprite = sprite;
		Decoration.enabled = sprite != null;
	}
}
