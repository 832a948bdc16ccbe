// Stand-in for the game's HTTP servlets (…/CCRestServer/<Servlet>): answers with the JSON keys the client reads, from the in-memory state.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Web;

namespace GameServer
{
	static class Rest
	{
		static readonly JsonSerializerOptions json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

		/// <summary>An HTTP error answer: the client takes its fail path.</summary>
		class Refused : Exception
		{
			public readonly int Status;
			public Refused(int status, string message) : base(message) { Status = status; }
		}

		public static void Start(int port)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Prefixes.Add("http://localhost:" + port + "/");
			listener.Start();
			Task.Run(async () =>
			{
				while (true)
				{
					HttpListenerContext context = await listener.GetContextAsync();
					_ = Task.Run(() => Serve(context));
				}
			});
		}

		static void Serve(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			NameValueCollection p = HttpUtility.ParseQueryString(request.Url.Query);
			if (request.HttpMethod == "POST")
			{
				string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
				p.Add(HttpUtility.ParseQueryString(body));
			}
			string path = request.Url.AbsolutePath;
			string servlet = path.Substring(path.LastIndexOf('/') + 1);
			string shown = string.Join("&", p.AllKeys.Where(k => k != "time").Select(k => k + "=" + p[k]));
			int status = 200;
			string answer;
			try
			{
				if (!path.StartsWith("/CCRestServer/")) throw new Refused(404, "not a servlet path");
				lock (State.Sync)
				{
					answer = Settings.Maintenance
						? new JsonObject { ["inMaintainance"] = true }.ToJsonString(json)
						: Handle(servlet, p).ToJsonString(json);
				}
			}
			catch (Refused refused)
			{
				status = refused.Status;
				answer = new JsonObject { ["error"] = refused.Message }.ToJsonString(json);
			}
			catch (Exception e)
			{
				status = 500;
				answer = new JsonObject { ["error"] = e.Message }.ToJsonString(json);
			}
			Program.Log("HTTP " + request.HttpMethod + " /" + servlet + " " + shown + " -> " + status + " " + answer);
			byte[] bytes = Encoding.UTF8.GetBytes(answer);
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		static JsonObject Reply(JsonNode payload)
		{
			return new JsonObject { ["inMaintainance"] = false, ["objectToSend"] = payload };
		}

		static User Caller(NameValueCollection p)
		{
			User user = State.ByToken(p["auth0tokens"]);
			if (user == null) throw new Refused(401, "unknown auth0tokens");
			user.ActivityTime = State.NowMs();
			return user;
		}

		static int IntParam(NameValueCollection p, string name)
		{
			int value;
			if (!int.TryParse(p[name], out value)) throw new Refused(400, "missing or bad " + name);
			return value;
		}

		static JsonObject Handle(string servlet, NameValueCollection p)
		{
			switch (servlet)
			{
				case "AuthenticationServlet": return Authentication(p);
				case "ServerConfigurationServlet": return ServerConfiguration(p);
				case "UserManagementServlet": return UserManagement(p);
				case "ExperienceServlet": return ExperienceServlet(p);
				case "FriendsGiftsServlet": return FriendsGifts(p);
				case "VIPServiceServlet": return VipService(p);
				case "CompetitionServlet": return Competition(p);
				case "StoreItemPurchasesServlet": return StoreItemPurchases(p);
				case "PurchaseServlet": return PurchaseServlet(p);
				case "GoodsExchangeServlet": return GoodsExchange(p);
				case "GPPurchaseHandler":
				case "UnityIOSPurchaseHandler":
					throw new Refused(403, "receipt refused: purchases are not validated by this server");
			}
			throw new Refused(404, "unknown servlet " + servlet);
		}

		static Refused UnknownOperation(string servlet, string operation)
		{
			return new Refused(404, "unknown operation " + servlet + " " + operation);
		}

		// A. sign-in with the Facebook session: the user, its experience, gifts count, competition and store catalogue.
		static JsonObject Authentication(NameValueCollection p)
		{
			string session = p["fbsession"];
			if (string.IsNullOrEmpty(session)) throw new Refused(401, "missing fbsession");
			User user = State.Login(session, p["platform"]);
			JsonObject userJson = new JsonObject
			{
				["id"] = user.Id, ["name"] = user.Name, ["chips"] = user.Chips, ["fbUidStr"] = user.FbId.ToString(),
				["latestGamePlayed"] = user.LatestGamePlayed, ["lastLogin"] = user.LastLogin, ["newUser"] = user.NewUser,
				["gamesPlayed"] = user.GamesPlayed, ["gamesWon"] = user.GamesWon, ["biggestWin"] = user.BiggestWin,
				["diamonds"] = user.Diamonds, ["countryCode"] = user.Country, ["joinedCompetition"] = user.JoinedCompetition,
				["competitionScore"] = user.CompetitionScore, ["consecutiveLoginDays"] = user.ConsecutiveLoginDays
			};
			GameGift bonus = State.GameGifts.FirstOrDefault(g => g.Id == user.BonusGiftId);
			if (bonus != null)
			{
				userJson["bonus"] = new JsonObject { ["maxValue"] = State.DAILY_BONUS_MAX, ["amount"] = bonus.BonusChips, ["giftId"] = bonus.Id };
			}
			JsonObject data = new JsonObject
			{
				["user"] = userJson,
				["playerGameGiftsCount"] = State.GiftsOf(user).Count,
				["playerExperiences"] = Experiences(user),
				["userOpenedTerritories"] = new JsonArray(new JsonObject { ["territoryId"] = 1 }),
				["balootUserOpenedTerritories"] = new JsonArray(new JsonObject { ["territoryId"] = 1 }),
				["alreadySentFeedback"] = false,
				["competitionStatus"] = CompetitionStatus(),
				["storeItems"] = new JsonArray(State.Store.Select(i => (JsonNode)new JsonObject
				{
					["id"] = i.Id, ["name"] = i.Name, ["price"] = i.Price, ["currency"] = "CHIPS",
					["imagePath"] = "store/" + i.Type.ToLowerInvariant() + "/" + i.Id + ".png", ["type"] = i.Type
				}).ToArray())
			};
			JsonObject reply = Reply(data);
			reply["reponseToken"] = user.Token;
			return reply;
		}

		static JsonArray Experiences(User user)
		{
			return new JsonArray(user.Experiences.Values.OrderBy(e => e.GameId).Select(e => (JsonNode)new JsonObject
			{
				["gameId"] = e.GameId, ["experience"] = e.Points, ["playLevelId"] = e.Level
			}).ToArray());
		}

		static JsonObject CompetitionStatus()
		{
			State.CheckCompetitionEnd();
			return new JsonObject { ["status"] = true, ["fee"] = State.COMPETITION_FEE };
		}

		// B. the socket host: this stand-in's own TCP port on loopback.
		static JsonObject ServerConfiguration(NameValueCollection p)
		{
			Caller(p);
			if (p["Operation"] != "listAvailableHosts") throw UnknownOperation("ServerConfigurationServlet", p["Operation"]);
			return Reply(new JsonArray(new JsonObject
			{
				["id"] = "1", ["port"] = Settings.TcpPort.ToString(), ["serverIP"] = "127.0.0.1", ["status"] = "true"
			}));
		}

		// C. country, online count, table presence.
		static JsonObject UserManagement(NameValueCollection p)
		{
			User user = Caller(p);
			switch (p["Operation"])
			{
				case null:
					if (p["countryCode"] == null) throw new Refused(400, "missing countryCode");
					user.Country = p["countryCode"];
					return Reply(true);
				case "requestOnlineUsersCount":
					return Reply(State.OnlineCount());
				case "userJoinedTable":
					user.TableId = p["tableId"];
					return Reply(true);
				case "userLeftTable":
					user.TableId = null;
					return Reply(true);
			}
			throw UnknownOperation("UserManagementServlet", p["Operation"]);
		}

		// D. experience, game gifts (level-up, daily bonus, competition, rewards) and friends' data.
		static JsonObject ExperienceServlet(NameValueCollection p)
		{
			User user = Caller(p);
			switch (p["Operation"])
			{
				case "userExperience":
					User of = State.ById(IntParam(p, "toHandleObjectId"));
					if (of == null) throw new Refused(404, "unknown user");
					return Reply(Experiences(of));
				case "collectPlayerLevelUp":
					if (!State.CollectGameGift(user, IntParam(p, "toCollectLevelUpId"))) throw new Refused(404, "no such gift");
					return Reply(new JsonObject { ["chips"] = user.Chips, ["diamonds"] = user.Diamonds });
				case "countPlayerGameGifts":
					return Reply(State.GiftsOf(user).Count);
				case "listGifts":
					return Reply(new JsonArray(State.GiftsOf(user).Select(g => (JsonNode)new JsonObject
					{
						["id"] = g.Id, ["userId"] = g.UserId, ["gameId"] = g.GameId, ["objectInfoId"] = g.ObjectInfoId,
						["bonusChips"] = g.BonusChips, ["bonusDiamonds"] = g.BonusDiamonds, ["giftType"] = g.Type
					}).ToArray()));
				case "friendsExperiences":
					JsonObject experiences = new JsonObject();
					JsonObject online = new JsonObject();
					JsonObject chips = new JsonObject();
					foreach (string fbId in Ids(p["toHandleIds"]))
					{
						User friend = State.Friend(fbId, user);
						if (friend == null) continue;
						experiences[fbId] = Experiences(friend);
						chips[fbId] = friend.Chips;
						if (friend.SimulatedOnline || Sockets.IsOnline(friend))
						{
							JsonObject info = new JsonObject { ["userId"] = friend.Id, ["activtyTime"] = friend.ActivityTime };
							if (friend.TableId != null) info["tableId"] = friend.TableId;
							online[fbId] = info;
						}
					}
					return Reply(new JsonObject { ["playerExperiencesMap"] = experiences, ["playerOnlineInfoMap"] = online, ["playerChipsMap"] = chips });
			}
			throw UnknownOperation("ExperienceServlet", p["Operation"]);
		}

		static IEnumerable<string> Ids(string list)
		{
			return (list ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Distinct();
		}

		static JsonNode GiftJson(FriendGift g)
		{
			return new JsonObject { ["fromFBIdStr"] = g.FromFbId, ["toFBIdStr"] = g.ToFbId, ["requestId"] = g.RequestId, ["sendTime"] = g.SendTime };
		}

		// E. friends' gifts (the key is GiftOperation).
		static JsonObject FriendsGifts(NameValueCollection p)
		{
			User user = Caller(p);
			string me = user.FbId.ToString();
			long dayAgo = State.NowMs() - 24L * 3600 * 1000;
			switch (p["GiftOperation"])
			{
				case "Requestusergifts":
					List<FriendGift> received = State.FriendGifts.Where(g => g.ToFbId == me && !g.Collected).ToList();
					if (p["inDetails"] == "True") return Reply(new JsonArray(received.Select(GiftJson).ToArray()));
					return Reply(received.Count);
				case "Requestusersentgifts":
					// One gift per friend and day, so each recipient appears once.
					List<FriendGift> sent = State.FriendGifts.Where(g => g.FromFbId == me && g.SendTime > dayAgo)
						.GroupBy(g => g.ToFbId).Select(group => group.Last()).ToList();
					return Reply(new JsonArray(sent.Select(GiftJson).ToArray()));
				case "Usersentgift":
					JsonNode data;
					try { data = JsonNode.Parse(p["data"] ?? ""); }
					catch (JsonException) { throw new Refused(400, "bad data"); }
					string to = (string)data?["toFBId"];
					string requestId = (string)data?["reqId"];
					if (string.IsNullOrEmpty(to) || string.IsNullOrEmpty(requestId)) throw new Refused(400, "missing toFBId or reqId");
					if (State.FriendGifts.Any(g => g.FromFbId == me && g.ToFbId == to && g.SendTime > dayAgo)) throw new Refused(409, "already sent today");
					FriendGift gift = new FriendGift { FromFbId = me, ToFbId = to, RequestId = requestId, SendTime = State.NowMs() };
					State.FriendGifts.Add(gift);
					User friend = State.Friend(to, user);
					// A friend the server plays for answers a gift with one of its own.
					if (friend != null && friend.Simulated && !State.FriendGifts.Any(g => g.FromFbId == to && g.ToFbId == me && g.SendTime > dayAgo))
					{
						State.FriendGifts.Add(new FriendGift { FromFbId = to, ToFbId = me, RequestId = "r" + requestId, SendTime = State.NowMs() });
					}
					return Reply(new JsonArray(GiftJson(gift)));
				case "Usercollectedgift":
					FriendGift collected = State.FriendGifts.FirstOrDefault(g => g.RequestId == p["reqId"] && g.ToFbId == me && !g.Collected);
					if (collected == null) throw new Refused(404, "no such gift");
					collected.Collected = true;
					user.Chips += State.FRIEND_GIFT_CHIPS;
					return Reply(new JsonObject { ["chipsCount"] = user.Chips });
			}
			throw UnknownOperation("FriendsGiftsServlet", p["GiftOperation"]);
		}

		// F. VIP time left in milliseconds (never granted by this server).
		static JsonObject VipService(NameValueCollection p)
		{
			User user = Caller(p);
			if (p["Operation"] != "checkSubscription") throw UnknownOperation("VIPServiceServlet", p["Operation"]);
			return Reply(new JsonObject { ["timeDifference"] = Math.Max(0, user.VipUntilMs - State.NowMs()) });
		}

		// G. weekly competition: join for a fee, scores, status.
		static JsonObject Competition(NameValueCollection p)
		{
			User user = Caller(p);
			State.CheckCompetitionEnd();
			switch (p["Operation"])
			{
				case "userwanttojoin":
					if (user.JoinedCompetition) throw new Refused(409, "already joined");
					if (user.Chips < State.COMPETITION_FEE) throw new Refused(403, "not enough chips");
					user.Chips -= State.COMPETITION_FEE;
					user.JoinedCompetition = true;
					user.CompetitionScore = Math.Max(0, user.CompetitionScore);
					return Reply(new JsonObject { ["chips"] = user.Chips, ["diamonds"] = user.Diamonds });
				case "viewcompetitionscores":
					foreach (string fbId in Ids(p["toHandleIds"])) State.Friend(fbId, user);
					List<User> joined = State.Users.Where(u => u.JoinedCompetition).OrderByDescending(u => u.CompetitionScore).ToList();
					JsonObject scores = new JsonObject();
					foreach (string fbId in Ids(p["toHandleIds"]).Append(user.FbId.ToString()))
					{
						User of = State.ByFbId(fbId);
						if (of != null && of.JoinedCompetition) scores[fbId] = of.CompetitionScore;
					}
					return Reply(new JsonObject
					{
						["numPlayers"] = joined.Count,
						["topTen"] = ScoreList(joined.Take(10)),
						["countryTopTen"] = ScoreList(joined.Where(u => u.Country == user.Country).Take(10)),
						["playerCompetitionScoreMap"] = scores
					});
				case "getcompetitionstatus":
					return Reply(new JsonObject { ["userCompStatus"] = user.JoinedCompetition, ["competitionStatus"] = CompetitionStatus() });
			}
			throw UnknownOperation("CompetitionServlet", p["Operation"]);
		}

		static JsonArray ScoreList(IEnumerable<User> users)
		{
			return new JsonArray(users.Select(u => (JsonNode)new JsonObject
			{
				["id"] = u.Id, ["name"] = u.Name, ["score"] = u.CompetitionScore, ["fbIdStr"] = u.FbId.ToString()
			}).ToArray());
		}

		static JsonArray ItemsJson(User user)
		{
			return new JsonArray(user.Items.Select(i => (JsonNode)new JsonObject
			{
				["id"] = i.Id, ["itemId"] = i.ItemId, ["userId"] = user.Id, ["buyerId"] = user.Id, ["type"] = i.Type, ["inUse"] = i.InUse
			}).ToArray());
		}

		// H. store items bought with chips, and which one is in use.
		static JsonObject StoreItemPurchases(NameValueCollection p)
		{
			User user = Caller(p);
			switch (p["Operation"])
			{
				case "purchaseStoreItem":
					StoreItem item = StoreItem(p);
					if (user.Items.Any(i => i.ItemId == item.Id)) throw new Refused(409, "already bought");
					if (user.Chips < item.Price) throw new Refused(403, "not enough chips");
					State.Purchase(user, item);
					return Reply(ItemsJson(user));
				case "requestPlayerPurchasedStoreItem":
					User of = State.ById(IntParam(p, "playerIDString"));
					return Reply(of == null ? new JsonArray() : ItemsJson(of));
				case "installPurchasedStoreItem":
					StoreItem installed = StoreItem(p);
					if (!user.Items.Any(i => i.ItemId == installed.Id)) throw new Refused(403, "not bought");
					State.Use(user, installed);
					return Reply(ItemsJson(user));
			}
			throw UnknownOperation("StoreItemPurchasesServlet", p["Operation"]);
		}

		static StoreItem StoreItem(NameValueCollection p)
		{
			int id = IntParam(p, "storeItemId");
			StoreItem item = State.Store.FirstOrDefault(i => i.Id == id);
			if (item == null) throw new Refused(404, "no such store item");
			return item;
		}

		static JsonArray PackagesJson(List<Package> packages)
		{
			return new JsonArray(packages.Select(k => (JsonNode)new JsonObject { ["item_id"] = k.ItemId, ["arTitle"] = k.Title, ["price"] = k.Price }).ToArray());
		}

		// I. balances, package lists and chips bought with diamonds (the key is PurchaseOperation).
		static JsonObject PurchaseServlet(NameValueCollection p)
		{
			User user = Caller(p);
			switch (p["PurchaseOperation"])
			{
				case "diamondPurchasedOperation":
					return Reply(new JsonObject { ["diamonds"] = user.Diamonds, ["chips"] = user.Chips });
				case "requestAvailableItemsToPurchase":
					return Reply(PackagesJson(State.DiamondPackages));
				case "requestAvailableVIPPackageToPurchase":
					return Reply(PackagesJson(State.VipPackages));
				case "requestAvailableChipsPackagesToPurchase":
					return Reply(PackagesJson(State.ChipsPackages));
				case "UserWantsToBuyChips":
					Package package = State.ChipsPackages.FirstOrDefault(k => k.ItemId == p["itemId"]);
					if (package == null) return Reply(new JsonObject { ["status"] = false, ["message"] = "unknown package" });
					if (user.Diamonds < package.Price) return Reply(new JsonObject { ["status"] = false, ["message"] = "not enough diamonds" });
					user.Diamonds -= (int)package.Price;
					user.Chips += package.Amount;
					return Reply(new JsonObject
					{
						["status"] = true, ["message"] = "bought " + package.Amount + " chips",
						["diamondsAndChipsInfo"] = new JsonObject { ["chips"] = user.Chips, ["diamonds"] = user.Diamonds }
					});
			}
			throw UnknownOperation("PurchaseServlet", p["PurchaseOperation"]);
		}

		// J. diamonds sent to a friend by Facebook id.
		static JsonObject GoodsExchange(NameValueCollection p)
		{
			User user = Caller(p);
			if (p["Operation"] != "sendGemsToUser") throw UnknownOperation("GoodsExchangeServlet", p["Operation"]);
			int amount = IntParam(p, "storeItemAmount");
			User friend = State.Friend(p["sentToUserId"] ?? "", user);
			if (friend == null || friend == user) throw new Refused(404, "unknown recipient");
			if (amount <= 0 || amount > user.Diamonds) throw new Refused(403, "not enough diamonds");
			user.Diamonds -= amount;
			friend.Diamonds += amount;
			return Reply(new JsonObject { ["diamondsAndChipsInfo"] = new JsonObject { ["diamonds"] = user.Diamonds, ["chips"] = user.Chips } });
		}
	}
}
