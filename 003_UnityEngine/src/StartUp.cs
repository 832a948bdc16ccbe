using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Called by every LoadingPanel.Awake: on the first launch and on each return to the loading scene.
/// The managers are reset on every call so each login starts clean; the rest runs once.
/// </summary>
public static class StartUp
{
    private static bool initialized;
    /// <summary>
    /// -1 until the first scene has loaded, so that load sends no LEVEL_CHANGED: on the first
    /// launch the login button waits for the Facebook init result instead.
    /// </summary>
    private static int previousLevel = -1;

    public static void Initialize()
    {
        // The login reply and the lobby write into these without creating them, and a second
        // login must not add to the first one's lists.
        StoreManager.Init();
        PurchaseManager.Init();
        GiftsManager.Init();
        ExperienceManager.Init();
        VIPManager.Init();
        CompetitionManager.Init();

        if (initialized)
        {
            return;
        }
        initialized = true;

        GlobalEventManager.Initialize();
        KPIManager.Init();
        // The app's normal frame cap, which AdsManager lifts during a video and sets back after.
        Application.targetFrameRate = 30;
        SceneManager.sceneLoaded += LevelLoaded;
        // Creating the instance starts the Facebook init, whose callback either logs in or asks
        // for the login button.
        FacebookManager.Instance.Initialize();
    }

    /// <summary>
    /// Runs after the new scene's Awake calls, so the listeners they add hear the change.
    /// </summary>
    private static void LevelLoaded(Scene scene, LoadSceneMode mode)
    {
        int oldLevel = previousLevel;
        previousLevel = scene.buildIndex;
        if (oldLevel != -1)
        {
            GlobalEventManager.Broadcast<int, int>(GlobalEvent.LEVEL_CHANGED, oldLevel, scene.buildIndex);
        }
    }
}
