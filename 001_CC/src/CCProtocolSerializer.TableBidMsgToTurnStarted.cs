/*
 * Serializes a set of table and turn protocol messages to and from the protobuf wire format
 * through protobuf-net's ProtoWriter and ProtoReader, with one Write and Read overload per type.
 * Each message Write first rejects subclasses, then writes only fields that differ from their
 * default, and ends by appending any extension data. Each message Read loops over field headers
 * and creates the instance when the first field arrives. Fields it does not recognise go into
 * extension data, so they survive a later Write. Nested messages such as cards and players are
 * framed by StartSubItem/EndSubItem pairs and handled by the matching overloads in this class.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class CCProtocolSerializer : TypeModel
{
    /// <summary>
    /// Emits field 1 (type) and field 2 (amount) as varints. For example, type 3 and amount 500
    /// produce the bytes 0x08 0x03 0x10 0xF4 0x03, where 0x08 is (1&lt;&lt;3)|0 and 0x10 is
    /// (2&lt;&lt;3)|0.
    /// </summary>
    private static void Write(global::com.galbetor.trix.protocol.TableBidMsg instance, ProtoWriter writer)
    {
        // Only the exact TableBidMsg type is accepted; a derived instance is reported through
        // ThrowUnexpectedSubtype, because no subtype fields are known to this writer.
        if (instance.GetType() != typeof(global::com.galbetor.trix.protocol.TableBidMsg)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.TableBidMsg), instance.GetType());
        int num = instance.type;
        // A zero value is left off the wire entirely, so a reader that never sees field 1 keeps
        // the zero its new instance starts with. An all-zero message encodes to nothing but its
        // extension data.
        if(num != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        
        long amount = instance.amount;
        if(amount != default(long))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(amount, writer);
        }
        
        // Re-emits fields that an earlier Read stored as extension data, so unknown fields
        // round-trip through this type.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Fills the given instance, or a new one when null is passed, from fields until the reader
    /// reports field 0, which marks the end of the current sub-item or stream. Fields may arrive in
    /// any order, and a repeated field number simply overwrites the earlier value.
    /// </summary>
    private static global::com.galbetor.trix.protocol.TableBidMsg Read(global::com.galbetor.trix.protocol.TableBidMsg instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    // The instance is created only when a field is actually present. NoteObject
                    // registers it with the reader so protobuf-net can track it for object
                    // references.
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableBidMsg(); ProtoReader.NoteObject(instance, reader); }
                    int num = reader.ReadInt32();
                    instance.type = num;
                    break;
                case 2:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableBidMsg(); ProtoReader.NoteObject(instance, reader); }
                    long amount = reader.ReadInt64();
                    instance.amount = amount;
                	break;
				default:
					// Any field number other than 1 or 2 is kept as extension data rather than
					// skipped, which lets Write put it back later.
					if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableBidMsg(); ProtoReader.NoteObject(instance, reader); }
					reader.AppendExtensionData(instance); break;
			}
		}
    	// A message with no fields at all still yields a fresh instance, so callers never get null
    	// back from this overload.
    	if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableBidMsg(); ProtoReader.NoteObject(instance, reader); }
    	return instance;
    }
    
    /// <summary>
    /// Writes the card as a length-delimited nested message in field 1 and the seat as a varint in
    /// field 2. A null card and a zero seat are both omitted.
    /// </summary>
    private static void Write(global::com.galbetor.trix.protocol.TableCardMsg instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.galbetor.trix.protocol.TableCardMsg)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.TableCardMsg), instance.GetType());
        global::com.galbetor.trix.protocol.CardMsg builder = instance.card;
        if(builder != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested write so the card's byte length can
            // be placed before its body. The token must be passed back to EndSubItem on the same
            // writer.
            SubItemToken payToken = ProtoWriter.StartSubItem(builder, writer);
            Write(builder, writer);
            ProtoWriter.EndSubItem(payToken, writer);
        }

        int seat = instance.seat;
        if(seat != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(seat, writer);
        }
        
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads field 1 as a nested CardMsg and field 2 as a seat number. Other fields go to extension
    /// data, and an empty input still returns a new instance.
    /// </summary>
    private static global::com.galbetor.trix.protocol.TableCardMsg Read(global::com.galbetor.trix.protocol.TableCardMsg instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableCardMsg(); ProtoReader.NoteObject(instance, reader); }
                    // The existing card is passed into the nested Read, so a second field-1 entry
                    // merges into the card already held instead of replacing it.
                    global::com.galbetor.trix.protocol.CardMsg payPrevious = instance.card;
                    SubItemToken payToken = ProtoReader.StartSubItem(reader);
                    global::com.galbetor.trix.protocol.CardMsg payNew = Read(payPrevious, reader);
                    ProtoReader.EndSubItem(payToken, reader);
                	// Only a non-null result replaces the stored card.
                	if (payNew != null) instance.card = payNew;
                    break;
                case 2:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableCardMsg(); ProtoReader.NoteObject(instance, reader); }
                    int num = reader.ReadInt32();
                    instance.seat = num;
                	break;
				default:
					if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableCardMsg(); ProtoReader.NoteObject(instance, reader); }
					reader.AppendExtensionData(instance); break;
			}
		}
    	if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableCardMsg(); ProtoReader.NoteObject(instance, reader); }
    	return instance;
    }
    
    /// <summary>
    /// TableClosed has no known fields, so its encoding consists only of whatever extension data it
    /// carries.
    /// </summary>
    private static void Write(global::com.galbetor.trix.protocol.TableClosed instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.galbetor.trix.protocol.TableClosed)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.TableClosed), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Every field header met here is stored as extension data, because the type defines no fields
    /// of its own. With no input the result is a new, empty TableClosed.
    /// </summary>
    private static global::com.galbetor.trix.protocol.TableClosed Read(global::com.galbetor.trix.protocol.TableClosed instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableClosed(); ProtoReader.NoteObject(instance, reader); }
            reader.AppendExtensionData(instance);
		}
    	if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableClosed(); ProtoReader.NoteObject(instance, reader); }
    	return instance;
    }
    
    /// <summary>
    /// Writes the table snapshot in ascending field order: 1 to 3, then 5 to 11, then 13 and 14.
    /// Numbers 4 and 12 are never produced here. Enums are written through explicit switches, so
    /// the wire numbers are fixed by these cases rather than by the enum's underlying values.
    /// </summary>
    private static void Write(global::com.galbetor.trix.protocol.TableMsg instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.galbetor.trix.protocol.TableMsg)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.TableMsg), instance.GetType());
        string num = instance.Id;
        // A null Id and an empty Id are both treated as absent, so a reader cannot tell these two
        // apart.
        if(num != default(string) && num != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(num, writer);
        }
        
        int blind = instance.blind;
        if(blind != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(blind, writer);
        }
        
        global::com.galbetor.trix.protocol.TableType tableType = instance.tableType;
        // The skip test is COMPLEX, not the enum default, so COMPLEX is never put on the
        // wire. A reader gets COMPLEX only as the value its TableMsg already holds when field
        // 3 is absent.
        if(tableType != global::com.galbetor.trix.protocol.TableType.COMPLEX)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch(tableType)
            {
            // With a tableType of BALOOT the header already written is followed by value 2. A
            // value outside the two known cases reaches ThrowEnumException after the header has
            // been written.
            case global::com.galbetor.trix.protocol.TableType.COMPLEX: ProtoWriter.WriteInt32(1, writer); break;
            case global::com.galbetor.trix.protocol.TableType.BALOOT: ProtoWriter.WriteInt32(2, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, tableType); break;
		}
        }
        
        bool isClosed = instance.isClosed;
        // Booleans are written only when true; false is the absent state, so a reader keeps
        // whatever value its instance held.
        if(isClosed)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isClosed, writer);
        }
        
        long potAmount = instance.potAmount;
        if(potAmount != default(long))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt64(potAmount, writer);
        }
        

        global::com.galbetor.trix.protocol.GameType gameType = instance.gameType;
        // Skipped when equal to the enum's default. Otherwise TRIX through HOKOMS map to wire
        // values 0 through 6 in the order listed, and any other value goes to ThrowEnumException.
        if(gameType != default(global::com.galbetor.trix.protocol.GameType))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            switch(gameType)
            {
            case global::com.galbetor.trix.protocol.GameType.TRIX: ProtoWriter.WriteInt32(0, writer); break;
            case global::com.galbetor.trix.protocol.GameType.COM: ProtoWriter.WriteInt32(1, writer); break;
            case global::com.galbetor.trix.protocol.GameType.SUN: ProtoWriter.WriteInt32(2, writer); break;
            case global::com.galbetor.trix.protocol.GameType.HOKOMC: ProtoWriter.WriteInt32(3, writer); break;
            case global::com.galbetor.trix.protocol.GameType.HOKOMD: ProtoWriter.WriteInt32(4, writer); break;
            case global::com.galbetor.trix.protocol.GameType.HOKOMH: ProtoWriter.WriteInt32(5, writer); break;
            case global::com.galbetor.trix.protocol.GameType.HOKOMS: ProtoWriter.WriteInt32(6, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, gameType); break;
		}
        }
        
        int numPlayers = instance.numPlayers;
        if(numPlayers != default(int))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(numPlayers, writer);
        }

        List<global::com.galbetor.trix.protocol.TableCardMsg> cards = instance.cards;
        // Each element is written unpacked, with its own field-9 header (tag byte 0x4A, that is
        // (9<<3)|2) and a length-prefixed body. A null list and an empty list both produce no
        // bytes.
        if(cards != null)
        {
            foreach(global::com.galbetor.trix.protocol.TableCardMsg item in cards)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                global::ProtoBuf.SubItemToken itemToken = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(itemToken, writer);
            }
        }
        
        List<global::com.galbetor.trix.protocol.PlayerMsg> player = instance.player;
        // Players follow the same unpacked pattern in field 10. Each PlayerMsg body comes from the
        // PlayerMsg overload inside its own sub-item frame.
        if(player != null)
        {
            foreach(global::com.galbetor.trix.protocol.PlayerMsg item in player)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                global::ProtoBuf.SubItemToken itemToken = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(itemToken, writer);
            }
        }
        
        List<global::com.galbetor.trix.protocol.TableCardMsg> doubledCards = instance.doubledCards;
        // Uses the same framing as cards but in field 11, so the two card lists stay separate on
        // the wire even though their element type is the same.
        if(doubledCards != null)
        {
            foreach(global::com.galbetor.trix.protocol.TableCardMsg item in doubledCards)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                global::ProtoBuf.SubItemToken itemToken = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(itemToken, writer);
            }
        }
        
        global::com.galbetor.trix.protocol.TableState tableState = instance.tableState;
        // The state goes in field 13 (tag 0x68) unless it equals the enum's default. IDLE through
        // RESULTS map to 0 through 3.
        if(tableState != default(global::com.galbetor.trix.protocol.TableState))
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            switch(tableState)
            {
            case global::com.galbetor.trix.protocol.TableState.IDLE: ProtoWriter.WriteInt32(0, writer); break;
            case global::com.galbetor.trix.protocol.TableState.GAMBLING: ProtoWriter.WriteInt32(1, writer); break;
            case global::com.galbetor.trix.protocol.TableState.PLAYING: ProtoWriter.WriteInt32(2, writer); break;
            case global::com.galbetor.trix.protocol.TableState.RESULTS: ProtoWriter.WriteInt32(3, writer); break;
            default: ProtoWriter.ThrowEnumException(writer, tableState); break;
		}
        }
        
        bool isVIP = instance.isVIP;
        if(isVIP)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isVIP, writer);
        }
        
        // Extension data goes last, after all known fields, so unknown fields a reader kept are
        // appended after the table's own content.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads a TableMsg field by field and dispatches on the number. Scalars overwrite, enums are
    /// mapped from fixed wire values, and repeated entries are read in runs of consecutive headers.
    /// Unknown numbers, including 4 and 12, are stored as extension data.
    /// </summary>
    private static global::com.galbetor.trix.protocol.TableMsg Read(global::com.galbetor.trix.protocol.TableMsg instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    string id = reader.ReadString();
                    // Assigns only a non-null string, so a present field always replaces the Id.
                    if (id != null) instance.Id = id;
                    break;
                case 2:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    int blind = reader.ReadInt32();
                    instance.blind = blind;
                	break;
                case 3:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    int tableTypeValue = reader.ReadInt32();
                    // Only wire values 1 and 2 are accepted. Value 0, or anything beyond 2, is
                    // handed to ThrowEnumException and leaves tableType unchanged.
                    switch(tableTypeValue)
                    {
                    case 1: instance.tableType = global::com.galbetor.trix.protocol.TableType.COMPLEX; break;
                    case 2: instance.tableType = global::com.galbetor.trix.protocol.TableType.BALOOT; break;
                    default: reader.ThrowEnumException(typeof(global::com.galbetor.trix.protocol.TableType), tableTypeValue); break;
                    }
                    break;
                case 5:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    bool isClosed = reader.ReadBoolean();
                    instance.isClosed = isClosed;
                	break;
                case 6:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    long potAmount = reader.ReadInt64();
                    instance.potAmount = potAmount;
                	break;
                case 7:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    int gameTypeValue = reader.ReadInt32();
                    // Wire values 0 to 6 map back to the same GameType members that Write
                    // produced, so the two switches must change together.
                    switch(gameTypeValue)
                    {
                    case 0: instance.gameType = global::com.galbetor.trix.protocol.GameType.TRIX; break;
                    case 1: instance.gameType = global::com.galbetor.trix.protocol.GameType.COM; break;
                    case 2: instance.gameType = global::com.galbetor.trix.protocol.GameType.SUN; break;
                    case 3: instance.gameType = global::com.galbetor.trix.protocol.GameType.HOKOMC; break;
                    case 4: instance.gameType = global::com.galbetor.trix.protocol.GameType.HOKOMD; break;
                    case 5: instance.gameType = global::com.galbetor.trix.protocol.GameType.HOKOMH; break;
                    case 6: instance.gameType = global::com.galbetor.trix.protocol.GameType.HOKOMS; break;
                    default: reader.ThrowEnumException(typeof(global::com.galbetor.trix.protocol.GameType), gameTypeValue); break;
                    }
                    break;
                case 8:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    int numPlayers = reader.ReadInt32();
                    instance.numPlayers = numPlayers;
                	break;
                case 9:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    List<global::com.galbetor.trix.protocol.TableCardMsg> cards = instance.cards;
                    // When the instance has no list yet, a local one is made for this run of
                    // elements.
                    if(cards == null)
                        cards = new List<global::com.galbetor.trix.protocol.TableCardMsg>();
                    // The field number is captured so that the loop below keeps consuming only
                    // headers with this same number.
                    int cardsFieldNumber = reader.FieldNumber;
                    do
                    {
                        List<global::com.galbetor.trix.protocol.TableCardMsg> itemsOfList = cards;
                        SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                        // Each element is read from null, so every entry becomes its own new
                        // TableCardMsg rather than merging into an earlier one.
                        global::com.galbetor.trix.protocol.TableCardMsg item = Read((global::com.galbetor.trix.protocol.TableCardMsg)null, reader);
                        ProtoReader.EndSubItem(itemToken, reader);
                        itemsOfList.Add(item);
                    } while (reader.TryReadFieldHeader(cardsFieldNumber));
                	break;
                case 10:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    List<global::com.galbetor.trix.protocol.PlayerMsg> player = instance.player;
                    // Same run-reading scheme as cards, applied to field 10 with PlayerMsg
                    // elements.
                    if(player == null)
                        player = new List<global::com.galbetor.trix.protocol.PlayerMsg>();
                    int playerFieldNumber = reader.FieldNumber;
                    do
                    {
                        List<global::com.galbetor.trix.protocol.PlayerMsg> itemsOfList = player;
                        SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                        global::com.galbetor.trix.protocol.PlayerMsg item = Read((global::com.galbetor.trix.protocol.PlayerMsg)null, reader);
                        ProtoReader.EndSubItem(itemToken, reader);
                        itemsOfList.Add(item);
                    } while (reader.TryReadFieldHeader(playerFieldNumber));
                	break;
                case 11:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    List<global::com.galbetor.trix.protocol.TableCardMsg> doubledCards = instance.doubledCards;
                    // Same run-reading scheme again for field 11. It uses its own captured number,
                    // so doubled cards are never mixed with field-9 cards.
                    if(doubledCards == null)
                        doubledCards = new List<global::com.galbetor.trix.protocol.TableCardMsg>();
                    int doubledCardsFieldNumber = reader.FieldNumber;
                    do
                    {
                        List<global::com.galbetor.trix.protocol.TableCardMsg> itemsOfList = doubledCards;
                        SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                        global::com.galbetor.trix.protocol.TableCardMsg item = Read((global::com.galbetor.trix.protocol.TableCardMsg)null, reader);
                        ProtoReader.EndSubItem(itemToken, reader);
                        itemsOfList.Add(item);
                    } while (reader.TryReadFieldHeader(doubledCardsFieldNumber));
                	break;
                case 13:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    int tableStateValue = reader.ReadInt32();
                    // Wire values 0 through 3 are accepted, mirroring the Write switch; any other
                    // number goes to ThrowEnumException.
                    switch(tableStateValue)
                    {
                    case 0: instance.tableState = global::com.galbetor.trix.protocol.TableState.IDLE; break;
                    case 1: instance.tableState = global::com.galbetor.trix.protocol.TableState.GAMBLING; break;
                    case 2: instance.tableState = global::com.galbetor.trix.protocol.TableState.PLAYING; break;
                    case 3: instance.tableState = global::com.galbetor.trix.protocol.TableState.RESULTS; break;
                    default: reader.ThrowEnumException(typeof(global::com.galbetor.trix.protocol.TableState), tableStateValue); break;
                    }
                    break;
                case 14:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
                    bool isVIP = reader.ReadBoolean();
                    instance.isVIP = isVIP;
                	break;
				default:
					if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
					reader.AppendExtensionData(instance); break;
			}
		}
    	if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableMsg(); ProtoReader.NoteObject(instance, reader); }
    	return instance;
    }
    
    /// <summary>
    /// TableOpened carries no known fields, so only extension data is written.
    /// </summary>
    private static void Write(global::com.galbetor.trix.protocol.TableOpened instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.galbetor.trix.protocol.TableOpened)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.TableOpened), instance.GetType());
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Identical in shape to the TableClosed reader: all fields become extension data, and an empty
    /// input yields a new instance.
    /// </summary>
    private static global::com.galbetor.trix.protocol.TableOpened Read(global::com.galbetor.trix.protocol.TableOpened instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableOpened(); ProtoReader.NoteObject(instance, reader); }
            reader.AppendExtensionData(instance);
		}
    	if (instance == null) { instance = new global::com.galbetor.trix.protocol.TableOpened(); ProtoReader.NoteObject(instance, reader); }
    	return instance;
    }
    
    /// <summary>
    /// The standalone form always writes field 1, even for IDLE. Inside TableMsg,
    /// field 13 is skipped when it equals the default.
    /// </summary>
    private static void Write(global::com.galbetor.trix.protocol.TableState instance, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(instance)
        {
        case global::com.galbetor.trix.protocol.TableState.IDLE: ProtoWriter.WriteInt32(0, writer); break;
        case global::com.galbetor.trix.protocol.TableState.GAMBLING: ProtoWriter.WriteInt32(1, writer); break;
        case global::com.galbetor.trix.protocol.TableState.PLAYING: ProtoWriter.WriteInt32(2, writer); break;
        case global::com.galbetor.trix.protocol.TableState.RESULTS: ProtoWriter.WriteInt32(3, writer); break;
        default: ProtoWriter.ThrowEnumException(writer, instance); break;
	}
    }
    /// <summary>
    /// Reads a bare varint without reading a field header, so the caller must already have
    /// positioned the reader on the value. The instance argument is not consulted; the result
    /// depends only on the number read.
    /// </summary>
    private static global::com.galbetor.trix.protocol.TableState Read(global::com.galbetor.trix.protocol.TableState instance, ProtoReader reader)
    {
        // Starts at the enum default, which is returned only if ThrowEnumException returns without
        // throwing.
        global::com.galbetor.trix.protocol.TableState x = default(global::com.galbetor.trix.protocol.TableState);
        int value = reader.ReadInt32();
        switch(value)
        {
        case 0: x = global::com.galbetor.trix.protocol.TableState.IDLE; break;
        case 1: x = global::com.galbetor.trix.protocol.TableState.GAMBLING; break;
        case 2: x = global::com.galbetor.trix.protocol.TableState.PLAYING; break;
        case 3: x = global::com.galbetor.trix.protocol.TableState.RESULTS; break;
        default: reader.ThrowEnumException(typeof(global::com.galbetor.trix.protocol.TableState), value); break;
        }
        return x;
    }
    
    /// <summary>
    /// Standalone form of TableType, written unconditionally in field 1: COMPLEX becomes 1 and
    /// BALOOT becomes 2. Unlike the field inside TableMsg, COMPLEX is put on the wire here.
    /// </summary>
    private static void Write(global::com.galbetor.trix.protocol.TableType instance, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(instance)
        {
        case global::com.galbetor.trix.protocol.TableType.COMPLEX: ProtoWriter.WriteInt32(1, writer); break;
        case global::com.galbetor.trix.protocol.TableType.BALOOT: ProtoWriter.WriteInt32(2, writer); break;
        default: ProtoWriter.ThrowEnumException(writer, instance); break;
	}
    }
    /// <summary>
    /// Mirror of the TableType writer. It expects the reader to be positioned on the value, maps 1
    /// and 2 back, and passes any other number, including 0, to ThrowEnumException.
    /// </summary>
    private static global::com.galbetor.trix.protocol.TableType Read(global::com.galbetor.trix.protocol.TableType instance, ProtoReader reader)
    {
        global::com.galbetor.trix.protocol.TableType x = default(global::com.galbetor.trix.protocol.TableType);
        int value = reader.ReadInt32();
        switch(value)
        {
        case 1: x = global::com.galbetor.trix.protocol.TableType.COMPLEX; break;
        case 2: x = global::com.galbetor.trix.protocol.TableType.BALOOT; break;
        default: reader.ThrowEnumException(typeof(global::com.galbetor.trix.protocol.TableType), value); break;
        }
        return x;
    }
    
    /// <summary>
    /// Writes userId in field 1 and seat in field 2, omitting either when zero. A user at seat 0
    /// therefore sends only field 1.
    /// </summary>
    private static void Write(global::com.galbetor.trix.protocol.TurnEnded instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.galbetor.trix.protocol.TurnEnded)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.TurnEnded), instance.GetType());
        int num = instance.userId;
        if(num != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        
        int seat = instance.seat;
        if(seat != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(seat, writer);
        }
        
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Restores userId and seat, keeps unknown fields as extension data, and returns a new
    /// TurnEnded even when no fields are present.
    /// </summary>
    private static global::com.galbetor.trix.protocol.TurnEnded Read(global::com.galbetor.trix.protocol.TurnEnded instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TurnEnded(); ProtoReader.NoteObject(instance, reader); }
                    int num = reader.ReadInt32();
                    instance.userId = num;
                	break;
                case 2:
                    if (instance == null) { instance = new global::com.galbetor.trix.protocol.TurnEnded(); ProtoReader.NoteObject(instance, reader); }
                    int seat = reader.ReadInt32();
                    instance.seat = seat;
                	break;
				default:
					if (instance == null) { instance = new global::com.galbetor.trix.protocol.TurnEnded(); ProtoReader.NoteObject(instance, reader); }
					reader.AppendExtensionData(instance); break;
			}
		}
    	if (instance == null) { instance = new global::com.galbetor.trix.protocol.TurnEnded(); ProtoReader.NoteObject(instance, reader); }
    	return instance;
    }
    
    /// <summary>
    /// Same first two fields as TurnEnded, userId in 1 and seat in 2, plus an optional nested card
    /// in field 3.
    /// </summary>
    private static void Write(global::com.galbetor.trix.protocol.TurnStarted instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::com.galbetor.trix.protocol.TurnStarted)) TypeModel.ThrowUnexpectedSubtype(typeof(global::com.galbetor.trix.protocol.TurnStarted), instance.GetType());
        int num = instance.userId;
        if(num != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        
        int seat = instance.seat;
        if(seat != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(seat, writer);
        }
        
        global::com.galbetor.trix.protocol.CardMsg builder = instance.card;
        // The card is written length-prefixed in field 3 only when present, using the same
        // sub-item bracketing as TableCardMsg.
        if(builder != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken payToken = ProtoWriter.StartSubItem(builder, writer);
            Write(builder, writer);
            ProtoWriter.EndSubItem(payToken, writer);
        }

        ProtoWriter.AppendExtensionData(instance, writer);
    }
}
