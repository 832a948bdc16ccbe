// Stand-in for the game's socket server: length-prefixed protobuf Containers through the project's CCProtocolSerializer, one session per connection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;
using ProtoBuf;
using com.galbetor.trix.protocol;

namespace GameServer
{
	class Session
	{
		static int count;
		public readonly int Number = Interlocked.Increment(ref count);
		public TcpClient Client;
		public User User;
		/// <summary>The table the session joined (seated or watching).</summary>
		public Table Table;
		public readonly Channel<byte[]> Outbox = Channel.CreateUnbounded<byte[]>();

		public string Name
		{
			get { return User != null ? User.Name + "#" + User.Id : "connection " + Number; }
		}

		/// <summary>Frames the message at once (so later changes to it do not matter) and queues it.</summary>
		public void Send(IExtensible message)
		{
			if (Send(Sockets.Wrap(message)))
			{
				Program.Log("TCP -> " + Name + " " + Sockets.Describe(message));
			}
		}

		/// <summary>Frames the Container at once and queues it; false once the connection is closing.</summary>
		public bool Send(Container container)
		{
			MemoryStream frame = new MemoryStream();
			Sockets.Serializer.SerializeWithLengthPrefix(frame, container, typeof(Container), PrefixStyle.Base128, 0);
			return Outbox.Writer.TryWrite(frame.ToArray());
		}
	}

	static class Sockets
	{
		public static readonly CCProtocolSerializer Serializer = new CCProtocolSerializer();
		static readonly List<Session> sessions = new List<Session>();

		public static void Start(int port)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Task.Run(async () =>
			{
				while (true)
				{
					TcpClient client = await listener.AcceptTcpClientAsync();
					client.NoDelay = true;
					Session session = new Session { Client = client };
					lock (State.Sync) sessions.Add(session);
					Program.Log("TCP connection " + session.Number + " from " + client.Client.RemoteEndPoint);
					_ = Task.Run(() => Write(session));
					new Thread(() => Read(session)) { IsBackground = true }.Start();
				}
			});
		}

		/// <summary>Puts the message in the Container field named after its type, the way the client does.</summary>
		public static Container Wrap(IExtensible message)
		{
			Container container = new Container();
			typeof(Container).GetProperty(message.GetType().Name.ToLowerInvariant() + "Msg").SetValue(container, message);
			return container;
		}

		static async Task Write(Session session)
		{
			try
			{
				NetworkStream stream = session.Client.GetStream();
				await foreach (byte[] frame in session.Outbox.Reader.ReadAllAsync())
				{
					// Each frame goes out whole in one write.
					await stream.WriteAsync(frame, 0, frame.Length);
				}
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
			{
			}
		}

		static void Read(Session session)
		{
			try
			{
				NetworkStream stream = session.Client.GetStream();
				while (true)
				{
					Container container = (Container)Serializer.DeserializeWithLengthPrefix(stream, null, typeof(Container), PrefixStyle.Base128, 0);
					if (container == null) break;
					lock (State.Sync)
					{
						Handle(session, container);
					}
				}
			}
			catch (Exception e)
			{
				Program.Log("TCP " + session.Name + " read ended: " + e.Message);
			}
			lock (State.Sync)
			{
				Program.Log("TCP " + session.Name + " disconnected");
				Tables.Leave(session, LeaveTableReasons.CONNECTION_LOST, false);
				sessions.Remove(session);
				if (session.User != null && !IsOnline(session.User)) session.User.TableId = null;
			}
			session.Outbox.Writer.TryComplete();
			session.Client.Close();
		}

		static object Payload(Container container)
		{
			foreach (PropertyInfo property in typeof(Container).GetProperties())
			{
				if (property.Name.EndsWith("Msg") && property.GetValue(container) != null) return property.GetValue(container);
			}
			return null;
		}

		static void Handle(Session session, Container container)
		{
			object message = Payload(container);
			Program.Log("TCP <- " + session.Name + " " + (message == null ? "empty Container" : Describe(message)));
			if (message is Auth)
			{
				Authenticate(session, (Auth)message);
				return;
			}
			if (message == null || message is Empty) return;
			if (session.User == null)
			{
				Program.Log("TCP " + session.Name + " not signed in: ignored");
				return;
			}
			session.User.ActivityTime = State.NowMs();
			if (message is QueryTables) Tables.Query(session, (QueryTables)message);
			else if (message is PlayNow) Tables.PlayNow(session, (PlayNow)message);
			else if (message is PlayerWantJoinTableId) Tables.Join(session, ((PlayerWantJoinTableId)message).tableId);
			else if (message is PlayerWantToSit) Tables.Sit(session, ((PlayerWantToSit)message).seat);
			else if (message is PlayerWantsBid) Tables.Answer(session, message);
			else if (message is PlayerWantsPlayCard) Tables.Answer(session, message);
			else if (message is UserWantsToDouble) Tables.Double(session, ((UserWantsToDouble)message).card);
			else if (message is ChatMsg) Tables.Chat(session, ((ChatMsg)message).message);
			else if (message is LeaveTable) Tables.Leave(session, LeaveTableReasons.USER_REQUEST, true);
			else Program.Log("TCP " + session.Name + " " + message.GetType().Name + ": not handled");
		}

		static void Authenticate(Session session, Auth auth)
		{
			User user = State.ByToken(auth.authToken);
			if (Settings.Maintenance || user == null)
			{
				Program.Log("TCP " + session.Name + (user == null ? " unknown token: closing" : " maintenance: closing"));
				if (Settings.Maintenance)
				{
					session.Send(new Container { inMaintenance = true });
				}
				session.Outbox.Writer.TryComplete();
				Task.Delay(200).ContinueWith(_ => session.Client.Close());
				return;
			}
			session.User = user;
			user.ActivityTime = State.NowMs();
			session.Send(new LoginSuccess
			{
				player = new PlayerMsg
				{
					userId = user.Id, playerName = user.Name, chipCount = user.Chips, fbID = user.FbId,
					gamesPlayed = user.GamesPlayed, gamesWon = user.GamesWon, biggestWin = user.BiggestWin, seat = -1
				}
			});
		}

		public static bool IsOnline(User user)
		{
			return sessions.Any(s => s.User == user);
		}

		public static int OnlineUserCount()
		{
			return sessions.Where(s => s.User != null).Select(s => s.User).Distinct().Count();
		}

		static readonly string[] suitSigns = { "♥", "♦", "♠", "♣" };

		/// <summary>One-line text of a message: its type and its fields, leaving out empty, false and zero long ones.</summary>
		public static string Describe(object message)
		{
			if (message == null) return "null";
			CardMsg card = message as CardMsg;
			if (card != null)
			{
				int figure = (int)card.figure;
				string name = figure <= 10 ? figure.ToString() : "JQKA".Substring(figure - 11, 1);
				return name + ((int)card.suite >= 0 && (int)card.suite < 4 ? suitSigns[(int)card.suite] : "?" + (int)card.suite);
			}
			List<string> fields = new List<string>();
			foreach (PropertyInfo property in message.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				object value = property.GetValue(message);
				// Zero ints (seats, dealer, counts) are shown; other defaults are left out.
				if (value == null || value.Equals("") || value.Equals(0L) || value.Equals(false)) continue;
				if (value is IList)
				{
					IList list = (IList)value;
					if (list.Count == 0) continue;
					fields.Add(property.Name + "=[" + string.Join(", ", list.Cast<object>().Select(Describe)) + "]");
				}
				else if (value is IExtensible)
				{
					fields.Add(property.Name + "=" + Describe(value));
				}
				else
				{
					fields.Add(property.Name + "=" + value);
				}
			}
			return message.GetType().Name + "{" + string.Join(", ", fields) + "}";
		}
	}
}
