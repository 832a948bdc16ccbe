// Stand-in for the game's table server: tables, seats, robot players and games, one after another, driven from what the seated clients send.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ProtoBuf;
using com.galbetor.trix.protocol;

namespace GameServer
{
	class Seat
	{
		/// <summary>Null for a robot.</summary>
		public User User;
		/// <summary>Null for robots and made-up friends: the server plays for them.</summary>
		public Session Session;
		public int UserId;
		public long FbId;
		public string Name;
		public long TableChips;
		public bool InGame;
		public bool Folded;
		public long Bet;
		public List<CardMsg> Hand = new List<CardMsg>();
		public List<CardMsg> Doubled = new List<CardMsg>();
	}

	class Table
	{
		public string Id;
		public TableType Type;
		public int Blind;
		public bool Vip;
		public int BaseRobots;
		public readonly Seat[] Seats = new Seat[4];
		public readonly List<Session> Watchers = new List<Session>();
		/// <summary>True while the game loop runs (from the first sitting until nobody human is seated).</summary>
		public bool Running;
		/// <summary>True from TableOpened to GameEnded.</summary>
		public bool InGame;
		public TableState State = TableState.IDLE;
		public GameType GameType;
		public long Pot;
		public int Dealer = -1;
		public int Games;
		public bool Doubling;
		/// <summary>Cards on the table: the current trick, or every card laid out in a trix game.</summary>
		public readonly List<TableCardMsg> Cards = new List<TableCardMsg>();
		public List<CardMsg> Deck = new List<CardMsg>();
		public int PendingSeat = -1;
		public Type PendingKind;
		public TaskCompletionSource<object> Pending;
		public readonly Random Random = new Random();
	}

	static class Tables
	{
		static readonly List<Table> all = new List<Table>();
		static int nextRobotId = 1;

		class GameAborted : Exception { }

		public static void Create()
		{
			Blinds[] blinds = (Blinds[])Enum.GetValues(typeof(Blinds));
			foreach (TableType type in new[] { TableType.COMPLEX, TableType.BALOOT })
			{
				for (int b = 0; b < blinds.Length; b++)
				{
					for (int n = 0; n < 3; n++)
					{
						Table table = new Table
						{
							Id = (type == TableType.COMPLEX ? "T" : "B") + (int)blinds[b] + "-" + (n + 1),
							Type = type, Blind = (int)blinds[b], Vip = n == 2, BaseRobots = (b + 2 * n + (int)type) % 4
						};
						for (int seat = 1; seat <= table.BaseRobots; seat++)
						{
							table.Seats[seat] = Robot(table);
						}
						all.Add(table);
					}
				}
			}
		}

		static Seat Robot(Table table)
		{
			int id = nextRobotId++;
			long chips = table.Blind * 40L;
			return new Seat { UserId = -id, FbId = -1000, Name = "Robot " + id, TableChips = chips };
		}

		public static int RobotCount()
		{
			return all.Sum(t => t.Seats.Count(s => s != null && s.User == null));
		}

		static int Players(Table table)
		{
			return table.Seats.Count(s => s != null);
		}

		static int SeatOf(Table table, Session session)
		{
			return Array.FindIndex(table.Seats, s => s != null && s.Session == session);
		}

		static bool IsVip(User user)
		{
			return user.VipUntilMs > State.NowMs();
		}

		static void Broadcast(Table table, IExtensible message)
		{
			foreach (Session watcher in table.Watchers.ToList())
			{
				watcher.Send(message);
			}
		}

		static PlayerMsg PlayerJson(Table table, int seat)
		{
			Seat s = table.Seats[seat];
			return new PlayerMsg
			{
				userId = s.UserId, playerName = s.Name, chipCount = s.TableChips, numCards = s.Hand.Count, seat = seat,
				fbID = s.FbId, tableChips = s.TableChips, didFold = s.Folded, tableType = table.Type, tableId = table.Id,
				gamesPlayed = s.User != null ? s.User.GamesPlayed : 0, gamesWon = s.User != null ? s.User.GamesWon : 0
			};
		}

		static TableMsg TableJson(Table table, bool detailed)
		{
			TableMsg msg = new TableMsg
			{
				Id = table.Id, blind = table.Blind, tableType = table.Type, isClosed = !table.InGame, numPlayers = Players(table),
				isVIP = table.Vip, tableState = table.State
			};
			if (detailed)
			{
				msg.potAmount = table.Pot;
				if (table.InGame) msg.gameType = table.GameType;
				for (int seat = 0; seat < 4; seat++)
				{
					if (table.Seats[seat] == null) continue;
					msg.player.Add(PlayerJson(table, seat));
					msg.doubledCards.AddRange(table.Seats[seat].Doubled.Select(c => new TableCardMsg { card = c, seat = seat }));
				}
				msg.cards.AddRange(table.Cards);
			}
			return msg;
		}

		// QueryTables → AvailableTables filtered by blind, table type and VIP / normal / all.
		public static void Query(Session session, QueryTables query)
		{
			if (Enum.IsDefined(query.tableType)) session.User.LatestGamePlayed = (int)query.tableType;
			AvailableTables answer = new AvailableTables();
			answer.tables.AddRange(all.Where(t => t.Blind == (int)query.blind && t.Type == query.tableType
				&& (query.queryTableType == QueryTableType.ALL || t.Vip == (query.queryTableType == QueryTableType.VIP)))
				.Select(t => TableJson(t, false)));
			session.Send(answer);
		}

		// PlayNow → the fullest free table of that type the user can pay the blind of, at most a tenth of the chips.
		public static void PlayNow(Session session, PlayNow request)
		{
			User user = session.User;
			if (Enum.IsDefined(request.tableType)) user.LatestGamePlayed = (int)request.tableType;
			Table table = all.Where(t => t.Type == request.tableType && (!t.Vip || IsVip(user)) && !t.Running && Players(t) < 4
					&& (t.Blind * 10L <= user.Chips || t.Blind == (int)Blinds.BLIND_1000))
				.OrderByDescending(t => t.Blind).ThenByDescending(Players).FirstOrDefault();
			if (table == null)
			{
				session.Send(new GeneralError { message = "لا توجد طاولة متاحة الآن" });
				return;
			}
			Join(session, table.Id);
		}

		// PlayerWantJoinTableId → JoinedTable with the whole table (players, cards, state).
		public static void Join(Session session, string tableId)
		{
			Table table = all.FirstOrDefault(t => t.Id == tableId);
			if (table == null)
			{
				session.Send(new GeneralError { message = "الطاولة غير موجودة" });
				return;
			}
			if (table.Vip && !IsVip(session.User))
			{
				session.Send(new GeneralError { message = "يجب تفعيل الاشتراك بخدمه ال VIP" });
				return;
			}
			if (session.Table != null && session.Table != table)
			{
				Leave(session, LeaveTableReasons.USER_REQUEST, false);
			}
			session.Table = table;
			if (!table.Watchers.Contains(session)) table.Watchers.Add(session);
			session.Send(new JoinedTable { table = TableJson(table, true) });
		}

		// PlayerWantToSit → PlayerJoinedTable to the table (or SitdownError); the first sitting starts the games.
		public static void Sit(Session session, int seat)
		{
			Table table = session.Table;
			User user = session.User;
			SitdownFailType? error = null;
			if (table == null) error = SitdownFailType.TABLE_FULL;
			else if (SeatOf(table, session) >= 0) error = SitdownFailType.ALREADY_SEATED;
			else if (Players(table) == 4) error = SitdownFailType.TABLE_FULL;
			else if (seat < 0 || seat > 3 || table.Seats[seat] != null) error = SitdownFailType.SEAT_TAKEN;
			else if (user.Chips < table.Blind) error = SitdownFailType.NOT_ENOUGH_CHIPS;
			if (error != null)
			{
				session.Send(new SitdownError { error = error.Value });
				return;
			}
			table.Seats[seat] = new Seat
			{
				User = user, Session = session, UserId = user.Id, FbId = user.FbId, Name = user.Name, TableChips = user.Chips
			};
			user.TableId = table.Id;
			Broadcast(table, new PlayerJoinedTable { player = PlayerJson(table, seat) });
			if (!table.Running)
			{
				table.Running = true;
				Task.Run(() => RunGames(table));
			}
		}

		/// <summary>Seats a made-up friend at a free low table, so the friends bar has someone to join.</summary>
		public static void SeatFriend(User friend, int tableType)
		{
			Table table = all.FirstOrDefault(t => (int)t.Type == tableType && t.Blind == (int)Blinds.BLIND_1000 && !t.Vip && !t.Running && Players(t) < 4);
			if (table == null) return;
			int seat = Array.IndexOf(table.Seats, null);
			table.Seats[seat] = new Seat
			{
				User = friend, UserId = friend.Id, FbId = friend.FbId, Name = friend.Name, TableChips = friend.Chips
			};
			friend.TableId = table.Id;
			Broadcast(table, new PlayerJoinedTable { player = PlayerJson(table, seat) });
		}

		/// <summary>Leaving (or losing the connection): the seat is freed and the table told, the leaver too when asked.</summary>
		public static void Leave(Session session, LeaveTableReasons reason, bool tellLeaver)
		{
			Table table = session.Table;
			if (table == null) return;
			if (!tellLeaver) table.Watchers.Remove(session);
			StandUp(table, SeatOf(table, session), reason);
			table.Watchers.Remove(session);
			session.Table = null;
			session.User.TableId = null;
		}

		static void StandUp(Table table, int seat, LeaveTableReasons reason)
		{
			if (seat < 0) return;
			Broadcast(table, new PlayerLeftTable { seat = seat, reason = reason });
			if (table.Seats[seat].User != null && table.Seats[seat].Session != null) table.Seats[seat].User.TableId = null;
			table.Seats[seat] = null;
			if (table.PendingSeat == seat) table.Pending.TrySetResult(null);
		}

		/// <summary>A bid or card from the seat whose turn the game waits for; anything else is out of turn.</summary>
		public static void Answer(Session session, object message)
		{
			Table table = session.Table;
			if (table != null && table.Pending != null && table.PendingKind == message.GetType() && SeatOf(table, session) == table.PendingSeat)
			{
				table.Pending.TrySetResult(message);
				return;
			}
			Program.Log("TCP " + session.Name + " " + message.GetType().Name + " out of turn: ignored");
		}

		// UserWantsToDouble during the doubling period → UserDoubled to the table.
		public static void Double(Session session, CardMsg card)
		{
			Table table = session.Table;
			int seat = table == null ? -1 : SeatOf(table, session);
			if (seat < 0 || !table.Doubling || card == null || !Doublable(card) || !Holds(table.Seats[seat].Hand, card)
				|| Holds(table.Seats[seat].Doubled, card))
			{
				Program.Log("TCP " + session.Name + " double not accepted: ignored");
				return;
			}
			table.Seats[seat].Doubled.Add(card);
			Broadcast(table, new UserDoubled { seat = seat, card = card });
		}

		// ChatMsg → ChatMsg to the table with the sender's seat (-1 and the name for a watcher).
		public static void Chat(Session session, string message)
		{
			Table table = session.Table;
			if (table == null) return;
			Broadcast(table, new ChatMsg { playerSeat = SeatOf(table, session), playerName = session.User.Name, message = message });
		}

		static bool Doublable(CardMsg card)
		{
			return card.figure == Figure.QUEEN || (card.figure == Figure.KING && card.suite == Suit.HEARTS);
		}

		static bool Holds(List<CardMsg> cards, CardMsg card)
		{
			return cards.Any(c => c.figure == card.figure && c.suite == card.suite);
		}

		static bool Remove(List<CardMsg> cards, CardMsg card)
		{
			int index = cards.FindIndex(c => c.figure == card.figure && c.suite == card.suite);
			if (index >= 0) cards.RemoveAt(index);
			return index >= 0;
		}

		// ---- the game loop -------------------------------------------------------------------

		static bool HasHuman(Table table)
		{
			return table.Seats.Any(s => s != null && s.Session != null);
		}

		static async Task Pause(Table table, int ms)
		{
			await Task.Delay(ms);
			lock (State.Sync)
			{
				if (table.InGame && !table.Seats.Any(s => s != null && s.Session != null && s.InGame)) throw new GameAborted();
			}
		}

		static Task Step(Table table)
		{
			return Pause(table, Settings.StepMs);
		}

		static void Send(Table table, IExtensible message)
		{
			lock (State.Sync) Broadcast(table, message);
		}

		static async Task RunGames(Table table)
		{
			try
			{
				while (true)
				{
					await Task.Delay(Settings.StepMs);
					lock (State.Sync)
					{
						if (!HasHuman(table)) break;
					}
					// Robots take the free seats.
					for (int seat = 0; seat < 4; seat++)
					{
						lock (State.Sync)
						{
							if (table.Seats[seat] != null) continue;
							table.Seats[seat] = Robot(table);
							Broadcast(table, new PlayerJoinedTable { player = PlayerJson(table, seat) });
						}
						await Task.Delay(Settings.StepMs);
					}
					await PlayGame(table);
					if (Settings.NextGameSeconds <= 0) break;
					await Task.Delay(Settings.NextGameSeconds * 1000);
				}
			}
			catch (Exception e)
			{
				Program.Log("table " + table.Id + " game loop failed: " + e);
			}
			lock (State.Sync)
			{
				table.Running = false;
				if (HasHuman(table)) return;
				// Robots that came for the game leave again.
				for (int seat = 3; seat >= 0 && table.Seats.Count(s => s != null && s.User == null) > table.BaseRobots; seat--)
				{
					if (table.Seats[seat] != null && table.Seats[seat].User == null) StandUp(table, seat, LeaveTableReasons.BOT_PLAYER);
				}
				// Nobody plays here any more: the spectators are sent away.
				foreach (Session watcher in table.Watchers.ToList())
				{
					watcher.Send(new KickoutSpectators());
					watcher.Table = null;
				}
				table.Watchers.Clear();
			}
		}

		static GameType ChooseGameType(Table table)
		{
			if (Settings.GameType >= 0) return (GameType)Settings.GameType;
			GameType[] types = table.Type == TableType.COMPLEX
				? new[] { GameType.COM, GameType.TRIX }
				: new[] { GameType.SUN, GameType.HOKOMH, GameType.HOKOMS, GameType.HOKOMD, GameType.HOKOMC };
			return types[(table.Games - 1) % types.Length];
		}

		static async Task PlayGame(Table table)
		{
			DateTime dealt;
			int[] scores = new int[4];
			lock (State.Sync)
			{
				table.Games++;
				table.InGame = true;
				table.State = TableState.GAMBLING;
				table.GameType = ChooseGameType(table);
				table.Pot = 0;
				table.Cards.Clear();
				foreach (Seat s in table.Seats.Where(s => s != null))
				{
					s.InGame = true;
					s.Folded = false;
					s.Bet = 0;
					s.Hand.Clear();
					s.Doubled.Clear();
				}
				Broadcast(table, new TableOpened());
			}
			try
			{
				await Step(table);
				lock (State.Sync)
				{
					table.Dealer = (table.Dealer + 1) % 4;
					// The blinds come first: they stand at the seats, and GameStarted collects them into the pot.
					foreach (int seat in Order(table, table.Dealer + 1))
					{
						Seat s = table.Seats[seat];
						if (s == null || !s.InGame) continue;
						int blind = (int)Math.Min(table.Blind, s.TableChips);
						Pay(s, blind);
						table.Pot += blind;
						Broadcast(table, new CollectedBlind { userId = s.UserId, seat = seat, userChips = s.TableChips, amount = blind });
					}
					Broadcast(table, new GameStarted { dealer = table.Dealer, gameId = table.Id + "-" + table.Games });
				}
				await Step(table);
				dealt = Deal(table, 0);
				await Step(table);
				Send(table, new GameTypeSelected { type = table.GameType });
				// The client spins the game type badge for 31 frames of 0.02 to 0.05 s: about 1.6 s at 30 frames a second.
				await Pause(table, 2500);
				await Gamble(table);
				if (table.Type == TableType.BALOOT)
				{
					dealt = Deal(table, 1);
					await Step(table);
				}
				lock (State.Sync)
				{
					long tax = table.Blind >= (int)Blinds.BLIND_100000 ? table.Pot / 50 : 0;
					table.Pot -= tax;
					table.State = TableState.PLAYING;
					Broadcast(table, new StartPlaying { taxAmount = tax });
				}
				await Step(table);
				// Cards in the client's hand can be moved only once its deal animation is over.
				int wait = (int)(dealt - DateTime.Now).TotalMilliseconds;
				if (wait > 0) await Pause(table, wait);
				if (table.GameType == GameType.COM) await Doubling(table);
				await Tricks(table, scores);
				await Results(table, scores);
			}
			catch (GameAborted)
			{
				Program.Log("table " + table.Id + ": no player left in the game, game ended");
			}
			lock (State.Sync)
			{
				table.InGame = false;
				table.State = TableState.IDLE;
				table.Pot = 0;
				table.Cards.Clear();
				table.Doubling = false;
				foreach (Seat s in table.Seats.Where(s => s != null))
				{
					s.InGame = false;
					s.Folded = false;
					s.Hand.Clear();
					s.Doubled.Clear();
				}
				Broadcast(table, new GameEnded());
			}
			await Task.Delay(Settings.StepMs);
			lock (State.Sync)
			{
				Broadcast(table, new PrepareForNewGame());
				for (int seat = 0; seat < 4; seat++)
				{
					Seat s = table.Seats[seat];
					if (s == null || s.TableChips >= table.Blind) continue;
					if (s.User == null) s.TableChips = table.Blind * 40L;
					else StandUp(table, seat, LeaveTableReasons.NOT_ENOUGH_CHIPS_REMAINING);
				}
			}
		}

		static IEnumerable<int> Order(Table table, int first)
		{
			return Enumerable.Range(0, 4).Select(i => (first + i) % 4);
		}

		static void Pay(Seat s, long amount)
		{
			s.TableChips -= amount;
			if (s.User != null) s.User.Chips -= amount;
		}

		/// <summary>
		/// Shuffles and deals (Trix: 13 each of 52; Baloot: 5 then 3 each of 32): each player gets
		/// its own cards, then the table the empty deal that starts the animation. Returns when
		/// that animation will be over.
		/// </summary>
		static DateTime Deal(Table table, int round)
		{
			lock (State.Sync)
			{
				int perSeat = table.Type == TableType.BALOOT ? (round == 0 ? 5 : 3) : 13;
				if (round == 0)
				{
					int lowest = table.Type == TableType.BALOOT ? 7 : 2;
					List<CardMsg> deck = new List<CardMsg>();
					for (int suit = 0; suit < 4; suit++)
					{
						for (int figure = lowest; figure <= 14; figure++) deck.Add(new CardMsg { suite = (Suit)suit, figure = (Figure)figure });
					}
					table.Deck = deck.OrderBy(c => table.Random.Next()).ToList();
				}
				for (int seat = 0; seat < 4; seat++)
				{
					Seat s = table.Seats[seat];
					if (s == null || !s.InGame) continue;
					List<CardMsg> cards = table.Deck.Take(perSeat).ToList();
					table.Deck.RemoveRange(0, cards.Count);
					s.Hand.AddRange(cards);
					if (s.Session != null)
					{
						CardsDealt own = new CardsDealt { dealingRound = round };
						own.card.AddRange(cards);
						s.Session.Send(own);
					}
				}
				Broadcast(table, new CardsDealt { dealingRound = round });
				return DateTime.Now.AddSeconds(perSeat * 4 * 0.1 + 1.5);
			}
		}

		/// <summary>Waits for the answer of a seated player; a timeout stands the player up.</summary>
		static async Task<object> AwaitAnswer(Table table, int seat, Type kind)
		{
			TaskCompletionSource<object> pending = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
			lock (State.Sync)
			{
				table.PendingSeat = seat;
				table.PendingKind = kind;
				table.Pending = pending;
			}
			Task done = await Task.WhenAny(pending.Task, Task.Delay(Settings.TurnSeconds * 1000));
			lock (State.Sync)
			{
				table.PendingSeat = -1;
				table.Pending = null;
				if (done != pending.Task)
				{
					Program.Log("table " + table.Id + ": seat " + seat + " did not answer");
					StandUp(table, seat, LeaveTableReasons.NO_RESPONCE);
					return null;
				}
			}
			return pending.Task.Result;
		}

		static bool Playing(Seat s)
		{
			return s != null && s.InGame;
		}

		/// <summary>
		/// One gambling round: turns go round from the seat after the dealer until every player
		/// still in has answered the last raise. Robots check, call, or now and then raise by the
		/// blind; the seated client answers with PlayerWantsBid.
		/// </summary>
		static async Task Gamble(Table table)
		{
			long level = 0;
			HashSet<int> toAct;
			lock (State.Sync)
			{
				foreach (Seat s in table.Seats.Where(Playing)) s.Bet = 0;
				toAct = new HashSet<int>(Enumerable.Range(0, 4).Where(i => Playing(table.Seats[i]) && table.Seats[i].TableChips > 0));
				Broadcast(table, new GamblingRoundStarted());
			}
			await Step(table);
			bool robotRaised = false;
			for (int turn = 0; toAct.Count > 0 && turn < 40; turn++)
			{
				int seat = (table.Dealer + 1 + turn) % 4;
				if (!toAct.Contains(seat)) continue;
				Seat s;
				lock (State.Sync)
				{
					s = table.Seats[seat];
					if (!Playing(s) || s.Folded || table.Seats.Count(x => Playing(x) && !x.Folded) < 2)
					{
						toAct.Remove(seat);
						continue;
					}
					Broadcast(table, new GamblingTurnStarted { userId = s.UserId, seat = seat, bid = new TableBidMsg { amount = level - s.Bet } });
				}
				BidType type;
				long amount;
				if (s.Session != null)
				{
					PlayerWantsBid bid = (PlayerWantsBid)await AwaitAnswer(table, seat, typeof(PlayerWantsBid));
					if (bid == null)
					{
						toAct.Remove(seat);
						await Pause(table, 0);
						continue;
					}
					type = bid.bid == null ? BidType.CHECK : (BidType)bid.bid.type;
					amount = bid.bid == null ? 0 : bid.bid.amount;
				}
				else
				{
					await Step(table);
					long toCall = level - s.Bet;
					if (toCall == 0 && !robotRaised && s.TableChips > table.Blind && table.Random.Next(4) == 0)
					{
						type = BidType.RAISE;
						amount = table.Blind;
						robotRaised = true;
					}
					else if (toCall == 0) { type = BidType.CHECK; amount = 0; }
					else if (toCall >= s.TableChips) { type = BidType.ALLIN; amount = s.TableChips; }
					else { type = BidType.CALL; amount = toCall; }
				}
				lock (State.Sync)
				{
					if (type == BidType.FOLD)
					{
						s.Folded = true;
						amount = 0;
					}
					amount = Math.Max(0, Math.Min(amount, s.TableChips));
					Pay(s, amount);
					s.Bet += amount;
					table.Pot += amount;
					toAct.Remove(seat);
					if (s.Bet > level)
					{
						level = s.Bet;
						toAct = new HashSet<int>(Enumerable.Range(0, 4).Where(i => i != seat && Playing(table.Seats[i]) && !table.Seats[i].Folded && table.Seats[i].TableChips > 0));
					}
					Broadcast(table, new PlayerPlacedBid { userId = s.UserId, seat = seat, type = type, amount = amount, total = level });
					Broadcast(table, new GamblingTurnEnded { userId = s.UserId, seat = seat });
				}
				await Step(table);
			}
			Send(table, new GamblingRoundEnded());
			await Step(table);
		}

		/// <summary>
		/// Complex game: robots double some of their queens and K♥ at once; the seated client may
		/// double its own until the period ends (or it has doubled all it can).
		/// </summary>
		static async Task Doubling(Table table)
		{
			List<(int, CardMsg)> robotDoubles = new List<(int, CardMsg)>();
			lock (State.Sync)
			{
				table.Doubling = true;
				Broadcast(table, new StartDoubling());
				for (int seat = 0; seat < 4; seat++)
				{
					Seat s = table.Seats[seat];
					if (!Playing(s) || s.Session != null) continue;
					robotDoubles.AddRange(s.Hand.Where(c => Doublable(c) && table.Random.Next(2) == 0).Select(c => (seat, c)));
				}
			}
			foreach ((int seat, CardMsg card) in robotDoubles)
			{
				await Step(table);
				lock (State.Sync)
				{
					if (!Playing(table.Seats[seat])) continue;
					table.Seats[seat].Doubled.Add(card);
					Broadcast(table, new UserDoubled { seat = seat, card = card });
				}
			}
			DateTime end = DateTime.Now.AddSeconds(Settings.DoublingSeconds);
			while (DateTime.Now < end)
			{
				await Pause(table, 200);
				lock (State.Sync)
				{
					if (table.Seats.Where(s => Playing(s) && s.Session != null).All(s => s.Hand.Where(Doublable).All(c => Holds(s.Doubled, c)))) break;
				}
			}
			await Step(table);
			lock (State.Sync)
			{
				table.Doubling = false;
				Broadcast(table, new EndDoubling());
			}
			await Step(table);
		}

		static int Trump(GameType type)
		{
			switch (type)
			{
				case GameType.HOKOMC: return (int)Suit.DIAMONDS;
				case GameType.HOKOMD: return (int)Suit.HEARTS;
				case GameType.HOKOMH: return (int)Suit.CLUBS;
				case GameType.HOKOMS: return (int)Suit.SPADES;
			}
			return -1;
		}

		/// <summary>Strength of a card in a trick: trumps above the led suit, other suits nothing.</summary>
		static int Strength(Table table, CardMsg card, int led)
		{
			int figure = (int)card.figure;
			int trump = Trump(table.GameType);
			if ((int)card.suite == trump) return 100 + Array.IndexOf(new[] { 7, 8, 12, 13, 10, 14, 9, 11 }, figure);
			if ((int)card.suite != led) return -1;
			return table.Type == TableType.BALOOT ? Array.IndexOf(new[] { 7, 8, 9, 11, 12, 13, 10, 14 }, figure) : figure;
		}

		static int Points(Table table, CardMsg card)
		{
			int figure = (int)card.figure;
			if (table.GameType == GameType.COM)
			{
				int doubled = table.Seats.Any(s => s != null && Holds(s.Doubled, card)) ? 2 : 1;
				if (figure == 13 && card.suite == Suit.HEARTS) return -75 * doubled;
				if (figure == 12) return -25 * doubled;
				return card.suite == Suit.DIAMONDS ? -10 : 0;
			}
			if ((int)card.suite == Trump(table.GameType) && (figure == 11 || figure == 9)) return figure == 11 ? 20 : 14;
			switch (figure)
			{
				case 14: return 11;
				case 10: return 10;
				case 13: return 4;
				case 12: return 3;
				case 11: return 2;
			}
			return 0;
		}

		/// <summary>
		/// A robot's card: in trix a jack or a card next to its suit's row (none: pass); otherwise
		/// the led suit if it has one (a trump in a hokom game when it has none), its lowest card when leading.
		/// </summary>
		static CardMsg RobotCard(Table table, Seat s, int led, int[] trixLow, int[] trixHigh)
		{
			if (table.GameType == GameType.TRIX)
			{
				return s.Hand.FirstOrDefault(c => (int)c.figure == 11 || (trixLow[(int)c.suite] - 1 == (int)c.figure) || trixHigh[(int)c.suite] + 1 == (int)c.figure);
			}
			List<CardMsg> choice = s.Hand.Where(c => (int)c.suite == led).ToList();
			if (choice.Count == 0) choice = s.Hand.Where(c => (int)c.suite == Trump(table.GameType)).ToList();
			if (choice.Count == 0) choice = s.Hand;
			return choice.OrderBy(c => Strength(table, c, (int)c.suite)).ThenBy(c => table.Random.Next()).FirstOrDefault();
		}

		static async Task Tricks(Table table, int[] scores)
		{
			int[] trixLow = { -1, -1, -1, -1 };
			int[] trixHigh = { -1, -1, -1, -1 };
			int leader = (table.Dealer + 1) % 4;
			int handSize = table.Type == TableType.BALOOT ? 8 : 13;
			int rounds = Settings.Rounds > 0 ? Math.Min(Settings.Rounds, handSize) : handSize;
			for (int round = 0; round < rounds; round++)
			{
				Send(table, new RoundStarted());
				await Step(table);
				List<(int, CardMsg)> trick = new List<(int, CardMsg)>();
				int led = -1;
				foreach (int seat in Order(table, leader))
				{
					Seat s;
					lock (State.Sync)
					{
						s = table.Seats[seat];
						if (!Playing(s)) continue;
						Broadcast(table, new TurnStarted { userId = s.UserId, seat = seat });
					}
					CardMsg card;
					if (s.Session != null)
					{
						PlayerWantsPlayCard play = (PlayerWantsPlayCard)await AwaitAnswer(table, seat, typeof(PlayerWantsPlayCard));
						if (play == null)
						{
							await Pause(table, 0);
							continue;
						}
						card = play.card;
					}
					else
					{
						await Step(table);
						lock (State.Sync) card = RobotCard(table, s, led, trixLow, trixHigh);
					}
					lock (State.Sync)
					{
						if (card != null)
						{
							Remove(s.Hand, card);
							if (led < 0) led = (int)card.suite;
							trick.Add((seat, card));
							int suit = (int)card.suite;
							if (trixLow[suit] < 0 || (int)card.figure < trixLow[suit]) trixLow[suit] = (int)card.figure;
							if ((int)card.figure > trixHigh[suit]) trixHigh[suit] = (int)card.figure;
							table.Cards.Add(new TableCardMsg { card = card, seat = seat });
							if (table.GameType == GameType.TRIX) scores[seat] += 10;
						}
						Broadcast(table, new PlayerPlayedCard { userId = s.UserId, seat = seat, card = card });
						Broadcast(table, new TurnEnded { userId = s.UserId, seat = seat });
					}
					await Step(table);
				}
				lock (State.Sync)
				{
					int collector = leader;
					if (table.GameType != GameType.TRIX && trick.Count > 0)
					{
						collector = trick.OrderByDescending(t => Strength(table, t.Item2, led)).First().Item1;
						int points = table.GameType == GameType.COM ? -15 : 0;
						foreach (var (_, card) in trick) points += Points(table, card);
						scores[collector] += points;
						leader = collector;
						table.Cards.Clear();
					}
					// The trick is counted with its doubled cards; then they are doubled no more.
					foreach (var (seat, card) in trick) if (table.Seats[seat] != null) Remove(table.Seats[seat].Doubled, card);
					RoundEnded ended = new RoundEnded { collectorSeat = collector };
					ended.tableCards.AddRange(trick.Select(t => t.Item2));
					ended.scores.AddRange(scores);
					Broadcast(table, ended);
				}
				// The client gathers and fades the trick for about 0.7 s before the next card may land.
				await Pause(table, Math.Max(1200, Settings.StepMs));
			}
		}

		/// <summary>
		/// The best score among the players who did not fold takes the pot; each seated client is
		/// told its experience (and level-up), then the table gets the winners.
		/// </summary>
		static async Task Results(Table table, int[] scores)
		{
			int winnersCount;
			lock (State.Sync)
			{
				table.State = TableState.RESULTS;
				List<int> inGame = Enumerable.Range(0, 4).Where(i => Playing(table.Seats[i])).ToList();
				List<int> contenders = inGame.Where(i => !table.Seats[i].Folded).ToList();
				if (contenders.Count == 0) contenders = inGame;
				int best = contenders.Max(i => scores[i]);
				List<int> winners = contenders.Where(i => scores[i] == best).ToList();
				long share = table.Pot / winners.Count;
				int expFactor = Array.IndexOf((Blinds[])Enum.GetValues(typeof(Blinds)), (Blinds)table.Blind) + 1;
				FinalTotalWinnersMsg final = new FinalTotalWinnersMsg();
				foreach (int seat in inGame)
				{
					Seat s = table.Seats[seat];
					bool won = winners.Contains(seat);
					if (won)
					{
						s.TableChips += share;
					}
					int points = 10 + (won ? 20 : 0);
					User user = s.User;
					if (user != null)
					{
						if (won) user.Chips += share;
						user.GamesPlayed++;
						if (won) user.GamesWon++;
						if (won) user.BiggestWin = Math.Max(user.BiggestWin, share);
						if (user.JoinedCompetition) user.CompetitionScore = Math.Max(0, user.CompetitionScore) + points * expFactor;
						int gameId = (int)table.Type;
						if (s.Session != null)
						{
							int newLevel = State.AddExperience(user, gameId, points * expFactor);
							s.Session.Send(new UserGainedExperience { points = points, expFactor = expFactor });
							if (newLevel > 0) s.Session.Send(new UserSteppedALevel { newLevel = newLevel });
						}
					}
					if (won)
					{
						final.winners.Add(new FinalWins
						{
							amount = share, experiencePoints = points * expFactor,
							winner = new WinnerMsg { userId = s.UserId, seat = seat, userChips = s.TableChips, tableChips = s.TableChips }
						});
					}
				}
				table.Pot = 0;
				Broadcast(table, final);
				winnersCount = winners.Count;
			}
			// Chips fly to each winner 0.7 s apart, then the result popup shows.
			await Task.Delay(winnersCount * 700 + 2500);
		}
	}
}
