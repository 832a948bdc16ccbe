/*
 * Maps each protocol message type to an integer key and routes protobuf reads and writes by that
 * key to the matching typed Write or Read method. GetKeyImpl turns a Type into its key through the
 * knownTypes lookup. Serialize and Deserialize then switch on that key, and keys 0 to 64 must name
 * the same type in both switches and in knownTypes. Each Write emits only fields that differ from
 * their default and then appends any stored extension data. Each Read merges fields into an
 * existing instance or lazily creates one, and keeps unknown fields as extension data so a later
 * Write carries them back out.
 */
using System;

public sealed partial class CCProtocolSerializer : global::ProtoBuf.Meta.TypeModel {
/// <summary>
/// Looks the type up in knownTypes and returns -1 when it is absent, so the model's callers can
/// tell a type this model does not handle from one it does.
/// </summary>
protected override int GetKeyImpl(Type type) {
	int key;
	// A hit gives the key that Serialize and Deserialize switch on; for example, the key for
	// UserDoubled has to be 60 to reach the UserDoubled cases in both switches.
	if(knownTypes.TryGetValue(type, out key)) {
		return key;
	}
	return -1;
}

/// <summary>
/// Casts value to the type bound to key and calls that type's Write overload. The cast throws
/// InvalidCastException if key and value disagree, which is why the key order here must match
/// GetKeyImpl's lookup and Deserialize.
/// </summary>
protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest) {
	// The switch has no default branch, so a key outside 0 to 64 writes nothing and raises no
	// error.
	switch (key) {
		case 0:
			Write((global::com.galbetor.trix.protocol.Auth)value, dest);
			break;
		case 1:
			Write((global::com.galbetor.trix.protocol.AvailableTables)value, dest);
			break;
		case 2:
			Write((global::com.galbetor.trix.protocol.BidType)value, dest);
			break;
		case 3:
			Write((global::com.galbetor.trix.protocol.Blinds)value, dest);
			break;
		case 4:
			Write((global::com.galbetor.trix.protocol.CardMsg)value, dest);
			break;
		case 5:
			Write((global::com.galbetor.trix.protocol.CardsDealt)value, dest);
			break;
		case 6:
			Write((global::com.galbetor.trix.protocol.ChatMsg)value, dest);
			break;
		case 7:
			Write((global::com.galbetor.trix.protocol.CollectedBlind)value, dest);
			break;
		case 8:
			Write((global::com.galbetor.trix.protocol.Container)value, dest);
			break;
		case 9:
			Write((global::com.galbetor.trix.protocol.Empty)value, dest);
			break;
		case 10:
			Write((global::com.galbetor.trix.protocol.EndDoubling)value, dest);
			break;
		case 11:
			Write((global::com.galbetor.trix.protocol.Figure)value, dest);
			break;
		case 12:
			Write((global::com.galbetor.trix.protocol.FinalTotalWinnersMsg)value, dest);
			break;
		case 13:
			Write((global::com.galbetor.trix.protocol.FinalWins)value, dest);
			break;
		case 14:
			Write((global::com.galbetor.trix.protocol.GamblingRoundEnded)value, dest);
			break;
		case 15:
			Write((global::com.galbetor.trix.protocol.GamblingRoundStarted)value, dest);
			break;
		case 16:
			Write((global::com.galbetor.trix.protocol.GamblingTurnEnded)value, dest);
			break;
		case 17:
			Write((global::com.galbetor.trix.protocol.GamblingTurnStarted)value, dest);
			break;
		case 18:
			Write((global::com.galbetor.trix.protocol.GameEnded)value, dest);
			break;
		case 19:
			Write((global::com.galbetor.trix.protocol.GameStarted)value, dest);
			break;
		case 20:
			Write((global::com.galbetor.trix.protocol.GameType)value, dest);
			break;
		case 21:
			Write((global::com.galbetor.trix.protocol.GameTypeSelected)value, dest);
			break;
		case 22:
			Write((global::com.galbetor.trix.protocol.GeneralError)value, dest);
			break;
		case 23:
			Write((global::com.galbetor.trix.protocol.JoinedTable)value, dest);
			break;
		case 24:
			Write((global::com.galbetor.trix.protocol.KickoutSpectators)value, dest);
			break;
		case 25:
			Write((global::com.galbetor.trix.protocol.LeaveTable)value, dest);
			break;
		case 26:
			Write((global::com.galbetor.trix.protocol.LeaveTableReasons)value, dest);
			break;
		case 27:
			Write((global::com.galbetor.trix.protocol.LoginFail)value, dest);
			break;
		case 28:
			Write((global::com.galbetor.trix.protocol.LoginSuccess)value, dest);
			break;
		case 29:
			Write((global::com.galbetor.trix.protocol.PlayerJoinedTable)value, dest);
			break;
		case 30:
			Write((global::com.galbetor.trix.protocol.PlayerLeftTable)value, dest);
			break;
		case 31:
			Write((global::com.galbetor.trix.protocol.PlayerMsg)value, dest);
			break;
		case 32:
			Write((global::com.galbetor.trix.protocol.PlayerPlacedBid)value, dest);
			break;
		case 33:
			Write((global::com.galbetor.trix.protocol.PlayerPlayedCard)value, dest);
			break;
		case 34:
			Write((global::com.galbetor.trix.protocol.PlayerWantJoinTableId)value, dest);
			break;
		case 35:
			Write((global::com.galbetor.trix.protocol.PlayerWantsBid)value, dest);
			break;
		case 36:
			Write((global::com.galbetor.trix.protocol.PlayerWantsPlayCard)value, dest);
			break;
		case 37:
			Write((global::com.galbetor.trix.protocol.PlayerWantToSit)value, dest);
			break;
		case 38:
			Write((global::com.galbetor.trix.protocol.PlayerWantToStand)value, dest);
			break;
		case 39:
			Write((global::com.galbetor.trix.protocol.PlayNextTutorial)value, dest);
			break;
		case 40:
			Write((global::com.galbetor.trix.protocol.PlayNow)value, dest);
			break;
		case 41:
			Write((global::com.galbetor.trix.protocol.PrepareForNewGame)value, dest);
			break;
		case 42:
			Write((global::com.galbetor.trix.protocol.QueryTables)value, dest);
			break;
		case 43:
			Write((global::com.galbetor.trix.protocol.QueryTableType)value, dest);
			break;
		case 44:
			Write((global::com.galbetor.trix.protocol.RoundEnded)value, dest);
			break;
		case 45:
			Write((global::com.galbetor.trix.protocol.RoundStarted)value, dest);
			break;
		case 46:
			Write((global::com.galbetor.trix.protocol.SitdownError)value, dest);
			break;
		case 47:
			Write((global::com.galbetor.trix.protocol.SitdownFailType)value, dest);
			break;
		case 48:
			Write((global::com.galbetor.trix.protocol.StartDoubling)value, dest);
			break;
		case 49:
			Write((global::com.galbetor.trix.protocol.StartPlaying)value, dest);
			break;
		case 50:
			Write((global::com.galbetor.trix.protocol.Suit)value, dest);
			break;
		case 51:
			Write((global::com.galbetor.trix.protocol.TableBidMsg)value, dest);
			break;
		case 52:
			Write((global::com.galbetor.trix.protocol.TableCardMsg)value, dest);
			break;
		case 53:
			Write((global::com.galbetor.trix.protocol.TableClosed)value, dest);
			break;
		case 54:
			Write((global::com.galbetor.trix.protocol.TableMsg)value, dest);
			break;
		case 55:
			Write((global::com.galbetor.trix.protocol.TableOpened)value, dest);
			break;
		case 56:
			Write((global::com.galbetor.trix.protocol.TableState)value, dest);
			break;
		case 57:
			Write((global::com.galbetor.trix.protocol.TableType)value, dest);
			break;
		case 58:
			Write((global::com.galbetor.trix.protocol.TurnEnded)value, dest);
			break;
		case 59:
			Write((global::com.galbetor.trix.protocol.TurnStarted)value, dest);
			break;
		case 60:
			Write((global::com.galbetor.trix.protocol.UserDoubled)value, dest);
			break;
		case 61:
			Write((global::com.galbetor.trix.protocol.UserGainedExperience)value, dest);
			break;
		case 62:
			Write((global::com.galbetor.trix.protocol.UserSteppedALevel)value, dest);
			break;
		case 63:
			Write((global::com.galbetor.trix.protocol.UserWantsToDouble)value, dest);
			break;
		case 64:
			Write((global::com.galbetor.trix.protocol.WinnerMsg)value, dest);
			break;
	}
}

/// <summary>
/// Reads TurnStarted fields 1 (userId), 2 (seat) and 3 (card) into value, creating a new instance
/// only if value is null. Fields absent from the stream keep whatever value the passed-in object
/// already held.
/// </summary>
private static global::com.galbetor.trix.protocol.TurnStarted Read(global::com.galbetor.trix.protocol.TurnStarted value, global::ProtoBuf.ProtoReader source) {
	int fieldNumber;
	// ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which ends
	// the loop. A positive result is the field number that the switch dispatches on.
	while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		switch(fieldNumber) {
			case 1:
				// The instance is created on the first field seen and registered with the reader
				// through NoteObject, so later references in the same read can resolve to this
				// object.
				if(value == null) { value = new global::com.galbetor.trix.protocol.TurnStarted(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.userId = source.ReadInt32();
				break;
			case 2:
				if(value == null) { value = new global::com.galbetor.trix.protocol.TurnStarted(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.seat = source.ReadInt32();
				break;
			case 3:
				if(value == null) { value = new global::com.galbetor.trix.protocol.TurnStarted(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				{
				// Starting from the current card makes the nested Read merge into the existing
				// CardMsg instead of replacing it, so card fields absent from this sub-message
				// keep their prior values.
				global::com.galbetor.trix.protocol.CardMsg tmp = value.card;
				// StartSubItem bounds the reader to the length-delimited nested message, so the
				// recursive Read stops at its end. EndSubItem must then be given the same token to
				// return to the outer message.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				tmp = Read(tmp, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				// Assigns only a non-null result, so the nested Read can never clear an existing
				// card.
				if(tmp != null) value.card = tmp;
				}
				break;
			default:
				// Unrecognised field numbers are stored on the object as extension data, not
				// dropped, so a later Write of the same object emits them again.
				if(value == null) { value = new global::com.galbetor.trix.protocol.TurnStarted(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.AppendExtensionData(value);
				break;
		}
	}
	// Ensures an object is returned even for an empty message. With zero fields the loop body
	// never runs, and the result is a fresh TurnStarted with default fields.
	if(value == null) { value = new global::com.galbetor.trix.protocol.TurnStarted(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
	return value;
}

/// <summary>
/// Writes UserDoubled as field 1 (seat, varint) and field 2 (card, nested message). The field
/// numbers must match the cases in the UserDoubled Read overload below.
/// </summary>
private static void Write(global::com.galbetor.trix.protocol.UserDoubled value, global::ProtoBuf.ProtoWriter dest)
{
	// Compares the exact runtime type, so an object of a class derived from UserDoubled is handed
	// to ThrowUnexpectedSubtype instead of being written as its base type.
	if (value.GetType() != typeof(global::com.galbetor.trix.protocol.UserDoubled)) ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.UserDoubled), value.GetType());
	int seat = value.seat;
	// A seat of 0 is not written at all, and a reader then leaves seat at whatever the target
	// object holds. A seat of 3 is written as tag byte 0x08 (field 1 shifted left 3, wire type 0)
	// followed by the byte 0x03.
	if (seat != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(seat, dest);
	}
	// A null card is omitted entirely. A reader receiving no field 2 keeps any card the target
	// object already had.
	global::com.galbetor.trix.protocol.CardMsg card = value.card;
	if(card != null) {
		// The String wire type marks a length-prefixed payload, which is how protobuf carries
		// nested messages. For field 2 the tag byte is (2 shifted left 3) or 2, which is 0x12.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
		// StartSubItem and EndSubItem wrap the nested Write so the writer can emit the CardMsg
		// bytes with their length prefix. The token must be passed back unchanged.
		var token = global::ProtoBuf.ProtoWriter.StartSubItem(card, dest);
		Write(card, dest);
		global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
	// Writes any unknown fields captured by a Read on this object after the known fields, so data
	// this code does not model survives a read-then-write round trip.
	global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
}
/// <summary>
/// Mirrors the UserDoubled Write: field 1 is read into seat and field 2 is merged into card. Any
/// other field number goes into extension data.
/// </summary>
private static global::com.galbetor.trix.protocol.UserDoubled Read(global::com.galbetor.trix.protocol.UserDoubled value, global::ProtoBuf.ProtoReader source) {
	int fieldNumber;
	while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		switch(fieldNumber) {
			case 1:
				if(value == null) { value = new global::com.galbetor.trix.protocol.UserDoubled(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.seat = source.ReadInt32();
				break;
			// Field 2 must stay the card field to match Write; changing either side alone would
			// send the card bytes into extension data instead.
			case 2:
				if(value == null) { value = new global::com.galbetor.trix.protocol.UserDoubled(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				{
				global::com.galbetor.trix.protocol.CardMsg tmp = value.card;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				tmp = Read(tmp, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if(tmp != null) value.card = tmp;
				}
				break;
			default:
				if(value == null) { value = new global::com.galbetor.trix.protocol.UserDoubled(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.AppendExtensionData(value);
				break;
		}
	}
	if(value == null) { value = new global::com.galbetor.trix.protocol.UserDoubled(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
	return value;
}

/// <summary>
/// Writes points as field 1 and expFactor as field 2, both as varints, and skips each one when it
/// is 0.
/// </summary>
private static void Write(global::com.galbetor.trix.protocol.UserGainedExperience value, global::ProtoBuf.ProtoWriter dest)
{
	if (value.GetType() != typeof(global::com.galbetor.trix.protocol.UserGainedExperience)) ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.UserGainedExperience), value.GetType());
	int points = value.points;
	// Negative int32 values written as varints are sign-extended by protobuf, so a points value of
	// -1 takes ten bytes on the wire, against one byte for a value of 1.
	if (points != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(points, dest);
	}
	int expFactor = value.expFactor;
	// expFactor is tested separately from points, so a message with points 5 and expFactor 0
	// carries only field 1.
	if (expFactor != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(expFactor, dest);
	}
	global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
}
/// <summary>
/// Reads points from field 1 and expFactor from field 2 into value, creating an instance lazily. A
/// missing field leaves the existing member untouched.
/// </summary>
private static global::com.galbetor.trix.protocol.UserGainedExperience Read(global::com.galbetor.trix.protocol.UserGainedExperience value, global::ProtoBuf.ProtoReader source) {
	int fieldNumber;
	while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		switch(fieldNumber) {
			case 1:
				if(value == null) { value = new global::com.galbetor.trix.protocol.UserGainedExperience(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.points = source.ReadInt32();
				break;
			case 2:
				if(value == null) { value = new global::com.galbetor.trix.protocol.UserGainedExperience(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.expFactor = source.ReadInt32();
				break;
			default:
				if(value == null) { value = new global::com.galbetor.trix.protocol.UserGainedExperience(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.AppendExtensionData(value);
				break;
		}
	}
	if(value == null) { value = new global::com.galbetor.trix.protocol.UserGainedExperience(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
	return value;
}

/// <summary>
/// Writes newLevel as field 1 and skips it when it is 0, so a UserSteppedALevel with newLevel 0
/// carries only its extension data, if any.
/// </summary>
private static void Write(global::com.galbetor.trix.protocol.UserSteppedALevel value, global::ProtoBuf.ProtoWriter dest)
{
	if (value.GetType() != typeof(global::com.galbetor.trix.protocol.UserSteppedALevel)) ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.UserSteppedALevel), value.GetType());
	int newLevel = value.newLevel;
	if (newLevel != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(newLevel, dest);
	}
	global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
}
/// <summary>
/// Reads newLevel from field 1. An empty message still returns a fresh UserSteppedALevel, created
/// after the loop, with newLevel at its default.
/// </summary>
private static global::com.galbetor.trix.protocol.UserSteppedALevel Read(global::com.galbetor.trix.protocol.UserSteppedALevel value, global::ProtoBuf.ProtoReader source) {
	int fieldNumber;
	while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		switch(fieldNumber) {
			case 1:
				if(value == null) { value = new global::com.galbetor.trix.protocol.UserSteppedALevel(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.newLevel = source.ReadInt32();
				break;
			default:
				if(value == null) { value = new global::com.galbetor.trix.protocol.UserSteppedALevel(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.AppendExtensionData(value);
				break;
		}
	}
	if(value == null) { value = new global::com.galbetor.trix.protocol.UserSteppedALevel(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
	return value;
}

/// <summary>
/// Writes UserWantsToDouble, whose only modelled field is card, as nested field 1. Here card is
/// field 1, while in UserDoubled it is field 2.
/// </summary>
private static void Write(global::com.galbetor.trix.protocol.UserWantsToDouble value, global::ProtoBuf.ProtoWriter dest)
{
	if (value.GetType() != typeof(global::com.galbetor.trix.protocol.UserWantsToDouble)) ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.UserWantsToDouble), value.GetType());
	global::com.galbetor.trix.protocol.CardMsg card = value.card;
	if(card != null) {
		// The tag for field 1 with the String wire type is (1 shifted left 3) or 2, which is 0x0A.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
		var token = global::ProtoBuf.ProtoWriter.StartSubItem(card, dest);
		Write(card, dest);
		global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}
	global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
}
/// <summary>
/// Reads the nested card from field 1, merging into any card the target already holds. A null
/// result from the nested Read leaves value.card as it was.
/// </summary>
private static global::com.galbetor.trix.protocol.UserWantsToDouble Read(global::com.galbetor.trix.protocol.UserWantsToDouble value, global::ProtoBuf.ProtoReader source) {
	int fieldNumber;
	while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		switch(fieldNumber) {
			case 1:
				if(value == null) { value = new global::com.galbetor.trix.protocol.UserWantsToDouble(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				{
				global::com.galbetor.trix.protocol.CardMsg tmp = value.card;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				tmp = Read(tmp, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				if(tmp != null) value.card = tmp;
				}
				break;
			default:
				if(value == null) { value = new global::com.galbetor.trix.protocol.UserWantsToDouble(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.AppendExtensionData(value);
				break;
		}
	}
	if(value == null) { value = new global::com.galbetor.trix.protocol.UserWantsToDouble(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
	return value;
}

/// <summary>
/// Writes userId (1) and seat (2) as int32 varints, and userChips (3) and tableChips (4) as int64
/// varints. Each field is skipped when it equals its default of 0.
/// </summary>
private static void Write(global::com.galbetor.trix.protocol.WinnerMsg value, global::ProtoBuf.ProtoWriter dest)
{
	if (value.GetType() != typeof(global::com.galbetor.trix.protocol.WinnerMsg)) ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.WinnerMsg), value.GetType());
	int userId = value.userId;
	if (userId != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
	}
	int seat = value.seat;
	if (seat != default(int)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(seat, dest);
	}
	// userChips uses WriteInt64, matching ReadInt64 in the Read overload. A value of 300 becomes
	// the two varint bytes 0xAC 0x02 after the tag byte 0x18.
	long userChips = value.userChips;
	if (userChips != default(long)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(userChips, dest);
	}
	// tableChips is field 4, whose tag byte is 0x20 for the varint wire type.
	long tableChips = value.tableChips;
	if (tableChips != default(long)) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt64(tableChips, dest);
	}
	global::ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
}
/// <summary>
/// Reads WinnerMsg fields 1 to 4 into the matching members, creating the instance on the first
/// field. A repeated field number overwrites the earlier value, so the last occurrence wins.
/// </summary>
private static global::com.galbetor.trix.protocol.WinnerMsg Read(global::com.galbetor.trix.protocol.WinnerMsg value, global::ProtoBuf.ProtoReader source) {
	int fieldNumber;
	while ((fieldNumber = source.ReadFieldHeader()) > 0) {
		switch(fieldNumber) {
			case 1:
				if(value == null) { value = new global::com.galbetor.trix.protocol.WinnerMsg(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.userId = source.ReadInt32();
				break;
			case 2:
				if(value == null) { value = new global::com.galbetor.trix.protocol.WinnerMsg(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.seat = source.ReadInt32();
				break;
			case 3:
				if(value == null) { value = new global::com.galbetor.trix.protocol.WinnerMsg(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				// Fields 3 and 4 are read as 64-bit values. Reading them as int32 would not match
				// the WriteInt64 calls in Write.
				value.userChips = source.ReadInt64();
				break;
			case 4:
				if(value == null) { value = new global::com.galbetor.trix.protocol.WinnerMsg(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.tableChips = source.ReadInt64();
				break;
			default:
				if(value == null) { value = new global::com.galbetor.trix.protocol.WinnerMsg(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.AppendExtensionData(value);
				break;
		}
	}
	if(value == null) { value = new global::com.galbetor.trix.protocol.WinnerMsg(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
	return value;
}
/// <summary>
/// Casts value to the type bound to key and returns the result of that type's Read. Keys 2, 3, 11,
/// 20, 26, 43, 47, 50, 56 and 57 go through the _N helpers below, which handle a null value before
/// the cast.
/// </summary>
protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source) {
	 switch(key) {
		case 0: return Read((global::com.galbetor.trix.protocol.Auth)value, source);
		case 1: return Read((global::com.galbetor.trix.protocol.AvailableTables)value, source);
		// Key 2 calls _2 rather than casting inline, so a null value becomes default(BidType)
		// instead of being cast directly.
		case 2: return _2(value, source);
		case 3: return _3(value, source);
		case 4: return Read((global::com.galbetor.trix.protocol.CardMsg)value, source);
		case 5: return Read((global::com.galbetor.trix.protocol.CardsDealt)value, source);
		case 6: return Read((global::com.galbetor.trix.protocol.ChatMsg)value, source);
		case 7: return Read((global::com.galbetor.trix.protocol.CollectedBlind)value, source);
		case 8: return Read((global::com.galbetor.trix.protocol.Container)value, source);
		case 9: return Read((global::com.galbetor.trix.protocol.Empty)value, source);
		case 10: return Read((global::com.galbetor.trix.protocol.EndDoubling)value, source);
		case 11: return _11(value, source);
		case 12: return Read((global::com.galbetor.trix.protocol.FinalTotalWinnersMsg)value, source);
		case 13: return Read((global::com.galbetor.trix.protocol.FinalWins)value, source);
		case 14: return Read((global::com.galbetor.trix.protocol.GamblingRoundEnded)value, source);
		case 15: return Read((global::com.galbetor.trix.protocol.GamblingRoundStarted)value, source);
		case 16: return Read((global::com.galbetor.trix.protocol.GamblingTurnEnded)value, source);
		case 17: return Read((global::com.galbetor.trix.protocol.GamblingTurnStarted)value, source);
		case 18: return Read((global::com.galbetor.trix.protocol.GameEnded)value, source);
		case 19: return Read((global::com.galbetor.trix.protocol.GameStarted)value, source);
		case 20: return _20(value, source);
		case 21: return Read((global::com.galbetor.trix.protocol.GameTypeSelected)value, source);
		case 22: return Read((global::com.galbetor.trix.protocol.GeneralError)value, source);
		case 23: return Read((global::com.galbetor.trix.protocol.JoinedTable)value, source);
		case 24: return Read((global::com.galbetor.trix.protocol.KickoutSpectators)value, source);
		case 25: return Read((global::com.galbetor.trix.protocol.LeaveTable)value, source);
		case 26: return _26(value, source);
		case 27: return Read((global::com.galbetor.trix.protocol.LoginFail)value, source);
		case 28: return Read((global::com.galbetor.trix.protocol.LoginSuccess)value, source);
		case 29: return Read((global::com.galbetor.trix.protocol.PlayerJoinedTable)value, source);
		case 30: return Read((global::com.galbetor.trix.protocol.PlayerLeftTable)value, source);
		case 31: return Read((global::com.galbetor.trix.protocol.PlayerMsg)value, source);
		case 32: return Read((global::com.galbetor.trix.protocol.PlayerPlacedBid)value, source);
		case 33: return Read((global::com.galbetor.trix.protocol.PlayerPlayedCard)value, source);
		case 34: return Read((global::com.galbetor.trix.protocol.PlayerWantJoinTableId)value, source);
		case 35: return Read((global::com.galbetor.trix.protocol.PlayerWantsBid)value, source);
		case 36: return Read((global::com.galbetor.trix.protocol.PlayerWantsPlayCard)value, source);
		case 37: return Read((global::com.galbetor.trix.protocol.PlayerWantToSit)value, source);
		case 38: return Read((global::com.galbetor.trix.protocol.PlayerWantToStand)value, source);
		case 39: return Read((global::com.galbetor.trix.protocol.PlayNextTutorial)value, source);
		case 40: return Read((global::com.galbetor.trix.protocol.PlayNow)value, source);
		case 41: return Read((global::com.galbetor.trix.protocol.PrepareForNewGame)value, source);
		case 42: return Read((global::com.galbetor.trix.protocol.QueryTables)value, source);
		case 43: return _43(value, source);
		case 44: return Read((global::com.galbetor.trix.protocol.RoundEnded)value, source);
		case 45: return Read((global::com.galbetor.trix.protocol.RoundStarted)value, source);
		case 46: return Read((global::com.galbetor.trix.protocol.SitdownError)value, source);
		case 47: return _47(value, source);
		case 48: return Read((global::com.galbetor.trix.protocol.StartDoubling)value, source);
		case 49: return Read((global::com.galbetor.trix.protocol.StartPlaying)value, source);
		case 50: return _50(value, source);
		case 51: return Read((global::com.galbetor.trix.protocol.TableBidMsg)value, source);
		case 52: return Read((global::com.galbetor.trix.protocol.TableCardMsg)value, source);
		case 53: return Read((global::com.galbetor.trix.protocol.TableClosed)value, source);
		case 54: return Read((global::com.galbetor.trix.protocol.TableMsg)value, source);
		case 55: return Read((global::com.galbetor.trix.protocol.TableOpened)value, source);
		case 56: return _56(value, source);
		case 57: return _57(value, source);
		case 58: return Read((global::com.galbetor.trix.protocol.TurnEnded)value, source);
		case 59: return Read((global::com.galbetor.trix.protocol.TurnStarted)value, source);
		case 60: return Read((global::com.galbetor.trix.protocol.UserDoubled)value, source);
		case 61: return Read((global::com.galbetor.trix.protocol.UserGainedExperience)value, source);
		case 62: return Read((global::com.galbetor.trix.protocol.UserSteppedALevel)value, source);
		case 63: return Read((global::com.galbetor.trix.protocol.UserWantsToDouble)value, source);
		case 64: return Read((global::com.galbetor.trix.protocol.WinnerMsg)value, source);
		// An unknown key returns null, unlike Serialize, which silently writes nothing for such a
		// key.
		default: return null;
	}
}
/// <summary>
/// Replaces a null value with default(BidType) before calling Read. A direct cast of null to
/// BidType would throw NullReferenceException if BidType is a value type. The result is boxed back
/// to object.
/// </summary>
internal static object _2(object value, global::ProtoBuf.ProtoReader source) {
	return Read(value == null ? default(global::com.galbetor.trix.protocol.BidType) : (global::com.galbetor.trix.protocol.BidType)value, source);
}
/// <summary>
/// Same null handling as _2, for Blinds under key 3.
/// </summary>
internal static object _3(object value, global::ProtoBuf.ProtoReader source) {
	return Read(value == null ? default(global::com.galbetor.trix.protocol.Blinds) : (global::com.galbetor.trix.protocol.Blinds)value, source);
}
/// <summary>
/// Same null handling as _2, for Figure under key 11.
/// </summary>
internal static object _11(object value, global::ProtoBuf.ProtoReader source) {
	return Read(value == null ? default(global::com.galbetor.trix.protocol.Figure) : (global::com.galbetor.trix.protocol.Figure)value, source);
}
/// <summary>
/// Same null handling as _2, for GameType under key 20.
/// </summary>
internal static object _20(object value, global::ProtoBuf.ProtoReader source) {
	return Read(value == null ? default(global::com.galbetor.trix.protocol.GameType) : (global::com.galbetor.trix.protocol.GameType)value, source);
}
/// <summary>
/// Same null handling as _2, for LeaveTableReasons under key 26.
/// </summary>
internal static object _26(object value, global::ProtoBuf.ProtoReader source) {
	return Read(value == null ? default(global::com.galbetor.trix.protocol.LeaveTableReasons) : (global::com.galbetor.trix.protocol.LeaveTableReasons)value, source);
}
/// <summary>
/// Same null handling as _2, for QueryTableType under key 43.
/// </summary>
internal static object _43(object value, global::ProtoBuf.ProtoReader source) {
	return Read(value == null ? default(global::com.galbetor.trix.protocol.QueryTableType) : (global::com.galbetor.trix.protocol.QueryTableType)value, source);
}
/// <summary>
/// Same null handling as _2, for SitdownFailType under key 47.
/// </summary>
internal static object _47(object value, global::ProtoBuf.ProtoReader source) {
	return Read(value == null ? default(global::com.galbetor.trix.protocol.SitdownFailType) : (global::com.galbetor.trix.protocol.SitdownFailType)value, source);
}
/// <summary>
/// Same null handling as _2, for Suit under key 50.
/// </summary>
internal static object _50(object value, global::ProtoBuf.ProtoReader source) {
	return Read(value == null ? default(global::com.galbetor.trix.protocol.Suit) : (global::com.galbetor.trix.protocol.Suit)value, source);
}
/// <summary>
/// Same null handling as _2, for TableState under key 56.
/// </summary>
internal static object _56(object value, global::ProtoBuf.ProtoReader source) {
	return Read(value == null ? default(global::com.galbetor.trix.protocol.TableState) : (global::com.galbetor.trix.protocol.TableState)value, source);
}
/// <summary>
/// Same null handling as _2, for TableType under key 57, the last helper used by Deserialize.
/// </summary>
internal static object _57(object value, global::ProtoBuf.ProtoReader source) {
	return Read(value == null ? default(global::com.galbetor.trix.protocol.TableType) : (global::com.galbetor.trix.protocol.TableType)value, source);
}}
