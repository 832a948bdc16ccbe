/*
 * Drives the in-game chat panel: it sends typed text through Brain, shows each incoming message on
 * an external panel for a few seconds, and lets the player turn chat off or on. The external
 * panel's lifetime is the timer field, which LateUpdate counts down and each arriving message
 * extends. The panel is hidden only when the timer is spent and the panel is showing. Enabling and
 * disabling also set Brain.Instance.chatEnabled and swap which sub-panels are visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatInput : MonoBehaviour 
{
	public InputField chatInput;
	public Transform externalChatPanel;
	public Text externalChatText;
	public Button InputButton;
	public Button CloseButton;
	public Transform EnableChatPanel;
	public Transform ChatInputPanel;

	/// <summary>
	/// Counted down by the frame's time in LateUpdate; the external panel hides only once it
	/// reaches zero.
	/// </summary>
	float timer = 3.0f;

	void Awake()
	{
		GlobalEventManager.AddListener(GlobalEvent.SHOW_INGAME_CHAT, showInGameChat);
		GlobalEventManager.AddListener<string>(GlobalEvent.A_CHAT_MESSAGE_RECIEVED, aChatMessageArrived);
		externalChatPanel.gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		GlobalEventManager.RemoveListener(GlobalEvent.SHOW_INGAME_CHAT, showInGameChat);
		GlobalEventManager.RemoveListener<string>(GlobalEvent.A_CHAT_MESSAGE_RECIEVED, aChatMessageArrived);
	}

	void showInGameChat()
	{
		gameObject.SetActive(true);
	}

	void Start()
	{
		EnableChatPanel.gameObject.SetActive(false);
	}

	void LateUpdate () 
	{
		if (timer > 0.0f) 
		{
			timer -= Time.deltaTime;
		} 
		else 
		{
			if(externalChatPanel.gameObject.activeSelf == true)
			{
				hideAChatMessage();
			}
		}
	}

	public void SubmitMessage()
	{
		// Only an exactly empty string is skipped; text made only of spaces is still sent.
		if (chatInput.text == string.Empty) 
		{
			return;
		}
		Brain.Instance.SendChatMessage (chatInput.text);
		chatInput.text = string.Empty;
	}

	void aChatMessageArrived(string message)
	{
		// Adds to whatever time remains instead of resetting it: a message arriving with 1.0 left
		// keeps the panel up about 4.0 more seconds, while one arriving after the timer reached
		// -0.02 gives about 2.98.
		timer += 3.0f;
		externalChatPanel.gameObject.SetActive (true);
		externalChatText.text = message;
	}

	void hideAChatMessage()
	{
		externalChatText.text = string.Empty;
		externalChatPanel.gameObject.SetActive (false);
	}

	public void CloseChat()
	{
		gameObject.SetActive (false);
	}

	public void DisableChat()
	{
		Brain.Instance.chatEnabled = false;

		CloseButton.gameObject.SetActive(false);
		EnableChatPanel.gameObject.SetActive (true);
		ChatInputPanel.gameObject.SetActive (false);
		externalChatPanel.gameObject.SetActive (false);
	}

	public void EnableChat()
	{
		Brain.Instance.chatEnabled = true;

		EnableChatPanel.gameObject.SetActive (false);
		CloseButton.gameObject.SetActive (true);
		ChatInputPanel.gameObject.SetActive (true);
	}
		
}
