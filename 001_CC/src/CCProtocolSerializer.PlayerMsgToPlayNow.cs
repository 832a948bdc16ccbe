/*
 * Converts a set of player-related protocol messages to and from the protobuf wire format, as part
 * of the CCProtocolSerializer type model. Each Write method first rejects subclasses of the
 * expected type. It then emits only the fields that differ from their default, using fixed field
 * numbers and wire types, and finally appends any stored extension data. Each Read method loops
 * over field headers, creates and registers the instance on the first field, and routes unknown
 * field numbers into extension data. Nested CardMsg and TableBidMsg values are handed to their own
 * Write and Read overloads inside a sub-item bracket, so those overloads call each other by static
 * type.
 */
using System;

public sealed partial class CCProtocolSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a PlayerMsg from the reader and returns it. If an instance is passed in, fields
    /// present in the stream overwrite its values and absent fields keep what they had. If null is
    /// passed, an instance is made on the first field or, for an empty message, after the loop, so
    /// the result is never null.
    /// </summary>
    private static com.galbetor.trix.protocol.PlayerMsg Read(com.galbetor.trix.protocol.PlayerMsg instance, global::ProtoBuf.ProtoReader source)
    {
        // Holds the decoded TableType across loop iterations; it only receives a value in the
        // field 21 section, after the accepted-range check.
        com.galbetor.trix.protocol.TableType tableTypeValue = default(com.galbetor.trix.protocol.TableType);
        int field;
        // ReadFieldHeader returns the next field number, and 0 at the end of the message or the
        // current sub-item, which ends the loop. Fields may arrive in any order, and a field
        // number seen twice simply overwrites the value stored the first time.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // Declared per iteration and shared by every int-typed section below; each section
            // assigns it before reading it.
            int intValue;
            switch(field)
            {
                case 1:
                    // Every section repeats this lazy creation so the object exists before any
                    // field is stored. NoteObject registers the new object with the reader right
                    // after construction, before any of its fields are filled.
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 1 arrives as a varint; ReadInt32 decodes it to an int, and the value
                    // is stored even when it is 0.
                    intValue = source.ReadInt32();
                    instance.userId = intValue;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // stringValue is declared in this section, but C# gives it the whole switch
                    // block as its scope, so the field 12 and field 25 sections reuse it after
                    // assigning it. Removing this section would stop those later sections from
                    // compiling.
                    string stringValue = source.ReadString();
                    // A null result is not stored, so the existing playerName is kept rather than
                    // cleared.
                    if (stringValue != null)
                        instance.playerName = stringValue;
                    continue;
                case 3:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // longValue is declared here and, by the same switch-block scoping, is reused
                    // by the sections for fields 14, 17 and 23, which assign it before use.
                    long longValue = source.ReadInt64();
                    instance.chipCount = longValue;
                    continue;
                case 4:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    intValue = source.ReadInt32();
                    instance.numCards = intValue;
                    continue;
                case 5:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    intValue = source.ReadInt32();
                    instance.seat = intValue;
                    continue;
                // Field numbers jump from 5 to 12, then 14 to 17, 21 and 23 to 25. Numbers in
                // between, such as 6 or 13, are not matched here and fall to the default section.
                case 12:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    stringValue = source.ReadString();
                    // As with playerName, a null string leaves the current tableId untouched.
                    if (stringValue != null)
                        instance.tableId = stringValue;
                    continue;
                case 14:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    longValue = source.ReadInt64();
                    instance.fbID = longValue;
                    continue;
                case 15:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    intValue = source.ReadInt32();
                    instance.gamesPlayed = intValue;
                    continue;
                case 16:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    intValue = source.ReadInt32();
                    instance.gamesWon = intValue;
                    continue;
                case 17:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    longValue = source.ReadInt64();
                    instance.biggestWin = longValue;
                    continue;
                case 21:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    intValue = source.ReadInt32();
                    // Only 1 and 2 are accepted as TableType. For example, a wire value of 3
                    // reaches ThrowEnumException, which throws, so the assignment below runs only
                    // for accepted values.
                    switch(intValue)
                    {
                        case 1:
                        case 2:
                            tableTypeValue = (com.galbetor.trix.protocol.TableType)intValue;
                            break;
                        default:
                            source.ThrowEnumException(typeof(com.galbetor.trix.protocol.TableType), intValue);
                            break;
                    }
                    instance.tableType = tableTypeValue;
                    continue;
                case 23:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    longValue = source.ReadInt64();
                    instance.tableChips = longValue;
                    continue;
                case 24:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // ReadBoolean decodes the varint; a missing field 24 leaves didFold at
                    // whatever value the instance already had.
                    bool boolValue = source.ReadBoolean();
                    instance.didFold = boolValue;
                    continue;
                case 25:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    stringValue = source.ReadString();
                    // A null imageUrl is ignored, keeping the value already on the instance.
                    if (stringValue != null)
                        instance.imageUrl = stringValue;
                    continue;
                // Unknown field numbers are not discarded. AppendExtensionData copies the raw
                // field into the instance's extension storage, and a later Write on the same
                // object appends it again after the known fields.
                default:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Reached when the stream held no fields at all, so ReadFieldHeader returned 0 at once,
        // and no instance was passed in. The caller still receives a new, registered object
        // carrying default values.
        if(instance == null)
        {
            com.galbetor.trix.protocol.PlayerMsg created = new com.galbetor.trix.protocol.PlayerMsg();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a PlayerPlacedBid as up to five varint fields, numbered 1 to 5 in ascending order,
    /// and skips each field that holds its default value.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.PlayerPlacedBid instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass may carry members these fixed fields do not
        // cover, so ThrowUnexpectedSubtype stops the write instead.
        if (instance.GetType() != typeof(com.galbetor.trix.protocol.PlayerPlacedBid))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.PlayerPlacedBid), instance.GetType());
        int userId = instance.userId;
        // Zero is omitted from the output. A reader that sees no field 1 leaves userId at 0 on a
        // new object, so the value still round-trips; for example, userId 0 and seat 0 produce no
        // bytes for fields 1 and 2.
        if(userId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
        }
        int seat = instance.seat;
        if(seat != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(seat, dest);
        }
        com.galbetor.trix.protocol.BidType type = instance.type;
        // The default BidType is not written. Any other value goes through the switch, which turns
        // it into its integer.
        if(type != default(com.galbetor.trix.protocol.BidType))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            // Each accepted value from 0 to 4 is written as that same integer. Any other cast
            // value, for example (BidType)9, goes to ThrowEnumException instead of producing a
            // value.
            switch((int)type)
            {
                case 0:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case 1:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case 2:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case 3:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case 4:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
                    break;
            }
        }
        long amount = instance.amount;
        // amount and total are 64-bit and are written with WriteInt64, and only when non-zero; a
        // value of 250 becomes field 4 = 250.
        if(amount != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(amount, dest);
        }
        long total = instance.total;
        if(total != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(total, dest);
        }
        // Appends any extension data captured by an earlier Read into this object, so unknown
        // fields are written back after fields 1 to 5.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PlayerPlacedBid into the given instance, or into a new one, and returns it. It uses
    /// the same lazy creation and extension handling as the PlayerMsg reader.
    /// </summary>
    private static com.galbetor.trix.protocol.PlayerPlacedBid Read(com.galbetor.trix.protocol.PlayerPlacedBid instance, global::ProtoBuf.ProtoReader source)
    {
        // Keeps the last accepted BidType; it is only assigned inside the range check for field 3.
        com.galbetor.trix.protocol.BidType bidType = default(com.galbetor.trix.protocol.BidType);
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            int intValue;
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerPlacedBid created = new com.galbetor.trix.protocol.PlayerPlacedBid();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    intValue = source.ReadInt32();
                    instance.userId = intValue;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerPlacedBid created = new com.galbetor.trix.protocol.PlayerPlacedBid();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    intValue = source.ReadInt32();
                    instance.seat = intValue;
                    continue;
                case 3:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerPlacedBid created = new com.galbetor.trix.protocol.PlayerPlacedBid();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    intValue = source.ReadInt32();
                    // Values 0 to 4 form the accepted BidType range, matching what Write emits. A
                    // wire value of 5, for example, throws through ThrowEnumException before type
                    // is assigned.
                    switch(intValue)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            bidType = (com.galbetor.trix.protocol.BidType)intValue;
                            break;
                        default:
                            source.ThrowEnumException(typeof(com.galbetor.trix.protocol.BidType), intValue);
                            break;
                    }
                    instance.type = bidType;
                    continue;
                case 4:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerPlacedBid created = new com.galbetor.trix.protocol.PlayerPlacedBid();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // longValue is declared here and reused by the field 5 section thanks to
                    // switch-block scoping.
                    long longValue = source.ReadInt64();
                    instance.amount = longValue;
                    continue;
                case 5:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerPlacedBid created = new com.galbetor.trix.protocol.PlayerPlacedBid();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    longValue = source.ReadInt64();
                    instance.total = longValue;
                    continue;
                default:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerPlacedBid created = new com.galbetor.trix.protocol.PlayerPlacedBid();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field numbers above 5, or any other unmatched number, are kept as extension
                    // data rather than dropped.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            com.galbetor.trix.protocol.PlayerPlacedBid created = new com.galbetor.trix.protocol.PlayerPlacedBid();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a PlayerPlayedCard: userId and seat as varints when non-zero, then the card as a
    /// nested message when it is present.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.PlayerPlayedCard instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.galbetor.trix.protocol.PlayerPlayedCard))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.PlayerPlayedCard), instance.GetType());
        int userId = instance.userId;
        if(userId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(userId, dest);
        }
        int seat = instance.seat;
        if(seat != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(seat, dest);
        }
        com.galbetor.trix.protocol.CardMsg card = instance.card;
        // A null card writes nothing for field 3, so a reader leaves its own card untouched.
        if(card != null)
        {
            // The card is a nested message. The header uses wire type String (length-delimited),
            // and StartSubItem and EndSubItem bracket the call to the CardMsg overload of Write so
            // the nested bytes get their length prefix. EndSubItem must receive the token returned
            // by this StartSubItem.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(card, dest);
            Write(card, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PlayerPlayedCard, delegating field 3 to the CardMsg overload of Read inside a
    /// sub-item.
    /// </summary>
    private static com.galbetor.trix.protocol.PlayerPlayedCard Read(com.galbetor.trix.protocol.PlayerPlayedCard instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            int intValue;
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerPlayedCard created = new com.galbetor.trix.protocol.PlayerPlayedCard();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    intValue = source.ReadInt32();
                    instance.userId = intValue;
                    continue;
                case 2:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerPlayedCard created = new com.galbetor.trix.protocol.PlayerPlayedCard();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    intValue = source.ReadInt32();
                    instance.seat = intValue;
                    continue;
                case 3:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerPlayedCard created = new com.galbetor.trix.protocol.PlayerPlayedCard();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The current card is passed in, so a field 3 arriving for an object that
                    // already has a card is read into that card rather than a fresh one.
                    // StartSubItem limits reading to the nested message's length, and EndSubItem
                    // restores the outer limit.
                    com.galbetor.trix.protocol.CardMsg existing = instance.card;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.galbetor.trix.protocol.CardMsg read = Read(existing, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    com.galbetor.trix.protocol.CardMsg card = read;
                    // The card is assigned only when the nested Read returns an object; a null
                    // result keeps the existing card.
                    if(card != null)
                    {
                        instance.card = card;
                    }
                    continue;
                default:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerPlayedCard created = new com.galbetor.trix.protocol.PlayerPlayedCard();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            com.galbetor.trix.protocol.PlayerPlayedCard created = new com.galbetor.trix.protocol.PlayerPlayedCard();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a PlayerWantJoinTableId, which has a single string field, tableId, as field 1.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.PlayerWantJoinTableId instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.galbetor.trix.protocol.PlayerWantJoinTableId))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.PlayerWantJoinTableId), instance.GetType());
        string tableIdVal = instance.tableId;
        // Both null and empty table ids are left out. A reader then keeps its current or default
        // value, so null and "" produce the same bytes.
        if(tableIdVal != null)
        {
            if(tableIdVal != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(tableIdVal, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PlayerWantJoinTableId; only field 1 is known, and everything else becomes extension
    /// data.
    /// </summary>
    private static com.galbetor.trix.protocol.PlayerWantJoinTableId Read(com.galbetor.trix.protocol.PlayerWantJoinTableId instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerWantJoinTableId created = new com.galbetor.trix.protocol.PlayerWantJoinTableId();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    string stringValue = source.ReadString();
                    // A null string is not stored, so an existing tableId is not cleared by it.
                    if (stringValue != null)
                        instance.tableId = stringValue;
                    continue;
                default:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerWantJoinTableId created = new com.galbetor.trix.protocol.PlayerWantJoinTableId();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            com.galbetor.trix.protocol.PlayerWantJoinTableId created = new com.galbetor.trix.protocol.PlayerWantJoinTableId();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a PlayerWantsBid whose only field, bid, is a nested TableBidMsg under field 1.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.PlayerWantsBid instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.galbetor.trix.protocol.PlayerWantsBid))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.PlayerWantsBid), instance.GetType());
        com.galbetor.trix.protocol.TableBidMsg bidVal = instance.bid;
        if(bidVal != null)
        {
            // Length-delimited nesting, as for cards: the token from StartSubItem is handed back
            // to EndSubItem once the TableBidMsg overload of Write has finished.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(bidVal, dest);
            Write(bidVal, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PlayerWantsBid, delegating field 1 to the TableBidMsg overload of Read.
    /// </summary>
    private static com.galbetor.trix.protocol.PlayerWantsBid Read(com.galbetor.trix.protocol.PlayerWantsBid instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerWantsBid created = new com.galbetor.trix.protocol.PlayerWantsBid();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Passing the existing bid lets a repeated field 1 be read into the same
                    // TableBidMsg instead of replacing it. The sub-item token confines that nested
                    // read to its own length.
                    com.galbetor.trix.protocol.TableBidMsg existing = instance.bid;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.galbetor.trix.protocol.TableBidMsg read = Read(existing, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    com.galbetor.trix.protocol.TableBidMsg bid = read;
                    // A null nested result does not overwrite the bid already on the instance.
                    if(bid != null)
                    {
                        instance.bid = bid;
                    }
                    continue;
                default:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerWantsBid created = new com.galbetor.trix.protocol.PlayerWantsBid();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            com.galbetor.trix.protocol.PlayerWantsBid created = new com.galbetor.trix.protocol.PlayerWantsBid();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a PlayerWantsPlayCard, holding only a nested CardMsg under field 1; a null card
    /// produces no field.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.PlayerWantsPlayCard instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.galbetor.trix.protocol.PlayerWantsPlayCard))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.PlayerWantsPlayCard), instance.GetType());
        com.galbetor.trix.protocol.CardMsg cardVal = instance.card;
        if(cardVal != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(cardVal, dest);
            Write(cardVal, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PlayerWantsPlayCard. Field 1 is read as a CardMsg sub-item into the existing card
    /// when there is one, and other fields go to extension data.
    /// </summary>
    private static com.galbetor.trix.protocol.PlayerWantsPlayCard Read(com.galbetor.trix.protocol.PlayerWantsPlayCard instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerWantsPlayCard created = new com.galbetor.trix.protocol.PlayerWantsPlayCard();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Same pattern as the card in PlayerPlayedCard, but here the card is field 1
                    // rather than field 3.
                    com.galbetor.trix.protocol.CardMsg existing = instance.card;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    com.galbetor.trix.protocol.CardMsg read = Read(existing, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    com.galbetor.trix.protocol.CardMsg card = read;
                    if(card != null)
                    {
                        instance.card = card;
                    }
                    continue;
                default:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerWantsPlayCard created = new com.galbetor.trix.protocol.PlayerWantsPlayCard();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            com.galbetor.trix.protocol.PlayerWantsPlayCard created = new com.galbetor.trix.protocol.PlayerWantsPlayCard();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a PlayerWantToSit, whose only field, seat, is a varint under field 1.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.PlayerWantToSit instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.galbetor.trix.protocol.PlayerWantToSit))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.PlayerWantToSit), instance.GetType());
        int seat = instance.seat;
        // Seat 0 is omitted, so a reader sees no field and keeps seat at its default 0; seat 3 is
        // written as field 1 = 3.
        if(seat != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(seat, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PlayerWantToSit, storing field 1 as seat and keeping any other field as extension
    /// data.
    /// </summary>
    private static com.galbetor.trix.protocol.PlayerWantToSit Read(com.galbetor.trix.protocol.PlayerWantToSit instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerWantToSit created = new com.galbetor.trix.protocol.PlayerWantToSit();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    int seat = source.ReadInt32();
                    instance.seat = seat;
                    continue;
                default:
                    if(instance == null)
                    {
                        com.galbetor.trix.protocol.PlayerWantToSit created = new com.galbetor.trix.protocol.PlayerWantToSit();
                        global::ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            com.galbetor.trix.protocol.PlayerWantToSit created = new com.galbetor.trix.protocol.PlayerWantToSit();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// PlayerWantToStand has no fields of its own here, so writing it emits only extension data, if
    /// any.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.PlayerWantToStand instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.galbetor.trix.protocol.PlayerWantToStand))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.PlayerWantToStand), instance.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// With no known fields there is no switch: every header read is passed to AppendExtensionData,
    /// which consumes that field's value so the loop can move on to the next header.
    /// </summary>
    private static com.galbetor.trix.protocol.PlayerWantToStand Read(com.galbetor.trix.protocol.PlayerWantToStand instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if(instance == null)
            {
                com.galbetor.trix.protocol.PlayerWantToStand created = new com.galbetor.trix.protocol.PlayerWantToStand();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        // For an empty message, which is the usual case when nothing is stored, this creates and
        // registers the returned object.
        if(instance == null)
        {
            com.galbetor.trix.protocol.PlayerWantToStand created = new com.galbetor.trix.protocol.PlayerWantToStand();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// PlayNextTutorial is another message without fields of its own, so only extension data is
    /// written.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.PlayNextTutorial instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.galbetor.trix.protocol.PlayNextTutorial))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.PlayNextTutorial), instance.GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a PlayNextTutorial. Any field present is stored as extension data, and an empty stream
    /// still yields a registered new instance.
    /// </summary>
    private static com.galbetor.trix.protocol.PlayNextTutorial Read(com.galbetor.trix.protocol.PlayNextTutorial instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            if(instance == null)
            {
                com.galbetor.trix.protocol.PlayNextTutorial created = new com.galbetor.trix.protocol.PlayNextTutorial();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        if(instance == null)
        {
            com.galbetor.trix.protocol.PlayNextTutorial created = new com.galbetor.trix.protocol.PlayNextTutorial();
            global::ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
    /// <summary>
    /// Writes a PlayNow: tableType as field 1, blind as field 2, and the flags isTutorial and
    /// vipTable as fields 3 and 4, each omitted when it holds the value treated as its default.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.PlayNow instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.galbetor.trix.protocol.PlayNow))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.PlayNow), instance.GetType());
        com.galbetor.trix.protocol.TableType tableType = instance.tableType;
        // TableType is skipped when its integer value is 1, not 0, because 1 is treated as this
        // message's default. A table type of 1 therefore produces no field, and a value of 2 is
        // written as field 1 = 2.
        if((int)tableType != 1)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Any value other than 1 or 2, including 0, reaches ThrowEnumException and throws.
            switch((int)tableType)
            {
                case 1:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case 2:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tableType);
                    break;
            }
        }
        int blind = instance.blind;
        // A blind of 0 is omitted; a blind of 100 is written as field 2 = 100.
        if(blind != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(blind, dest);
        }
        bool isTutorial = instance.isTutorial;
        // Booleans are written only when true, so false flags produce no bytes and a reader keeps
        // them at false.
        if(isTutorial)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isTutorial, dest);
        }
        bool vipTable = instance.vipTable;
        if(vipTable)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(vipTable, dest);
        }
        // Extension data gathered by an earlier read of this object is appended after field 4.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
