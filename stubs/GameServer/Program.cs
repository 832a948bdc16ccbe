// Stand-in for the game's servers (HTTP servlets under /CCRestServer and the protobuf game socket), loopback only: start, settings and log.
using System;
using System.Threading;

namespace GameServer
{
	/// <summary>
	/// Settings come from environment variables; "--http N" and "--tcp N" arguments override the
	/// ports.
	/// </summary>
	static class Settings
	{
		public static int HttpPort = Int("TRIX_HTTP_PORT", 8080);
		public static int TcpPort = Int("TRIX_TCP_PORT", 9090);
		/// <summary>TRIX_MAINTENANCE=1: every answer says the game is in maintenance.</summary>
		public static bool Maintenance = Environment.GetEnvironmentVariable("TRIX_MAINTENANCE") == "1";
		/// <summary>Pause between the steps the server drives at a table.</summary>
		public static int StepMs = Int("TRIX_STEP_MS", 500);
		/// <summary>How long the server waits for a seated player's bid or card before standing them up.</summary>
		public static int TurnSeconds = Int("TRIX_TURN_SECONDS", 90);
		/// <summary>Tricks played in one game (0: until the hands are empty).</summary>
		public static int Rounds = Int("TRIX_ROUNDS", 3);
		public static int DoublingSeconds = Int("TRIX_DOUBLING_SECONDS", 8);
		/// <summary>Pause before the next game while a player stays seated (0: one game per sitting).</summary>
		public static int NextGameSeconds = Int("TRIX_NEXT_GAME_SECONDS", 8);
		/// <summary>Game type played at every table (a GameType number); unset: the tables take turns.</summary>
		public static int GameType = Int("TRIX_GAME_TYPE", -1);
		public static string Country = Environment.GetEnvironmentVariable("TRIX_COUNTRY") ?? "SA";
		public static int CompetitionMinutes = Int("TRIX_COMPETITION_MINUTES", 60);

		static int Int(string name, int fallback)
		{
			int value;
			return int.TryParse(Environment.GetEnvironmentVariable(name), out value) ? value : fallback;
		}
	}

	static class Program
	{
		static readonly object logSync = new object();

		public static void Log(string line)
		{
			lock (logSync)
			{
				Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
			}
		}

		static void Main(string[] args)
		{
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--http") Settings.HttpPort = int.Parse(args[i + 1]);
				if (args[i] == "--tcp") Settings.TcpPort = int.Parse(args[i + 1]);
			}
			Tables.Create();
			Rest.Start(Settings.HttpPort);
			Sockets.Start(Settings.TcpPort);
			Console.WriteLine("Game server stand-in on 127.0.0.1: HTTP " + Settings.HttpPort + ", socket " + Settings.TcpPort
				+ (Settings.Maintenance ? " (maintenance)" : ""));
			Console.WriteLine("TRIX_SERVER_URL=http://127.0.0.1:" + Settings.HttpPort + "/CCRestServer");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
