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
		// Hidden after subscribing; the listener stays registered while inactive.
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
			gameObject.SetActive(true);
			// Hiding the object stops all its coroutines, so with messages at 0 s and 3 s the
			// bubble closes at 5 s.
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
