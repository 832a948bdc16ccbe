/*
 * Drives the client's sign-in against the stub game server and compares what the screens show with
 * what the server holds. The first test reads the server's answers itself, through
 * GameServerPeer.Get with the session token, and checks each lobby label against them. The second
 * starts a server set to maintenance and expects the login to stop in a reloaded loading scene.
 * The third signs in, disposes of the server, waits for the loading scene, then signs in again
 * against a fresh server. Shared state such as the maintenance flag, the signed-in session and the
 * fake account is reset in finally blocks.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Sign in through stubs/GameServer, the lobby's values, maintenance, the server gone and back.
public class SignInTests
{
    // The login reaches scene 1 through the servlets and the socket; the lobby shows
    // what the server holds for the player.
    [Fact]
    public void SignIn_ReachesTheLobby_ShowingTheServersValues()
    {
        TestSession.InLobby(serverUrl =>
        {
            // The same authentication call the client makes. Its token is added to each later
            // servlet query.
            JsonNode auth = GameServerPeer.Get(serverUrl, "AuthenticationServlet?platform=mobile&fbsession=" + AccessToken.CurrentAccessToken.TokenString);
            JsonNode user = auth["objectToSend"]["user"];
            string token = "&auth0tokens=" + (string)auth["reponseToken"];
            // The experience entry for the last game played holds the level and points the lobby
            // shows. Single throws unless exactly one entry matches.
            JsonNode experience = auth["objectToSend"]["playerExperiences"].AsArray()
                .Single(e => (int)e["gameId"] == (int)user["latestGamePlayed"]);
            int level = (int)experience["playLevelId"];
            MainPanel lobby = TestSession.Find<MainPanel>();

            // Formatted with the client's own NumberUtils, so the test compares values rather than
            // formatting.
            Assert.Equal(NumberUtils.FormatNumber((long)user["chips"]), TestSession.Find<BuyChipsButton>().ChipsValue.text);
            Assert.Equal(NumberUtils.FormatNumber((long)user["diamonds"]), TestSession.Find<BuyDiamondsButton>().DiamondsValue.text);
            Assert.Equal(level.ToString(), lobby.LevelValue.text);
            Assert.Equal(StepsUtils.GetStepName(level), lobby.RankValue.text);
            Assert.Equal(NumberUtils.FormatNumberWithCommas((long)experience["experience"]), lobby.ExperienceValue.text);
            Assert.Equal(GameServerPeer.Get(serverUrl, "UserManagementServlet?Operation=requestOnlineUsersCount" + token)["objectToSend"].ToString(),
                lobby.OnlinePlayersValue.text);
            int gifts = (int)GameServerPeer.Get(serverUrl, "FriendsGiftsServlet?GiftOperation=Requestusergifts&inDetails=False" + token)["objectToSend"];
            // The gifts ring shows only for a nonzero count.
            Assert.Equal(gifts != 0, lobby.GiftsRing.gameObject.activeSelf);
            Assert.Equal(NumberUtils.GetOneDigitCount(gifts), lobby.GiftsRing.ValueText.text);
            // Not a VIP (no paid package): the normal panel.
            Assert.Equal(0, (double)GameServerPeer.Get(serverUrl, "VIPServiceServlet?Operation=checkSubscription" + token)["objectToSend"]["timeDifference"]);
            Assert.True(lobby.NormalPanel.activeSelf);
            Assert.False(lobby.VipPanel.activeSelf);
            // A competition on, not joined: the join button.
            Assert.True((bool)auth["objectToSend"]["competitionStatus"]["status"]);
            Assert.False((bool)user["joinedCompetition"]);
            Assert.True(lobby.JoinCompetitionButton.activeSelf);
            Assert.False(lobby.CompetitionResultsButton.activeSelf);
        });
    }

    // A server in maintenance stops the login with its message, also in the reloaded loading scene.
    [Fact]
    public void SignIn_InMaintenance_ShowsTheMaintenanceText()
    {
        // The server reads TRIX_MAINTENANCE=1 from its environment.
        using (var server = new GameServerPeer("TRIX_MAINTENANCE", "1"))
        {
            LoadingPanel first = TestSession.LoadingScene(server.ServerUrl);
            try
            {
                first.FBLogin();
                LoadingPanel panel = null;
                // The login reloads the loading scene, so the wait is for a LoadingPanel other
                // than the first one.
                Assert.True(EngineLoop.RunUntil(() => (panel = TestSession.Find<LoadingPanel>()) != first && panel != null, 30));
                EngineLoop.Run(0.5f);
                Assert.Equal(GameConstants.LOADING_SCENE, SceneManager.GetActiveScene().buildIndex);
                Assert.Equal("اللعبة قيد التحديث، الرجاء اعادة المحاولة لاحقا", panel.MessageText.text);
                Assert.False(panel.FacebookLoginButton.activeSelf);
            }
            finally
            {
                // The flag is held by the shared Brain, so it is cleared here whatever the
                // assertions did.
                Brain.Instance.SetMaintenance(false);
                TestSession.SignOut();
            }
        }
    }

    // The server goes away under the lobby; the loading scene offers the login again, which
    // reaches the lobby once a server is back, with this session's friends only.
    [Fact]
    public void ServerGone_BackToLoadingScene_SignsInAgainWhenBack()
    {
        // A fake account with one friend and one invitable friend. Both servers get the test
        // process's FB_FRIENDS_FILE setting, so they see the same data.
        TestSession.FacebookAccount("{\"id\": \"1001\", \"name\": \"Sam Player\", \"friends\": [{\"id\": \"1002\", \"name\": \"Lee Friend\"}],"
            + " \"invitable_friends\": [{\"id\": \"2001\", \"name\": \"Ann Else\"}]}");
        try
        {
            using (var server = new GameServerPeer("FB_FRIENDS_FILE", Environment.GetEnvironmentVariable("FB_FRIENDS_FILE")))
            {
                // Leaving the using block kills the server while the client sits in the lobby.
                TestSession.SignIn(server.ServerUrl);
            }
            LoadingPanel panel = null;
            Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.LOADING_SCENE
                && (panel = TestSession.Find<LoadingPanel>()) != null && panel.FacebookLoginButton.activeSelf, 20));
            using (var server = new GameServerPeer("FB_FRIENDS_FILE", Environment.GetEnvironmentVariable("FB_FRIENDS_FILE")))
            {
                // The new server runs on fresh ports, so the client's URL must point to it before
                // the login.
                GameConstants.SERVER_URL = server.ServerUrl;
                panel.FBLogin();
                try
                {
                    Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.MAIN_SCENE, 30));
                    // Exactly one id, so the friends from the first sign-in were not kept
                    // alongside this session's.
                    Assert.Equal(new[] { "1002" }, FacebookManager.Instance.FbFriendsIds);
                    Assert.Equal(new[] { "2001" }, FacebookManager.Instance.InvitableFriends.Select(friend => friend.Id));
                }
                finally
                {
                    TestSession.SignOut();
                }
            }
        }
        finally
        {
            // Clears the fake account even if the test failed.
            TestSession.FacebookAccount(null);
        }
    }
}
