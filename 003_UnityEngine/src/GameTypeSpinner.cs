/*
 * Plays a spinning-reel effect on InstalledImage and then settles on the sprite for the chosen
 * game type. Reset hides the object and restores its full alpha and the position recorded in
 * Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameTypeSpinner : MonoBehaviour
{
	public List<Sprite> GameTypes;
	public List<Sprite> TrixSprites;
	public List<Sprite> BalootSprites;
	public Image InstalledImage;
	public CanvasGroup AlphaGroup;

	Vector3 initalPosition;

	// Use this for initialization
	void Start ()
	{
		initalPosition = transform.position;
	}

	public void Spin(int tableType, int gameType) {
		// A tableType of 1 picks TrixSprites. Any other value picks BalootSprites.
		StartCoroutine (Animate (tableType == 1 ? TrixSprites : BalootSprites, gameType));
	}

	IEnumerator Animate(List<Sprite> animationSprites, int gameType)
	{
		int i = 0;
		int frames = 30;
		float delay = 0.02f;
		// The post-decrement test runs the loop 31 times, with frames going from 30 down to 0. The
		// delay grows from 0.02 s by 0.001 s each time, so the reel slows down over about 1.09 s.
		// The index wraps modulo the list count, so short lists repeat.
		while (frames-- >= 0)
		{
			InstalledImage.overrideSprite = animationSprites[i];
			yield return new WaitForSeconds(delay);
			delay += 0.001f;
			i = (i + 1) % animationSprites.Count;
		}

		yield return new WaitForSeconds(0.05f);
		InstalledImage.overrideSprite = GameTypes[gameType];
	}

	public void Reset()
	{
		gameObject.SetActive(false);
		AlphaGroup.alpha = 1f;
		transform.position = initalPosition;
	}
}
