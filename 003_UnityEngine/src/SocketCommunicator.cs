/*
 * Keeps one TCP link to the game server and exchanges length-prefixed protobuf Container messages
 * over it. ConnectToServer retries a failed connect a few times, then sends Auth and starts a
 * heartbeat. Reads run on .NET async callbacks: DoRead rebuilds whole messages from partial reads
 * in memStream and queues them. Update, on the main thread, turns one queued message per frame
 * into a Brain call through HandleMessage. A disconnect, seen on either thread, is signalled
 * through the disconnected flag, which Update handles first. The public send methods each build
 * one protocol message and write it at once through WriteEncodedMessage.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using UnityEngine;

using ProtoBuf;
using ProtoBuf.Meta;
using com.galbetor.trix.protocol;


public class SocketCommunicator : MonoBehaviour
{
	/// <summary>
	/// Each BeginRead fills at most READ_BUFFER_SIZE bytes. A longer message spans several reads
	/// and is put back together in memStream.
	/// </summary>
	private byte[] readBuffer = new byte[READ_BUFFER_SIZE];
	//This defines the maximum bytes your ReadCallback will get
	private const int READ_BUFFER_SIZE = 512;

	//Contains all the messages that we have received from the server
	private Queue<Container> msgQueue = null;

	//This is a Socket in the .NET world
	private TcpClient client = null;
	private NetworkStream stream = null;

	private CCProtocolSerializer serializer;
	/// <summary>
	/// Holds bytes received but not yet turned into messages. It is replaced with a fresh stream
	/// between messages and on disconnect.
	/// </summary>
	private MemoryStream memStream;

	//Callback and result of the pending asynchronous read
	private AsyncCallback asyncCallback;
	private IAsyncResult iAsyncResult;

	//Connection trial counter 
	private int conncetionTrialTimes = 0;

	/// <summary>
	/// 0 means the next bytes start a new length prefix. Any other value is the body length of a
	/// message still waiting for bytes.
	/// </summary>
	private int activeMessageLength;
	/// <summary>
	/// End of memStream after the latest append, restored when a message is incomplete so the next
	/// read appends after it.
	/// </summary>
	private long tempPosition;
	/// <summary>
	/// Offset in memStream of the first prefix byte of the message being assembled.
	/// </summary>
	private long startReadPosition;
	/// <summary>
	/// Bytes taken by the current message's length prefix.
	/// </summary>
	private long prefixLength;

	/// <summary>
	/// Set by HandleDisconnect on either thread and cleared by Update, which reports the loss to
	/// Brain on the main thread.
	/// </summary>
	private bool disconnected;
	/// <summary>
	/// Creates the serializer, buffer and queue, which DoRead and Update need before any connect.
	/// </summary>
	void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
		serializer = new CCProtocolSerializer();
		memStream = new MemoryStream();
		msgQueue = new Queue<Container>();
	}


	/// <summary>
	/// This method will connect us to the server
	/// </summary>
	public void ConnectToServer(string userToken, string serverIp, int port)
	{
		StartCoroutine(CreateConnection(userToken, serverIp, port));
	}

	/// <summary>
	/// Connect failures retry through a fresh coroutine. The counter rises before each try and the
	/// retry check is made after it, so the fourth failed try in a row gives up and calls
	/// Brain.ConnectionFailed.
	/// </summary>
	private IEnumerator CreateConnection(string authToken, string serverIp, int port)
	{
		yield return new WaitForEndOfFrame();

		conncetionTrialTimes++;
		try
		{
			Debug.Log("Connecting To server " + serverIp + " on "+ port);

			client = new TcpClient();
			// A blocking connect: the frame waits until it succeeds or throws into the catch
			// below.
			client.Client.Connect(serverIp , port);
			stream = client.GetStream();

			//Start reading asynchronously into the buffer,
			//DoRead is called when data arrives

			iAsyncResult = stream.BeginRead(readBuffer, 0, READ_BUFFER_SIZE, asyncCallback = new AsyncCallback(DoRead), null );

			Debug.Log("Connection Succeeded");
			conncetionTrialTimes = 0;
			// Auth goes out right after the read loop starts. HeartBeat then runs every 10
			// seconds, first after 10, until Update cancels it on disconnect.
			AuthenticatePlayer(authToken);
			InvokeRepeating("HeartBeat", 10, 10);
		}
		catch(Exception e)
		{
			//On exception we want to close our connection
			Debug.Log("Exception while connecting to the socket server " + e.StackTrace);

			if(stream != null)
			{
				stream.Close();
			}
			if(client != null)
			{
				client.Close();
			}

			// Trace: tries 1, 2 and 3 fail with counter 1, 2, 3 and retry; try 4 fails with
			// counter 4 and gives up.
			if(conncetionTrialTimes <= 3)
			{
				ConnectToServer(authToken, serverIp, port);
			}
			else
			{
				conncetionTrialTimes = 0;
				Brain.Instance.ConnectionFailed();
			}
		}
	}

	private void AuthenticatePlayer(string authToken)
	{
		// Auth carries the same token in both its fbsession and authToken fields.
		if(!client.Connected) return;

		Auth msg = new Auth();
		msg.fbsession = authToken;
		msg.authToken = authToken;
		WriteEncodedMessage(msg);
	}

	/// <summary>
	/// Picks the Container property by naming rule: the message type name in lower case plus "Msg".
	/// Auth becomes authMsg and ChatMsg becomes chatmsgMsg. If no writable property matches, the
	/// Container is still written with no field set.
	/// </summary>
	private void WriteEncodedMessage(ProtoBuf.IExtensible msg)
	{
		Container cont = new Container();
		string fieldName = msg.GetType().Name;
		fieldName = fieldName.ToLower() + "Msg";
		PropertyInfo info = cont.GetType().GetProperty(fieldName, BindingFlags.Public | BindingFlags.Instance);
		if(info != null && info.CanWrite)
		{
			info.SetValue(cont, msg, null);
		}

		if(stream != null && stream.CanRead)
		{
			// Writes synchronously on the calling thread. The Base128 prefix with field 0 matches
			// what DoRead expects.
			serializer.SerializeWithLengthPrefix(stream, cont, null, PrefixStyle.Base128, 0);
			stream.Flush();
		}
	}

	/// <summary>
	/// Runs on a thread-pool thread, not Unity's main thread, so it only touches memStream, the
	/// queue and flags. Scene objects are left to Update.
	/// </summary>
	private void DoRead(IAsyncResult ar)
	{
		int BytesRead = 0;
		try
		{
			if(client.GetStream() == null)
			{
				return;
			}

			if(!client.Connected)
			{
				return;
			}

			//Then we use Socket.EndRead to figure out how many bytes we have read
			//that we can use
			NetworkStream ns = client.GetStream();
			if(ns.CanRead)
			{
				BytesRead = ns.EndRead(ar);
			}
			else
			{
				return;
			}

			// A zero-byte read means the server closed the link. No new read is started, so the
			// loop ends here.
			if(BytesRead < 1)
			{
				//if no bytes were read server has close.  
				Debug.Log("Bytes Read are zero , Server seems to be Disconnected, reconnecting");
				HandleDisconnect();
				return;
			}

			memStream.Write(readBuffer, 0, BytesRead);
			tempPosition = memStream.Position;

			// Each read restarts parsing at offset 0. A pending message instead resumes from its
			// saved startReadPosition, which stays valid because memStream is only rebuilt between
			// messages. Example: a 600-byte body with a 2-byte prefix arrives as 512 bytes, then
			// 90. The first pass has 512 of the 602 needed and waits; the second has 602 and
			// deserializes.
			memStream.Position = 0;
			while(memStream.Position < memStream.Length)
			{
				if(activeMessageLength == 0)
				{
					startReadPosition = memStream.Position;
					// A prefix cut by the read has no last byte (high bit clear) yet: wait for the
					// next read, which appends the rest.
					if(Array.FindIndex(memStream.GetBuffer(), (int)startReadPosition, (int)(memStream.Length - startReadPosition), b => b < 0x80) < 0)
					{
						break;
					}
					// Reads the varint body length and moves Position past it.
					activeMessageLength = ProtoReader.DirectReadVarintInt32(memStream);
					prefixLength = memStream.Position - startReadPosition;
				}

				// Deserialize only once the bytes from the prefix onward cover the prefix and the
				// body. For example, a 2-byte prefix of 200 needs 202 buffered bytes.
				if(prefixLength + activeMessageLength <= (memStream.Length - startReadPosition))
				{
					// Rewinds to the prefix, because DeserializeWithLengthPrefix reads the prefix
					// again itself.
					memStream.Position = startReadPosition;
					Container message = new Container();
					message = serializer.DeserializeWithLengthPrefix(memStream, message, message.GetType(), PrefixStyle.Base128, 0) as Container;

					// Update dequeues on the main thread, so both sides lock the queue.
					lock(msgQueue)
					{
						msgQueue.Enqueue(message);
					}
					activeMessageLength = 0;
				}
				else
				{
					// Incomplete message: keep activeMessageLength, prefixLength and startReadPosition
					// for the next read and leave Position at the end so new bytes append.
					memStream.Position = tempPosition;
					break;
				}
			}

			// Between messages, start a buffer that holds only the bytes not consumed (none, or a
			// cut prefix) so memStream does not keep growing.
			if(activeMessageLength == 0)
			{
				byte[] rest = new byte[memStream.Length - memStream.Position];
				memStream.Read(rest, 0, rest.Length);
				memStream = new MemoryStream();
				memStream.Write(rest, 0, rest.Length);
			}

			//Wait for the next incoming data
			iAsyncResult = stream.BeginRead(readBuffer, 0, READ_BUFFER_SIZE, asyncCallback = new AsyncCallback(DoRead), null);
		}
		catch(Exception e)
		{
			Debug.Log ("Exception while reading message " + e.StackTrace);
			// Drops any half-built message, so the next link does not resume it.
			activeMessageLength = 0;
			HandleDisconnect();
		}
	}

	/// <summary>
	/// The empty message writes a Container whose field is chosen by the same naming rule.
	/// </summary>
	private void HeartBeat()
	{
		if(client != null && client.Connected)
		{
			WriteEncodedMessage(new Empty());
		}
	}

	/// <summary>
	/// Does not notify Brain directly, since this can run on the read thread. Update does that
	/// after seeing disconnected.
	/// </summary>
	private void HandleDisconnect()
	{
		Debug.Log("Disconnecting from the socket server");


		if(stream != null)
		{
			stream.Close();
		}
		if(client != null)
		{
			client.Close();
		}

		if(activeMessageLength > 0)
		{
			activeMessageLength = 0;
		}
		// The next link starts with an empty buffer, not with this link's unread bytes.
		memStream = new MemoryStream();

		disconnected = true;
	}

	/// <summary>
	/// Shuts the socket down before HandleDisconnect closes it. Update then reports
	/// ServerDisconnected as for any other loss.
	/// </summary>
	public void Disconnect()
	{
		if(client != null && client.Connected)
		{
			client.Client.Disconnect(false);
		}
		HandleDisconnect();
	}

	/// <summary>
	/// At most one message per frame. A pending disconnect is handled before any queued message and
	/// leaves the queue as it is.
	/// </summary>
	void Update()
	{
		if(disconnected)
		{
			disconnected = false;
			CancelInvoke("HeartBeat");

			Brain.Instance.ServerDisconnected();
		}
		else if(msgQueue.Count > 0)
		{
			Container message;
			lock(msgQueue)
			{
				message = msgQueue.Dequeue();
			}
			HandleMessage(message);
		}
	}

	public void QueryTables(Blinds blind, TableType tableType, QueryTableType queryType)
	{
		QueryTables msg = new QueryTables();
		msg.blind = blind;
		msg.tableType = tableType;
		msg.queryTableType = queryType;

		WriteEncodedMessage(msg);
	}
	
	public void PlayNow(TableType type)
	{
		PlayNow msg = new PlayNow();
		msg.tableType = type;
		
		WriteEncodedMessage(msg);
	}

	public void JoinTableFromId(string tableId)
	{
		PlayerWantJoinTableId msg = new PlayerWantJoinTableId();
		msg.tableId = tableId;

		WriteEncodedMessage(msg);
	}

	/// <summary>
	/// chatMsg must not be null. Text over 128 characters is cut to its first 128.
	/// </summary>
	public void SendChatMessage(string chatMsg)
	{
		ChatMsg msg = new ChatMsg();
		if(chatMsg.Length > 128) {
			msg.message = chatMsg.Substring(0, 128);
		}
		else {
			msg.message = chatMsg;
		}
		
		WriteEncodedMessage(msg);
	}

	public void PlayerWantToSit(int onSeat)
	{
		PlayerWantToSit msg = new PlayerWantToSit();
		msg.seat = onSeat;

		WriteEncodedMessage(msg);
	}

	/// <summary>
	/// A null card sends the message with no card field set.
	/// </summary>
	public void PlayerWantToPlayCard(GameCard c)
	{
		PlayerWantsPlayCard msg = new PlayerWantsPlayCard();
		if(c != null)
		{
			com.galbetor.trix.protocol.CardMsg cardMsg = new CardMsg();
			// The casts require GameCard's Figure and Suite numbers to match the protocol's enum
			// values.
			cardMsg.figure = (Figure)c.Figure;
			cardMsg.suite = (Suit)c.Suite;
			msg.card = cardMsg;
		}
		WriteEncodedMessage(msg);
	}

	public void PlayerWantToDoubleCard(GameCard c)
	{
		UserWantsToDouble msg = new UserWantsToDouble();
		if(c!= null)
		{
			com.galbetor.trix.protocol.CardMsg cardMsg = new CardMsg();
			
			cardMsg.figure = (Figure)c.Figure;
			cardMsg.suite = (Suit)c.Suite;
			
			msg.card = cardMsg;
		}
		WriteEncodedMessage(msg);
	}

	public void PlayerWantsToBid(BidType bidType, long amount)
	{
		PlayerWantsBid msg = new PlayerWantsBid();
		com.galbetor.trix.protocol.TableBidMsg bidMsg = new TableBidMsg();
		
		// The bid type goes out as its integer value.
		bidMsg.type = (int)bidType;
		bidMsg.amount = amount;
		
		msg.bid = bidMsg;
		WriteEncodedMessage(msg);
	}

	public void LeaveTable()
	{
		LeaveTable msg = new LeaveTable();
		WriteEncodedMessage(msg);
	}




	/// <summary>
	/// Each message is expected to carry one payload. The first non-null field, in the order below,
	/// decides which Brain call is made, and any later fields are ignored.
	/// </summary>
	private void HandleMessage(Container aMsg)
	{
		// Applied for every message, before its payload is handled.
		Brain.Instance.SetMaintenance(aMsg.inMaintenance);

		if(aMsg.generalerrorMsg != null)
		{
			Brain.Instance.HandleGeneralError(aMsg.generalerrorMsg.message);
		}
		else if(aMsg.loginsuccessMsg != null)
		{
			Brain.Instance.ConnectionSuccess();
		}
		else if(aMsg.availabletablesMsg != null)
		{
			List<Table> availableTables = new List<Table>();
			foreach(TableMsg table in aMsg.availabletablesMsg.tables)
			{
				availableTables.Add(new Table(table, false));
			}

			Brain.Instance.HandleQueryTables(availableTables);
		}
		else if(aMsg.joinedtableMsg != null)
		{		
			Brain.Instance.PlayerHasJoinedTable(new Table(aMsg.joinedtableMsg.table, true));
		}
		else if(aMsg.sitdownerrorMsg != null)
		{
			Brain.Instance.SitdownFailed(aMsg.sitdownerrorMsg.error);
		}
		else if(aMsg.playerjoinedtableMsg != null)
		{
			Player p = null;
			// For the local player the existing Player object is updated in place, so references
			// elsewhere stay current. Others get a new Player.
			if(aMsg.playerjoinedtableMsg.player.userId == PlayerManager.Instance.Player.UserId)
			{ //This is the local player
				p = PlayerManager.Instance.Player;
				p.FillData(aMsg.playerjoinedtableMsg.player);
			}
			else
			{
				p = new Player(aMsg.playerjoinedtableMsg.player);
			}

			Brain.Instance.PlayerSatDown(p);
		}
		else if(aMsg.playerlefttableMsg != null)
		{
			Brain.Instance.PlayerLeftTable(aMsg.playerlefttableMsg.seat, aMsg.playerlefttableMsg.reason);
		}
		else if(aMsg.collectedblindMsg != null)
		{
			Brain.Instance.CollectedBlinds(aMsg.collectedblindMsg.seat , aMsg.collectedblindMsg.userChips, aMsg.collectedblindMsg.amount);
		}
		else if(aMsg.cardsdealtMsg != null)
		{
			List<Card> newCards = new List<Card>();
			foreach(com.galbetor.trix.protocol.CardMsg card in aMsg.cardsdealtMsg.card)
			{
				newCards.Add(new Card(card));
			}

			Brain.Instance.ReceivedUserCards(newCards, aMsg.cardsdealtMsg.dealingRound);
		}
		else if(aMsg.gamblingturnstartedMsg != null)
		{
			Brain.Instance.GamblingTurnStartedForPlayer(aMsg.gamblingturnstartedMsg.userId , aMsg.gamblingturnstartedMsg.seat, aMsg.gamblingturnstartedMsg.bid);
		}
		else if(aMsg.gamblingturnendedMsg != null)
		{
			Brain.Instance.GamblingTurnEndedForPlayer(aMsg.gamblingturnendedMsg.userId , aMsg.gamblingturnendedMsg.seat);
		}
		else if(aMsg.turnstartedMsg != null)
		{
			Brain.Instance.TurnStartedForPlayer(aMsg.turnstartedMsg.userId , aMsg.turnstartedMsg.seat, aMsg.turnstartedMsg.card);
		}
		else if(aMsg.playerplayedcardMsg != null)
		{
			Card c  = null;
			if(aMsg.playerplayedcardMsg.card != null)
			{
				c =new Card(aMsg.playerplayedcardMsg.card);
			}
			Brain.Instance.PlayerPlayedCard(aMsg.playerplayedcardMsg.userId , aMsg.playerplayedcardMsg.seat, c);
		}
		else if(aMsg.turnendedMsg != null)
		{
			Brain.Instance.TurnEndedForPlayer(aMsg.turnendedMsg.userId , aMsg.turnendedMsg.seat);
		}
		else if(aMsg.gameendedMsg != null)
		{
			Brain.Instance.GameEnded();
		}
		else if(aMsg.roundstartedMsg != null)
		{
			Brain.Instance.RoundStarted();
		}
		else if(aMsg.tableopenedMsg != null)
		{
			Brain.Instance.TableOpened();
		}
		else if(aMsg.tableclosedMsg != null)
		{
			Brain.Instance.TableClosed();
		}
		else if(aMsg.chatmsgMsg != null)
		{
			// Seat -1 means the sender is named instead. If the seat is -1 and the name is null,
			// the message is dropped.
			if(aMsg.chatmsgMsg.playerSeat != -1)
			{
				Brain.Instance.ReceivedChatMessage(aMsg.chatmsgMsg.message , aMsg.chatmsgMsg.playerSeat);
			}
			else if(aMsg.chatmsgMsg.playerName != null)
			{
				Brain.Instance.ReceivedChatMessageWithName(aMsg.chatmsgMsg.message , aMsg.chatmsgMsg.playerName);
			}
		}
		else if(aMsg.gamestartedMsg != null)
		{
			Brain.Instance.GameStarted(aMsg.gamestartedMsg.dealer, aMsg.gamestartedMsg.gameId);
		}
		else if(aMsg.gametypeselectedMsg != null)
		{
			Brain.Instance.GameTypeSelected(aMsg.gametypeselectedMsg.type);
		}
		else if(aMsg.gamblingroundstartedMsg != null)
		{
			Brain.Instance.GamblingRoundStarted();
		}
		else if(aMsg.playerplacedbidMsg != null)
		{
			Brain.Instance.PlayerPlacedBid(aMsg.playerplacedbidMsg.seat , aMsg.playerplacedbidMsg.type, aMsg.playerplacedbidMsg.amount, aMsg.playerplacedbidMsg.total);
		}
		else if(aMsg.gamblingroundendedMsg != null)
		{
			Brain.Instance.GamblingRoundEnded();
		}
		else if(aMsg.startplayingMsg != null)
		{
			Brain.Instance.StartPlaying(aMsg.startplayingMsg.taxAmount);
		}
		else if(aMsg.roundendedMsg != null)
		{
			Brain.Instance.RoundEnded(aMsg.roundendedMsg.collectorSeat, aMsg.roundendedMsg.scores);
		}
		else if(aMsg.finaltotalwinnersmsgMsg != null)
		{
			Brain.Instance.WinnersArrived(aMsg.finaltotalwinnersmsgMsg.winners);
		}
		else if(aMsg.usergainedexperienceMsg != null)
		{
			Brain.Instance.PlayerGainedExperience(aMsg.usergainedexperienceMsg.points, aMsg.usergainedexperienceMsg.expFactor);
		}
		else if(aMsg.usersteppedalevelMsg != null)
		{
			Brain.Instance.PlayerSteppedALevel(aMsg.usersteppedalevelMsg);
		}
		else if(aMsg.preparefornewgameMsg != null)
		{
			Brain.Instance.PrepareForNewGame();
		}
		else if(aMsg.startdoublingMsg != null)
		{
			Brain.Instance.StartDoubling();
		}
		else if(aMsg.enddoublingMsg != null)
		{
			Brain.Instance.EndDoubling();
		}
		else if(aMsg.userdoubledMsg != null)
		{
			Brain.Instance.PlayerDoubledCard(aMsg.userdoubledMsg.seat, new Card(aMsg.userdoubledMsg.card));
		}
		else if(aMsg.kickoutspectatorsMsg != null)
		{
			Brain.Instance.PlayerKickedOutOfTable();
		}
	}
}
