using System.Linq;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests
{
    // The loading scene offers the Facebook login; with no server behind
    // SERVER_URL the login ends in the connection-error text, and the login button is back.
    [Fact]
    public void LoadingSceneOffersLoginAndShowsTheConnectionErrorWithoutServer()
    {
        string serverUrl = GameConstants.SERVER_URL;
        int port = GameServerPeer.FreePort();
        try
        {
            LoadingPanel panel = TestSession.LoadingScene("http://127.0.0.1:" + port + "/CCRestServer");
            Assert.True(FB.IsInitialized);

            panel.FBLogin();
            Assert.False(panel.FacebookLoginButton.activeSelf);
            Assert.True(EngineLoop.RunUntil(() => panel.MessageText.text == "خطأ في الاتصال. الرجاء المحاولة مرة أخرى", 30));
            // The text asks to try again: the login button is back.
            Assert.True(panel.FacebookLoginButton.activeSelf);
        }
        finally
        {
            GameConstants.SERVER_URL = serverUrl;
        }
    }
}
