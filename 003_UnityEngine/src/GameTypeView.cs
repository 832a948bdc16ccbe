/*
 * Shows the sprite for a game type and records that one is set. CleanUp clears both the sprite and
 * the flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using com.galbetor.trix.protocol;

public class GameTypeView : MonoBehaviour {

	public List<Sprite> GameTypes;
	public Image InstalledImage;
	private bool typeSelected;

	public void SetType(int type)
	{
		typeSelected = true;
		InstalledImage.overrideSprite = GameTypes [type];
	}
	
	public void CleanUp()
	{
		typeSelected = false;
		InstalledImage.overrideSprite = null;
	}
	
	public bool IsTypeSelected()
	{
		return typeSelected;
	}
}
