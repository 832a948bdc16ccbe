using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using Facebook.Unity;
using SimpleJSON;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static TestSession;

// Friends bar, invites, friends' gifts, diamonds to a friend, daily bonus, notifications,
// competitions; through stubs/GameServer with a Facebook account of three installed friends.
public class FriendsAndGiftsTests
{
    const string Account = "{\"token\": \"token-of-sam\", \"id\": \"1001\", \"name\": \"Sam Player\", \"friends\": ["
        + "{\"id\": \"1002\", \"name\": \"Lee Friend\"}, {\"id\": \"1003\", \"name\": \"Kim Other\"}, {\"id\": \"1004\", \"name\": \"Noor Third\"},"
        + " {\"id\": \"1005\", \"name\": \"Omar Fourth\", \"installed\": false}],"
        + " \"invitable_friends\": [{\"id\": \"2001\", \"name\": \"Ann Else\"}, {\"id\": \"2002\", \"name\": \"Bob Outer\"}]}";

    static JsonNode Get(string serverUrl, string servletAndQuery) => GameServerPeer.Get(serverUrl, servletAndQuery)["objectToSend"];

    // The server's token for the signed-in user, for the test's own look at the server's state.
    static string Token(string serverUrl) =>
        (string)GameServerPeer.Get(serverUrl, "AuthenticationServlet?platform=mobile&fbsession=" + AccessToken.CurrentAccessToken.TokenString)["reponseToken"];

    // The game's event broadcast (the manager is internal to the game): with no argument when arg is null.
    static void Broadcast<T>(GlobalEvent name, T arg)
    {
        MethodInfo broadcast = typeof(MainPanel).Assembly.GetType("GlobalEventManager").GetMethods()
            .Single(m => m.Name == "Broadcast" && m.ReturnType == typeof(void) && m.GetParameters().Length == (arg == null ? 1 : 2));
        (arg == null ? broadcast : broadcast.MakeGenericMethod(typeof(T))).Invoke(null, arg == null ? new object[] { name } : new object[] { name, arg });
    }

    static List<T> Rows<T>(Component content) where T : Component =>
        content.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<T>()).Where(c => c != null).ToList();

    static string Output(Action action, float seconds)
    {
        TextWriter output = System.Console.Out;
        var captured = new StringWriter();
        System.Console.SetOut(captured);
        try
        {
            action();
            EngineLoop.Run(seconds);
        }
        finally
        {
            System.Console.SetOut(output);
        }
        return captured.ToString();
    }

    // The friends bar shows who plays (first), who is online, their chips from the server;
    // Join is offered only for a friend at a table, and takes the player to that table.
    [Fact]
    public void FriendsBar_ShowsOnlineStateAndChips_JoinsAPlayingFriendsTable()
    {
        InLobby(serverUrl =>
        {
            FriendsBar bar = Find<FriendsBar>();
            Assert.True(EngineLoop.RunUntil(() => ExperienceManager.FriendsOnlineStatusInfos.Count == 2, 20));
            List<FriendInfoItem> tiles = Rows<FriendInfoItem>(bar.Container.transform);
            // Lee offline, Kim online, Noor at a table (the server's made-up friends: every third one
            // offline, every third one playing).
            Assert.Equal(new[] { "Noor", "Kim", "Lee" }, tiles.Select(t => t.PlayerName.text));
            Assert.Equal(new[] { true, true, false }, tiles.Select(t => t.OnlineImage.activeSelf));
            Assert.Equal(new[] { true, false, false }, tiles.Select(t => t.OnlinePlayingImage.activeSelf));
            JsonNode friends = Get(serverUrl, "ExperienceServlet?Operation=friendsExperiences&toHandleIds=1003,1004&auth0tokens=" + Token(serverUrl));

            tiles[1].ShowInfo();
            Assert.True(EngineLoop.RunUntil(() => bar.PlayerInfoPanel.activeSelf, 10));
            Assert.False(bar.JoinButton.interactable);
            Assert.Equal(NumberUtils.FormatNumber((double)friends["playerChipsMap"]["1003"]), bar.PlayerChips.text);

            tiles[0].ShowInfo();
            Assert.True(EngineLoop.RunUntil(() => bar.JoinButton.interactable, 10));
            Assert.Equal(NumberUtils.FormatNumber((double)friends["playerChipsMap"]["1004"]), bar.PlayerChips.text);
            Assert.Equal(NumberUtils.FormatNumberWithCommas((int)friends["playerExperiencesMap"]["1004"][0]["experience"]), bar.PlayerExperience.text);
            bar.JoinTable();
            TableController table = null;
            Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.PLAYING_SCENE
                && (table = Find<TableController>()) != null && table.PlayersViews.Any(view => view.PlayerName.text == "Noor"), 10));
        }, Account);
    }

    // The invite popup lists the invitable friends; a search narrows the list, and only the
    // visible, selected ones get the app request; the KPI events count them. None selected: nothing sent.
    [Fact]
    public void InviteFriends_SendsAnAppRequestToTheChosenFriends()
    {
        InLobby(serverUrl =>
        {
            Find<MainPanel>().OpenInvitePopup();
            InviteFriendsPopup popup = Find<InviteFriendsPopup>();
            EngineLoop.Run(0.1f);
            Assert.Equal(new[] { "Omar", "Ann", "Bob" }, Rows<InviteFriendItem>(popup.ScrollView.content).Select(row => row.PlayerName.text));
            Assert.All(Rows<InviteFriendItem>(popup.ScrollView.content), row => Assert.True(row.Selector.isOn));

            popup.SearchField.text = "an";
            popup.Search();
            Assert.Equal(new[] { "Ann" }, Rows<InviteFriendItem>(popup.ScrollView.content).Select(row => row.PlayerName.text));
            string log = Output(popup.SendInvites, 0.5f);
            Assert.False(popup.gameObject.activeSelf);
            Assert.Contains("[Facebook] AppRequest to 2001:", log);
            Assert.Contains("logEvent Initiative Invite {numOfInvitation=1}", log);
            Assert.Contains("logEvent Complete Invite {numOfInvitation=1}", log);

            Find<MainPanel>().OpenInvitePopup();
            EngineLoop.Run(0.1f);
            popup.SelectAll.isOn = false;
            popup.ToggleSelectAll();
            log = Output(popup.SendInvites, 0.5f);
            Assert.True(popup.gameObject.activeSelf);
            Assert.DoesNotContain("AppRequest", log);
        }, Account);
    }

    // The gifts popup lists the friends who sent gifts; collecting one shows the server's new
    // balance and lowers the ring; a sent gift (app request, then the servlet) disables that friend's Send.
    [Fact]
    public void FriendsGifts_CollectShowsTheNewBalance_SendDisablesTheFriend()
    {
        InLobby(serverUrl =>
        {
            MainPanel lobby = Find<MainPanel>();
            // The friends came to the server with the friends bar's query: the count again.
            GiftsManager.RequestUserGifts(false);
            Assert.True(EngineLoop.RunUntil(() => lobby.GiftsRing.ValueText.text == "3", 20));
            lobby.OpenGiftsPopup();
            SendGiftsPopup popup = Find<SendGiftsPopup>();
            Assert.True(EngineLoop.RunUntil(() => !popup.LoadingIndicator.activeSelf, 20));
            List<SendGiftItem> rows = Rows<SendGiftItem>(popup.ScrollView.content);
            Assert.Equal(new[] { "Lee Friend", "Kim Other", "Noor Third" }, rows.Select(row => row.PlayerName.text));
            Assert.All(rows, row => Assert.True(row.RecieveButton.interactable && row.SendButton.interactable));

            rows[0].CollectGift();
            Assert.False(rows[0].RecieveButton.interactable);
            Assert.True(EngineLoop.RunUntil(() => lobby.GiftsRing.ValueText.text == "2", 20));
            double chips = (double)Get(serverUrl, "PurchaseServlet?PurchaseOperation=diamondPurchasedOperation&auth0tokens=" + Token(serverUrl))["chips"];
            Assert.Equal(NumberUtils.FormatNumber(chips), Find<BuyChipsButton>().ChipsValue.text);

            rows[1].SendGift();
            Assert.False(rows[1].SendButton.interactable);
            Assert.True(EngineLoop.RunUntil(() => !GiftsManager.CanSendGiftTo("1003"), 20));
            Assert.False(rows[1].SendButton.interactable);
            Assert.True(GiftsManager.CanSendGiftTo("1004"));
            popup.Hide();
            lobby.OpenGiftsPopup();
            Assert.True(EngineLoop.RunUntil(() => !popup.LoadingIndicator.activeSelf, 20));
            rows = Rows<SendGiftItem>(popup.ScrollView.content);
            // Lee's collected gift is gone: Lee comes last, without a gift.
            Assert.Equal(new[] { "Kim Other", "Noor Third", "Lee Friend" }, rows.Select(row => row.PlayerName.text));
            Assert.Equal(new[] { false, true, true }, rows.Select(row => row.SendButton.interactable));
            Assert.Equal(new[] { true, true, false }, rows.Select(row => row.RecieveButton.interactable));
        }, Account);
    }

    // Gifts list: senders first in gift order, a friend's second gift on a row of its own, then the
    // friends without a gift; a gift from someone who is not a friend is left out.
    [Fact]
    public void FriendsGifts_TwoGiftsFromOneFriend_EachGetsARow_AStrangersIsLeftOut()
    {
        InLobby(serverUrl =>
        {
            Find<MainPanel>().OpenGiftsPopup();
            SendGiftsPopup popup = Find<SendGiftsPopup>();
            Assert.True(EngineLoop.RunUntil(() => !popup.LoadingIndicator.activeSelf, 20));
            Func<string, string, GiftMsg> gift = (from, request) => new GiftMsg(JSON.Parse("{\"fromFBIdStr\": \"" + from
                + "\", \"toFBIdStr\": \"1001\", \"requestId\": \"" + request + "\", \"sendTime\": 1}"));
            Broadcast(GlobalEvent.FRIENDS_GIFTS_RECIEVED, new List<GiftMsg> { gift("1003", "a"), gift("1009", "x"), gift("1003", "b"), gift("1002", "c") });
            List<SendGiftItem> rows = Rows<SendGiftItem>(popup.ScrollView.content);
            Assert.Equal(new[] { "Kim Other", "Kim Other", "Lee Friend", "Noor Third" }, rows.Select(row => row.PlayerName.text));
            Assert.Equal(new[] { true, true, true, false }, rows.Select(row => row.RecieveButton.interactable));
        }, Account);
    }

    // Diamonds to a friend: the code's checks in order (not a number, out of range, not
    // positive, more than owned, no friend chosen), then the confirmation and the server's new balance.
    [Fact]
    public void SendDiamonds_ChecksTheAmountAndFriend_ThenShowsTheNewBalance()
    {
        InLobby(serverUrl =>
        {
            Find<DiamondsPurchasePopup>().SendGiftToFriend();
            SendDiamondsPopup popup = Find<SendDiamondsPopup>();
            EngineLoop.Run(0.1f);
            MessagePanel message = Find<MessagePanel>();
            Assert.Equal(20, PlayerManager.Instance.Player.Diamonds);
            foreach (var (amount, expected) in new[] { ("abc", "قمت بإدخال عدد خاطئ"), ("99999999999", "قمت بإدخال عدد خاطئ"),
                ("0", "ادخل عدد صحيح"), ("21", "ليس لديك ما يكفي من الجواهر"), ("20", "الرجاء اختيار صديق") })
            {
                popup.DiamondsAmount.text = amount;
                popup.Send();
                Assert.Equal(expected, message.Message.text);
                Assert.False(popup.ConfirmPopup.gameObject.activeSelf);
            }

            popup.DiamondsAmount.text = "5";
            Rows<InviteFriendItem>(popup.ScrollView.content).Single(row => row.Friend.Id == "1003").Selector.isOn = true;
            popup.Send();
            Assert.True(popup.ConfirmPopup.gameObject.activeSelf);
            Assert.Equal("Kim Other", popup.ConfirmPopup.SecondMessage.text);
            popup.ConfirmPopup.Confirm();
            Assert.True(EngineLoop.RunUntil(() => message.Message.text == "تم التحويل بنجاح", 20));
            Assert.Equal("15", Find<BuyDiamondsButton>().DiamondsValue.text);
            Assert.Equal(15, (int)Get(serverUrl, "PurchaseServlet?PurchaseOperation=diamondPurchasedOperation&auth0tokens=" + Token(serverUrl))["diamonds"]);
        }, Account);
    }

    // The daily bonus popup opens on arrival with the amounts the code computes from the
    // server's bonus; the current day's button collects it (chips up, gifts count down).
    [Fact]
    public void DailyBonus_ShowsTheDaysAmounts_CollectAddsTheBonus()
    {
        InLobby(serverUrl =>
        {
            DailyBonusPopup popup = Find<DailyBonusPopup>();
            Assert.True(EngineLoop.RunUntil(() => popup.gameObject.activeSelf && popup.NextDayBonus.text.Length > 0, 20));
            Assert.Equal(new[] { "تحصيل 330", "تحصيل 550", "تحصيل 1 K", "تحصيل 2 K", "تحصيل 3 K" }, popup.DaysView.Select(day => day.BonusValue.text));
            Assert.Equal("عد غدا لتحصل على 550 من الذراهم", popup.NextDayBonus.text);
            Assert.Equal(new[] { true, false, false, false, false }, popup.DaysView.Select(day => day.CollectButton.interactable));
            Assert.Equal(2, ExperienceManager.GameGiftsCount);

            EngineLoop.Click(popup.DaysView[0].CollectButton.gameObject);
            Assert.True(EngineLoop.RunUntil(() => !popup.gameObject.activeSelf && Find<BuyChipsButton>().ChipsValue.text == "50.3 K", 20));
            Assert.Equal(1, ExperienceManager.GameGiftsCount);
            Assert.Equal(1, (int)Get(serverUrl, "ExperienceServlet?Operation=countPlayerGameGifts&auth0tokens=" + Token(serverUrl)));
        }, Account);
    }

    // A streak past the five days is capped at the fifth: the current day, the earlier ones active, and
    // the next day's amount is the fifth's.
    [Fact]
    public void DailyBonus_StreakPastFiveDays_IsTheFifth()
    {
        Scenes.Register();
        EngineLoop.ResetWorld();
        Player player = PlayerManager.Instance.Player;
        DailyBonus bonus = player.Bonus;
        int days = player.ConsecutiveLoginDays;
        try
        {
            player.Bonus = new DailyBonus(JSON.Parse("{\"maxValue\": 1000, \"giftId\": 7}"));
            player.ConsecutiveLoginDays = 7;
            DailyBonusPopup popup = new GameObject("DailyBonusPopup").AddComponent<DailyBonusPopup>();
            Broadcast<object>(GlobalEvent.OPEN_DAILY_BONUS_POPUP, null);
            EngineLoop.Run(0.1f);
            Assert.Equal("عد غدا لتحصل على 3 K من الذراهم", popup.NextDayBonus.text);
            Assert.Equal(new[] { false, false, false, false, true }, popup.DaysView.Select(day => day.CollectButton.interactable));
            Assert.All(popup.DaysView, day => Assert.True(day.ActiveBackground.activeSelf));
        }
        finally
        {
            player.Bonus = bonus;
            player.ConsecutiveLoginDays = days;
            EngineLoop.ResetWorld();
        }
    }

    // A new player's game gifts (daily bonus, mobile login) are listed by type; each collect
    // lowers the count and adds the chips; the popup closes at none; then the lobby says there are none.
    [Fact]
    public void Notifications_ListTheGameGifts_CollectLowersTheCount()
    {
        InLobby(serverUrl =>
        {
            MainPanel lobby = Find<MainPanel>();
            Find<DailyBonusPopup>().Hide();
            lobby.OpenNotificationsPopup();
            NotificationsPopup popup = Find<NotificationsPopup>();
            Assert.True(EngineLoop.RunUntil(() => !popup.LoadingIndicator.activeSelf, 20));
            List<DailyBonusNotificationItem> rows = Rows<DailyBonusNotificationItem>(popup.ScrollView.content);
            Assert.Equal(new[] { "لقد حصلت على 2,000 ذرهم لأنك\nلعبت على جهازك المحمول", "لقد حصلت على 330 ذرهم كمكافئة\nيومية" },
                rows.Select(row => row.Title.text));
            Assert.Equal("2", lobby.NotificationsRing.ValueText.text);

            rows[0].Collect();
            Assert.True(EngineLoop.RunUntil(() => Find<BuyChipsButton>().ChipsValue.text == "52 K", 20));
            Assert.Equal("1", lobby.NotificationsRing.ValueText.text);
            Assert.True(popup.gameObject.activeSelf);
            rows[1].Collect();
            Assert.True(EngineLoop.RunUntil(() => Find<BuyChipsButton>().ChipsValue.text == "52.3 K", 20));
            Assert.False(popup.gameObject.activeSelf);
            Assert.False(lobby.NotificationsRing.gameObject.activeSelf);

            lobby.OpenNotificationsPopup();
            Assert.Equal("ليس لديك اي هدايا", Find<MessagePanel>().Message.text);
            Assert.False(popup.gameObject.activeSelf);
        }, Account);
    }

    // Notifications routing: one gift opens its type's panel (level up, competition win, daily
    // style); an unknown type, or no gift at all (the gifts were collected elsewhere), closes the popup.
    [Fact]
    public void Notifications_OneGiftOpensItsPanel_NoneOrUnknownCloses()
    {
        InLobby(serverUrl =>
        {
            NotificationsPopup popup = Find<NotificationsPopup>();
            Func<string, GameGiftItem> gift = json => new GameGiftItem(JSON.Parse(json));
            Action<string> open = json =>
            {
                Find<MainPanel>().OpenNotificationsPopup();
                Assert.True(EngineLoop.RunUntil(() => !popup.LoadingIndicator.activeSelf, 20));
                Broadcast(GlobalEvent.GAME_GIFTS_RECIEVED, json == null ? new List<GameGiftItem>() : new List<GameGiftItem> { gift(json) });
            };

            open("{\"id\": 9, \"gameId\": 2, \"objectInfoId\": 3, \"bonusChips\": 3000, \"bonusDiamonds\": 0, \"giftType\": \"LEVEL_UP\"}");
            Assert.True(popup.LevelUpNotificationPanel.gameObject.activeSelf);
            Assert.Equal("لقد بلغت الى رتبة جديدة في البلوت", popup.LevelUpNotificationPanel.LevelUpMessage.text);
            Assert.Equal(StepsUtils.GetStepName(3), popup.LevelUpNotificationPanel.LevelText.text);
            Assert.Equal("3000", popup.LevelUpNotificationPanel.GiftChips.text);
            Assert.False(popup.LevelUpNotificationPanel.DiamondIcon.gameObject.activeSelf);
            // The same panel next shows a gift with diamonds.
            open("{\"id\": 9, \"gameId\": 2, \"objectInfoId\": 4, \"bonusChips\": 3000, \"bonusDiamonds\": 5, \"giftType\": \"LEVEL_UP\"}");
            Assert.True(popup.LevelUpNotificationPanel.DiamondIcon.gameObject.activeSelf && popup.LevelUpNotificationPanel.GiftDiamondAmount.gameObject.activeSelf);
            Assert.Equal("5", popup.LevelUpNotificationPanel.GiftDiamondAmount.text);

            open("{\"id\": 9, \"objectInfoId\": 2, \"bonusChips\": 1500, \"giftType\": \"COMPETITION\"}");
            Assert.False(popup.LevelUpNotificationPanel.gameObject.activeSelf);
            Assert.Equal("فزت بالمركز الثاني في المسابقة الأسبوعية", popup.WinCompetitionNotificationPanel.CompetitionMessage.text);
            Assert.Equal("1500", popup.WinCompetitionNotificationPanel.GiftAmount.text);

            open("{\"id\": 9, \"objectInfoId\": 4, \"bonusChips\": 1000, \"giftType\": \"DAILY_BOUNUS\"}");
            Assert.Equal("لقد حصلت على 1 K ذرهم لأنك عدت\nالى المملكة في اليوم الرابع على التوالي", popup.DailyBonusNotificationPanel.Title.text);

            open("{\"id\": 9, \"giftType\": \"SOMETHING_NEW\"}");
            Assert.False(popup.gameObject.activeSelf);

            // Gifts collected elsewhere: the count this session holds says 2, the server lists none.
            string token = Token(serverUrl);
            foreach (JsonNode one in Get(serverUrl, "ExperienceServlet?Operation=listGifts&auth0tokens=" + token).AsArray())
                Get(serverUrl, "ExperienceServlet?Operation=collectPlayerLevelUp&toCollectLevelUpId=" + one["id"] + "&auth0tokens=" + token);
            Assert.Equal(2, ExperienceManager.GameGiftsCount);
            Find<MainPanel>().OpenNotificationsPopup();
            Assert.True(EngineLoop.RunUntil(() => !popup.gameObject.activeSelf, 20));
            Assert.Equal(0, ExperienceManager.GameGiftsCount);
            Assert.False(Find<MainPanel>().NotificationsRing.gameObject.activeSelf);
        }, Account);
    }

    // Joining takes the fee, opens the help popup on a first join and swaps the buttons; the
    // results show the player's score, the world top ten sorted, the country and the friends' scores;
    // sharing posts the message for the tab the player is in.
    [Fact]
    public void Competition_JoinTakesTheFee_ResultsListTheScores_Share()
    {
        InLobby(serverUrl =>
        {
            MainPanel lobby = Find<MainPanel>();
            Find<DailyBonusPopup>().Hide();
            Assert.True(lobby.JoinCompetitionButton.activeSelf);
            Assert.Equal(-1, PlayerManager.Instance.Player.CompetitionScore);
            lobby.OpenJoinCompetitionPopup(false);
            JoinCompetitionPopup join = Find<JoinCompetitionPopup>();
            Assert.True(EngineLoop.RunUntil(() => join.gameObject.activeSelf, 10));
            Assert.Equal("شارك 5000", join.CompetitionFeeValue.text);
            join.JoinCompetition();
            Assert.True(EngineLoop.RunUntil(() => Find<CompetitionHelpPopup>().gameObject.activeSelf, 20));
            Assert.Equal("45 K", Find<BuyChipsButton>().ChipsValue.text);
            Assert.False(lobby.JoinCompetitionButton.activeSelf);
            Assert.True(lobby.CompetitionResultsButton.activeSelf);

            lobby.OpenCompetitionResultsPopup();
            CompetitionResultsPopup results = Find<CompetitionResultsPopup>();
            Assert.True(EngineLoop.RunUntil(() => !results.LoadingIndicator.activeSelf, 20));
            JsonNode scores = Get(serverUrl, "CompetitionServlet?Operation=viewcompetitionscores&toHandleIds=1002,1003,1004&auth0tokens=" + Token(serverUrl));
            string[] world = scores["topTen"].AsArray().OrderByDescending(one => (int)one["score"]).Select(one => (string)one["name"]).ToArray();
            Assert.Equal("0", results.ScoreValue.text);
            Assert.Equal("4", results.CompetitorsValue.text);
            Assert.True(results.WorldTab.isOn);
            Assert.Equal("السعودية", results.CountryTabName.text);
            Assert.Equal(world, Rows<CompetitionScoreItem>(results.ScrollView.content).Select(row => row.PlayerName.text));
            Assert.Equal("Sam Player", world.Last());
            results.FriendsTab.isOn = true;
            Assert.Equal(world, Rows<CompetitionScoreItem>(results.ScrollView.content).Select(row => row.PlayerName.text));

            string log = Output(results.FBShare, 0.5f);
            Assert.Contains("message=" + FacebookManager.Instance.ShareMessages[3].Replace("%POINTS%", "0").Replace("%COUNTRY%", "السعودية"), log);
            Assert.False(results.gameObject.activeSelf);
        }, Account);
    }

    // The join check is the client's own: fewer chips than the fee shows the message and sends nothing.
    [Fact]
    public void Competition_JoinWithFewerChipsThanTheFee_ShowsTheMessage()
    {
        InLobby(serverUrl =>
        {
            Find<DailyBonusPopup>().Hide();
            PlayerManager.Instance.Player.ChipCount = CompetitionManager.CompetitionFee - 1;
            Find<MainPanel>().OpenJoinCompetitionPopup(false);
            JoinCompetitionPopup join = Find<JoinCompetitionPopup>();
            Assert.True(EngineLoop.RunUntil(() => join.gameObject.activeSelf, 10));
            join.JoinCompetition();
            Assert.Equal("لا يوجد لديك الكفاية من الذراهم", Find<MessagePanel>().Message.text);
            EngineLoop.Run(0.5f, realTime: true);
            Assert.False(PlayerManager.Instance.Player.JoinedCompetition);
            Assert.False((bool)Get(serverUrl, "CompetitionServlet?Operation=getcompetitionstatus&auth0tokens=" + Token(serverUrl))["userCompStatus"]);
        }, Account);
    }

    // The competition's win: when the period ends, the best joined player gets a COMPETITION gift; the
    // notifications list it with the rank; collecting adds the prize.
    [Fact]
    public void Competition_PeriodEnds_TheWinNotificationPaysThePrize()
    {
        InLobby(serverUrl =>
        {
            MainPanel lobby = Find<MainPanel>();
            Find<DailyBonusPopup>().Hide();
            lobby.OpenJoinCompetitionPopup(false);
            JoinCompetitionPopup join = Find<JoinCompetitionPopup>();
            Assert.True(EngineLoop.RunUntil(() => join.gameObject.activeSelf, 10));
            join.JoinCompetition();
            Assert.True(EngineLoop.RunUntil(() => Find<BuyChipsButton>().ChipsValue.text == "45 K", 20));
            // The period (0 minutes) ends at the next competition call: the only player wins.
            lobby.OpenCompetitionResultsPopup();
            Assert.True(EngineLoop.RunUntil(() => !Find<CompetitionResultsPopup>().LoadingIndicator.activeSelf, 20));
            Find<CompetitionResultsPopup>().Hide();

            lobby.OpenNotificationsPopup();
            NotificationsPopup popup = Find<NotificationsPopup>();
            Assert.True(EngineLoop.RunUntil(() => !popup.LoadingIndicator.activeSelf, 20));
            WinCompetitionNotificationItem win = Rows<WinCompetitionNotificationItem>(popup.ScrollView.content).Single();
            Assert.Equal("لقد فزت بالمركز الأول في المسابقة\nالأسبوعية, جائزتك", win.CompetitionMessage.text);
            Assert.Equal("2500", win.GiftAmount.text);
            Assert.Equal("3", lobby.NotificationsRing.ValueText.text);
            win.Collect();
            Assert.True(EngineLoop.RunUntil(() => Find<BuyChipsButton>().ChipsValue.text == "47.5 K", 20));
            Assert.Equal("2", lobby.NotificationsRing.ValueText.text);
        }, "{\"token\": \"token-of-solo\", \"id\": \"1101\", \"name\": \"Solo Winner\"}", "TRIX_COMPETITION_MINUTES", "0");
    }
}
