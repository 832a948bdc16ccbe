/*
 * Base for popups that start inactive and are switched back on whenever the event their subclass
 * names is broadcast. Awake and OnDestroy add and remove that listener and also run the optional
 * setup and teardown hooks.
 */
using UnityEngine;

public abstract class BasePopup : MonoBehaviour {

    private void Awake() {
        ExtraAwake();
        Hide();
        GlobalEventManager.AddListener(GetShowEvent(), Show);
    }

    private void OnDestroy() {
        GlobalEventManager.RemoveListener(GetShowEvent(), Show);
        ExtraDestroy();
    }

    protected abstract GlobalEvent GetShowEvent();

    protected virtual void Show() {
        gameObject.SetActive(true);
    }

    public void Hide() {
        gameObject.SetActive(false);
    }

    protected virtual void ExtraAwake() {
    }
    protected virtual void ExtraDestroy() {
    }
}
