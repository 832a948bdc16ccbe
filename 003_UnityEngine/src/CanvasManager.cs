/*
 * At Awake only, adds a click-sound broadcast to each Button and ClickToggle that
 * FindObjectsOfTypeAll returns, inactive ones included. Subclasses of Button pass the first test,
 * and controls created later get no sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class CanvasManager : MonoBehaviour
{
	void Awake()
	{
		Selectable[] allButtons = Resources.FindObjectsOfTypeAll<Selectable>();
		foreach (Selectable selectable in allButtons)
		{
			if (selectable is Button)
			{
				(selectable as Button).onClick.AddListener(() =>
				{
					GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND);
				});
			}
			else if (selectable is ClickToggle)
			{
				(selectable as ClickToggle).onClick.AddListener(() =>
				{
					GlobalEventManager.Broadcast(GlobalEvent.PLAY_CLICK_SOUND);
				});
			}
		}
	}
}
