/*
 * Fills a static table that maps each of 65 types from the com.galbetor.trix.protocol namespace to
 * its own integer, numbered 0 through 64 with no gaps, on a partial class that derives from
 * protobuf-net's TypeModel. The table is filled inside the static constructor, so the runtime
 * completes it before any static member of the class is accessed or any instance is created.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class CCProtocolSerializer : TypeModel {	
	/// <summary>
	/// The runtime runs this once, before the class is first used. If any Add call throws, the
	/// failure surfaces as a TypeInitializationException and the class cannot be used at all in
	/// that application domain.
	/// </summary>
	static CCProtocolSerializer() {
		// The initial capacity of 65 equals the number of Add calls below, so the dictionary is
		// allocated once and never resizes while being filled. Adding or removing a type without
		// changing this number still works, at the cost of one resize or some spare room.
		knownTypes = new Dictionary<Type, int>(65);
		// Each index is the type's position in this list, counting from 0. Dictionary.Add throws
		// on a duplicate key, so listing a type twice breaks the static constructor instead of
		// quietly overwriting the earlier index.
		knownTypes.Add(typeof(com.galbetor.trix.protocol.Auth), 0);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.AvailableTables), 1);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.BidType), 2);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.Blinds), 3);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.CardMsg), 4);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.CardsDealt), 5);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.ChatMsg), 6);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.CollectedBlind), 7);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.Container), 8);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.Empty), 9);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.EndDoubling), 10);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.Figure), 11);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.FinalTotalWinnersMsg), 12);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.FinalWins), 13);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.GamblingRoundEnded), 14);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.GamblingRoundStarted), 15);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.GamblingTurnEnded), 16);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.GamblingTurnStarted), 17);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.GameEnded), 18);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.GameStarted), 19);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.GameType), 20);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.GameTypeSelected), 21);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.GeneralError), 22);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.JoinedTable), 23);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.KickoutSpectators), 24);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.LeaveTable), 25);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.LeaveTableReasons), 26);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.LoginFail), 27);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.LoginSuccess), 28);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayerJoinedTable), 29);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayerLeftTable), 30);
		// Inserting a type in the middle shifts the index of every type after it. For example, a
		// new entry placed just before PrepareForNewGame would move it from 41 to 42 and WinnerMsg
		// from 64 to 65, so anything that depends on a specific number has to change in step.
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayerMsg), 31);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayerPlacedBid), 32);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayerPlayedCard), 33);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayerWantJoinTableId), 34);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayerWantsBid), 35);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayerWantsPlayCard), 36);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayerWantToSit), 37);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayerWantToStand), 38);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayNextTutorial), 39);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PlayNow), 40);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.PrepareForNewGame), 41);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.QueryTables), 42);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.QueryTableType), 43);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.RoundEnded), 44);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.RoundStarted), 45);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.SitdownError), 46);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.SitdownFailType), 47);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.StartDoubling), 48);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.StartPlaying), 49);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.Suit), 50);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.TableBidMsg), 51);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.TableCardMsg), 52);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.TableClosed), 53);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.TableMsg), 54);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.TableOpened), 55);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.TableState), 56);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.TableType), 57);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.TurnEnded), 58);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.TurnStarted), 59);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.UserDoubled), 60);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.UserGainedExperience), 61);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.UserSteppedALevel), 62);
		knownTypes.Add(typeof(com.galbetor.trix.protocol.UserWantsToDouble), 63);
		// This is the 65th and final entry, so the largest index is 64. A type appended after it
		// would take 65 and leave every existing index unchanged.
		knownTypes.Add(typeof(com.galbetor.trix.protocol.WinnerMsg), 64);
	}
}
