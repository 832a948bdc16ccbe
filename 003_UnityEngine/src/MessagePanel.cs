/*
 * Toast that starts hidden and shows each SHOW_MESSAGE text for three seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessagePanel : MonoBehaviour
{
    public Text Message;

    // Use this for initialization
    private void Awake()
    {
        Hide();

        GlobalEventManager.AddListener<string>(GlobalEvent.SHOW_MESSAGE, ShowError);
    }

    private void OnDestroy()
    {
        GlobalEventManager.RemoveListener<string>(GlobalEvent.SHOW_MESSAGE, ShowError);
    }

    private void ShowError(string message)
    {        
        // Cancelling the pending Hide restarts the timer, so each new message gets its full three
        // seconds.
        CancelInvoke("Hide");
        Message.text = message;
        gameObject.SetActive(true);
        Invoke("Hide", 3f);
    }

    private void Hide()
    {
        gameObject.SetActive(false);
    }
}
