/*
 * Runs the settings dropdown. The music on and off icons start from SoundManager's state, the main
 * and help panels open and close, and buttons forward logout, the legal pages and leaving the
 * table. Update closes the main panel on a mouse release unless the selected UI object is a direct
 * child of this object or of MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SettingsMenu : MonoBehaviour {
    public GameObject MusicOn, MusicOff, MainMenu, HelpMenu;

    void Awake() {
        bool soundState = SoundManager.GetSoundState();
        MusicOn.SetActive(soundState);
        MusicOff.SetActive(!soundState);
        MainMenu.SetActive(false);
        HelpMenu.SetActive(false);
    }

    void Update() {
        if (MainMenu.activeSelf && Input.GetMouseButtonUp(0)) {
            GameObject currentSelected = EventSystem.current.currentSelectedGameObject;
            // Clicking an empty area leaves nothing selected, so a null selection also closes the
            // panel.
            if (currentSelected == null || (currentSelected.transform.parent != this.transform && currentSelected.transform.parent != MainMenu.transform)) {
                MainMenu.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Opening or closing the main panel always closes the help panel too.
    /// </summary>
    public void ToggleMenu() {
        MainMenu.SetActive(!MainMenu.activeSelf);
        HelpMenu.SetActive(false);
    }

    public void ToggleHelpMenu() {
        HelpMenu.SetActive(!HelpMenu.activeSelf);
    }

    /// <summary>
    /// The icons are flipped rather than re-read from SoundManager, so they stay correct only while
    /// they start in sync, as Awake ensures.
    /// </summary>
    public void ToggleMusicSetting() {
        MusicOn.SetActive(!MusicOn.activeSelf);
        MusicOff.SetActive(!MusicOff.activeSelf);
        SoundManager.ToggleSoundSettings();
    }

    public void Logout() {
        FacebookManager.Instance.Logout();
    }

    public void ShowPrivacyPolicy() {
        Application.OpenURL("http://studio.example/legal/privacy.html");
    }
    public void ShowTermsOfUse() {
        Application.OpenURL("http://studio.example/legal/terms.html");
     }

    public void LeaveTable() {
        Brain.Instance.LeaveTable();
    }
}
