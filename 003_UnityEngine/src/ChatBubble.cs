/*
 * Shows a chat line above one seat: every bubble hears every chat message, keeps only those for
 * its own seat, and hides itself five seconds after the latest one.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ChatBubble :MonoBehaviour
{
	private const float TIME_TO_HIDE = 5.0f;

	public int seat;

	public Text textToShow;

	void Awake()
	{
		GlobalEventManager.AddListener<int, string>(GlobalEvent.CHAT_MESSAGE_RECEIVED, showChatMsg);
		// Hiding after subscribing still lets showChatMsg reopen the bubble, because the listener
		// stays registered while the object is inactive.
		gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		GlobalEventManager.RemoveListener<int, string>(GlobalEvent.CHAT_MESSAGE_RECEIVED, showChatMsg);
	}


	void showChatMsg(int playerSeat, string msg)
	{
		if (playerSeat == this.seat)
		{
			textToShow.text = msg;
			// The object must be active before StartCoroutine runs, since an inactive object
			// cannot start a coroutine.
			gameObject.SetActive(true);
			// The hide of an earlier message is stopped, so each message shows for the full time.
			StopAllCoroutines();
			StartCoroutine(WaitAndClose());
		}
	}

	void chatMessageReceived(string msg)
	{
		if (msg!=null)
		{
			StartCoroutine(WaitAndClose());
		}
	}

	IEnumerator WaitAndClose()
	{
		yield return new WaitForSeconds(TIME_TO_HIDE);
		gameObject.SetActive(false);
	}
}
