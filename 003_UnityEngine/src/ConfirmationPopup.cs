/*
 * A reusable two-line yes/no popup: Show stores both callbacks and opens it, and Confirm or Cancel
 * runs the stored callback and then hides it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ConfirmationPopup : MonoBehaviour
{
	public Text FirstMessage;
	public Text SecondMessage;

	Action confirmCallback;
	Action cancelCallback;

	void Awake()
	{
		this.Hide();
	}

	public void Show(string message1, string message2, Action confirmCallback, Action cancelCallback)
	{
		this.confirmCallback = confirmCallback;
		this.cancelCallback = cancelCallback;
		FirstMessage.text = message1;
		SecondMessage.text = message2;
		gameObject.SetActive(true);
	}

	public void Confirm()
	{
		// Both callbacks must be non-null; a null one throws here and the popup stays open.
		confirmCallback();
		this.Hide();
	}

    public void Cancel()
    {
		cancelCallback();
        this.Hide();
    }
    
    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
