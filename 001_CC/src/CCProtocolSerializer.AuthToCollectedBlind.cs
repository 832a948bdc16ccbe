using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

    public sealed partial class CCProtocolSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Each type, message or enum, maps to its own integer key. The static constructor fills
        /// this table, and the Serialize and Deserialize switches use the same keys.
        /// </summary>
        static readonly Dictionary<System.Type, int> knownTypes;
        static void Write(com.galbetor.trix.protocol.Auth obj, ProtoBuf.ProtoWriter writer)
        {
                        // Only the exact Auth type is accepted. A derived instance throws instead
                        // of being written without its extra members. Every Write here begins with
                        // the same check for its own type.
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.Auth)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.Auth), obj.GetType());
                            }
                                                string tmp3;
                        tmp3 = obj.fbsession;
                                    // Null and empty strings are both left off the wire, so a
                                    // reader cannot tell them apart. An absent field 1 leaves
                                    // fbsession at the value the object already holds.
                                    if(tmp3 == null)
                {
                                    } else if (tmp3 != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(tmp3, writer);
                                    }
                                                        string tmp5;
                        tmp5 = obj.authToken;
                                    if(tmp5 == null)
                {
                                    } else if (tmp5 != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(tmp5, writer);
                                    }
                                    // Fields kept from unknown numbers during Read are written
                                    // back after the known fields. A message decoded and
                                    // re-encoded here therefore keeps data this code does not
                                    // model.
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        /// <summary>
        /// When a non-null obj is passed in, fields found in the stream overwrite its members and
        /// absent fields leave them unchanged.
        /// </summary>
        static com.galbetor.trix.protocol.Auth Read(com.galbetor.trix.protocol.Auth obj, ProtoBuf.ProtoReader reader)
        {
                        int num = default;
                        // ReadFieldHeader returns 0 at the end of the message or the current
                        // sub-item, which ends the loop.
                        while((num = reader.ReadFieldHeader()) > 0)
            {
                                                                switch (num)
                {
                                            // Unknown field numbers are stored as extension data,
                                            // not skipped. The instance must exist first because
                                            // the data is stored on it.
                                            default:
                                                {
                                        // The object is created on the first field seen, and
                                        // NoteObject registers it with the reader right after
                                        // construction, before any field is stored in it.
                                        if (obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.Auth();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                    reader.AppendExtensionData(obj);
                                                break;
                                    }
                                        case 1:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.Auth();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                string tmp9;
                                                tmp9 = reader.ReadString();
                                                // A null result leaves the current value in place,
                                                // so only a string that is actually read replaces
                                                // fbsession.
                                                if (tmp9 != null)
                                                {
                                                obj.fbsession = tmp9;
                                                }
                                                break;
                                    }
                                        case 2:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.Auth();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                string tmp11;
                                                tmp11 = reader.ReadString();
                                                if (tmp11 != null)
                                                {
                                                obj.authToken = tmp11;
                                                }
                                                break;
                                    }
                            }
                            }
            // A message with no fields at all still yields a non-null Auth, built the same way as
            // in the field cases.
            if(obj == null){
                                obj = new com.galbetor.trix.protocol.Auth();
                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                                    return obj;
            }
        static void Write(com.galbetor.trix.protocol.AvailableTables obj, ProtoBuf.ProtoWriter writer)
        {
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.AvailableTables)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.AvailableTables), obj.GetType());
                            }
                {
                                        List<com.galbetor.trix.protocol.TableMsg> tmp14;
                        tmp14 = obj.tables;
                                        // A null list writes nothing, and so does an empty one, so
                                        // a reader sees both the same way.
                                        if (tmp14 != null)
                    {
                                                List<com.galbetor.trix.protocol.TableMsg> list15 = tmp14;
                        {
                                                                                                                foreach (com.galbetor.trix.protocol.TableMsg item16 in list15)
                                                {
                                            // Each entry is a separate length-delimited field 1.
                                            // StartSubItem and EndSubItem write the length around
                                            // the nested message, so the nested Write must stay
                                            // between them.
                                            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                                                        ProtoBuf.SubItemToken token17 = ProtoBuf.ProtoWriter.StartSubItem(item16, writer);
                                            Write(item16, writer);
                                                                                        ProtoBuf.ProtoWriter.EndSubItem(token17, writer);
                                        }
                                    }
                                    }
                }
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        static com.galbetor.trix.protocol.AvailableTables Read(com.galbetor.trix.protocol.AvailableTables obj, ProtoBuf.ProtoReader reader)
        {
                        int num = default;
                        while((num = reader.ReadFieldHeader()) > 0)
            {
                                                                switch (num)
                {
                                            default:
                                                {
                                        if (obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.AvailableTables();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                    reader.AppendExtensionData(obj);
                                                break;
                                    }
                                        case 1:
                                                                {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.AvailableTables();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                                List<com.galbetor.trix.protocol.TableMsg> tmp20;
                                                // When the object already has a list, new entries
                                                // are added after the ones it holds, so reading into
                                                // an existing instance merges rather than replaces.
                                                tmp20 = obj.tables;
                                                if (tmp20 == null)
                            {
                                tmp20 = new List<com.galbetor.trix.protocol.TableMsg>();
                                            }
                                                        // The field number is kept so that the do-while
                                                        // below keeps reading list entries for as long as
                                                        // the next header carries the same number.
                                                        // TryReadFieldHeader leaves any other header for the
                                                        // outer loop. Entries that are not adjacent re-enter
                                                        // this case later.
                                                        int read19 = reader.FieldNumber;
                            do 
                            {
                                                                                    List<com.galbetor.trix.protocol.TableMsg> listProp21 = tmp20;
                                                // StartSubItem and EndSubItem bound the reader to
                                                // one length-prefixed TableMsg. Read is handed null,
                                                // so every entry becomes a new instance.
                                                ProtoBuf.SubItemToken subToken22 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                com.galbetor.trix.protocol.TableMsg obj23 = null;
                                                                obj23 = Read(obj23, reader);
                                                                ProtoBuf.ProtoReader.EndSubItem(subToken22, reader);
                                                listProp21.Add(obj23);
                                            } while (reader.TryReadFieldHeader(read19));
                                                                                    break;
                                    }
                            }
                            }
            if(obj == null){
                                obj = new com.galbetor.trix.protocol.AvailableTables();
                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                                    return obj;
            }
        static void Write(com.galbetor.trix.protocol.BidType value, ProtoBuf.ProtoWriter writer)
        {
                        // This writes its own field header as field 1, but the matching Read below
                        // reads only the value, so the caller must consume the header before
                        // calling Read. Wire numbers 0 to 4 are fixed per member here and equal
                        // the enum's underlying values. Any other value throws rather than
                        // writing an unmapped number.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        if (value == com.galbetor.trix.protocol.BidType.CHECK)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.BidType.RAISE)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.BidType.FOLD)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.BidType.CALL)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.BidType.ALLIN)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                        }
                        else
                        {
                                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                        }
                                    }
                        static com.galbetor.trix.protocol.BidType Read(com.galbetor.trix.protocol.BidType value, ProtoBuf.ProtoReader reader)
                        {
                        int tmp1;
                                    tmp1 = reader.ReadInt32();
                        if(tmp1 == 0)
            {
                value= com.galbetor.trix.protocol.BidType.CHECK;
            } else if(tmp1 == 1)
            {
                value= com.galbetor.trix.protocol.BidType.RAISE;
            } else if(tmp1 == 2)
            {
                value= com.galbetor.trix.protocol.BidType.FOLD;
            } else if(tmp1 == 3)
            {
                value= com.galbetor.trix.protocol.BidType.CALL;
            } else if(tmp1 == 4)
            {
                value= com.galbetor.trix.protocol.BidType.ALLIN;
            } else
            {
                                        // A number outside 0 to 4 throws, so the whole message
                                        // fails to read rather than carrying an undefined BidType.
                                        reader.ThrowEnumException(typeof(com.galbetor.trix.protocol.BidType), tmp1);
                        }
                                    return value;
                    }
        static void Write(com.galbetor.trix.protocol.Blinds value, ProtoBuf.ProtoWriter writer)
        {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        // The wire value is the blind amount itself, not an index. BLIND_50000 goes out
                        // as varint 50000, which takes three bytes; BLIND_1000 takes two and BLIND_50000000
                        // takes four. Changing a number here changes the wire format, and Read
                        // below must change with it.
                        if (value == com.galbetor.trix.protocol.Blinds.BLIND_1000)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(1000, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.Blinds.BLIND_10000)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(10000, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.Blinds.BLIND_50000)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(50000, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.Blinds.BLIND_100000)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(100000, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.Blinds.BLIND_500000)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(500000, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.Blinds.BLIND_1000000)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(1000000, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.Blinds.BLIND_5000000)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(5000000, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.Blinds.BLIND_10000000)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(10000000, writer);
                        }
                        else if (value == com.galbetor.trix.protocol.Blinds.BLIND_50000000)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(50000000, writer);
                        }
                        else
                        {
                                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                        }
                                    }
                        static com.galbetor.trix.protocol.Blinds Read(com.galbetor.trix.protocol.Blinds value, ProtoBuf.ProtoReader reader)
                        {
                        int tmp64;
                                    tmp64 = reader.ReadInt32();
                        // Only the nine listed amounts are accepted. Any other number, such as
                        // 2000 or 0, throws instead of producing an undefined Blinds value.
                        if(tmp64 == 1000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_1000;
            } else if(tmp64 == 10000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_10000;
            } else if(tmp64 == 50000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_50000;
            } else if(tmp64 == 100000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_100000;
            } else if(tmp64 == 500000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_500000;
            } else if(tmp64 == 1000000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_1000000;
            } else if(tmp64 == 5000000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_5000000;
            } else if(tmp64 == 10000000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_10000000;
            } else if(tmp64 == 50000000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_50000000;
            } else
            {
                                        reader.ThrowEnumException(typeof(com.galbetor.trix.protocol.Blinds), tmp64);
                        }
                                    return value;
                    }
        static void Write(com.galbetor.trix.protocol.CardMsg obj, ProtoBuf.ProtoWriter writer)
        {
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.CardMsg)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.CardMsg), obj.GetType());
                            }
                        com.galbetor.trix.protocol.Suit tmp25;
                        tmp25 = obj.suite;
                                    // Hearts has wire number 0 and is treated as the default, so a
                                    // hearts card writes no field 1 at all. A reader that sees no
                                    // field 1 keeps whatever suit the object already holds.
                                    if(tmp25 != com.galbetor.trix.protocol.Suit.HEARTS)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        if (tmp25 == com.galbetor.trix.protocol.Suit.HEARTS)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                        }
                        else if (tmp25 == com.galbetor.trix.protocol.Suit.DIAMONDS)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        }
                        else if (tmp25 == com.galbetor.trix.protocol.Suit.SPADES)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        }
                        else if (tmp25 == com.galbetor.trix.protocol.Suit.CLUBS)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                        }
                        else
                        {
                                ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp25);
                        }
                                    }
                        com.galbetor.trix.protocol.Figure tmp34;
                        tmp34 = obj.figure;
                                    // Figure.TWO is treated as the default and left off the wire,
                                    // even though its wire number is 2, not 0. On read, an absent
                                    // field 2 leaves figure as the CardMsg was constructed, so a
                                    // Two comes back as Two only if that is the starting value of
                                    // a new CardMsg.
                                    if(tmp34 != com.galbetor.trix.protocol.Figure.TWO)
                {
                                    // This mapping must stay in step with the one in Read, or
                                    // cards change rank on a round trip.
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        if (tmp34 == com.galbetor.trix.protocol.Figure.TWO)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.THREE)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.FOUR)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.FIVE)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.SIX)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.SEVEN)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.EIGHT)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.NINE)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.TEN)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.JACK)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.QUEEN)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.KING)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                        }
                        else if (tmp34 == com.galbetor.trix.protocol.Figure.ACE)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                        }
                        else
                        {
                                ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp34);
                        }
                                    }
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        static com.galbetor.trix.protocol.CardMsg Read(com.galbetor.trix.protocol.CardMsg obj, ProtoBuf.ProtoReader reader)
        {
                        int num = default;
                        while((num = reader.ReadFieldHeader()) > 0)
            {
                                                                switch (num)
                {
                                            default:
                                                {
                                        if (obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CardMsg();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                    reader.AppendExtensionData(obj);
                                                break;
                                    }
                                        case 1:
                                                                {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CardMsg();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                // tmp27 starts at default only for definite
                                                // assignment. Every accepted number sets it, and any
                                                // other number throws before the assignment below.
                                                com.galbetor.trix.protocol.Suit tmp27 = default;
                            int tmp26;
                                                tmp26 = reader.ReadInt32();
                            if(tmp26 == 0)
                {
                    tmp27= com.galbetor.trix.protocol.Suit.HEARTS;
                } else if(tmp26 == 1)
                {
                    tmp27= com.galbetor.trix.protocol.Suit.DIAMONDS;
                } else if(tmp26 == 2)
                {
                    tmp27= com.galbetor.trix.protocol.Suit.SPADES;
                } else if(tmp26 == 3)
                {
                    tmp27= com.galbetor.trix.protocol.Suit.CLUBS;
                } else
                {
                                                reader.ThrowEnumException(typeof(com.galbetor.trix.protocol.Suit), tmp26);
                            }
                                        
                                                obj.suite = tmp27;
                                                break;
                                    }
                                        case 2:
                                                                {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CardMsg();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                com.galbetor.trix.protocol.Figure tmp36 = default;
                            int tmp35;
                                                tmp35 = reader.ReadInt32();
                            // Figure wire numbers are the card ranks, 2 through 14, with Jack 11,
                            // Queen 12, King 13 and Ace 14. The numbers 0, 1 and anything above 14
                            // throw.
                            if(tmp35 == 2)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.TWO;
                } else if(tmp35 == 3)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.THREE;
                } else if(tmp35 == 4)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.FOUR;
                } else if(tmp35 == 5)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.FIVE;
                } else if(tmp35 == 6)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.SIX;
                } else if(tmp35 == 7)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.SEVEN;
                } else if(tmp35 == 8)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.EIGHT;
                } else if(tmp35 == 9)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.NINE;
                } else if(tmp35 == 10)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.TEN;
                } else if(tmp35 == 11)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.JACK;
                } else if(tmp35 == 12)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.QUEEN;
                } else if(tmp35 == 13)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.KING;
                } else if(tmp35 == 14)
                {
                    tmp36= com.galbetor.trix.protocol.Figure.ACE;
                } else
                {
                                                reader.ThrowEnumException(typeof(com.galbetor.trix.protocol.Figure), tmp35);
                            }
                                        
                                                obj.figure = tmp36;
                                                break;
                                    }
                            }
                            }
            if(obj == null){
                                obj = new com.galbetor.trix.protocol.CardMsg();
                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                                    return obj;
            }
        static void Write(com.galbetor.trix.protocol.CardsDealt obj, ProtoBuf.ProtoWriter writer)
        {
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.CardsDealt)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.CardsDealt), obj.GetType());
                            }
                {
                                        List<com.galbetor.trix.protocol.CardMsg> tmp39;
                        tmp39 = obj.card;
                                        if (tmp39 != null)
                    {
                                                List<com.galbetor.trix.protocol.CardMsg> list40 = tmp39;
                        {
                                                                                                                foreach (com.galbetor.trix.protocol.CardMsg item41 in list40)
                                                {
                                            // Each card is written as its own length-delimited
                                            // field 1. A null list writes no cards.
                                            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                                                        ProtoBuf.SubItemToken token42 = ProtoBuf.ProtoWriter.StartSubItem(item41, writer);
                                            Write(item41, writer);
                                                                                        ProtoBuf.ProtoWriter.EndSubItem(token42, writer);
                                        }
                                    }
                                    }
                }
                        int tmp43;
                        tmp43 = obj.dealingRound;
                                    // A dealingRound of 0 is not written. When field 2 is absent,
                                    // the reader keeps the object's existing value.
                                    if(tmp43 != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(tmp43, writer);
                                    }
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        static com.galbetor.trix.protocol.CardsDealt Read(com.galbetor.trix.protocol.CardsDealt obj, ProtoBuf.ProtoReader reader)
        {
                        int num = default;
                        while((num = reader.ReadFieldHeader()) > 0)
            {
                                                                switch (num)
                {
                                            default:
                                                {
                                        if (obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CardsDealt();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                    reader.AppendExtensionData(obj);
                                                break;
                                    }
                                        case 1:
                                                                {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CardsDealt();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                                List<com.galbetor.trix.protocol.CardMsg> tmp45;
                                                // This follows the same merge rule as the table
                                                // list: cards already in the list stay first, and
                                                // each new card is appended.
                                                tmp45 = obj.card;
                                                if (tmp45 == null)
                            {
                                tmp45 = new List<com.galbetor.trix.protocol.CardMsg>();
                                            }
                                                        int read44 = reader.FieldNumber;
                            do 
                            {
                                                                                    List<com.galbetor.trix.protocol.CardMsg> listProp46 = tmp45;
                                                // Each card is read inside its own length-prefixed
                                                // sub-item into a new CardMsg.
                                                ProtoBuf.SubItemToken subToken47 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                com.galbetor.trix.protocol.CardMsg obj48 = null;
                                                                obj48 = Read(obj48, reader);
                                                                ProtoBuf.ProtoReader.EndSubItem(subToken47, reader);
                                                listProp46.Add(obj48);
                                            } while (reader.TryReadFieldHeader(read44));
                                                                                    break;
                                    }
                                        case 2:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CardsDealt();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                int tmp49;
                                                tmp49 = reader.ReadInt32();
                                                // Any int is accepted here; no range check is made
                                                // on the round number.
                                                obj.dealingRound = tmp49;
                                                break;
                                    }
                            }
                            }
            if(obj == null){
                                obj = new com.galbetor.trix.protocol.CardsDealt();
                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                                    return obj;
            }
        static void Write(com.galbetor.trix.protocol.ChatMsg obj, ProtoBuf.ProtoWriter writer)
        {
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.ChatMsg)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.ChatMsg), obj.GetType());
                            }
                        int tmp51;
                        tmp51 = obj.playerSeat;
                                    // Seat 0 is omitted like any other zero value. On read, an
                                    // absent field 1 leaves playerSeat unchanged.
                                    if(tmp51 != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(tmp51, writer);
                                    }
                                                string tmp53;
                        tmp53 = obj.playerName;
                                    if(tmp53 == null)
                {
                                    } else if (tmp53 != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(tmp53, writer);
                                    }
                                                        string tmp55;
                        tmp55 = obj.message;
                                    // As with playerName, a null or empty message is not sent, so
                                    // an empty chat line arrives as no field 3.
                                    if(tmp55 == null)
                {
                                    } else if (tmp55 != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(tmp55, writer);
                                    }
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        static com.galbetor.trix.protocol.ChatMsg Read(com.galbetor.trix.protocol.ChatMsg obj, ProtoBuf.ProtoReader reader)
        {
                        int num = default;
                        while((num = reader.ReadFieldHeader()) > 0)
            {
                                                                switch (num)
                {
                                            default:
                                                {
                                        if (obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.ChatMsg();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                    reader.AppendExtensionData(obj);
                                                break;
                                    }
                                        case 1:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.ChatMsg();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                int tmp57;
                                                tmp57 = reader.ReadInt32();
                                                obj.playerSeat = tmp57;
                                                break;
                                    }
                                        case 2:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.ChatMsg();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                string tmp59;
                                                tmp59 = reader.ReadString();
                                                if (tmp59 != null)
                                                {
                                                obj.playerName = tmp59;
                                                }
                                                break;
                                    }
                                        case 3:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.ChatMsg();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                string tmp61;
                                                tmp61 = reader.ReadString();
                                                if (tmp61 != null)
                                                {
                                                obj.message = tmp61;
                                                }
                                                break;
                                    }
                            }
                            }
            if(obj == null){
                                obj = new com.galbetor.trix.protocol.ChatMsg();
                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                                    return obj;
            }
        static void Write(com.galbetor.trix.protocol.CollectedBlind obj, ProtoBuf.ProtoWriter writer)
        {
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.CollectedBlind)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.CollectedBlind), obj.GetType());
                            }
                        int tmp63;
                        tmp63 = obj.userId;
                                    // A zero in any of the four fields is omitted, so a
                                    // CollectedBlind with all members zero encodes to nothing
                                    // beyond its extension data.
                                    if(tmp63 != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(tmp63, writer);
                                    }
                        int tmp64;
                        tmp64 = obj.seat;
                                    if(tmp64 != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(tmp64, writer);
                                    }
                        // userChips is the only 64-bit field and is written and read as a 64-bit
                        // varint, so counts beyond the int range survive the round trip. For
                        // example, 5,000,000,000 takes five bytes.
                        long tmp65;
                        tmp65 = obj.userChips;
                                    if(tmp65 != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                                    ProtoBuf.ProtoWriter.WriteInt64(tmp65, writer);
                                    }
                        int tmp66;
                        tmp66 = obj.amount;
                                    // WriteInt32 sign-extends to 64 bits, so a negative amount,
                                    // seat or userId is written as a ten-byte varint.
                                    if(tmp66 != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(tmp66, writer);
                                    }
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        static com.galbetor.trix.protocol.CollectedBlind Read(com.galbetor.trix.protocol.CollectedBlind obj, ProtoBuf.ProtoReader reader)
        {
                        int num = default;
                        while((num = reader.ReadFieldHeader()) > 0)
            {
                                                                switch (num)
                {
                                            default:
                                                {
                                        if (obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CollectedBlind();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                    reader.AppendExtensionData(obj);
                                                break;
                                    }
                                        case 1:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CollectedBlind();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                int tmp68;
                                                tmp68 = reader.ReadInt32();
                                                obj.userId = tmp68;
                                                break;
                                    }
                                        case 2:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CollectedBlind();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                int tmp70;
                                                tmp70 = reader.ReadInt32();
                                                obj.seat = tmp70;
                                                break;
                                    }
                                        case 3:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CollectedBlind();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                long tmp72;
                                                // The read width must match the write width; field 3
                                                // is read as a long, like the value written above.
                                                tmp72 = reader.ReadInt64();
                                                obj.userChips = tmp72;
                                                break;
                                    }
                                        case 4:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CollectedBlind();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                int tmp74;
                                                tmp74 = reader.ReadInt32();
                                                obj.amount = tmp74;
                                                break;
                                    }
                            }
                            }
            if(obj == null){
                                obj = new com.galbetor.trix.protocol.CollectedBlind();
                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                                    return obj;
            }
        }
