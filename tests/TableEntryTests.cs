using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using com.galbetor.trix.protocol;
using Xunit;
using static TestSession;

// The table list, joining, sitting, the game start and the bets.
public class TableEntryTests
{
	static int Scene => SceneManager.GetActiveScene().buildIndex;

	// Signed in against a fresh stubs/GameServer started with the settings, up to the first table list;
	// the job runs, then signs out.
	static void InLobby(Action job, params string[] settings) => TestSession.InLobby(serverUrl =>
	{
		Assert.True(EngineLoop.RunUntil(() => Rows().Count > 0, 20));
		job();
	}, null, settings);

	// The shown rows of the table list, top first.
	static List<TableViewItem> Rows()
	{
		SelectTablePanel panel = Find<SelectTablePanel>();
		if (panel == null) return new List<TableViewItem>();
		Transform content = panel.ScrollView.content.transform;
		return Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i))
			.Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<TableViewItem>()).ToList();
	}

	// The snap menu stopped on an entry, then its Select button.
	static void Choose(int index)
	{
		SelectionMenu menu = Find<SelectionMenu>();
		Assert.True(menu.gameObject.activeSelf);
		menu.VerticalScrollSnap.CurrentScreenIndex = index;
		menu.Select();
	}

	static bool Message(string text) => EngineLoop.RunUntil(() => Find<MessagePanel>().Message.text == text && Find<MessagePanel>().gameObject.activeSelf, 20);

	// Game type, table kind and blind chosen through the selection menu; the list shows the server's tables.
	[Fact]
	public void TableList_FollowsGameTypeFilterAndBlind()
	{
		InLobby(() =>
		{
			SelectTablePanel panel = Find<SelectTablePanel>();
			// Each choice as a user makes it, after the list of the one before has come.
			Find<MainPanel>().SelectGameType();
			Choose(1);
			Assert.True(EngineLoop.RunUntil(() => !panel.LoadingIndicator.activeSelf, 20));
			panel.SelectTableType();
			Choose(1);
			Assert.True(EngineLoop.RunUntil(() => !panel.LoadingIndicator.activeSelf, 20));
			panel.SelectBlind();
			Choose(1);
			Assert.Equal("10 K", panel.BlindSelector.text);
			Assert.Equal("طاولة VIP", panel.VIPSelector.text);
			Assert.True(EngineLoop.RunUntil(() => !panel.LoadingIndicator.activeSelf, 20));
			Assert.Equal(new[] { "B10000-3" }, Rows().Select(r => r.GetTable().Id));
			TableViewItem row = Rows()[0];
			Assert.Equal(TableType.BALOOT, row.GetTable().TableType);
			Assert.Equal("1", row.TableName.text);
			Assert.Equal("3", row.PlayersCount.text);
			Assert.True(row.VIPTransform.gameObject.activeSelf);
			Assert.False(panel.LoadingIndicator.activeSelf);
		});
	}

	// A VIP table is refused without VIP; Play now joins a table and opens the table scene.
	[Fact]
	public void JoinVipTable_IsRefused_PlayNowJoins()
	{
		InLobby(() =>
		{
			SelectTablePanel panel = Find<SelectTablePanel>();
			TableViewItem vip = Rows().Single(r => r.GetTable().VIPTable);
			vip.Selector.isOn = true;
			Assert.True(panel.JoinButton.interactable);
			panel.JoinTable();
			Assert.True(Message("يجب تفعيل الاشتراك بخدمه ال VIP"));
			Assert.Equal(GameConstants.MAIN_SCENE, Scene);

			panel.PlayNow();
			Assert.True(EngineLoop.RunUntil(() => Scene == GameConstants.PLAYING_SCENE && Find<TableController>() != null, 20));
			Assert.Equal("T1000-2", Brain.Instance.requestedTable.Id);
		});
	}

	// A table joined from the list shows its player; a taken seat is refused; sitting on seat 3
	// turns the table so that seat is at the bottom.
	[Fact]
	public void Sit_TakenSeatRefused_OwnSeatTurnedToTheBottom()
	{
		InLobby(() =>
		{
			Rows().Single(r => r.GetTable().Id == "T1000-1").Selector.isOn = true;
			Find<SelectTablePanel>().JoinTable();
			TableController table = null;
			Assert.True(EngineLoop.RunUntil(() => Scene == GameConstants.PLAYING_SCENE && (table = Find<TableController>()) != null
				&& table.PlayersViews[1].PlayerName.text == "روبوت", 5));
			Assert.False(table.PlayersViews[1].SitHerePanel.activeSelf);
			Assert.True(table.PlayersViews[3].SitHerePanel.activeSelf);
			// The playing spots, bottom first, as the scene places them.
			for (int offset = 0; offset < 4; offset++) table.PlayingSittingPositions[offset].localPosition = new Vector3(100 * offset + 100, -50 * offset, 0);

			table.PlayersViews[1].SitHere();
			Assert.True(Message("المقعد محجوز"));
			table.PlayersViews[3].SitHere();
			Assert.True(EngineLoop.RunUntil(() => table.PlayersViews[3].PlayerName.text == "Player"
				&& Math.Abs(Mathf.DeltaAngle(table.TableImage.transform.localEulerAngles.z, -270)) < 0.01f
				&& table.PlayersViews[3].transform.localPosition == table.PlayingSittingPositions[0].localPosition, 5));
			Assert.Equal(3, PlayerManager.Instance.Player.Seat);
			Assert.Equal("انتظار اللاعبين", table.InfoLabel.text);
			for (int seat = 0; seat < 4; seat++)
				Assert.Equal(table.PlayingSittingPositions[(4 + seat - 3) % 4].localPosition, table.PlayersViews[seat].transform.localPosition);
		});
	}

	// Hand order: hearts, spades, diamonds, clubs; inside a suit the higher figure first.
	static int SuitRank(int suit) => new[] { 0, 2, 1, 3 }[suit];

	// Dealer, blinds, pot, own cards face up and sorted, others as backs, the spinner ends on the server's type.
	[Fact]
	public void GameStart_DealerBlindsPotHandAndGameType()
	{
		InLobby(() =>
		{
			Find<MainPanel>().SelectGameType();
			Choose(1);
			Assert.True(EngineLoop.RunUntil(() => Rows().Any(r => r.GetTable().Id == "B1000-2"), 20));
			Rows().Single(r => r.GetTable().Id == "B1000-2").Selector.isOn = true;
			Find<SelectTablePanel>().JoinTable();
			TableController table = null;
			Assert.True(EngineLoop.RunUntil(() => Scene == GameConstants.PLAYING_SCENE && (table = Find<TableController>()) != null, 20));
			table.PlayersViews[0].SitHere();

			CardsManager cards = Find<CardsManager>();
			Transform own = cards.PlayersCardsContainers[0];
			Assert.True(EngineLoop.RunUntil(() => own.childCount == 5 && own.Cast<Transform>().All(c => c.GetComponent<GameCard>() != null)
				&& table.GameTypeView.gameObject.activeSelf, 10));
			Assert.True(table.PlayersViews[0].DealerIndicator.activeSelf);
			for (int seat = 0; seat < 4; seat++)
			{
				Assert.Equal("1 K", table.PotView.BidViews[seat].Amount.text);
				if (seat > 0) Assert.True(cards.PlayersCardsContainers[seat].Cast<Transform>().Count(c => c.GetComponent<BackCard>() != null) == 5);
			}
			Assert.Equal("4 K", table.PotView.PotValue.text);
			Assert.Equal("49 K", table.PlayersViews[0].ChipsCount.text);

			List<GameCard> hand = own.Cast<Transform>().Select(c => c.GetComponent<GameCard>()).ToList();
			for (int i = 1; i < hand.Count; i++)
			{
				int before = SuitRank(hand[i - 1].Suite), after = SuitRank(hand[i].Suite);
				Assert.True(before < after || before == after && hand[i - 1].Figure > hand[i].Figure);
			}
			Assert.All(hand, c => Assert.Equal(CardSprite(c), c.InstalledImage.overrideSprite.name));

			Assert.Same(table.GameTypeView.GameTypes[5], table.GameTypeView.InstalledImage.overrideSprite);
			Assert.Same(table.GameTypeSpinner.GameTypes[5], table.GameTypeSpinner.InstalledImage.overrideSprite);
		}, "TRIX_GAME_TYPE", "5");
	}

	static string CardSprite(GameCard card) => "Cards/" + "23456789TJQKA"[card.Figure - 2] + "HDSC"[card.Suite];

	// The next bid the client sends (heartbeats skipped).
	static TableBidMsg NextBid(SocketPeer server) => server.Receive(c => c.playerwantsbidMsg).bid;

	// The bets against the test's own table server, with chip counts above float precision: the check popup's
	// raise, the call popup forced to all-in, each sent with the exact amount; bids and pot shown. A sit-down
	// refusal for short chips shows its message.
	[Fact]
	public void Bets_PopupsSendExactAmounts_BidsAndPotShown()
	{
		string serverUrl = GameConstants.SERVER_URL;
		GameConstants.SERVER_URL = "http://127.0.0.1:9/CCRestServer";
		TestSession.FreshWorld();
		PlayerManager.Instance.Player = new Player();
		int me = PlayerManager.Instance.Player.UserId;
		SocketPeer server = new SocketPeer();
		try
		{
			Assert.NotNull(Brain.Instance);
			server.Accept(Resources.FindObjectsOfTypeAll<SocketCommunicator>().Single(), "token-8");

			TableMsg joined = new TableMsg { Id = "T8", blind = 1000, tableType = TableType.COMPLEX, isClosed = true };
			foreach (int seat in new[] { 0, 1, 3 })
				joined.player.Add(new PlayerMsg { userId = -1 - seat, playerName = "Robot", seat = seat, fbID = -1000, chipCount = 500000000, tableChips = 500000000 });
			server.Send(new Container { joinedtableMsg = new JoinedTable { table = joined } });
			TableController table = null;
			Assert.True(EngineLoop.RunUntil(() => Scene == GameConstants.PLAYING_SCENE && (table = Find<TableController>()) != null, 20));
			server.Send(new Container { sitdownerrorMsg = new SitdownError { error = SitdownFailType.NOT_ENOUGH_CHIPS } });
			Assert.True(Message("ليس لديك ذراهم كافية"));

			server.Send(new Container { playerjoinedtableMsg = new PlayerJoinedTable { player = new PlayerMsg
				{ userId = me, playerName = "Me", seat = 2, fbID = -1000, chipCount = 123456789, tableChips = 123456789 } } });
			foreach (int seat in new[] { 2, 3, 0, 1 })
				server.Send(new Container { collectedblindMsg = new CollectedBlind { userId = seat == 2 ? me : -1 - seat, seat = seat, amount = 1000,
					userChips = seat == 2 ? 123455789 : 499999000 } });
			server.Send(new Container { gamestartedMsg = new GameStarted { dealer = 1, gameId = "T8-1" } });
			server.Send(new Container { gamblingroundstartedMsg = new GamblingRoundStarted() });
			server.Send(new Container { gamblingturnstartedMsg = new GamblingTurnStarted { userId = me, seat = 2 } });

			RaiseBetPopup check = table.RaiseCheckPopup;
			Assert.True(EngineLoop.RunUntil(() => check.gameObject.activeSelf, 20));
			Assert.Equal(500, check.RaiseSlider.minValue);
			check.StartRaise();
			check.RaiseSlider.value = 1000000;
			Assert.Equal("1 M", check.AmountOfBet.text);
			check.CommitRaise();
			TableBidMsg bid = NextBid(server);
			Assert.Equal((int)BidType.RAISE, bid.type);
			Assert.Equal(1000000, bid.amount);

			server.Send(new Container { playerplacedbidMsg = new PlayerPlacedBid { userId = me, seat = 2, type = BidType.RAISE, amount = 1000000, total = 1000000 } });
			server.Send(new Container { playerplacedbidMsg = new PlayerPlacedBid { userId = -4, seat = 3, type = BidType.RAISE, amount = 300000000, total = 300000000 } });
			server.Send(new Container { gamblingturnstartedMsg = new GamblingTurnStarted { userId = me, seat = 2 } });
			OtherRaiseBetPopup call = table.RaiseCallPopup;
			Assert.True(EngineLoop.RunUntil(() => call.gameObject.activeSelf, 20));
			Assert.Equal("1 M", table.PotView.BidViews[2].Amount.text);
			Assert.Equal("300 M", table.PotView.BidViews[3].Amount.text);
			Assert.Equal("122 M", table.PlayersViews[2].ChipsCount.text);
			Assert.Equal("300 M", call.CurrentBetAmount.text);
			Assert.Equal("نعم (كل ما لدي)", call.CallButtonText.text);
			Assert.False(call.RaiseBetButton.gameObject.activeSelf);
			call.CallBid();
			bid = NextBid(server);
			Assert.Equal((int)BidType.ALLIN, bid.type);
			Assert.Equal(122455789, bid.amount);

			server.Send(new Container { playerplacedbidMsg = new PlayerPlacedBid { userId = me, seat = 2, type = BidType.ALLIN, amount = 122455789, total = 300000000 } });
			server.Send(new Container { gamblingroundendedMsg = new GamblingRoundEnded() });
			Assert.True(EngineLoop.RunUntil(() => table.PotView.PotValue.text == "423 M", 20));
			Assert.Equal(423459789, Brain.Instance.tablePot);

			// The same popups' other rules: the chips already bet count before all-in is chosen, afresh on each
			// show, and a call sends what is still owed; a raise goes from half the blind to the chips left, all
			// of them as all-in; fold and all-in. The check popup's minimum is capped at the chips; all as all-in.
			var sent = new List<(BidType, long)>();
			Action<BidType, long> send = (type, amount) => sent.Add((type, amount));
			call.Show(300, 100, 250, 101, send);
			Assert.True(call.RaiseBetButton.gameObject.activeSelf);
			Assert.NotEqual("نعم (كل ما لدي)", call.CallButtonText.text);
			Assert.Equal(50, call.RaiseSlider.minValue);
			Assert.Equal(50, call.RaiseSlider.maxValue);
			call.CallBid();
			call.Show(300, 100, 250, 101, send);
			call.StartRaise();
			call.RaiseSlider.value = 50;
			call.CommitRaise();
			call.Show(300, 100, 1000, 101, send);
			call.RaiseSlider.value = 50;
			call.CommitRaise();
			call.Show(300, 100, 1000, 101, send);
			call.FoldBid();
			call.Show(300, 100, 1000, 101, send);
			call.AllinBid();
			check.Show(10, 25, send);
			Assert.Equal(10, check.RaiseSlider.minValue);
			check.Show(5000, 1000, send);
			check.RaiseSlider.value = 5000;
			check.CommitRaise();
			check.Show(5000, 1000, send);
			check.CheckBid();
			Assert.Equal(new[] { (BidType.CALL, 200L), (BidType.ALLIN, 250L), (BidType.RAISE, 250L), (BidType.FOLD, 0L), (BidType.ALLIN, 1000L),
				(BidType.ALLIN, 5000L), (BidType.CHECK, 0L) }, sent);
		}
		finally
		{
			server.Dispose();
			Brain.Instance.Disconnect();
			EngineLoop.RunUntil(() => Scene == GameConstants.LOADING_SCENE, 5);
			GameConstants.SERVER_URL = serverUrl;
		}
	}
}
