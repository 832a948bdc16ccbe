using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Signs in as a user does (loading scene, login button, Facebook login) and reaches the lobby; signs
/// out again to the loading scene. For the tests of the jobs that start in the lobby.
/// </summary>
public static class TestSession
{
    public static T Find<T>() where T : Component => Resources.FindObjectsOfTypeAll<T>().FirstOrDefault();

    /// <summary>
    /// A fresh world (Brain's and ServerManager's link objects go with the old one), scene 0 at the
    /// given server, the login button pressed; returns once scene 1 is up and the lobby has the VIP
    /// result and the online count.
    /// </summary>
    public static void SignIn(string serverUrl)
    {
        LoadingPanel panel = LoadingScene(serverUrl);
        panel.FBLogin();
        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.MAIN_SCENE
            && VIPManager.RemainingDays >= 0 && Find<MainPanel>()?.OnlinePlayersValue.text.Length > 0, 20));
    }

    /// <summary>
    /// Signs in with the Facebook account (null: none) against a fresh stubs/GameServer started with the
    /// settings, runs the job in the lobby with the server's URL, signs out.
    /// </summary>
    public static void InLobby(Action<string> job, string account = null, params string[] settings)
    {
        string path = FacebookAccount(account);
        try
        {
            using (var server = new GameServerPeer(path == null ? settings : settings.Concat(new[] { "FB_FRIENDS_FILE", path }).ToArray()))
            {
                SignIn(server.ServerUrl);
                try
                {
                    job(server.ServerUrl);
                }
                finally
                {
                    SignOut();
                }
            }
        }
        finally
        {
            FacebookAccount(null);
            if (path != null) File.Delete(path);
        }
    }

    /// <summary>Scene 0 of a fresh world at the given server, once the login button shows.</summary>
    public static LoadingPanel LoadingScene(string serverUrl)
    {
        GameConstants.SERVER_URL = serverUrl;
        FreshWorld();
        // At launch StartUp creates FacebookManager, whose init answer shows the first login button. A
        // test that used FacebookManager before any launch (a table's pictures) had that answer with no
        // loading scene to hear it: the manager and the SDK's init start again with this launch.
        if (!(bool)typeof(StartUp).GetField("initialized", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
        {
            typeof(FacebookManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(Facebook.Unity.FB).GetProperty("IsInitialized").SetValue(null, false);
        }
        SceneManager.LoadScene(GameConstants.LOADING_SCENE);
        LoadingPanel panel = null;
        Assert.True(EngineLoop.RunUntil(() => (panel = Find<LoadingPanel>()) != null && panel.FacebookLoginButton.activeSelf, 20));
        return panel;
    }

    /// <summary>
    /// The game's scenes in a fresh world, with new Brain and ServerManager (their link objects go with
    /// the old world).
    /// </summary>
    public static void FreshWorld()
    {
        Scenes.Register();
        EngineLoop.ResetWorld();
        foreach (Type type in new[] { typeof(Brain), typeof(ServerManager) })
            type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    /// <summary>
    /// The Facebook stand-in's account (read once, from the file FB_FRIENDS_FILE names, which the
    /// returned path is for a GameServerPeer too); null: none.
    /// </summary>
    public static string FacebookAccount(string json)
    {
        string path = null;
        if (json != null) File.WriteAllText(path = Path.GetTempFileName(), json);
        Environment.SetEnvironmentVariable("FB_FRIENDS_FILE", path);
        typeof(Facebook.Unity.FB).GetField("account", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        return path;
    }

    /// <summary>The game's logout: Facebook session closed, link closed, a new loading scene.</summary>
    public static void SignOut()
    {
        LoadingPanel old = Find<LoadingPanel>();
        FacebookManager.Instance.Logout();
        Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.LOADING_SCENE
            && Find<LoadingPanel>() is LoadingPanel panel && panel != old, 20));
    }
}
