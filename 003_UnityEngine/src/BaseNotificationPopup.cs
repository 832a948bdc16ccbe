/*
 * Shows and hides its notification by switching the whole game object on or off.
 */
using UnityEngine;

public class BaseNotificationPopup : MonoBehaviour {
    public void Hide() {
        gameObject.SetActive(false);
    }

    public void Show() {
        gameObject.SetActive(true);
    }
}
