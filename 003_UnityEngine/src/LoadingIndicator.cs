/*
 * Shows or hides this object on the global SHOW_LOADING and HIDE_LOADING events and starts hidden;
 * the listeners added in Awake are removed in OnDestroy.
 */
using UnityEngine;

public class LoadingIndicator : MonoBehaviour
{
    private void Awake()
    {
        GlobalEventManager.AddListener(GlobalEvent.SHOW_LOADING, Show);
        GlobalEventManager.AddListener(GlobalEvent.HIDE_LOADING, Hide);

        gameObject.SetActive(false);
    }

    private void Show()
    {
        gameObject.SetActive(true);
    }

    private void Hide()
    {
        gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        GlobalEventManager.RemoveListener(GlobalEvent.SHOW_LOADING, Show);
        GlobalEventManager.RemoveListener(GlobalEvent.HIDE_LOADING, Hide);
    }
}
