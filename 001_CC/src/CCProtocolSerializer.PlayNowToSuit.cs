/*
 * Converts a group of protocol message classes and enums to and from the protocol buffers wire
 * format, as one part of a partial TypeModel whose Write and Read overloads are picked by
 * parameter type. Each message Write first rejects subclasses, then writes only fields that differ
 * from their omitted defaults, with each enum value mapped to a fixed wire number, and ends with
 * any extension data the object carries. Each message Read loops over field headers, creates its
 * target on the first field, and decodes known fields through the same number tables. Unrecognised
 * fields are stored as extension data, so a later Write sends them on. Enum Write overloads wrap
 * the value as field 1, while enum Read overloads read the bare number after the caller has
 * already consumed a header. Write and Read for a type must agree on field numbers, wire numbers
 * and omitted defaults, or values change on a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class CCProtocolSerializer : TypeModel
{
    /// <summary>
    /// Fills a PlayNow from the stream, or creates one. A non-null instance is merged into, so any
    /// field missing from the stream keeps its current value. Field 1 goes through the table type
    /// number table, and fields 2 to 4 are read directly.
    /// </summary>
    private static com.galbetor.trix.protocol.PlayNow Read(com.galbetor.trix.protocol.PlayNow instance, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Each positive result is a field number, and this pass must consume that field's
        // value.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // The instance is created only once a field is actually seen. It is recorded with the
            // reader through NoteObject before any field is assigned.
            if (instance == null)
            {
                instance = new com.galbetor.trix.protocol.PlayNow();
                ProtoReader.NoteObject(instance, source);
            }
            // For example, the bytes 0x10 0xF4 0x03 are field 2 with wire type varint ((2 << 3) |
            // 0 = 16) and value 500 (0x74 + 3 * 128), so blind becomes 500.
            switch (fieldNumber)
            {
            case 1:
                // Table type uses wire numbers 1 and 2. A 0 or any other number throws, and
                // tableType is not left unchanged.
                int number = source.ReadInt32();
                switch (number)
                {
                case 1:
                    instance.tableType = com.galbetor.trix.protocol.TableType.COMPLEX;
                    break;
                case 2:
                    instance.tableType = com.galbetor.trix.protocol.TableType.BALOOT;
                    break;
                default:
                    source.ThrowEnumException(typeof (com.galbetor.trix.protocol.TableType), number);
                    break;
                }
                break;
            case 2:
                // Here blind is read as a plain int32. In QueryTables the blind goes through the
                // Blinds amount table instead.
                instance.blind = source.ReadInt32();
                break;
            case 3:
                instance.isTutorial = source.ReadBoolean();
                break;
            case 4:
                instance.vipTable = source.ReadBoolean();
                break;
            // Unrecognised field numbers are not dropped. They are stored on the instance as
            // extension data, which the matching Write can append again.
            default:
                source.AppendExtensionData(instance);
                break;
            }
        }
        // A message with no fields at all, such as an empty sub-item, still yields a new object,
        // so the caller never gets null back.
        if (instance == null)
        {
            instance = new com.galbetor.trix.protocol.PlayNow();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// PrepareForNewGame has no fields of its own in this serializer, so its encoding is only the
    /// extension data it carries. An instance with none writes zero bytes.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.PrepareForNewGame proto, ProtoWriter dest)
    {
        if (proto.GetType() != typeof (com.galbetor.trix.protocol.PrepareForNewGame))
        {
            // A subclass instance is rejected rather than written as if it were this exact type.
            ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.PrepareForNewGame), proto.GetType());
        }
        // Extension data kept from an earlier Read is written back here unchanged.
        ProtoWriter.AppendExtensionData(proto, dest);
    }
    /// <summary>
    /// Every field number in the stream goes to extension data, so fields unknown here survive a
    /// read followed by a re-write.
    /// </summary>
    private static com.galbetor.trix.protocol.PrepareForNewGame Read(com.galbetor.trix.protocol.PrepareForNewGame instance, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new com.galbetor.trix.protocol.PrepareForNewGame();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new com.galbetor.trix.protocol.PrepareForNewGame();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes fields 1, 3 and 4 in ascending order, each only when it differs from its omitted
    /// default. QueryTables has no field 2, so Read would keep a field 2 found on the wire as
    /// extension data.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.QueryTables proto, ProtoWriter dest)
    {
        if (proto.GetType() != typeof (com.galbetor.trix.protocol.QueryTables))
        {
            ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.QueryTables), proto.GetType());
        }
        com.galbetor.trix.protocol.Blinds blind = proto.blind;
        // BLIND_1000 is the value left off the wire. A reader that sees no field 1 keeps whatever
        // blind the instance already had, so BLIND_1000 must stay the constructor default for the
        // two sides to agree.
        if (blind != com.galbetor.trix.protocol.Blinds.BLIND_1000)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // The wire value is the blind amount itself, not an ordinal. For example, BLIND_50000 is
            // sent as the varint 50000, three bytes after the header. The Read side must list
            // exactly the same amounts.
            switch (blind)
            {
            case com.galbetor.trix.protocol.Blinds.BLIND_1000:
                ProtoWriter.WriteInt32(1000, dest);
                break;
            case com.galbetor.trix.protocol.Blinds.BLIND_10000:
                ProtoWriter.WriteInt32(10000, dest);
                break;
            case com.galbetor.trix.protocol.Blinds.BLIND_50000:
                ProtoWriter.WriteInt32(50000, dest);
                break;
            case com.galbetor.trix.protocol.Blinds.BLIND_100000:
                ProtoWriter.WriteInt32(100000, dest);
                break;
            case com.galbetor.trix.protocol.Blinds.BLIND_500000:
                ProtoWriter.WriteInt32(500000, dest);
                break;
            case com.galbetor.trix.protocol.Blinds.BLIND_1000000:
                ProtoWriter.WriteInt32(1000000, dest);
                break;
            case com.galbetor.trix.protocol.Blinds.BLIND_5000000:
                ProtoWriter.WriteInt32(5000000, dest);
                break;
            case com.galbetor.trix.protocol.Blinds.BLIND_10000000:
                ProtoWriter.WriteInt32(10000000, dest);
                break;
            case com.galbetor.trix.protocol.Blinds.BLIND_50000000:
                ProtoWriter.WriteInt32(50000000, dest);
                break;
            // An enum value outside the nine listed amounts, for example one made by casting an
            // int, throws after the field header is written. No number is written that Read could
            // not map back.
            default:
                ProtoWriter.ThrowEnumException(dest, blind);
                break;
            }
        }
        com.galbetor.trix.protocol.TableType tableType = proto.tableType;
        // COMPLEX is never sent, although it maps to 1 on the wire. Only BALOOT produces field
        // 3.
        if (tableType != com.galbetor.trix.protocol.TableType.COMPLEX)
        {
            // For BALOOT the bytes are 0x18 0x02: the tag is (3 << 3) | 0 = 24, then the value 2.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            switch (tableType)
            {
            case com.galbetor.trix.protocol.TableType.COMPLEX:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case com.galbetor.trix.protocol.TableType.BALOOT:
                ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                // A table type outside the two listed values throws.
                ProtoWriter.ThrowEnumException(dest, tableType);
                break;
            }
        }
        com.galbetor.trix.protocol.QueryTableType queryTableType = proto.queryTableType;
        // ALL is the omitted default here. VIP and NORMAL go out as 1 and 2 in field 4.
        if (queryTableType != com.galbetor.trix.protocol.QueryTableType.ALL)
        {
            // For VIP this gives 0x20 0x01, because field 4 with wire type varint makes the tag
            // 32.
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            switch (queryTableType)
            {
            case com.galbetor.trix.protocol.QueryTableType.ALL:
                ProtoWriter.WriteInt32(0, dest);
                break;
            case com.galbetor.trix.protocol.QueryTableType.VIP:
                ProtoWriter.WriteInt32(1, dest);
                break;
            case com.galbetor.trix.protocol.QueryTableType.NORMAL:
                ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                // Any query table type outside 0 to 2 throws here.
                ProtoWriter.ThrowEnumException(dest, queryTableType);
                break;
            }
        }
        // Extension data comes last, after the known fields, so fields kept from an earlier read
        // are re-sent behind them.
        ProtoWriter.AppendExtensionData(proto, dest);
    }
    /// <summary>
    /// Decodes the three enum fields through number tables that mirror Write. A missing field
    /// leaves the instance's current value. The omitted defaults in Write depend on a new instance
    /// already holding those values.
    /// </summary>
    private static com.galbetor.trix.protocol.QueryTables Read(com.galbetor.trix.protocol.QueryTables instance, ProtoReader source)
    {
        int fieldNumber;
        int number;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new com.galbetor.trix.protocol.QueryTables();
                ProtoReader.NoteObject(instance, source);
            }
            switch (fieldNumber)
            {
            case 1:
                // The number is the blind amount itself. For example, 100000 sets BLIND_100000. An
                // amount not in the table, such as 2000, throws an enum exception.
                number = source.ReadInt32();
                switch (number)
                {
                case 1000:
                    instance.blind = com.galbetor.trix.protocol.Blinds.BLIND_1000;
                    break;
                case 10000:
                    instance.blind = com.galbetor.trix.protocol.Blinds.BLIND_10000;
                    break;
                case 50000:
                    instance.blind = com.galbetor.trix.protocol.Blinds.BLIND_50000;
                    break;
                case 100000:
                    instance.blind = com.galbetor.trix.protocol.Blinds.BLIND_100000;
                    break;
                case 500000:
                    instance.blind = com.galbetor.trix.protocol.Blinds.BLIND_500000;
                    break;
                case 1000000:
                    instance.blind = com.galbetor.trix.protocol.Blinds.BLIND_1000000;
                    break;
                case 5000000:
                    instance.blind = com.galbetor.trix.protocol.Blinds.BLIND_5000000;
                    break;
                case 10000000:
                    instance.blind = com.galbetor.trix.protocol.Blinds.BLIND_10000000;
                    break;
                case 50000000:
                    instance.blind = com.galbetor.trix.protocol.Blinds.BLIND_50000000;
                    break;
                default:
                    // No rounding to the nearest listed amount takes place. Any other number is an
                    // error.
                    source.ThrowEnumException(typeof (com.galbetor.trix.protocol.Blinds), number);
                    break;
                }
                break;
            case 3:
                // Field 3 still maps an explicit 1 to COMPLEX, so that value decodes when it does
                // arrive.
                number = source.ReadInt32();
                switch (number)
                {
                case 1:
                    instance.tableType = com.galbetor.trix.protocol.TableType.COMPLEX;
                    break;
                case 2:
                    instance.tableType = com.galbetor.trix.protocol.TableType.BALOOT;
                    break;
                default:
                    source.ThrowEnumException(typeof (com.galbetor.trix.protocol.TableType), number);
                    break;
                }
                break;
            case 4:
                // Field 4 maps 0, 1 and 2 the same way as the stand-alone QueryTableType table
                // further down.
                number = source.ReadInt32();
                switch (number)
                {
                case 0:
                    instance.queryTableType = com.galbetor.trix.protocol.QueryTableType.ALL;
                    break;
                case 1:
                    instance.queryTableType = com.galbetor.trix.protocol.QueryTableType.VIP;
                    break;
                case 2:
                    instance.queryTableType = com.galbetor.trix.protocol.QueryTableType.NORMAL;
                    break;
                default:
                    source.ThrowEnumException(typeof (com.galbetor.trix.protocol.QueryTableType), number);
                    break;
                }
                break;
            default:
                source.AppendExtensionData(instance);
                break;
            }
        }
        // A QueryTables with no fields decodes to a fresh object holding its initial values.
        if (instance == null)
        {
            instance = new com.galbetor.trix.protocol.QueryTables();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// The stand-alone enum writer always emits field 1, even for ALL. This differs from the
    /// QueryTables field, which omits ALL.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.QueryTableType proto, ProtoWriter dest)
    {
        // The enum is wrapped as a one-field message. VIP becomes 0x08 0x01, and ALL becomes 0x08
        // 0x00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (proto)
        {
        case com.galbetor.trix.protocol.QueryTableType.ALL:
            ProtoWriter.WriteInt32(0, dest);
            break;
        case com.galbetor.trix.protocol.QueryTableType.VIP:
            ProtoWriter.WriteInt32(1, dest);
            break;
        case com.galbetor.trix.protocol.QueryTableType.NORMAL:
            ProtoWriter.WriteInt32(2, dest);
            break;
        default:
            ProtoWriter.ThrowEnumException(dest, proto);
            break;
        }
    }
    /// <summary>
    /// Reads a bare varint with no header, so the caller must already have read the field header.
    /// The result starts at the enum default and is replaced by the matching table entry.
    /// </summary>
    private static com.galbetor.trix.protocol.QueryTableType Read(com.galbetor.trix.protocol.QueryTableType value, ProtoReader source)
    {
        com.galbetor.trix.protocol.QueryTableType result = default(com.galbetor.trix.protocol.QueryTableType);
        int number = source.ReadInt32();
        switch (number)
        {
        case 0:
            result = com.galbetor.trix.protocol.QueryTableType.ALL;
            break;
        case 1:
            result = com.galbetor.trix.protocol.QueryTableType.VIP;
            break;
        case 2:
            result = com.galbetor.trix.protocol.QueryTableType.NORMAL;
            break;
        default:
            source.ThrowEnumException(typeof (com.galbetor.trix.protocol.QueryTableType), number);
            break;
        }
        return result;
    }
    /// <summary>
    /// Writes collectorSeat as field 1, each table card as a length-delimited field 2 sub-message,
    /// and each score as its own field 3 entry, then the extension data.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.RoundEnded proto, ProtoWriter dest)
    {
        if (proto.GetType() != typeof (com.galbetor.trix.protocol.RoundEnded))
        {
            ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.RoundEnded), proto.GetType());
        }
        int collectorSeat = proto.collectorSeat;
        // Seat 0 is the omitted default. Seat 2, for example, is written as 0x08 0x02.
        if (collectorSeat != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(collectorSeat, dest);
        }
        List<com.galbetor.trix.protocol.CardMsg> tableCards = proto.tableCards;
        // A null list and an empty list both write nothing, so a reader cannot tell them apart.
        if (tableCards != null)
        {
            foreach (com.galbetor.trix.protocol.CardMsg card in tableCards)
            {
                // Each card gets its own field 2 header. StartSubItem and EndSubItem frame the
                // card's bytes as one length-delimited value, and the token from one must reach
                // the other with the card's own Write between them.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(card, dest);
                Write(card, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        List<int> scores = proto.scores;
        if (scores != null)
        {
            // Scores are written unpacked, one header per value, so [10, 20] becomes 0x18 0x0A
            // 0x18 0x14. Each negative score costs ten bytes as a plain int32 varint.
            foreach (int score in scores)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(score, dest);
            }
        }
        ProtoWriter.AppendExtensionData(proto, dest);
    }
    /// <summary>
    /// Here the instance is created inside each case rather than before the switch, with the same
    /// effect: it is created once, on the first field. Repeated fields are read in runs, taking
    /// every adjacent entry with the same field number before going back to the outer loop.
    /// </summary>
    private static com.galbetor.trix.protocol.RoundEnded Read(com.galbetor.trix.protocol.RoundEnded instance, ProtoReader source)
    {
        int fieldNumber;
        int num;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (instance == null)
                {
                    instance = new com.galbetor.trix.protocol.RoundEnded();
                    ProtoReader.NoteObject(instance, source);
                }
                instance.collectorSeat = source.ReadInt32();
                break;
            case 2:
                if (instance == null)
                {
                    instance = new com.galbetor.trix.protocol.RoundEnded();
                    ProtoReader.NoteObject(instance, source);
                }
                List<com.galbetor.trix.protocol.CardMsg> tableCards = instance.tableCards;
                if (tableCards == null)
                {
                    tableCards = new List<com.galbetor.trix.protocol.CardMsg>();
                }
                // TryReadFieldHeader consumes the next header only if it has this same field
                // number, so adjacent cards are read in one do-while. Any other header is left for
                // the outer loop.
                num = source.FieldNumber;
                do
                {
                    // Each card is a nested message. The sub-item token limits the reader to the
                    // card's length, and EndSubItem moves past the card's end.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    com.galbetor.trix.protocol.CardMsg card = Read((com.galbetor.trix.protocol.CardMsg) null, source);
                    ProtoReader.EndSubItem(token, source);
                    tableCards.Add(card);
                }
                while (source.TryReadFieldHeader(num));
                break;
            case 3:
                if (instance == null)
                {
                    instance = new com.galbetor.trix.protocol.RoundEnded();
                    ProtoReader.NoteObject(instance, source);
                }
                List<int> scores = instance.scores;
                if (scores == null)
                {
                    scores = new List<int>();
                }
                // Field 3 may arrive unpacked, with wire type varint and one value per header, or
                // packed, with wire type String and one length-prefixed block of varints. Read
                // takes both, although Write produces only the unpacked form. For example, packed
                // [10, 20] arrives as 0x1A 0x02 0x0A 0x14.
                if (source.WireType != WireType.String)
                {
                    num = source.FieldNumber;
                    do
                    {
                        scores.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(num));
                }
                else
                {
                    SubItemToken token2 = ProtoReader.StartSubItem(source);
                    // HasSubValue reports whether more varints remain inside the packed block, so
                    // the loop stops exactly at the block's length.
                    while (ProtoReader.HasSubValue(WireType.Variant, source))
                    {
                        scores.Add(source.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token2, source);
                }
                break;
            default:
                if (instance == null)
                {
                    instance = new com.galbetor.trix.protocol.RoundEnded();
                    ProtoReader.NoteObject(instance, source);
                }
                // Unknown fields are kept as extension data here too, once the instance exists.
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            instance = new com.galbetor.trix.protocol.RoundEnded();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// RoundStarted has no fields of its own here either. Only the type check and the extension
    /// data take part.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.RoundStarted proto, ProtoWriter dest)
    {
        if (proto.GetType() != typeof (com.galbetor.trix.protocol.RoundStarted))
        {
            ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.RoundStarted), proto.GetType());
        }
        ProtoWriter.AppendExtensionData(proto, dest);
    }
    /// <summary>
    /// Every incoming field is stored as extension data, and an empty message still returns a new
    /// instance.
    /// </summary>
    private static com.galbetor.trix.protocol.RoundStarted Read(com.galbetor.trix.protocol.RoundStarted instance, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new com.galbetor.trix.protocol.RoundStarted();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new com.galbetor.trix.protocol.RoundStarted();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the failure type in field 1, followed by the extension data. A value outside the
    /// seven-entry table throws after the field header has been written.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.SitdownError proto, ProtoWriter dest)
    {
        if (proto.GetType() != typeof (com.galbetor.trix.protocol.SitdownError))
        {
            ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.SitdownError), proto.GetType());
        }
        com.galbetor.trix.protocol.SitdownFailType error = proto.error;
        // TABLE_FULL is the omitted default. Any other failure type goes on the wire.
        if (error != com.galbetor.trix.protocol.SitdownFailType.TABLE_FULL)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // Failure types map to negative numbers from -1 down to -7. As plain int32 varints
            // each takes ten bytes. For example, SEAT_TAKEN (-2) is written as ten bytes after the
            // header.
            switch (error)
            {
            case com.galbetor.trix.protocol.SitdownFailType.TABLE_FULL:
                ProtoWriter.WriteInt32(-1, dest);
                break;
            case com.galbetor.trix.protocol.SitdownFailType.SEAT_TAKEN:
                ProtoWriter.WriteInt32(-2, dest);
                break;
            case com.galbetor.trix.protocol.SitdownFailType.NOT_ENOUGH_CHIPS:
                ProtoWriter.WriteInt32(-3, dest);
                break;
            case com.galbetor.trix.protocol.SitdownFailType.ALREADY_SEATED:
                ProtoWriter.WriteInt32(-4, dest);
                break;
            case com.galbetor.trix.protocol.SitdownFailType.TOURNAMENT_TABLE:
                ProtoWriter.WriteInt32(-5, dest);
                break;
            case com.galbetor.trix.protocol.SitdownFailType.NOT_ENOUGH_EXPERIENCE:
                ProtoWriter.WriteInt32(-6, dest);
                break;
            case com.galbetor.trix.protocol.SitdownFailType.TUTORIAL_ALREADY_PLAYED:
                ProtoWriter.WriteInt32(-7, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, error);
                break;
            }
        }
        ProtoWriter.AppendExtensionData(proto, dest);
    }
    /// <summary>
    /// Maps -1 to -7 back to failure types, the inverse of the write table. A missing field 1
    /// leaves error unchanged, so omitting TABLE_FULL only round-trips if a new instance starts
    /// with that value.
    /// </summary>
    private static com.galbetor.trix.protocol.SitdownError Read(com.galbetor.trix.protocol.SitdownError instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (instance == null)
                {
                    instance = new com.galbetor.trix.protocol.SitdownError();
                    ProtoReader.NoteObject(instance, source);
                }
                // ReadInt32 turns the ten-byte varint back into a negative value; for example, -2
                // becomes SEAT_TAKEN. A positive number, or one below -7, throws.
                int number = source.ReadInt32();
                switch (number)
                {
                case -1:
                    instance.error = com.galbetor.trix.protocol.SitdownFailType.TABLE_FULL;
                    break;
                case -2:
                    instance.error = com.galbetor.trix.protocol.SitdownFailType.SEAT_TAKEN;
                    break;
                case -3:
                    instance.error = com.galbetor.trix.protocol.SitdownFailType.NOT_ENOUGH_CHIPS;
                    break;
                case -4:
                    instance.error = com.galbetor.trix.protocol.SitdownFailType.ALREADY_SEATED;
                    break;
                case -5:
                    instance.error = com.galbetor.trix.protocol.SitdownFailType.TOURNAMENT_TABLE;
                    break;
                case -6:
                    instance.error = com.galbetor.trix.protocol.SitdownFailType.NOT_ENOUGH_EXPERIENCE;
                    break;
                case -7:
                    instance.error = com.galbetor.trix.protocol.SitdownFailType.TUTORIAL_ALREADY_PLAYED;
                    break;
                default:
                    source.ThrowEnumException(typeof (com.galbetor.trix.protocol.SitdownFailType), number);
                    break;
                }
                break;
            default:
                // Unknown fields get an instance and are kept as extension data, just as field 1
                // would.
                if (instance == null)
                {
                    instance = new com.galbetor.trix.protocol.SitdownError();
                    ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            instance = new com.galbetor.trix.protocol.SitdownError();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Unlike the SitdownError field, this writer emits field 1 even for TABLE_FULL, sending -1.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.SitdownFailType proto, ProtoWriter dest)
    {
        // TUTORIAL_ALREADY_PLAYED, for example, becomes the header 0x08 followed by the ten-byte
        // varint for -7.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (proto)
        {
        case com.galbetor.trix.protocol.SitdownFailType.TABLE_FULL:
            ProtoWriter.WriteInt32(-1, dest);
            break;
        case com.galbetor.trix.protocol.SitdownFailType.SEAT_TAKEN:
            ProtoWriter.WriteInt32(-2, dest);
            break;
        case com.galbetor.trix.protocol.SitdownFailType.NOT_ENOUGH_CHIPS:
            ProtoWriter.WriteInt32(-3, dest);
            break;
        case com.galbetor.trix.protocol.SitdownFailType.ALREADY_SEATED:
            ProtoWriter.WriteInt32(-4, dest);
            break;
        case com.galbetor.trix.protocol.SitdownFailType.TOURNAMENT_TABLE:
            ProtoWriter.WriteInt32(-5, dest);
            break;
        case com.galbetor.trix.protocol.SitdownFailType.NOT_ENOUGH_EXPERIENCE:
            ProtoWriter.WriteInt32(-6, dest);
            break;
        case com.galbetor.trix.protocol.SitdownFailType.TUTORIAL_ALREADY_PLAYED:
            ProtoWriter.WriteInt32(-7, dest);
            break;
        default:
            ProtoWriter.ThrowEnumException(dest, proto);
            break;
        }
    }
    /// <summary>
    /// Like the other bare enum readers, this expects the field header to be consumed already and
    /// reads only the number, mapping it through the same -1 to -7 table.
    /// </summary>
    private static com.galbetor.trix.protocol.SitdownFailType Read(com.galbetor.trix.protocol.SitdownFailType value, ProtoReader source)
    {
        com.galbetor.trix.protocol.SitdownFailType result = default(com.galbetor.trix.protocol.SitdownFailType);
        int number = source.ReadInt32();
        switch (number)
        {
        case -1:
            result = com.galbetor.trix.protocol.SitdownFailType.TABLE_FULL;
            break;
        case -2:
            result = com.galbetor.trix.protocol.SitdownFailType.SEAT_TAKEN;
            break;
        case -3:
            result = com.galbetor.trix.protocol.SitdownFailType.NOT_ENOUGH_CHIPS;
            break;
        case -4:
            result = com.galbetor.trix.protocol.SitdownFailType.ALREADY_SEATED;
            break;
        case -5:
            result = com.galbetor.trix.protocol.SitdownFailType.TOURNAMENT_TABLE;
            break;
        case -6:
            result = com.galbetor.trix.protocol.SitdownFailType.NOT_ENOUGH_EXPERIENCE;
            break;
        case -7:
            result = com.galbetor.trix.protocol.SitdownFailType.TUTORIAL_ALREADY_PLAYED;
            break;
        default:
            source.ThrowEnumException(typeof (com.galbetor.trix.protocol.SitdownFailType), number);
            break;
        }
        return result;
    }
    /// <summary>
    /// StartDoubling has no fields of its own here. Its bytes are only the extension data it
    /// carries.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.StartDoubling proto, ProtoWriter dest)
    {
        if (proto.GetType() != typeof (com.galbetor.trix.protocol.StartDoubling))
        {
            ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.StartDoubling), proto.GetType());
        }
        ProtoWriter.AppendExtensionData(proto, dest);
    }
    /// <summary>
    /// Every field read here goes to extension data, so a re-write reproduces it.
    /// </summary>
    private static com.galbetor.trix.protocol.StartDoubling Read(com.galbetor.trix.protocol.StartDoubling instance, ProtoReader source)
    {
        while (source.ReadFieldHeader() > 0)
        {
            if (instance == null)
            {
                instance = new com.galbetor.trix.protocol.StartDoubling();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            instance = new com.galbetor.trix.protocol.StartDoubling();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes taxAmount as a 64-bit varint in field 1 and leaves it out when it is zero. For
    /// example, a tax of 300 becomes 0x08 0xAC 0x02, where 0xAC is 44 with the continuation bit set
    /// and 0x02 adds 2 * 128.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.StartPlaying proto, ProtoWriter dest)
    {
        if (proto.GetType() != typeof (com.galbetor.trix.protocol.StartPlaying))
        {
            ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.StartPlaying), proto.GetType());
        }
        long taxAmount = proto.taxAmount;
        if (taxAmount != 0L)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(taxAmount, dest);
        }
        ProtoWriter.AppendExtensionData(proto, dest);
    }
    /// <summary>
    /// A missing field 1 leaves taxAmount unchanged, which for a new instance is its initial value.
    /// </summary>
    private static com.galbetor.trix.protocol.StartPlaying Read(com.galbetor.trix.protocol.StartPlaying instance, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (instance == null)
                {
                    instance = new com.galbetor.trix.protocol.StartPlaying();
                    ProtoReader.NoteObject(instance, source);
                }
                // The field is read at 64-bit width to match WriteInt64, and the two sides must
                // use the same width.
                instance.taxAmount = source.ReadInt64();
                break;
            default:
                if (instance == null)
                {
                    instance = new com.galbetor.trix.protocol.StartPlaying();
                    ProtoReader.NoteObject(instance, source);
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            instance = new com.galbetor.trix.protocol.StartPlaying();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Suits go out as 0 to 3 in field 1, in the order HEARTS, DIAMONDS, SPADES, CLUBS. Reordering
    /// these cases changes the wire format.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.Suit proto, ProtoWriter dest)
    {
        // SPADES, for example, is written as 0x08 0x02.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (proto)
        {
        case com.galbetor.trix.protocol.Suit.HEARTS:
            ProtoWriter.WriteInt32(0, dest);
            break;
        case com.galbetor.trix.protocol.Suit.DIAMONDS:
            ProtoWriter.WriteInt32(1, dest);
            break;
        case com.galbetor.trix.protocol.Suit.SPADES:
            ProtoWriter.WriteInt32(2, dest);
            break;
        case com.galbetor.trix.protocol.Suit.CLUBS:
            ProtoWriter.WriteInt32(3, dest);
            break;
        default:
            ProtoWriter.ThrowEnumException(dest, proto);
            break;
        }
    }
    /// <summary>
    /// Reads the bare suit number, the inverse of the Suit Write table. Any number outside 0 to 3
    /// throws.
    /// </summary>
    private static com.galbetor.trix.protocol.Suit Read(com.galbetor.trix.protocol.Suit value, ProtoReader source)
    {
        com.galbetor.trix.protocol.Suit result = default(com.galbetor.trix.protocol.Suit);
        int number = source.ReadInt32();
        switch (number)
        {
        case 0:
            result = com.galbetor.trix.protocol.Suit.HEARTS;
            break;
        case 1:
            result = com.galbetor.trix.protocol.Suit.DIAMONDS;
            break;
        case 2:
            result = com.galbetor.trix.protocol.Suit.SPADES;
            break;
        case 3:
            result = com.galbetor.trix.protocol.Suit.CLUBS;
            break;
        default:
            source.ThrowEnumException(typeof (com.galbetor.trix.protocol.Suit), number);
            break;
        }
        return result;
    }
}
