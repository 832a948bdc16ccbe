/*
 * Encodes and decodes six protobuf message types and two enums of the trix protocol by hand, using
 * protobuf-net's ProtoWriter and ProtoReader inside a TypeModel subclass. Each message has a Write
 * that emits its fields in ascending field number, skipping null, empty or zero values, and then
 * re-emits any unknown fields kept on the object. Its Read loops over field headers until the
 * reader reports none left, creating the object at the first field it meets, or at the end if no
 * fields arrive. Nested messages are handled by calling the matching overload inside a sub-item
 * token, so AvailableTables and CardsDealt recurse into the TableMsg and CardMsg overloads. The
 * enum overloads map members to fixed wire numbers in both directions and throw on any other
 * value.
 */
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
        /// <summary>
        /// Writes an Auth's two string fields. Null and empty strings are both left off the wire,
        /// so a reader cannot tell them apart. With fbsession "abc" and a null authToken, the
        /// output is tag byte 0x0A (field 1, length-delimited), length 3, then the three UTF-8
        /// bytes.
        /// </summary>
        static void Write(com.galbetor.trix.protocol.Auth obj, ProtoBuf.ProtoWriter writer)
        {
                        // Only the exact type is accepted. A subclass of Auth throws here instead
                        // of being written with only Auth's fields. Every message Write in this
                        // class opens with the same check.
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.Auth)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.Auth), obj.GetType());
                            }
                                                string fbsession;
                        fbsession = obj.fbsession;
                                    // The empty if-branch turns null into a no-op, and the else-if
                                    // drops the empty string as well. Only a string with at least
                                    // one character produces field 1.
                                    if(fbsession == null)
                {
                                    } else if (fbsession != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(fbsession, writer);
                                    }
                                                        string authToken;
                        authToken = obj.authToken;
                                    if(authToken == null)
                {
                                    } else if (authToken != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(authToken, writer);
                                    }
                                    // Re-emits fields whose numbers match no case in Read, which
                                    // Read stored on the object through its default case. A
                                    // message can therefore be read and written again without
                                    // losing them. This step comes after all known fields.
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        /// <summary>
        /// Reads an Auth from the current message or sub-item. If obj is an existing instance,
        /// fields present on the wire overwrite its values and absent ones keep theirs. If obj is
        /// null, Read constructs a new instance. Use the returned object, since it may differ from
        /// the argument.
        /// </summary>
        static com.galbetor.trix.protocol.Auth Read(com.galbetor.trix.protocol.Auth obj, ProtoBuf.ProtoReader reader)
        {
                        int num = default;
                        // ReadFieldHeader returns the next field number, and zero once the message
                        // or enclosing sub-item ends, which ends the loop. If a scalar field such
                        // as these strings appears twice, it is read twice and the last value
                        // wins.
                        while((num = reader.ReadFieldHeader()) > 0)
            {
                                                                switch (num)
                {
                                            // Unknown field numbers land here. AppendExtensionData
                                            // consumes the field's payload and stores it on obj,
                                            // which leaves the reader on the next header and lets
                                            // Write re-emit the field later.
                                            default:
                                                {
                                        // Each case creates obj lazily, so an instance is
                                        // allocated only once a field is actually seen. NoteObject
                                        // registers the new instance with the reader right after
                                        // construction and before any of its fields are read, as
                                        // every other case and the final fallback also do.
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
                                                string fbsession;
                                                // Only a non-null result replaces the current value
                                                // of fbsession.
                                                fbsession = reader.ReadString();
                                                if (fbsession != null)
                                                {
                                                obj.fbsession = fbsession;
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
                                                string authToken;
                                                authToken = reader.ReadString();
                                                if (authToken != null)
                                                {
                                                obj.authToken = authToken;
                                                }
                                                break;
                                    }
                            }
                            }
            // Reached when neither a field nor an argument object produced an instance, as happens
            // for an Auth whose strings were both null or empty when written. The caller still
            // gets a new, registered instance instead of null.
            if(obj == null){
                                obj = new com.galbetor.trix.protocol.Auth();
                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                                    return obj;
            }
        /// <summary>
        /// Writes AvailableTables as repeated field 1, with one length-delimited entry per
        /// TableMsg, each encoded by the TableMsg overload of Write. Three tables yield three
        /// separate field-1 entries. A null list and an empty list both yield no field 1, leaving
        /// only any extension data.
        /// </summary>
        static void Write(com.galbetor.trix.protocol.AvailableTables obj, ProtoBuf.ProtoWriter writer)
        {
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.AvailableTables)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.AvailableTables), obj.GetType());
                            }
                {
                                        List<com.galbetor.trix.protocol.TableMsg> tables;
                        tables = obj.tables;
                                        if (tables != null)
                    {
                                                List<com.galbetor.trix.protocol.TableMsg> list = tables;
                        {
                                                                                                                foreach (com.galbetor.trix.protocol.TableMsg item in list)
                                                {
                                            // Wire type String is protobuf's length-delimited
                                            // type, used by nested messages as well as text, so
                                            // each entry's tag byte is 0x0A.
                                            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                                                        // StartSubItem and EndSubItem bracket the nested
                                                        // Write so that the writer can place the entry's
                                                        // length before its bytes. The token from
                                                        // StartSubItem goes to the matching EndSubItem, and
                                                        // tokens close in reverse order of opening, as this
                                                        // nesting does.
                                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                                            Write(item, writer);
                                                                                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                                        }
                                    }
                                    }
                }
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        /// <summary>
        /// Reads AvailableTables. Field 1 gathers TableMsg entries, and every other field number is
        /// kept as extension data.
        /// </summary>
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
                                                                List<com.galbetor.trix.protocol.TableMsg> tables;
                                                tables = obj.tables;
                                                if (tables == null)
                            {
                                tables = new List<com.galbetor.trix.protocol.TableMsg>();
                                            }
                                                        // The current field number is saved so the do-while
                                                        // can keep reading while the very next header
                                                        // repeats it. For headers 1, 1, 1, 2, one pass reads
                                                        // three tables, and TryReadFieldHeader stops at
                                                        // field 2, leaving it for the outer while. A field-1
                                                        // entry that reappears after another field enters
                                                        // this case again.
                                                        int fieldNumber = reader.FieldNumber;
                            do 
                            {
                                                                                    List<com.galbetor.trix.protocol.TableMsg> listProp = tables;
                                                // Each entry is its own sub-item. StartSubItem reads
                                                // the entry's length and limits the reader to it, so
                                                // the nested Read's header loop sees zero at the
                                                // entry's end. EndSubItem then returns the reader to
                                                // the outer message.
                                                ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                com.galbetor.trix.protocol.TableMsg item = null;
                                                                item = Read(item, reader);
                                                                ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                                                listProp.Add(item);
                                            } while (reader.TryReadFieldHeader(fieldNumber));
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
                        // The chain compares the value against each member in turn. A value cast
                        // from an integer that matches no member, such as (BidType)7, reaches the
                        // final else.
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
                        /// <summary>
                        /// Turns the varint at the reader's position into a BidType. The value
                        /// argument is replaced on every accepted path and an unknown number
                        /// throws, so the argument never affects the result. Wire 3 gives CALL,
                        /// while 5 or -1 throws.
                        /// </summary>
                        static com.galbetor.trix.protocol.BidType Read(com.galbetor.trix.protocol.BidType value, ProtoBuf.ProtoReader reader)
                        {
                        int wireValue;
                                    wireValue = reader.ReadInt32();
                        if(wireValue == 0)
            {
                value= com.galbetor.trix.protocol.BidType.CHECK;
            } else if(wireValue == 1)
            {
                value= com.galbetor.trix.protocol.BidType.RAISE;
            } else if(wireValue == 2)
            {
                value= com.galbetor.trix.protocol.BidType.FOLD;
            } else if(wireValue == 3)
            {
                value= com.galbetor.trix.protocol.BidType.CALL;
            } else if(wireValue == 4)
            {
                value= com.galbetor.trix.protocol.BidType.ALLIN;
            } else
            {
                                        reader.ThrowEnumException(typeof(com.galbetor.trix.protocol.BidType), wireValue);
                        }
                                    return value;
                    }
        /// <summary>
        /// Like the BidType overload, this writes its own field-1 header, so code reading it must
        /// consume that header before calling the Blinds Read.
        /// </summary>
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
                        /// <summary>
                        /// Accepts only the nine exact amounts that Write emits. A nearby number
                        /// such as 2000 or 999 is not rounded to a member and throws, as do zero
                        /// and negative values.
                        /// </summary>
                        static com.galbetor.trix.protocol.Blinds Read(com.galbetor.trix.protocol.Blinds value, ProtoBuf.ProtoReader reader)
                        {
                        int wireValue;
                                    wireValue = reader.ReadInt32();
                        if(wireValue == 1000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_1000;
            } else if(wireValue == 10000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_10000;
            } else if(wireValue == 50000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_50000;
            } else if(wireValue == 100000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_100000;
            } else if(wireValue == 500000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_500000;
            } else if(wireValue == 1000000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_1000000;
            } else if(wireValue == 5000000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_5000000;
            } else if(wireValue == 10000000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_10000000;
            } else if(wireValue == 50000000)
            {
                value= com.galbetor.trix.protocol.Blinds.BLIND_50000000;
            } else
            {
                                        reader.ThrowEnumException(typeof(com.galbetor.trix.protocol.Blinds), wireValue);
                        }
                                    return value;
                    }
        /// <summary>
        /// Writes a card with the suit as varint field 1 and the figure as varint field 2. The
        /// queen of spades writes 0x08 0x02 0x10 0x0C. The ace of hearts writes only field 2, and
        /// the two of hearts writes neither field, so its body holds only any extension data.
        /// </summary>
        static void Write(com.galbetor.trix.protocol.CardMsg obj, ProtoBuf.ProtoWriter writer)
        {
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.CardMsg)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.CardMsg), obj.GetType());
                            }
                        com.galbetor.trix.protocol.Suit suite;
                        suite = obj.suite;
                                    // Hearts has wire number 0 and is treated as the default, so a
                                    // hearts card writes no field 1 at all. A reader that sees no
                                    // field 1 keeps whatever suit the object already holds.
                                    if(suite != com.galbetor.trix.protocol.Suit.HEARTS)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        if (suite == com.galbetor.trix.protocol.Suit.HEARTS)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                        }
                        else if (suite == com.galbetor.trix.protocol.Suit.DIAMONDS)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        }
                        else if (suite == com.galbetor.trix.protocol.Suit.SPADES)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        }
                        else if (suite == com.galbetor.trix.protocol.Suit.CLUBS)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                        }
                        else
                        {
                                ProtoBuf.ProtoWriter.ThrowEnumException(writer, suite);
                        }
                                    }
                        com.galbetor.trix.protocol.Figure figure;
                        figure = obj.figure;
                                    // Figure.TWO is treated as the default and left off the wire,
                                    // even though its wire number is 2, not 0. On read, an absent
                                    // field 2 leaves figure as the CardMsg was constructed, so a
                                    // Two comes back as Two only if that is the starting value of
                                    // a new CardMsg.
                                    if(figure != com.galbetor.trix.protocol.Figure.TWO)
                {
                                    // Figure wire numbers run from 2 for TWO up to 14 for ACE, so
                                    // this chain never writes 0 or 1.
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        if (figure == com.galbetor.trix.protocol.Figure.TWO)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.THREE)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.FOUR)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.FIVE)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.SIX)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.SEVEN)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.EIGHT)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.NINE)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.TEN)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(10, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.JACK)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.QUEEN)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.KING)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                        }
                        else if (figure == com.galbetor.trix.protocol.Figure.ACE)
                        {
                                ProtoBuf.ProtoWriter.WriteInt32(14, writer);
                        }
                        else
                        {
                                ProtoBuf.ProtoWriter.ThrowEnumException(writer, figure);
                        }
                                    }
                                    // Unknown fields collected by the CardMsg Read are appended
                                    // after the suit and figure.
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        /// <summary>
        /// Reads a card. A field missing from the wire is never assigned here, so the card keeps
        /// whatever suit or figure it already had. When merging into an existing obj, a sender's
        /// hearts card can therefore leave that object's previous suit in place.
        /// </summary>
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
                                                // suite starts at default only for definite
                                                // assignment. Every accepted number sets it, and any
                                                // other number throws before the assignment below.
                                                com.galbetor.trix.protocol.Suit suite = default;
                            int suiteValue;
                                                suiteValue = reader.ReadInt32();
                            if(suiteValue == 0)
                {
                    suite= com.galbetor.trix.protocol.Suit.HEARTS;
                } else if(suiteValue == 1)
                {
                    suite= com.galbetor.trix.protocol.Suit.DIAMONDS;
                } else if(suiteValue == 2)
                {
                    suite= com.galbetor.trix.protocol.Suit.SPADES;
                } else if(suiteValue == 3)
                {
                    suite= com.galbetor.trix.protocol.Suit.CLUBS;
                } else
                {
                                                // An unknown suit number, such as 4, throws here
                                                // before obj.suite is assigned. Any fields read
                                                // before it remain set on obj, which NoteObject has
                                                // already registered.
                                                reader.ThrowEnumException(typeof(com.galbetor.trix.protocol.Suit), suiteValue);
                            }
                                        
                                                obj.suite = suite;
                                                break;
                                    }
                                        case 2:
                                                                {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CardMsg();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                com.galbetor.trix.protocol.Figure figure = default;
                            int figureValue;
                                                figureValue = reader.ReadInt32();
                            // Figure numbers start at 2, so 0 and 1 fall through to the exception,
                            // as does anything above 14.
                            if(figureValue == 2)
                {
                    figure= com.galbetor.trix.protocol.Figure.TWO;
                } else if(figureValue == 3)
                {
                    figure= com.galbetor.trix.protocol.Figure.THREE;
                } else if(figureValue == 4)
                {
                    figure= com.galbetor.trix.protocol.Figure.FOUR;
                } else if(figureValue == 5)
                {
                    figure= com.galbetor.trix.protocol.Figure.FIVE;
                } else if(figureValue == 6)
                {
                    figure= com.galbetor.trix.protocol.Figure.SIX;
                } else if(figureValue == 7)
                {
                    figure= com.galbetor.trix.protocol.Figure.SEVEN;
                } else if(figureValue == 8)
                {
                    figure= com.galbetor.trix.protocol.Figure.EIGHT;
                } else if(figureValue == 9)
                {
                    figure= com.galbetor.trix.protocol.Figure.NINE;
                } else if(figureValue == 10)
                {
                    figure= com.galbetor.trix.protocol.Figure.TEN;
                } else if(figureValue == 11)
                {
                    figure= com.galbetor.trix.protocol.Figure.JACK;
                } else if(figureValue == 12)
                {
                    figure= com.galbetor.trix.protocol.Figure.QUEEN;
                } else if(figureValue == 13)
                {
                    figure= com.galbetor.trix.protocol.Figure.KING;
                } else if(figureValue == 14)
                {
                    figure= com.galbetor.trix.protocol.Figure.ACE;
                } else
                {
                                                reader.ThrowEnumException(typeof(com.galbetor.trix.protocol.Figure), figureValue);
                            }
                                        
                                                obj.figure = figure;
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
        /// <summary>
        /// Writes the dealt cards as repeated field 1, each a length-delimited CardMsg, then writes
        /// dealingRound as field 2 only when it is non-zero. Two cards in round 3 give two field-1
        /// entries followed by 0x10 0x03.
        /// </summary>
        static void Write(com.galbetor.trix.protocol.CardsDealt obj, ProtoBuf.ProtoWriter writer)
        {
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.CardsDealt)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.CardsDealt), obj.GetType());
                            }
                {
                                        List<com.galbetor.trix.protocol.CardMsg> card;
                        card = obj.card;
                                        if (card != null)
                    {
                                                List<com.galbetor.trix.protocol.CardMsg> list = card;
                        {
                                                                                                                // Entries are written in list order, each with its
                                                                                                                // own field-1 header, so the reader meets them in
                                                                                                                // the same order.
                                                                                                                foreach (com.galbetor.trix.protocol.CardMsg item in list)
                                                {
                                            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                                            Write(item, writer);
                                                                                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                                        }
                                    }
                                    }
                }
                        int dealingRound;
                        dealingRound = obj.dealingRound;
                                    // Round zero is omitted, so a reader keeps its own value for
                                    // dealingRound when the field is absent. A negative round is
                                    // written as a ten-byte varint, because int32 varints are
                                    // sign-extended to 64 bits.
                                    if(dealingRound != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(dealingRound, writer);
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
                                                                List<com.galbetor.trix.protocol.CardMsg> card;
                                                card = obj.card;
                                                if (card == null)
                            {
                                card = new List<com.galbetor.trix.protocol.CardMsg>();
                                            }
                                                        // Uses the same grouping as the tables case.
                                                        // Consecutive field-1 entries are read by the
                                                        // do-while, each through the CardMsg Read above
                                                        // inside its own sub-item.
                                                        int fieldNumber = reader.FieldNumber;
                            do 
                            {
                                                                                    List<com.galbetor.trix.protocol.CardMsg> listProp = card;
                                                ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                                                com.galbetor.trix.protocol.CardMsg item = null;
                                                                // item starts as null, so the CardMsg Read builds a
                                                                // fresh card for every entry. An entry with an empty
                                                                // body therefore becomes a new CardMsg holding its
                                                                // constructor's values, and that is how a two of
                                                                // hearts comes back.
                                                                item = Read(item, reader);
                                                                ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                                                listProp.Add(item);
                                            } while (reader.TryReadFieldHeader(fieldNumber));
                                                                                    break;
                                    }
                                        case 2:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CardsDealt();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                int dealingRound;
                                                // dealingRound is assigned exactly as read, with no
                                                // range check. Any int32, including zero or a
                                                // negative value, is accepted.
                                                dealingRound = reader.ReadInt32();
                                                obj.dealingRound = dealingRound;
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
        /// <summary>
        /// Writes a chat line. The seat goes out as varint field 1 when non-zero, and the name and
        /// message go out as length-delimited fields 2 and 3 when neither is null nor empty. Seat 0
        /// and an empty message both vanish from the output, so a receiver sees them only as absent
        /// fields.
        /// </summary>
        static void Write(com.galbetor.trix.protocol.ChatMsg obj, ProtoBuf.ProtoWriter writer)
        {
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.ChatMsg)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.ChatMsg), obj.GetType());
                            }
                        int playerSeat;
                        playerSeat = obj.playerSeat;
                                    if(playerSeat != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(playerSeat, writer);
                                    }
                                                string playerName;
                        playerName = obj.playerName;
                                    if(playerName == null)
                {
                                    } else if (playerName != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(playerName, writer);
                                    }
                                                        string message;
                        message = obj.message;
                                    if(message == null)
                {
                                    } else if (message != "") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(message, writer);
                                    }
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        /// <summary>
        /// Reads a chat line, merging into obj when one is passed. Each of the three fields
        /// overwrites independently, so a message carrying only field 3 changes the text and leaves
        /// the seat and name as they were on obj.
        /// </summary>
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
                                                int playerSeat;
                                                playerSeat = reader.ReadInt32();
                                                obj.playerSeat = playerSeat;
                                                break;
                                    }
                                        case 2:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.ChatMsg();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                string playerName;
                                                playerName = reader.ReadString();
                                                if (playerName != null)
                                                {
                                                obj.playerName = playerName;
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
                                                string message;
                                                message = reader.ReadString();
                                                if (message != null)
                                                {
                                                obj.message = message;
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
        /// <summary>
        /// Writes four numeric fields, each only when non-zero. For userId 7, seat 2, userChips 0
        /// and amount 500, the output is 0x08 0x07, then 0x10 0x02, then field 4's tag 0x20
        /// followed by 500 as the two-byte varint 0xF4 0x03.
        /// </summary>
        static void Write(com.galbetor.trix.protocol.CollectedBlind obj, ProtoBuf.ProtoWriter writer)
        {
                        if (!object.ReferenceEquals(obj.GetType(), typeof(com.galbetor.trix.protocol.CollectedBlind)))
            {
                ThrowUnexpectedSubtype(typeof(com.galbetor.trix.protocol.CollectedBlind), obj.GetType());
                            }
                        int userId;
                        userId = obj.userId;
                                    if(userId != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(userId, writer);
                                    }
                        int seat;
                        seat = obj.seat;
                                    if(seat != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(seat, writer);
                                    }
                        // userChips is the only 64-bit field in this message. It is written with
                        // WriteInt64 under field 3, while the other three fields use 32-bit
                        // writes.
                        long userChips;
                        userChips = obj.userChips;
                                    if(userChips != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                                    ProtoBuf.ProtoWriter.WriteInt64(userChips, writer);
                                    }
                        int amount;
                        amount = obj.amount;
                                    if(amount != 0)
                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                        ProtoBuf.ProtoWriter.WriteInt32(amount, writer);
                                    }
                                    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
                                }
        /// <summary>
        /// Reads the four fields back by number, so their order on the wire does not matter. A
        /// field that Write left off because it was zero keeps obj's current value, or the
        /// constructor's value when obj starts as null.
        /// </summary>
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
                                                int userId;
                                                userId = reader.ReadInt32();
                                                obj.userId = userId;
                                                break;
                                    }
                                        case 2:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CollectedBlind();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                int seat;
                                                seat = reader.ReadInt32();
                                                obj.seat = seat;
                                                break;
                                    }
                                        case 3:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CollectedBlind();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                long userChips;
                                                // Field 3 is read at 64 bits, matching the
                                                // WriteInt64 above, so chip counts above
                                                // 2,147,483,647 survive the round trip.
                                                userChips = reader.ReadInt64();
                                                obj.userChips = userChips;
                                                break;
                                    }
                                        case 4:
                        {
                                        if(obj == null)
                    {
                        obj = new com.galbetor.trix.protocol.CollectedBlind();
                                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                                                int amount;
                                                amount = reader.ReadInt32();
                                                obj.amount = amount;
                                                break;
                                    }
                            }
                            }
            // Same fallback as the other Read methods. An empty CollectedBlind message, which
            // Write produces when all four values are zero, still yields a registered instance
            // when no obj was passed.
            if(obj == null){
                                obj = new com.galbetor.trix.protocol.CollectedBlind();
                                        ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                                    return obj;
            }
        }
