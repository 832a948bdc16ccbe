/*
 * Runs startup from the loading screen and reacts to its outcome. On a level change it shows
 * either a maintenance message or the login button. A not-logged-in event shows the button.
 * SHOW_MESSAGE text goes into MessageText. Pressing the button hides it and starts the login
 * through FacebookManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingPanel : MonoBehaviour
{
    public GameObject FacebookLoginButton;
    public Text MessageText;

    // Use this for initialization
    private void Awake()
    {
        // Runs before the listeners below are added, so any event broadcast synchronously inside
        // Initialize reaches no handler here.
        StartUp.Initialize();

        FacebookLoginButton.SetActive(false);

        GlobalEventManager.AddListener<int, int>(GlobalEvent.LEVEL_CHANGED, LevelChanged);
        GlobalEventManager.AddListener(GlobalEvent.PLAYER_NOT_LOGGED_IN, ShowLoginButton);
        GlobalEventManager.AddListener<string>(GlobalEvent.SHOW_MESSAGE, ShowError);
    }

    private void OnDestroy()
    {
        GlobalEventManager.RemoveListener<int, int>(GlobalEvent.LEVEL_CHANGED, LevelChanged);
        GlobalEventManager.RemoveListener(GlobalEvent.PLAYER_NOT_LOGGED_IN, ShowLoginButton);
        GlobalEventManager.RemoveListener<string>(GlobalEvent.SHOW_MESSAGE, ShowError);
    }

    private void LevelChanged(int oldLevel, int newLevel)
    {
        if (Brain.Instance.IsInMaintenance())
        {
            ShowError("اللعبة قيد التحديث، الرجاء اعادة المحاولة لاحقا");
        }
        else 
        {
            ShowLoginButton();
        }
    }

    private void ShowLoginButton()
    {
        FacebookLoginButton.SetActive(true);        
    }
        
    public void FBLogin()
    {
        // Hiding the button first keeps a second press from starting another login.
        FacebookLoginButton.SetActive(false);
        FacebookManager.Instance.Login();
    }

    private void ShowError(string message)
    {
        MessageText.text = message;
    }
}
