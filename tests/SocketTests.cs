using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using com.galbetor.trix.protocol;
using Xunit;

// The socket link of 003 (Brain's SocketCommunicator) against the test's own loopback server.
public class SocketTests
{
	// A fresh world and a fresh Brain, whose SocketCommunicator is a world object; scenes 0 to 2 are empty.
	static SocketCommunicator NewCommunicator()
	{
		TestSession.FreshWorld();
		for (int i = 0; i < 3; i++) EngineLoop.RegisterScene(i, () => { });
		Assert.NotNull(Brain.Instance);
		return Resources.FindObjectsOfTypeAll<SocketCommunicator>().Single();
	}

	static Container Joined(string tableId)
	{
		TableMsg table = new TableMsg { Id = tableId };
		for (int seat = 0; seat < 4; seat++)
			table.player.Add(new PlayerMsg { userId = -1 - seat, playerName = "Robot player " + seat, seat = seat, fbID = -1000, chipCount = 250000 });
		return new Container { joinedtableMsg = new JoinedTable { table = table } };
	}

	// Frames: each is one message, however the reads cut or join them. A frame cut by the link's end goes
	// with that link: back to the loading scene, and the next link starts afresh.
	[Fact]
	public void Frames_LongOrSharingAReadOrSplit_AreEachOneMessage_AHalfFrameGoesWithItsLink()
	{
		// The handlers' REST calls go to a closed port on this machine.
		GameConstants.SERVER_URL = "http://127.0.0.1:9/CCRestServer";
		SocketCommunicator communicator = NewCommunicator();
		using (SocketPeer peer = new SocketPeer())
		{
			TcpClient server = peer.Accept(communicator, "token-1");
			NetworkStream stream = peer.Stream;
			byte[] a = SocketPeer.Frame(Joined("A")), b = SocketPeer.Frame(Joined("B")), c = SocketPeer.Frame(Joined("C")), d = SocketPeer.Frame(Joined("D")), e = SocketPeer.Frame(Joined("E"));
			Assert.InRange(a.Length, 128, 255);

			// Two frames with 2-byte prefixes in one read; a zero-length frame (an empty Container) before
			// another in one read; a frame whose last byte comes in a read of its own; a frame whose
			// 2-byte length prefix is cut after its first byte.
			stream.Write(a.Concat(b).ToArray());
			Thread.Sleep(100);
			stream.Write(new byte[] { 0 }.Concat(c).ToArray());
			Thread.Sleep(100);
			stream.Write(d, 0, d.Length - 1);
			Thread.Sleep(100);
			stream.Write(d, d.Length - 1, 1);
			Thread.Sleep(100);
			stream.Write(e, 0, 1);
			Thread.Sleep(100);
			stream.Write(e, 1, e.Length - 1);

			List<string> joined = new List<string>();
			Assert.True(EngineLoop.RunUntil(() =>
			{
				string id = Brain.Instance.requestedTable?.Id;
				if (id != null && (joined.Count == 0 || joined[joined.Count - 1] != id)) joined.Add(id);
				return id == "E";
			}, 5));
			Assert.Equal(new[] { "A", "B", "C", "D", "E" }, joined);
			Assert.Equal(4, Brain.Instance.requestedTable.Players.Count);

			// The link breaks with a reset in the middle of a frame; a logout or maintenance notice then
			// disconnects the closed link once more.
			byte[] f = SocketPeer.Frame(Joined("F"));
			stream.Write(f, 0, f.Length / 2);
			Thread.Sleep(100);
			server.Client.LingerState = new LingerOption(true, 0);
			server.Client.Close();
			Assert.True(EngineLoop.RunUntil(() => SceneManager.GetActiveScene().buildIndex == GameConstants.LOADING_SCENE, 20));
			Brain.Instance.Disconnect();
			peer.Accept(communicator, "token-1");
			peer.Send(Joined("G"));
			Assert.True(EngineLoop.RunUntil(() => Brain.Instance.requestedTable.Id == "G", 20));
		}
	}
}
