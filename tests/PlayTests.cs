using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using com.galbetor.trix.protocol;
using Xunit;
using static TestSession;

// The table after the deal: doubling, playing, passing, results, chat, leaving and
// sounds, with the test's own loopback listener playing the game's server.
public class PlayTests
{
	const int Me = 7;

	SocketPeer server;

	// Signed in (scenes 0 and 1 empty), at a Trix table with robots in seats 1-3, seated in seat 0.
	void AtTable(Action<TableMsg> running = null)
	{
		GameConstants.SERVER_URL = "http://127.0.0.1:9/CCRestServer";
		TestSession.FreshWorld();
		EngineLoop.RegisterScene(GameConstants.LOADING_SCENE, () => { });
		EngineLoop.RegisterScene(GameConstants.MAIN_SCENE, () => { });
		Assert.NotNull(Brain.Instance);
		PlayerManager.Instance.Player = new Player(new PlayerMsg { userId = Me, playerName = "Me", chipCount = 50000, seat = -1 });
		server = new SocketPeer();
		server.Accept(Resources.FindObjectsOfTypeAll<SocketCommunicator>().Single(), "token-1");
		Send(new Container { loginsuccessMsg = new LoginSuccess() });
		Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.MAIN_SCENE, 20));
		TableMsg table = new TableMsg { Id = "T1", blind = 1000, tableType = TableType.COMPLEX, isClosed = true };
		for (int seat = 1; seat < 4; seat++)
			table.player.Add(new PlayerMsg { userId = -seat, playerName = "Robot", seat = seat, fbID = -1000, chipCount = 40000, tableChips = 40000 });
		running?.Invoke(table);
		Send(new Container { joinedtableMsg = new JoinedTable { table = table } });
		Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.PLAYING_SCENE, 20));
		Send(new Container { playerjoinedtableMsg = new PlayerJoinedTable { player = new PlayerMsg { userId = Me, playerName = "Me", seat = 0, chipCount = 50000, tableChips = 50000 } } });
		Assert.True(EngineLoop.RunUntil(() => PlayerManager.Instance.Player.Seat == 0, 20));
	}

	void Leave()
	{
		server?.Dispose();
		EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.LOADING_SCENE, 5);
		EngineLoop.ResetWorld();
		Scenes.Register();
	}

	void Send(Container container) => server.Send(container);

	// Sends the messages, then runs frames (at game speed) until the client has handled them all.
	void Play(params Container[] messages)
	{
		foreach (Container message in messages) Send(message);
		SocketCommunicator comm = Resources.FindObjectsOfTypeAll<SocketCommunicator>().Single();
		var queue = (Queue<Container>)typeof(SocketCommunicator).GetField("msgQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(comm);
		var client = (TcpClient)typeof(SocketCommunicator).GetField("client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(comm);
		for (int i = 0, quiet = 0; quiet < 5; i++)
		{
			Assert.True(i < 500, "the client did not take the messages");
			System.Threading.Thread.Sleep(10);
			quiet = queue.Count == 0 && client.Available == 0 ? quiet + 1 : 0;
			while (queue.Count > 0) EngineLoop.Frame(1 / 30f);
		}
		EngineLoop.Run(0.1f);
	}

	T Receive<T>(Func<Container, T> pick) where T : class => server.Receive(pick);

	// Everything the client has sent so far.
	List<Container> Sent()
	{
		var sent = new List<Container>();
		while (server.Stream.DataAvailable) sent.Add(server.Next());
		return sent;
	}

	static CardMsg C(Figure figure, Suit suit) => new CardMsg { figure = figure, suite = suit };

	static Container Started(int seat) => new Container { turnstartedMsg = new TurnStarted { userId = seat == 0 ? Me : -seat, seat = seat } };
	static Container Ended(int seat) => new Container { turnendedMsg = new TurnEnded { userId = seat == 0 ? Me : -seat, seat = seat } };
	static Container Played(int seat, CardMsg card) => new Container { playerplayedcardMsg = new PlayerPlayedCard { userId = seat == 0 ? Me : -seat, seat = seat, card = card } };

	// Game start with the given hand for seat 0, the deal animation run to its end, the type set.
	void Dealt(GameType type, params CardMsg[] hand)
	{
		CardsDealt own = new CardsDealt { dealingRound = 0 };
		own.card.AddRange(hand);
		Play(new Container { tableopenedMsg = new TableOpened() },
			new Container { gamestartedMsg = new GameStarted { dealer = 3, gameId = "g1" } },
			new Container { cardsdealtMsg = own },
			new Container { cardsdealtMsg = new CardsDealt { dealingRound = 0 } },
			new Container { gametypeselectedMsg = new GameTypeSelected { type = type } },
			new Container { startplayingMsg = new StartPlaying() });
		EngineLoop.Run(7);
	}

	static CardsManager Cards => Find<CardsManager>();

	static List<GameCard> Hand() =>
		Enumerable.Range(0, Cards.PlayersCardsContainers[0].childCount).Select(i => Cards.PlayersCardsContainers[0].GetChild(i).GetComponent<GameCard>()).ToList();

	// Enabled cards are shown in their own colour, the others greyed.
	static string Enabled() => string.Join(" ", Hand().Where(c => c.InstalledImage.color == Color.white).Select(c => c.ToString()));

	static readonly CardMsg[] complexHand =
	{
		C(Figure.QUEEN, Suit.SPADES), C(Figure.KING, Suit.HEARTS), C(Figure.KING, Suit.SPADES), C(Figure.QUEEN, Suit.HEARTS),
		C(Figure.TWO, Suit.CLUBS), C(Figure.FIVE, Suit.DIAMONDS), C(Figure.ACE, Suit.SPADES), C(Figure.THREE, Suit.HEARTS),
		C(Figure.KING, Suit.DIAMONDS), C(Figure.NINE, Suit.CLUBS), C(Figure.TEN, Suit.HEARTS), C(Figure.FOUR, Suit.SPADES),
		C(Figure.SEVEN, Suit.DIAMONDS),
	};

	// The complex type: only queens and K♥ can be doubled, a doubled card goes in front
	// of its player; then only the led suit may be played, the played card lands in the trick, the
	// trick goes to its winner and the scores show.
	[Fact]
	public void Complex_DoubleAQueen_ThenFollowTheLedSuit()
	{
		try
		{
			AtTable();
			Dealt(GameType.COM, complexHand);
			Assert.Equal("13_0 12_0 10_0 3_0 14_2 13_2 12_2 4_2 13_1 7_1 5_1 9_3 2_3", string.Join(" ", Hand()));

			Play(new Container { startdoublingMsg = new StartDoubling() });
			Assert.Equal("13_0 12_0 12_2", Enabled());
			Sent();
			EngineLoop.Drag(Hand().Single(c => c.ToString() == "13_2").gameObject, 0, 200);
			Assert.DoesNotContain(Sent(), c => c.userwantstodoubleMsg != null);
			GameCard queen = Hand().Single(c => c.ToString() == "12_2");
			EngineLoop.Drag(queen.gameObject, 0, 200);
			CardMsg doubled = Receive(c => c.userwantstodoubleMsg).card;
			Assert.Equal((Figure.QUEEN, Suit.SPADES), (doubled.figure, doubled.suite));
			Play(new Container { userdoubledMsg = new UserDoubled { seat = 0, card = doubled } },
				new Container { userdoubledMsg = new UserDoubled { seat = 2, card = C(Figure.QUEEN, Suit.CLUBS) } });
			EngineLoop.Run(2);
			Assert.Equal(new Vector3(-420, -45, 0), queen.transform.localPosition);
			GameCard robotQueen = Enumerable.Range(0, Cards.PlayersCardsContainers[2].childCount)
				.Select(i => Cards.PlayersCardsContainers[2].GetChild(i).GetComponent<GameCard>()).Single(c => c != null);
			Assert.Equal("12_3", robotQueen.ToString());
			Assert.Equal(13, Cards.PlayersCardsContainers[2].childCount);

			Play(new Container { enddoublingMsg = new EndDoubling() }, new Container { roundstartedMsg = new RoundStarted() },
				Started(1), Played(1, C(Figure.FIVE, Suit.SPADES)), Ended(1), Started(2), Played(2, C(Figure.QUEEN, Suit.CLUBS)), Ended(2),
				Started(3), Played(3, C(Figure.SIX, Suit.SPADES)), Ended(3), Started(0));
			// The doubled queen is played from the table, not from the 12 backs of the hand.
			Assert.Equal(12, Cards.PlayersCardsContainers[2].childCount);
			// The other hands are fans of backs centred on the seat, also with an even count.
			List<BaseCard> backs = Enumerable.Range(0, 12).Select(i => Cards.PlayersCardsContainers[1].GetChild(i).GetComponent<BaseCard>()).ToList();
			Assert.Equal(55f, backs[0].RTarget, 3);
			Assert.Equal(-55f, backs[11].RTarget, 3);
			Assert.Equal("12_2 14_2 13_2 4_2", Enabled());
			// A card pressed and let go stands out until a press off the cards puts it back.
			GameCard ace = Hand().Single(c => c.ToString() == "14_2");
			EngineLoop.PointerDown(ace.gameObject);
			EngineLoop.PointerUp();
			EngineLoop.Run(0.5f);
			Assert.Equal(ace.TargetLocalPosition.y + 40, ace.transform.localPosition.y);
			EngineLoop.PointerDown(null);
			EngineLoop.PointerUp();
			EngineLoop.Run(0.5f);
			Assert.Equal(ace.TargetLocalPosition, ace.transform.localPosition);
			Sent();
			EngineLoop.Drag(Hand().Single(c => c.ToString() == "13_0").gameObject, 0, 200);
			Assert.DoesNotContain(Sent(), c => c.playerwantsplaycardMsg != null);
			EngineLoop.Drag(ace.gameObject, 0, 200);
			CardMsg card = Receive(c => c.playerwantsplaycardMsg).card;
			Assert.Equal((Figure.ACE, Suit.SPADES), (card.figure, card.suite));
			Assert.DoesNotContain(ace, Hand());

			Play(Played(0, card), Ended(0));
			Assert.Same(Cards.TableCardsContainer.transform, ace.transform.parent);
			RoundEnded ended = new RoundEnded { collectorSeat = 0 };
			ended.scores.AddRange(new[] { -90, 0, 0, 0 });
			Play(new Container { roundendedMsg = ended });
			Assert.Equal("-90", Find<TableController>().PlayersViews[0].ScoreValue.text);
			EngineLoop.Run(1);
			Assert.Same(Cards.GameCardsContainerTranform, ace.transform.parent);
			Assert.Same(Cards.GameCardsContainerTranform, robotQueen.transform.parent);
		}
		finally
		{
			Leave();
		}
	}

	// Entering a running complex game: a seat's doubled card lies in front of it and its backs are the
	// cards it holds less that one; the trick's cards are on the table.
	[Fact]
	public void RunningTable_DoubledAndTrickCardsShown_BacksLessTheDoubled()
	{
		try
		{
			AtTable(table =>
			{
				table.isClosed = false;
				table.gameType = GameType.COM;
				table.player.ForEach(p => p.numCards = 13);
				table.cards.Add(new TableCardMsg { seat = 1, card = C(Figure.FIVE, Suit.SPADES) });
				table.doubledCards.Add(new TableCardMsg { seat = 2, card = C(Figure.QUEEN, Suit.CLUBS) });
			});
			Transform seat2 = Cards.PlayersCardsContainers[2];
			Assert.Equal(12, seat2.Cast<Transform>().Count(c => c.GetComponent<BackCard>() != null));
			Assert.Equal("12_3", seat2.Cast<Transform>().Select(c => c.GetComponent<GameCard>()).Single(c => c != null).ToString());
			Assert.Equal(13, Cards.PlayersCardsContainers[1].childCount);
			Assert.Equal("5_2", Cards.TableCardsContainer.transform.Cast<Transform>().Single().GetComponent<GameCard>().ToString());
		}
		finally
		{
			Leave();
		}
	}

	static readonly CardMsg[] trixHand =
	{
		C(Figure.TWO, Suit.HEARTS), C(Figure.FOUR, Suit.HEARTS), C(Figure.TEN, Suit.HEARTS), C(Figure.QUEEN, Suit.HEARTS),
		C(Figure.THREE, Suit.SPADES), C(Figure.FIVE, Suit.SPADES), C(Figure.ACE, Suit.SPADES), C(Figure.NINE, Suit.DIAMONDS),
		C(Figure.KING, Suit.DIAMONDS), C(Figure.TWO, Suit.CLUBS), C(Figure.SIX, Suit.CLUBS), C(Figure.EIGHT, Suit.CLUBS),
		C(Figure.ACE, Suit.CLUBS),
	};

	// The Trix layout: with no jack and nothing laid out no card is legal: the pass
	// button shows and passes by itself after 3 s; the button passes too; a turn the server ends
	// first sends no pass. Laid-out cards go to their suit's column; the cards next to a run are legal.
	// The game's end clears the runs.
	[Fact]
	public void Trix_PassWhenNoCardIsLegal_AndPlayNextToTheRuns()
	{
		try
		{
			AtTable();
			Dealt(GameType.TRIX, trixHand);
			Play(new Container { roundstartedMsg = new RoundStarted() }, Started(0));
			Assert.Equal("", Enabled());
			Assert.True(Cards.PassButton.gameObject.activeSelf);
			Sent();
			EngineLoop.Run(3.1f);
			PlayerWantsPlayCard pass = Receive(c => c.playerwantsplaycardMsg);
			Assert.Null(pass.card);
			Assert.False(Cards.PassButton.gameObject.activeSelf);

			Play(Played(0, null), Ended(0), Started(0));
			Cards.TrixPass();
			Assert.Null(Receive(c => c.playerwantsplaycardMsg).card);

			// The server ends the turn (it stood the player up) before the automatic pass.
			Play(Played(0, null), Ended(0), Started(0));
			Assert.True(Cards.PassButton.gameObject.activeSelf);
			Play(Ended(0));
			Assert.False(Cards.PassButton.gameObject.activeSelf);
			EngineLoop.Run(3.1f);
			Assert.DoesNotContain(Sent(), c => c.playerwantsplaycardMsg != null);

			Play(Started(1), Played(1, C(Figure.JACK, Suit.HEARTS)), Ended(1), Started(2), Played(2, C(Figure.JACK, Suit.CLUBS)), Ended(2),
				Started(3), Played(3, C(Figure.TEN, Suit.CLUBS)), Ended(3), Started(0));
			TrixTable trix = Cards.TrixTablePanel;
			Assert.Equal(1, trix.SuitesCardsContainers[0].childCount);
			Assert.Equal(106f, trix.SuitesCardsContainers[0].GetChild(0).localPosition.y);
			Assert.Equal(2, trix.SuitesCardsContainers[3].childCount);
			Assert.Equal("12_0 10_0", Enabled());
			Assert.False(Cards.PassButton.gameObject.activeSelf);
			GameCard ten = Hand().Single(c => c.ToString() == "10_0");
			EngineLoop.Drag(ten.gameObject, 0, 200);
			CardMsg card = Receive(c => c.playerwantsplaycardMsg).card;
			Assert.Equal((Figure.TEN, Suit.HEARTS), (card.figure, card.suite));
			Play(Played(0, C(Figure.TEN, Suit.HEARTS)), Ended(0));
			Assert.Same(trix.SuitesCardsContainers[0], ten.transform.parent);
			Assert.Equal(85f, ten.transform.localPosition.y);

			// The game ends: the panel empties, and the next trix game judges its first card afresh.
			Play(new Container { gameendedMsg = new GameEnded() });
			EngineLoop.Run(1);
			Assert.All(trix.SuitesCardsContainers, suit => Assert.Equal(0, suit.childCount));
			Dealt(GameType.TRIX, trixHand);
			Play(new Container { roundstartedMsg = new RoundStarted() }, Started(0));
			Assert.Equal("", Enabled());
		}
		finally
		{
			Leave();
		}
	}

	// The other winner is paid, then the player: the chip label shows the win alone (not
	// the bids before it), the win popup shows experience and chips; a level-up counts a gift;
	// the game's end shows the share panel for 3 s.
	[Fact]
	public void Results_WinnersPaid_WinPopup_LevelUp_SharePanel()
	{
		try
		{
			AtTable();
			int gifts = ExperienceManager.GameGiftsCount;
			Play(new Container { gamblingroundstartedMsg = new GamblingRoundStarted() },
				new Container { playerplacedbidMsg = new PlayerPlacedBid { userId = Me, seat = 0, type = BidType.RAISE, amount = 500, total = 500 } },
				new Container { playerplacedbidMsg = new PlayerPlacedBid { userId = -1, seat = 1, type = BidType.CALL, amount = 500, total = 500 } },
				new Container { usergainedexperienceMsg = new UserGainedExperience { points = 30, expFactor = 1 } },
				new Container { usersteppedalevelMsg = new UserSteppedALevel { newLevel = 2 } });
			Assert.Equal(gifts + 1, ExperienceManager.GameGiftsCount);
			FinalTotalWinnersMsg winners = new FinalTotalWinnersMsg();
			winners.winners.Add(new FinalWins { amount = 2000, experiencePoints = 30, winner = new WinnerMsg { userId = -1, seat = 1, userChips = 41500, tableChips = 41500 } });
			winners.winners.Add(new FinalWins { amount = 2000, experiencePoints = 30, winner = new WinnerMsg { userId = Me, seat = 0, userChips = 51500, tableChips = 51500 } });
			Play(new Container { finaltotalwinnersmsgMsg = winners });
			TableController table = Find<TableController>();
			EngineLoop.Run(1);
			Assert.Equal("2 K", table.PotView.BidViews[1].Amount.text);
			EngineLoop.Run(1);
			Assert.Equal("2 K", table.PotView.BidViews[0].Amount.text);
			Assert.True(table.ResultPopup.gameObject.activeSelf);
			Assert.Equal("ربحت", table.ResultPopup.Title.text);
			Assert.Equal("30", table.ResultPopup.WinningExperience.text);
			Assert.Equal("2 K", table.ResultPopup.WinningChips.text);

			Play(new Container { gameendedMsg = new GameEnded() });
			Assert.False(table.ResultPopup.gameObject.activeSelf);
			Assert.True(table.ShareWin.gameObject.activeSelf);
			Assert.Equal("41.5 K", table.PlayersViews[1].ChipsCount.text);
			Assert.Equal("51.5 K", table.PlayersViews[0].ChipsCount.text);
			EngineLoop.Run(3.1f);
			Assert.False(table.ShareWin.gameObject.activeSelf);
		}
		finally
		{
			Leave();
		}
	}

	// A line is cut at 128 characters, an empty one sends nothing; a seat's message shows in
	// its bubble, a watcher's as a line with its name that goes after 3 s; with chat off nothing shows.
	[Fact]
	public void Chat_SendCut_BubblesBySeat_LinesByName_Off()
	{
		try
		{
			AtTable();
			ChatInput chat = Find<ChatInput>();
			// The 3 s the line panel starts with run out first.
			EngineLoop.Run(3);
			chat.chatInput.text = "";
			chat.SubmitMessage();
			chat.chatInput.text = new string('a', 200);
			chat.SubmitMessage();
			Assert.Equal(new string('a', 128), Receive(c => c.chatmsgMsg).message);
			Assert.Equal("", chat.chatInput.text);

			Play(new Container { chatmsgMsg = new ChatMsg { playerSeat = 2, playerName = "Robot", message = "hi" } });
			ChatBubble bubble = Resources.FindObjectsOfTypeAll<ChatBubble>().Single(b => b.seat == 2);
			Assert.True(bubble.gameObject.activeSelf);
			Assert.Equal("hi", bubble.textToShow.text);
			Assert.False(Resources.FindObjectsOfTypeAll<ChatBubble>().Single(b => b.seat == 1).gameObject.activeSelf);

			Play(new Container { chatmsgMsg = new ChatMsg { playerSeat = -1, playerName = "Sam", message = "watching" } });
			Assert.True(chat.externalChatPanel.gameObject.activeSelf);
			Assert.Equal("Sam : watching", chat.externalChatText.text);
			// Each line adds 3 s to the time left.
			EngineLoop.Run(3.2f);
			Assert.False(chat.externalChatPanel.gameObject.activeSelf);
			EngineLoop.Run(2.3f);
			Assert.False(bubble.gameObject.activeSelf);

			// A seat that is empty here: the line shows without a name.
			Play(new Container { playerlefttableMsg = new PlayerLeftTable { seat = 3, reason = LeaveTableReasons.USER_REQUEST } },
				new Container { chatmsgMsg = new ChatMsg { playerSeat = 3, message = "bye" } });
			Assert.Equal("bye", chat.externalChatText.text);

			chat.DisableChat();
			Play(new Container { chatmsgMsg = new ChatMsg { playerSeat = 2, message = "off" } },
				new Container { chatmsgMsg = new ChatMsg { playerSeat = -1, playerName = "Sam", message = "off" } });
			Assert.False(bubble.gameObject.activeSelf);
			Assert.False(chat.externalChatPanel.gameObject.activeSelf);
			chat.EnableChat();
			Play(new Container { chatmsgMsg = new ChatMsg { playerSeat = 2, message = "on" } });
			Assert.Equal("on", bubble.textToShow.text);
		}
		finally
		{
			Brain.Instance.chatEnabled = true;
			Leave();
		}
	}

	// Another player leaves (the seat empties); kicked out of the table → lobby; leaving from
	// the settings menu tells the server and goes to the lobby.
	[Fact]
	public void Leave_OtherPlayerLeaves_KickedOut_LeaveFromMenu()
	{
		try
		{
			AtTable();
			Play(new Container { playerlefttableMsg = new PlayerLeftTable { seat = 2, reason = LeaveTableReasons.USER_REQUEST } });
			Assert.Null(Brain.Instance.GetPlayers()[2]);
			Assert.False(Find<TableController>().PlayersViews[2].PlayerDataPanel.activeSelf);

			Play(new Container { kickoutspectatorsMsg = new KickoutSpectators() });
			Assert.Equal(GameConstants.MAIN_SCENE, SceneManager.GetActiveScene().buildIndex);

			Send(new Container { joinedtableMsg = new JoinedTable { table = new TableMsg { Id = "T2", tableType = TableType.COMPLEX, isClosed = true } } });
			Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.PLAYING_SCENE, 20));
			Sent();
			Find<SettingsMenu>().LeaveTable();
			Assert.NotNull(Receive(c => c.leavetableMsg));
			EngineLoop.Run(0.1f);
			Assert.Equal(GameConstants.MAIN_SCENE, SceneManager.GetActiveScene().buildIndex);
		}
		finally
		{
			Leave();
		}
	}

	// A played card plays its clip; with sound off (the setting the menu toggles) nothing plays.
	[Fact]
	public void Sounds_PlayForTableEvents_NoneWhenOff()
	{
		try
		{
			AtTable();
			SoundManager sounds = Find<SoundManager>();
			Play(Played(1, null));
			Assert.Equal("Pass", sounds.GetComponents<AudioSource>().Single(s => !s.loop).clip.name);
			Find<SettingsMenu>().ToggleMusicSetting();
			Assert.Equal(0, PlayerPrefs.GetInt("SoundStatus", 1));
			foreach (AudioSource source in sounds.GetComponents<AudioSource>()) source.Stop();
			Play(Played(1, C(Figure.TWO, Suit.HEARTS)), new Container { chatmsgMsg = new ChatMsg { playerSeat = 1, message = "x" } });
			Assert.DoesNotContain(sounds.GetComponents<AudioSource>(), s => s.isPlaying);
			Find<SettingsMenu>().ToggleMusicSetting();
		}
		finally
		{
			Leave();
		}
	}
}
