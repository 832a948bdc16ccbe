public sealed partial class CCProtocolSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a message that has no known fields. The only payload is whatever unrecognised
    /// fields the object kept from an earlier read, so an Empty read from a newer peer and written
    /// again still carries that data.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.Empty value, ProtoBuf.ProtoWriter writer)
    {
        // This method only knows Empty's own fields, so any other runtime type is passed to
        // ThrowUnexpectedSubtype, which rejects it. Otherwise a subclass would be written silently
        // as a plain Empty.
        if (value.GetType() != typeof (com.galbetor.trix.protocol.Empty))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.Empty), value.GetType());
        }
        // Writes back the extension data captured by Read. Leaving this out would drop unknown
        // fields on a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads or merges an Empty message. If a non-null instance is passed in, that same object is
    /// filled and returned; otherwise a new one is created. Every field number is unknown to this
    /// type, so each field is stored as extension data.
    /// </summary>
    private static com.galbetor.trix.protocol.Empty Read(com.galbetor.trix.protocol.Empty value, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-message, so the loop
        // consumes exactly this message's fields and stops at its boundary.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily at the first field and registered with NoteObject
            // right away, before any data goes into it, so the reader's object tracking sees it
            // from the start.
            if (value == null)
            {
                value = new com.galbetor.trix.protocol.Empty();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        // An empty message (zero bytes, or no fields at all) still produces a new registered
        // instance. The method therefore never returns null.
        if (value == null)
        {
            value = new com.galbetor.trix.protocol.Empty();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Same shape as the Empty writer: a subtype check, then only the preserved extension data,
    /// because EndDoubling declares no fields of its own.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.EndDoubling value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (com.galbetor.trix.protocol.EndDoubling))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.EndDoubling), value.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads or merges an EndDoubling. All incoming fields are kept as extension data, and a fresh
    /// instance is returned even when the payload is empty.
    /// </summary>
    private static com.galbetor.trix.protocol.EndDoubling Read(com.galbetor.trix.protocol.EndDoubling value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new com.galbetor.trix.protocol.EndDoubling();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new com.galbetor.trix.protocol.EndDoubling();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a Figure enum value as field 1, wire type varint. Only the numbers 2 to 14 are
    /// accepted, and each is written as the same integer, so Figure 7 becomes the bytes 0x08 0x07.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.Figure value, ProtoBuf.ProtoWriter writer)
    {
        // The field header goes out before the value is checked. An out-of-range value therefore
        // throws after the header has already been written to the stream.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Each branch maps one enum member to its wire number. 0, 1 and anything above 14 match no
        // branch and fall through to the exception at the end.
        if (value == (com.galbetor.trix.protocol.Figure) 2)
        {
            ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        }
        else
        {
            if (value == (com.galbetor.trix.protocol.Figure) 3)
            {
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            }
            else
            {
                if (value == (com.galbetor.trix.protocol.Figure) 4)
                {
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                }
                else
                {
                    if (value == (com.galbetor.trix.protocol.Figure) 5)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    }
                    else
                    {
                        if (value == (com.galbetor.trix.protocol.Figure) 6)
                        {
                            ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                        }
                        else
                        {
                            if (value == (com.galbetor.trix.protocol.Figure) 7)
                            {
                                ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                            }
                            else
                            {
                                if (value == (com.galbetor.trix.protocol.Figure) 8)
                                {
                                    ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                                }
                                else
                                {
                                    if (value == (com.galbetor.trix.protocol.Figure) 9)
                                    {
                                        ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                                    }
                                    else
                                    {
                                        if (value == (com.galbetor.trix.protocol.Figure) 10)
                                        {
                                            ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                                        }
                                        else
                                        {
                                            if (value == (com.galbetor.trix.protocol.Figure) 11)
                                            {
                                                ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                                            }
                                            else
                                            {
                                                if (value == (com.galbetor.trix.protocol.Figure) 12)
                                                {
                                                    ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                                                }
                                                else
                                                {
                                                    if (value == (com.galbetor.trix.protocol.Figure) 13)
                                                    {
                                                        ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                                                    }
                                                    else
                                                    {
                                                        if (value == (com.galbetor.trix.protocol.Figure) 14)
                                                        {
                                                            ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                                                        }
                                                        else
                                                        {
                                                            // Reached for any Figure outside 2..14, including
                                                            // default(Figure), which is 0. The writer rejects
                                                            // the value instead of writing an undeclared number.
                                                            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Decodes a Figure from one varint. The value argument is not used; the result comes only from
    /// the number read.
    /// </summary>
    private static com.galbetor.trix.protocol.Figure Read(com.galbetor.trix.protocol.Figure value, ProtoBuf.ProtoReader reader)
    {
        com.galbetor.trix.protocol.Figure result = default (com.galbetor.trix.protocol.Figure);
        // ReadInt32 reads the varint. Each case below casts a known number back to the same enum
        // value, so wire 9 yields Figure 9.
        int number = reader.ReadInt32();
        switch (number)
        {
            case 2:
                result = (com.galbetor.trix.protocol.Figure) 2;
                break;
            case 3:
                result = (com.galbetor.trix.protocol.Figure) 3;
                break;
            case 4:
                result = (com.galbetor.trix.protocol.Figure) 4;
                break;
            case 5:
                result = (com.galbetor.trix.protocol.Figure) 5;
                break;
            case 6:
                result = (com.galbetor.trix.protocol.Figure) 6;
                break;
            case 7:
                result = (com.galbetor.trix.protocol.Figure) 7;
                break;
            case 8:
                result = (com.galbetor.trix.protocol.Figure) 8;
                break;
            case 9:
                result = (com.galbetor.trix.protocol.Figure) 9;
                break;
            case 10:
                result = (com.galbetor.trix.protocol.Figure) 10;
                break;
            case 11:
                result = (com.galbetor.trix.protocol.Figure) 11;
                break;
            case 12:
                result = (com.galbetor.trix.protocol.Figure) 12;
                break;
            case 13:
                result = (com.galbetor.trix.protocol.Figure) 13;
                break;
            case 14:
                result = (com.galbetor.trix.protocol.Figure) 14;
                break;
            default:
                // Any number outside 2..14, for example 0 or 15, triggers ThrowEnumException. The
                // default(Figure) held in result is therefore not returned for unknown input.
                reader.ThrowEnumException(typeof (com.galbetor.trix.protocol.Figure), number);
                break;
        }
        // Only reached with one of the thirteen accepted values assigned in the switch.
        return result;
    }

    /// <summary>
    /// Writes the repeated winners list as field 1. Each FinalWins becomes its own length-delimited
    /// record with tag 0x0A, followed by its length and then its nested fields.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.FinalTotalWinnersMsg value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (com.galbetor.trix.protocol.FinalTotalWinnersMsg))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.FinalTotalWinnersMsg), value.GetType());
        }
        // A null list writes nothing, and so does an empty list, because the loop runs zero times.
        // A reader cannot tell these two cases apart.
        if (value.winners != null)
        {
            System.Collections.Generic.List<com.galbetor.trix.protocol.FinalWins> winners = value.winners;
            // Elements are written in list order, and the reader appends them in the order it
            // meets them, so the order survives a round trip. A null element would reach the
            // nested Write and fail at its GetType call.
            for (int count = 0; count < winners.Count; ++count)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                com.galbetor.trix.protocol.FinalWins obj = winners[count];
                // StartSubItem opens a length-prefixed sub-message. The token must go to the
                // matching EndSubItem so the writer can fill in the length once the nested fields
                // are written.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
                CCProtocolSerializer.Write(obj, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields kept from an earlier read are appended after the known field 1 records.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads or merges a FinalTotalWinnersMsg. Field 1 entries are decoded as nested FinalWins
    /// messages; any other field number is kept as extension data. A new instance is returned even
    /// for an empty payload.
    /// </summary>
    private static com.galbetor.trix.protocol.FinalTotalWinnersMsg Read(com.galbetor.trix.protocol.FinalTotalWinnersMsg value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Only field 1 is recognised here. Every other number goes to the extension branch
            // below.
            if (field == 1)
            {
                if (value == null)
                {
                    value = new com.galbetor.trix.protocol.FinalTotalWinnersMsg();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                // When merging into an existing instance, its current list is reused, so new
                // entries are added after the entries already there rather than replacing them.
                System.Collections.Generic.List<com.galbetor.trix.protocol.FinalWins> winners = value.winners;
                if (winners == null)
                {
                    winners = new System.Collections.Generic.List<com.galbetor.trix.protocol.FinalWins>();
                }
                // Captures the field number just read (1) so the loop below can keep consuming
                // adjacent records with that same number.
                int fieldNumber = reader.FieldNumber;
                // Reads one FinalWins per pass, then TryReadFieldHeader checks whether the next
                // header is also field 1 and consumes it if so. For three consecutive winner
                // records the loop body runs three times without returning to the outer while.
                do
                {
                    System.Collections.Generic.List<com.galbetor.trix.protocol.FinalWins> list = winners;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes the nested Read create a new FinalWins for each record.
                    // Each list entry is therefore a separate object rather than a merge into a
                    // previous one.
                    com.galbetor.trix.protocol.FinalWins winner = CCProtocolSerializer.Read((com.galbetor.trix.protocol.FinalWins) null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(winner);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                // Unknown field numbers are preserved on the object, so a later Write can re-emit
                // them through AppendExtensionData.
                if (value == null)
                {
                    value = new com.galbetor.trix.protocol.FinalTotalWinnersMsg();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData(value);
            }
        }
        // Guarantees a non-null result when the message had no fields at all.
        if (value == null)
        {
            value = new com.galbetor.trix.protocol.FinalTotalWinnersMsg();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a FinalWins with three optional fields: amount as field 1 (int64 varint), winner as
    /// field 2 (nested message), and experiencePoints as field 3 (int32 varint). Zero and null
    /// values are omitted.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.FinalWins value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (com.galbetor.trix.protocol.FinalWins))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.FinalWins), value.GetType());
        }
        long amount = value.amount;
        // Zero amounts are skipped, so a reader leaves amount at whatever the new or merged
        // instance already holds. For 150 the output is tag 0x08 followed by the varint 0x96 0x01.
        if (amount != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(amount, writer);
        }
        com.galbetor.trix.protocol.WinnerMsg winner = value.winner;
        // A null winner writes nothing. A non-null one is nested as a length-prefixed field 2
        // record with tag 0x12.
        if (winner != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(winner, writer);
            CCProtocolSerializer.Write(winner, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int experiencePoints = value.experiencePoints;
        // Zero experience points are omitted like amount. A negative int32 here is written as a
        // sign-extended varint, which takes ten bytes.
        if (experiencePoints != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(experiencePoints, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads or merges a FinalWins. Known fields 1 to 3 are assigned as they arrive, so if a field
    /// number repeats, the last scalar value wins. Unknown fields go to extension data.
    /// </summary>
    private static com.galbetor.trix.protocol.FinalWins Read(com.galbetor.trix.protocol.FinalWins value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new com.galbetor.trix.protocol.FinalWins();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                // Reads the 64-bit varint for amount. Any amount already on a merged instance is
                // overwritten.
                long amount = reader.ReadInt64();
                value.amount = amount;
            }
            else
            {
                if (field == 2)
                {
                    if (value == null)
                    {
                        value = new com.galbetor.trix.protocol.FinalWins();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // The existing winner, if any, is handed to the nested Read, so a second field
                    // 2 record merges into the same WinnerMsg instead of replacing it.
                    com.galbetor.trix.protocol.WinnerMsg current = value.winner;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    com.galbetor.trix.protocol.WinnerMsg read = CCProtocolSerializer.Read(current, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    com.galbetor.trix.protocol.WinnerMsg winner = read;
                    // The nested Read is assigned back only when it returns non-null. When current
                    // was already set, it is the same object that was merged into.
                    if (winner != null)
                    {
                        value.winner = winner;
                    }
                }
                else
                {
                    if (field == 3)
                    {
                        if (value == null)
                        {
                            value = new com.galbetor.trix.protocol.FinalWins();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Same rule as amount: a present field 3 overwrites, and an absent one
                        // leaves the prior value untouched.
                        int experiencePoints = reader.ReadInt32();
                        value.experiencePoints = experiencePoints;
                    }
                    else
                    {
                        if (value == null)
                        {
                            value = new com.galbetor.trix.protocol.FinalWins();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Stores any field number other than 1, 2 or 3, with its wire data, for a
                        // later round trip.
                        reader.AppendExtensionData(value);
                    }
                }
            }
        }
        // Ensures a FinalWins is returned even when the sub-message was zero length.
        if (value == null)
        {
            value = new com.galbetor.trix.protocol.FinalWins();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// GamblingRoundEnded has no declared fields, so only the subtype check and the preserved
    /// extension data are written.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.GamblingRoundEnded value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (com.galbetor.trix.protocol.GamblingRoundEnded))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.GamblingRoundEnded), value.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads or merges a GamblingRoundEnded, keeping every incoming field as extension data and
    /// never returning null.
    /// </summary>
    private static com.galbetor.trix.protocol.GamblingRoundEnded Read(com.galbetor.trix.protocol.GamblingRoundEnded value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new com.galbetor.trix.protocol.GamblingRoundEnded();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new com.galbetor.trix.protocol.GamblingRoundEnded();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the round number as optional field 1, a varint. Round 0 produces no bytes beyond any
    /// extension data.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.GamblingRoundStarted value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (com.galbetor.trix.protocol.GamblingRoundStarted))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.GamblingRoundStarted), value.GetType());
        }
        int round = value.round;
        // Zero is treated as absent. Round 3 is written as the two bytes 0x08 0x03: tag (1 << 3) |
        // 0 followed by the value.
        if (round != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(round, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads or merges a GamblingRoundStarted. Field 1 sets round; anything else is kept as
    /// extension data.
    /// </summary>
    private static com.galbetor.trix.protocol.GamblingRoundStarted Read(com.galbetor.trix.protocol.GamblingRoundStarted value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new com.galbetor.trix.protocol.GamblingRoundStarted();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                // If field 1 appears more than once, each occurrence overwrites round, so the last
                // one wins.
                int round = reader.ReadInt32();
                value.round = round;
            }
            else
            {
                if (value == null)
                {
                    value = new com.galbetor.trix.protocol.GamblingRoundStarted();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                reader.AppendExtensionData(value);
            }
        }
        if (value == null)
        {
            value = new com.galbetor.trix.protocol.GamblingRoundStarted();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes userId as field 1 and seat as field 2, both int32 varints, each omitted when zero.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.GamblingTurnEnded value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (com.galbetor.trix.protocol.GamblingTurnEnded))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.GamblingTurnEnded), value.GetType());
        }
        int userId = value.userId;
        // A user id of 0 is never written, so on the wire it cannot be told apart from a missing
        // value.
        if (userId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        }
        int seat = value.seat;
        if (seat != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // Seat 2 encodes as 0x10 0x02, because the tag is (2 << 3) | 0. A negative seat is
            // sign-extended to a ten-byte varint.
            ProtoBuf.ProtoWriter.WriteInt32(seat, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads or merges a GamblingTurnEnded. Fields 1 and 2 fill userId and seat in whatever order
    /// they arrive; any other field is stored as extension data.
    /// </summary>
    private static com.galbetor.trix.protocol.GamblingTurnEnded Read(com.galbetor.trix.protocol.GamblingTurnEnded value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new com.galbetor.trix.protocol.GamblingTurnEnded();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                int userId = reader.ReadInt32();
                value.userId = userId;
            }
            else
            {
                // Field 2 is tested only after field 1 has failed to match; every remaining number
                // falls through to the extension branch.
                if (field == 2)
                {
                    if (value == null)
                    {
                        value = new com.galbetor.trix.protocol.GamblingTurnEnded();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int seat = reader.ReadInt32();
                    value.seat = seat;
                }
                else
                {
                    if (value == null)
                    {
                        value = new com.galbetor.trix.protocol.GamblingTurnEnded();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                }
            }
        }
        if (value == null)
        {
            value = new com.galbetor.trix.protocol.GamblingTurnEnded();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes userId as field 1 and seat as field 2 (int32 varints, omitted when zero), then the
    /// optional bid as field 3, a nested TableBidMsg.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.GamblingTurnStarted value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (com.galbetor.trix.protocol.GamblingTurnStarted))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.GamblingTurnStarted), value.GetType());
        }
        int userId = value.userId;
        if (userId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
        }
        int seat = value.seat;
        if (seat != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(seat, writer);
        }
        com.galbetor.trix.protocol.TableBidMsg bid = value.bid;
        // A null bid writes nothing. Otherwise the bid is serialized by its own Write overload
        // inside a length-prefixed sub-item with tag 0x1A.
        if (bid != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(bid, writer);
            CCProtocolSerializer.Write(bid, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads or merges a GamblingTurnStarted. Scalars overwrite on each occurrence; the nested bid
    /// is merged. Unknown fields are stored as extension data.
    /// </summary>
    private static com.galbetor.trix.protocol.GamblingTurnStarted Read(com.galbetor.trix.protocol.GamblingTurnStarted value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new com.galbetor.trix.protocol.GamblingTurnStarted();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                int userId = reader.ReadInt32();
                value.userId = userId;
            }
            else
            {
                if (field == 2)
                {
                    if (value == null)
                    {
                        value = new com.galbetor.trix.protocol.GamblingTurnStarted();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    int seat = reader.ReadInt32();
                    value.seat = seat;
                }
                else
                {
                    if (field == 3)
                    {
                        if (value == null)
                        {
                            value = new com.galbetor.trix.protocol.GamblingTurnStarted();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // The current bid is passed in so that a repeated field 3 merges into one
                        // TableBidMsg. The StartSubItem and EndSubItem pair confines the nested
                        // Read to the declared length of the record.
                        com.galbetor.trix.protocol.TableBidMsg current = value.bid;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        com.galbetor.trix.protocol.TableBidMsg read = CCProtocolSerializer.Read(current, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        com.galbetor.trix.protocol.TableBidMsg bid = read;
                        if (bid != null)
                        {
                            value.bid = bid;
                        }
                    }
                    else
                    {
                        if (value == null)
                        {
                            value = new com.galbetor.trix.protocol.GamblingTurnStarted();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        reader.AppendExtensionData(value);
                    }
                }
            }
        }
        if (value == null)
        {
            value = new com.galbetor.trix.protocol.GamblingTurnStarted();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// GameEnded declares no fields; only the subtype check and any preserved extension data are
    /// written.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.GameEnded value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (com.galbetor.trix.protocol.GameEnded))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.GameEnded), value.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads or merges a GameEnded. Every field is stored as extension data, and a new instance is
    /// created for an empty payload.
    /// </summary>
    private static com.galbetor.trix.protocol.GameEnded Read(com.galbetor.trix.protocol.GameEnded value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new com.galbetor.trix.protocol.GameEnded();
                ProtoBuf.ProtoReader.NoteObject(value, reader);
            }
            reader.AppendExtensionData(value);
        }
        if (value == null)
        {
            value = new com.galbetor.trix.protocol.GameEnded();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes dealer as optional field 1 (int32 varint) and gameId as optional field 2
    /// (length-prefixed string).
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.GameStarted value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof (com.galbetor.trix.protocol.GameStarted))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (com.galbetor.trix.protocol.GameStarted), value.GetType());
        }
        int dealer = value.dealer;
        if (dealer != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(dealer, writer);
        }
        string gameId = value.gameId;
        // Both null and "" are skipped, so an empty id is not sent. For gameId "ab" the output is
        // 0x12 0x02 followed by the two characters' bytes.
        if ((gameId != null) && (gameId != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(gameId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Reads or merges a GameStarted. Field 1 sets dealer, field 2 sets gameId, and other numbers
    /// are kept as extension data.
    /// </summary>
    private static com.galbetor.trix.protocol.GameStarted Read(com.galbetor.trix.protocol.GameStarted value, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (value == null)
                {
                    value = new com.galbetor.trix.protocol.GameStarted();
                    ProtoBuf.ProtoReader.NoteObject(value, reader);
                }
                int dealer = reader.ReadInt32();
                value.dealer = dealer;
            }
            else
            {
                if (field == 2)
                {
                    if (value == null)
                    {
                        value = new com.galbetor.trix.protocol.GameStarted();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    // The string is assigned only when ReadString returns non-null. A zero-length
                    // field 2 still sets gameId, in that case to the empty string.
                    string gameId = reader.ReadString();
                    if (gameId != null)
                    {
                        value.gameId = gameId;
                    }
                }
                else
                {
                    if (value == null)
                    {
                        value = new com.galbetor.trix.protocol.GameStarted();
                        ProtoBuf.ProtoReader.NoteObject(value, reader);
                    }
                    reader.AppendExtensionData(value);
                }
            }
        }
        if (value == null)
        {
            value = new com.galbetor.trix.protocol.GameStarted();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a GameType enum as field 1, a varint, accepting only the values 0 to 6. Each is
    /// written as the same number, so GameType 4 becomes 0x08 0x04.
    /// </summary>
    private static void Write(com.galbetor.trix.protocol.GameType value, ProtoBuf.ProtoWriter writer)
    {
        // The header is written before validation, as in the Figure writer. A value such as 7
        // throws after the header bytes have already been emitted.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        if (value == (com.galbetor.trix.protocol.GameType) 0)
        {
            ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        }
        else
        {
            if (value == (com.galbetor.trix.protocol.GameType) 1)
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            }
            else
            {
                if (value == (com.galbetor.trix.protocol.GameType) 2)
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                }
                else
                {
                    if (value == (com.galbetor.trix.protocol.GameType) 3)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    }
                    else
                    {
                        if (value == (com.galbetor.trix.protocol.GameType) 4)
                        {
                            ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                        }
                        else
                        {
                            if (value == (com.galbetor.trix.protocol.GameType) 5)
                            {
                                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                            }
                            else
                            {
                                if (value == (com.galbetor.trix.protocol.GameType) 6)
                                {
                                    ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                                }
                                else
                                {
                                    // Reached for any GameType outside 0..6. Unlike Figure, 0 is a
                                    // valid member here, so default(GameType) serializes without
                                    // error.
                                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Decodes a GameType from one varint and ignores the value argument. Numbers 0 to 6 map to the
    /// same enum values.
    /// </summary>
    private static com.galbetor.trix.protocol.GameType Read(com.galbetor.trix.protocol.GameType value, ProtoBuf.ProtoReader reader)
    {
        com.galbetor.trix.protocol.GameType result = default (com.galbetor.trix.protocol.GameType);
        // Reads the varint that the matching writer emitted after its field 1 header.
        int number = reader.ReadInt32();
        switch (number)
        {
            case 0:
                result = (com.galbetor.trix.protocol.GameType) 0;
                break;
            case 1:
                result = (com.galbetor.trix.protocol.GameType) 1;
                break;
            case 2:
                result = (com.galbetor.trix.protocol.GameType) 2;
                break;
            case 3:
                result = (com.galbetor.trix.protocol.GameType) 3;
                break;
            case 4:
                result = (com.galbetor.trix.protocol.GameType) 4;
                break;
            case 5:
                result = (com.galbetor.trix.protocol.GameType) 5;
                break;
            case 6:
                result = (com.galbetor.trix.protocol.GameType) 6;
                break;
            default:
                // Any number outside 0..6, for example 7 or -1, causes ThrowEnumException instead
                // of producing an undeclared enum value.
                reader.ThrowEnumException(typeof (com.galbetor.trix.protocol.GameType), number);
                break;
        }
        // Holds one of the seven accepted values; the default of 0 is returned only when the wire
        // number really was 0.
        return result;
    }
}
