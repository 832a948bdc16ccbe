// Stand-in for the game's servers: the small in-memory state (users, gifts, store, packages, competition) behind REST and socket.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServer
{
	class Experience
	{
		public int GameId;
		public int Points;
		public int Level = 1;
	}

	class PurchasedItem
	{
		public int Id;
		public int ItemId;
		public string Type;
		public bool InUse;
	}

	class User
	{
		public int Id;
		public string Token;
		public long FbId;
		public string Name;
		public long Chips;
		public int Diamonds;
		public bool NewUser = true;
		public long LastLogin;
		public DateTime LastBonusDay = DateTime.MinValue;
		public int ConsecutiveLoginDays;
		public int BonusGiftId = -1;
		public int GamesPlayed;
		public int GamesWon;
		public long BiggestWin;
		public string Country = "";
		public int LatestGamePlayed = 1;
		public bool JoinedCompetition;
		public int CompetitionScore = -1;
		public long VipUntilMs;
		public Dictionary<int, Experience> Experiences = new Dictionary<int, Experience>();
		public List<PurchasedItem> Items = new List<PurchasedItem>();
		/// <summary>Friends the server made up for an unknown Facebook id; they never connect.</summary>
		public bool Simulated;
		public bool SimulatedOnline;
		/// <summary>Table the user reported (REST userJoinedTable) or sits at.</summary>
		public string TableId;
		public long ActivityTime;
	}

	class GameGift
	{
		public int Id;
		public int UserId;
		public int GameId;
		public int ObjectInfoId;
		public int BonusChips;
		public int BonusDiamonds;
		public string Type;
	}

	class FriendGift
	{
		public string FromFbId;
		public string ToFbId;
		public string RequestId;
		public long SendTime;
		public bool Collected;
	}

	class StoreItem
	{
		public int Id;
		public string Name;
		public long Price;
		public string Type;
	}

	class Package
	{
		public string ItemId;
		public string Title;
		public double Price;
		/// <summary>The chips a chips package gives (its price is in diamonds); diamond and VIP packages are only listed, as receipts are refused.</summary>
		public long Amount;
	}

	static class State
	{
		public static readonly object Sync = new object();

		public const long NEW_USER_CHIPS = 50000;
		public const int NEW_USER_DIAMONDS = 20;
		public const int DAILY_BONUS_MAX = 1000;
		public const int FRIEND_GIFT_CHIPS = 1000;
		public const int MOBILE_LOGIN_CHIPS = 2000;
		public const long COMPETITION_FEE = 5000;

		public static readonly List<User> Users = new List<User>();
		public static readonly List<GameGift> GameGifts = new List<GameGift>();
		public static readonly List<FriendGift> FriendGifts = new List<FriendGift>();
		static int nextUserId = 5001;
		static int nextGiftId = 1;
		static int nextPurchaseId = 1;
		static int simulatedCount;
		static readonly Random random = new Random();

		public static DateTime CompetitionEnds = DateTime.Now.AddMinutes(Settings.CompetitionMinutes);

		public static readonly List<StoreItem> Store = new List<StoreItem>
		{
			new StoreItem { Id = 1, Name = "ورق كلاسيكي", Price = 5000, Type = "CARD" },
			new StoreItem { Id = 2, Name = "ورق ذهبي", Price = 20000, Type = "CARD" },
			new StoreItem { Id = 3, Name = "ورق ملكي", Price = 80000, Type = "CARD" },
			new StoreItem { Id = 11, Name = "فنجان قهوة", Price = 3000, Type = "TABLE_ITEM" },
			new StoreItem { Id = 12, Name = "شاي", Price = 10000, Type = "TABLE_ITEM" },
			new StoreItem { Id = 13, Name = "نارجيلة", Price = 40000, Type = "TABLE_ITEM" },
			new StoreItem { Id = 21, Name = "اطار فضي", Price = 15000, Type = "RING" },
			new StoreItem { Id = 22, Name = "اطار ذهبي", Price = 50000, Type = "RING" },
			new StoreItem { Id = 23, Name = "اطار ماسي", Price = 150000, Type = "RING" },
		};

		public static readonly List<Package> DiamondPackages = new List<Package>
		{
			new Package { ItemId = "4b9e068c", Title = "20 جوهرة", Price = 0.99 },
			new Package { ItemId = "ea3ef8c0", Title = "120 جوهرة", Price = 4.99 },
			new Package { ItemId = "6c838e70", Title = "300 جوهرة", Price = 9.99 },
			new Package { ItemId = "58494678", Title = "700 جوهرة", Price = 19.99 },
			new Package { ItemId = "4b91010cd", Title = "2000 جوهرة", Price = 49.99 },
		};

		public static readonly List<Package> VipPackages = new List<Package>
		{
			new Package { ItemId = "4vip010cd", Title = "VIP أسبوع", Price = 2.99 },
			new Package { ItemId = "4vip210cd", Title = "VIP شهر", Price = 9.99 },
			new Package { ItemId = "4vip410cd", Title = "VIP ثلاثة أشهر", Price = 24.99 },
		};

		public static readonly List<Package> ChipsPackages = new List<Package>
		{
			new Package { ItemId = "fa1f8c9b", Title = "10,000 ذرهم", Price = 5, Amount = 10000 },
			new Package { ItemId = "8d18bc0d", Title = "50,000 ذرهم", Price = 20, Amount = 50000 },
			new Package { ItemId = "137c29ae", Title = "150,000 ذرهم", Price = 50, Amount = 150000 },
			new Package { ItemId = "647b1938", Title = "400,000 ذرهم", Price = 120, Amount = 400000 },
		};

		/// <summary>Total XP at which each rank starts (rank n at index n-1); a level needs the gap to the next entry.</summary>
		static readonly int[] levelTotals =
		{
			0, 25, 112, 245, 431, 678, 1152, 1741, 2456, 3310, 4314, 5868, 7653, 9686, 11981, 14554, 17420,
			21390, 25766, 30568, 35815, 41527, 47723, 54423, 63090, 72409, 82403, 93094, 104507, 116666,
			129592, 143310, 160266, 178200, 197140, 217112, 238145, 260266, 283501, 307879, 333426, 363991,
			395955, 429349, 464204, 500552, 538425, 577852, 618866, 661497, 705777, 757482
		};

		public static long NowMs()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		public static User ByToken(string token)
		{
			if (string.IsNullOrEmpty(token)) return null;
			return Users.FirstOrDefault(u => u.Token == token);
		}

		public static User ById(int id)
		{
			return Users.FirstOrDefault(u => u.Id == id);
		}

		public static User ByFbId(string fbId)
		{
			long id;
			if (!long.TryParse(fbId, out id)) return null;
			return Users.FirstOrDefault(u => u.FbId == id);
		}

		/// <summary>
		/// Another session's Facebook id is the token itself when it is digits, otherwise a stable
		/// digits id made from it (there is no Graph API to ask).
		/// </summary>
		public static long FbIdFromSession(string session)
		{
			long id;
			if (long.TryParse(session, out id) && id > 0) return id;
			ulong hash = 14695981039346656037UL;
			foreach (char c in session)
			{
				hash = (hash ^ c) * 1099511628211UL;
			}
			return 100000000000000L + (long)(hash % 900000000000000UL);
		}

		/// <summary>
		/// The Facebook stand-in's account file (setting FB_FRIENDS_FILE), read with the same
		/// defaults, so that its token signs in as its user id and friends get their names.
		/// </summary>
		static JsonObject FacebookFile()
		{
			string path = Environment.GetEnvironmentVariable("FB_FRIENDS_FILE");
			try
			{
				return string.IsNullOrEmpty(path) ? new JsonObject() : JsonNode.Parse(File.ReadAllText(path)) as JsonObject ?? new JsonObject();
			}
			catch (Exception e) when (e is IOException || e is JsonException)
			{
				Program.Log("FB_FRIENDS_FILE not read: " + e.Message);
				return new JsonObject();
			}
		}

		static string FacebookName(JsonObject file, string fbId)
		{
			foreach (string list in new[] { "friends", "invitable_friends" })
			{
				JsonNode person = (file[list] as JsonArray)?.FirstOrDefault(one => (string)one?["id"] == fbId);
				if (person != null) return (string)person["name"];
			}
			return null;
		}

		/// <summary>Finds the user of a Facebook session, creating it on first sight.</summary>
		public static User Login(string session, string platform)
		{
			JsonObject file = FacebookFile();
			bool account = session == ((string)file["token"] ?? "stand-in-token");
			long fbId = account ? long.Parse((string)file["id"] ?? "1") : FbIdFromSession(session);
			User user = Users.FirstOrDefault(u => u.FbId == fbId && !u.Simulated);
			if (user == null)
			{
				user = Users.FirstOrDefault(u => u.FbId == fbId);
				if (user != null)
				{
					// A friend known only by id signs in for real.
					user.Simulated = false;
					user.SimulatedOnline = false;
				}
				else
				{
					user = NewUser(fbId, account ? (string)file["name"] ?? "Player" : "Player " + nextUserId);
					user.Chips = NEW_USER_CHIPS;
					user.Diamonds = NEW_USER_DIAMONDS;
				}
				user.Country = Settings.Country;
				if (platform == "mobile")
				{
					AddGameGift(user, "REWARD_MOBILE_LOGIN", 1, 1, MOBILE_LOGIN_CHIPS, 0);
				}
			}
			else
			{
				user.NewUser = false;
			}
			if (user.Token == null)
			{
				user.Token = Guid.NewGuid().ToString("N");
			}
			DateTime today = DateTime.Today;
			if (user.LastBonusDay != today)
			{
				user.ConsecutiveLoginDays = user.LastBonusDay == today.AddDays(-1) ? user.ConsecutiveLoginDays + 1 : 1;
				user.LastBonusDay = today;
				int day = Math.Min(user.ConsecutiveLoginDays, 5);
				user.BonusGiftId = AddGameGift(user, "DAILY_BOUNUS", 1, day, DailyBonusAmount(day), 0).Id;
			}
			user.LastLogin = NowMs();
			user.ActivityTime = user.LastLogin;
			return user;
		}

		static User NewUser(long fbId, string name)
		{
			User user = new User { Id = nextUserId++, FbId = fbId, Name = name };
			user.Experiences[1] = new Experience { GameId = 1 };
			user.Experiences[2] = new Experience { GameId = 2 };
			Users.Add(user);
			return user;
		}

		public static int DailyBonusAmount(int day)
		{
			double[] ratios = { 0.33, 0.55, 1, 2, 3 };
			return (int)(ratios[Math.Min(Math.Max(day, 1), 5) - 1] * DAILY_BONUS_MAX);
		}

		/// <summary>
		/// A friend id the server has never seen becomes a made-up user with values drawn from its
		/// id; every third one is online, every third one plays at a table. Its first appearance
		/// sends the asking user a gift.
		/// </summary>
		public static User Friend(string fbIdText, User asking)
		{
			User friend = ByFbId(fbIdText);
			if (friend != null || asking == null) return friend;
			long fbId;
			if (!long.TryParse(fbIdText, out fbId)) return null;
			Random r = new Random((int)(fbId % int.MaxValue));
			friend = NewUser(fbId, FacebookName(FacebookFile(), fbIdText) ?? "Friend " + fbIdText.Substring(Math.Max(0, fbIdText.Length - 4)));
			friend.Simulated = true;
			friend.NewUser = false;
			friend.Chips = r.Next(5, 500) * 1000;
			friend.Diamonds = r.Next(0, 100);
			friend.Country = Settings.Country;
			foreach (Experience exp in friend.Experiences.Values)
			{
				exp.Level = r.Next(1, 12);
				exp.Points = r.Next(0, XPForLevel(exp.Level));
			}
			friend.JoinedCompetition = true;
			friend.CompetitionScore = r.Next(0, 500);
			int index = simulatedCount++;
			friend.SimulatedOnline = index % 3 != 0;
			friend.ActivityTime = NowMs();
			if (index % 3 == 2)
			{
				Tables.SeatFriend(friend, asking.LatestGamePlayed);
			}
			FriendGifts.Add(new FriendGift
			{
				FromFbId = fbIdText, ToFbId = asking.FbId.ToString(),
				RequestId = "g" + fbIdText + "_" + asking.FbId, SendTime = NowMs()
			});
			return friend;
		}

		public static GameGift AddGameGift(User user, string type, int gameId, int objectInfoId, int chips, int diamonds)
		{
			GameGift gift = new GameGift
			{
				Id = nextGiftId++, UserId = user.Id, GameId = gameId, ObjectInfoId = objectInfoId,
				BonusChips = chips, BonusDiamonds = diamonds, Type = type
			};
			GameGifts.Add(gift);
			return gift;
		}

		public static List<GameGift> GiftsOf(User user)
		{
			return GameGifts.Where(g => g.UserId == user.Id).ToList();
		}

		public static bool CollectGameGift(User user, int giftId)
		{
			GameGift gift = GameGifts.FirstOrDefault(g => g.Id == giftId && g.UserId == user.Id);
			if (gift == null) return false;
			GameGifts.Remove(gift);
			user.Chips += gift.BonusChips;
			user.Diamonds += gift.BonusDiamonds;
			return true;
		}

		public static int XPForLevel(int level)
		{
			if (level < 1 || level >= levelTotals.Length) return 0;
			return levelTotals[level] - levelTotals[level - 1];
		}

		/// <summary>Adds experience for a game; returns the new level when a level was stepped, else 0.</summary>
		public static int AddExperience(User user, int gameId, int points)
		{
			Experience exp;
			if (!user.Experiences.TryGetValue(gameId, out exp))
			{
				exp = user.Experiences[gameId] = new Experience { GameId = gameId };
			}
			exp.Points += points;
			int stepped = 0;
			while (XPForLevel(exp.Level) > 0 && exp.Points >= XPForLevel(exp.Level))
			{
				exp.Points -= XPForLevel(exp.Level);
				exp.Level++;
				stepped = exp.Level;
				AddGameGift(user, "LEVEL_UP", gameId, exp.Level, exp.Level * 1000, exp.Level % 5 == 0 ? 5 : 0);
			}
			return stepped;
		}

		public static PurchasedItem Purchase(User user, StoreItem item)
		{
			PurchasedItem bought = new PurchasedItem { Id = nextPurchaseId++, ItemId = item.Id, Type = item.Type };
			user.Items.Add(bought);
			user.Chips -= item.Price;
			// A bought item is in use, as an installed one is.
			Use(user, item);
			return bought;
		}

		/// <summary>The item is the one of its type in use; the others of its type are not.</summary>
		public static void Use(User user, StoreItem item)
		{
			foreach (PurchasedItem owned in user.Items.Where(i => i.Type == item.Type))
			{
				owned.InUse = owned.ItemId == item.Id;
			}
		}

		/// <summary>
		/// Ends the competition period when it is over: the three best joined players get a
		/// COMPETITION gift (rank in objectInfoId, a share of the fees), and everyone starts afresh.
		/// </summary>
		public static void CheckCompetitionEnd()
		{
			if (DateTime.Now < CompetitionEnds) return;
			List<User> joined = Users.Where(u => u.JoinedCompetition).OrderByDescending(u => u.CompetitionScore).ToList();
			long pool = joined.Count * COMPETITION_FEE;
			double[] shares = { 0.5, 0.3, 0.2 };
			for (int i = 0; i < joined.Count && i < 3; i++)
			{
				if (!joined[i].Simulated)
				{
					AddGameGift(joined[i], "COMPETITION", 1, i + 1, (int)(pool * shares[i]), 0);
				}
			}
			foreach (User user in joined)
			{
				user.CompetitionScore = user.Simulated ? random.Next(0, 500) : 0;
				user.JoinedCompetition = user.Simulated;
			}
			Program.Log("competition period ended: " + joined.Count + " players, prizes given to the top 3");
			CompetitionEnds = DateTime.Now.AddMinutes(Settings.CompetitionMinutes);
		}

		public static int OnlineCount()
		{
			return Users.Count(u => u.SimulatedOnline) + Sockets.OnlineUserCount() + Tables.RobotCount();
		}
	}
}
