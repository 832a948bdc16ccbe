/*
 * Converts several game-protocol messages to and from protobuf wire format through protobuf-net's
 * low-level ProtoWriter and ProtoReader. Each Write overload writes a field only when it differs
 * from its default, then re-emits any stored extension data. Each message Read overload loops over
 * field headers, creates the object only when it meets the first field, and builds an empty object
 * if no field comes. Nested TableMsg and PlayerMsg values go inside sub-item tokens through the
 * matching Write and Read overloads of this same class. Enum members map to fixed wire numbers
 * through switches, and unmapped values throw.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using com.galbetor.trix.protocol;
using com.galbetor.trix;

public sealed partial class CCProtocolSerializer : TypeModel
{
    private static void Write(GameTypeSelected obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass would carry members this method never
        // writes, so it is rejected instead of being cut down to the base fields.
        if (obj.GetType() != typeof(GameTypeSelected))
            TypeModel.ThrowUnexpectedSubtype(typeof(GameTypeSelected), obj.GetType());
        GameType gameType;
        // TRIX is left off the wire. Read starts from TRIX, so a missing field 1 reads back as
        // TRIX. For example, SUN is written as header 0x08 then value 0x02.
        if ((gameType = obj.type) != GameType.TRIX)
        {
            // Field 1 with a varint wire type, so the header byte is (1 << 3) | 0 = 0x08.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (gameType)
            {
                case GameType.TRIX:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case GameType.COM:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case GameType.SUN:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case GameType.HOKOMC:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case GameType.HOKOMD:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case GameType.HOKOMH:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case GameType.HOKOMS:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                default:
                    // An enum value outside the seven cases, such as a GameType cast from 9, is
                    // not written as a number but raised as an enum error.
                    ProtoWriter.ThrowEnumException(writer, gameType);
                    break;
            }
        }
        // Fields that an earlier Read could not match are kept on the object and written back
        // here, after the known fields, so they survive a read and write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// The obj argument may be null or an instance to merge into. Only the fields present in the
    /// stream overwrite its members.
    /// </summary>
    private static GameTypeSelected Read(
      GameTypeSelected obj,
      ProtoReader reader)
    {
        // This local is copied to obj.type only when field 1 is present. If the field is absent,
        // an existing obj keeps the type it already had, and a new one keeps its constructor's
        // value.
        GameType type = GameType.TRIX;
        int fieldNumber;
        // ReadFieldHeader gives 0 at the end of the message or current sub-item, which ends the
        // loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                // The object is created lazily on the first field and registered with the reader
                // through NoteObject before any member is set on it.
                if (obj == null)
                {
                    obj = new GameTypeSelected();
                    ProtoReader.NoteObject(obj, reader);
                }
                int value = reader.ReadInt32();
                switch (value)
                {
                    case 0:
                        type = GameType.TRIX;
                        break;
                    case 1:
                        type = GameType.COM;
                        break;
                    case 2:
                        type = GameType.SUN;
                        break;
                    case 3:
                        type = GameType.HOKOMC;
                        break;
                    case 4:
                        type = GameType.HOKOMD;
                        break;
                    case 5:
                        type = GameType.HOKOMH;
                        break;
                    case 6:
                        type = GameType.HOKOMS;
                        break;
                    default:
                        // A wire value outside 0 to 6, for example 7, is raised as an enum error
                        // instead of being cast into GameType.
                        reader.ThrowEnumException(typeof(GameType), value);
                        break;
                }
                obj.type = type;
            }
            else
            {
                // Any field number other than 1 is stored as extension data on the object, so
                // Write can emit it again later.
                if (obj == null)
                {
                    obj = new GameTypeSelected();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        // A message with no fields still yields a new default object, so the caller never receives
        // null.
        if (obj == null)
        {
            obj = new GameTypeSelected();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    private static void Write(GeneralError obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GeneralError))
            TypeModel.ThrowUnexpectedSubtype(typeof(GeneralError), obj.GetType());
        string message = obj.message;
        // Null and the empty string are both left off the wire, so both read back as whatever
        // message the object already holds.
        if (message != null && !(message == ""))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(message, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static GeneralError Read(GeneralError obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new GeneralError();
                    ProtoReader.NoteObject(obj, reader);
                }
                string str = reader.ReadString();
                // When the reader returns null the current message stays as it was.
                if (str != null)
                    obj.message = str;
            }
            else
            {
                if (obj == null)
                {
                    obj = new GeneralError();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new GeneralError();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    private static void Write(JoinedTable obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(JoinedTable))
            TypeModel.ThrowUnexpectedSubtype(typeof(JoinedTable), obj.GetType());
        TableMsg table = obj.table;
        if (table != null)
        {
            // WireType.String is protobuf's length-delimited type, used here for a nested message
            // and not for text.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem and EndSubItem bracket the nested TableMsg so that the writer can put
            // its byte length in front of it. The token must be handed back to EndSubItem in the
            // same order.
            SubItemToken token = ProtoWriter.StartSubItem(table, writer);
            CCProtocolSerializer.Write(table, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        bool autoSit = obj.autoSit;
        // Only true is written; false is the default and costs no bytes. For true the bytes are
        // 0x10 then 0x01.
        if (autoSit)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(autoSit, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static JoinedTable Read(JoinedTable obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new JoinedTable();
                    ProtoReader.NoteObject(obj, reader);
                }
                // The existing table is passed to Read, so a repeated field 1 merges into the same
                // TableMsg instead of replacing it.
                TableMsg table = obj.table;
                // StartSubItem limits the nested Read to the length prefix, so its header loop
                // stops at the end of the table and not at the end of JoinedTable.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                TableMsg readTable = CCProtocolSerializer.Read(table, reader);
                ProtoReader.EndSubItem(token, reader);
                // A null result leaves the current table in place.
                if (readTable != null)
                    obj.table = readTable;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    obj = new JoinedTable();
                    ProtoReader.NoteObject(obj, reader);
                }
                bool flag = reader.ReadBoolean();
                // Each field 2 overwrites autoSit, so with repeated fields the last one wins.
                obj.autoSit = flag;
            }
            else
            {
                if (obj == null)
                {
                    obj = new JoinedTable();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new JoinedTable();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// KickoutSpectators has no known fields, so only the type check and extension data are
    /// written. An empty instance is zero bytes.
    /// </summary>
    private static void Write(KickoutSpectators obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(KickoutSpectators))
            TypeModel.ThrowUnexpectedSubtype(typeof(KickoutSpectators), obj.GetType());
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static KickoutSpectators Read(KickoutSpectators obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Every field number counts as unknown here and goes to extension data.
            if (obj == null)
            {
                obj = new KickoutSpectators();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new KickoutSpectators();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Same shape as KickoutSpectators: no known fields, only the type check and extension data.
    /// </summary>
    private static void Write(LeaveTable obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LeaveTable))
            TypeModel.ThrowUnexpectedSubtype(typeof(LeaveTable), obj.GetType());
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Any field in the stream is kept as extension data; an empty stream returns a new LeaveTable.
    /// </summary>
    private static LeaveTable Read(LeaveTable obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new LeaveTable();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData(obj);
        }
        if (obj == null)
        {
            obj = new LeaveTable();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a LeaveTableReasons value by itself as field 1, without a type check or extension
    /// data.
    /// </summary>
    private static void Write(LeaveTableReasons value, ProtoWriter writer)
    {
        // Unlike the message fields, the header is always written here, even for USER_REQUEST,
        // the reason that maps to 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case LeaveTableReasons.USER_REQUEST:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case LeaveTableReasons.NOT_ENOUGH_CHIPS_REMAINING:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case LeaveTableReasons.NO_RESPONCE:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case LeaveTableReasons.CONNECTION_LOST:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case LeaveTableReasons.BOT_PLAYER:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case LeaveTableReasons.DEALER_EXCEPTION:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case LeaveTableReasons.TOURNAMENT_GAME_FINISHED:
                ProtoWriter.WriteInt32(6, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads only the varint value with no header loop. The field header must already be consumed
    /// by the caller, and the value argument plays no part in the result.
    /// </summary>
    private static LeaveTableReasons Read(LeaveTableReasons value, ProtoReader reader)
    {
        int wireValue = reader.ReadInt32();
        switch (wireValue)
        {
            case 0:
                return LeaveTableReasons.USER_REQUEST;
            case 1:
                return LeaveTableReasons.NOT_ENOUGH_CHIPS_REMAINING;
            case 2:
                return LeaveTableReasons.NO_RESPONCE;
            case 3:
                return LeaveTableReasons.CONNECTION_LOST;
            case 4:
                return LeaveTableReasons.BOT_PLAYER;
            case 5:
                return LeaveTableReasons.DEALER_EXCEPTION;
            case 6:
                return LeaveTableReasons.TOURNAMENT_GAME_FINISHED;
            default:
                // Unmapped wire values, such as 9, are raised as enum errors and are not cast into
                // LeaveTableReasons.
                reader.ThrowEnumException(typeof(LeaveTableReasons), wireValue);
                return LeaveTableReasons.USER_REQUEST;
        }
    }

    private static void Write(LoginFail obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LoginFail))
            TypeModel.ThrowUnexpectedSubtype(typeof(LoginFail), obj.GetType());
        string message = obj.message;
        if (message != null && !(message == ""))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(message, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static LoginFail Read(LoginFail obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new LoginFail();
                    ProtoReader.NoteObject(obj, reader);
                }
                string str = reader.ReadString();
                if (str != null)
                    obj.message = str;
            }
            else
            {
                if (obj == null)
                {
                    obj = new LoginFail();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new LoginFail();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    private static void Write(LoginSuccess obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LoginSuccess))
            TypeModel.ThrowUnexpectedSubtype(typeof(LoginSuccess), obj.GetType());
        PlayerMsg player = obj.player;
        if (player != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(player, writer);
            CCProtocolSerializer.Write(player, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static LoginSuccess Read(LoginSuccess obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new LoginSuccess();
                    ProtoReader.NoteObject(obj, reader);
                }
                PlayerMsg player = obj.player;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PlayerMsg readPlayer = CCProtocolSerializer.Read(player, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readPlayer != null)
                    obj.player = readPlayer;
            }
            else
            {
                if (obj == null)
                {
                    obj = new LoginSuccess();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new LoginSuccess();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    private static void Write(PlayerJoinedTable obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PlayerJoinedTable))
            TypeModel.ThrowUnexpectedSubtype(typeof(PlayerJoinedTable), obj.GetType());
        PlayerMsg player = obj.player;
        if (player != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(player, writer);
            CCProtocolSerializer.Write(player, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static PlayerJoinedTable Read(PlayerJoinedTable obj, ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new PlayerJoinedTable();
                    ProtoReader.NoteObject(obj, reader);
                }
                PlayerMsg player = obj.player;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                PlayerMsg readPlayer = CCProtocolSerializer.Read(player, reader);
                ProtoReader.EndSubItem(token, reader);
                if (readPlayer != null)
                    obj.player = readPlayer;
            }
            else
            {
                if (obj == null)
                {
                    obj = new PlayerJoinedTable();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new PlayerJoinedTable();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    private static void Write(PlayerLeftTable obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PlayerLeftTable))
            TypeModel.ThrowUnexpectedSubtype(typeof(PlayerLeftTable), obj.GetType());
        int seat = obj.seat;
        // A seat of 0 is left off the wire. A negative seat, written through WriteInt32 as a
        // sign-extended varint, takes 10 bytes.
        if (seat != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(seat, writer);
        }
        LeaveTableReasons reason;
        // The check here is against NO_RESPONCE, so NO_RESPONCE writes nothing for field 2, while
        // every other reason, USER_REQUEST included, is written. For example CONNECTION_LOST is
        // 0x10 then 0x03.
        if ((reason = obj.reason) != LeaveTableReasons.NO_RESPONCE)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (reason)
            {
                case LeaveTableReasons.USER_REQUEST:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case LeaveTableReasons.NOT_ENOUGH_CHIPS_REMAINING:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case LeaveTableReasons.NO_RESPONCE:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case LeaveTableReasons.CONNECTION_LOST:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case LeaveTableReasons.BOT_PLAYER:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case LeaveTableReasons.DEALER_EXCEPTION:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case LeaveTableReasons.TOURNAMENT_GAME_FINISHED:
                    ProtoWriter.WriteInt32(6, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, reason);
                    break;
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static PlayerLeftTable Read(PlayerLeftTable obj, ProtoReader reader)
    {
        // This starting value is overwritten by whichever switch case matches. When field 2 is
        // absent obj.reason is not touched, so it keeps the value the object already had.
        LeaveTableReasons leaveTableReasons = LeaveTableReasons.USER_REQUEST;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // num is shared by the seat and reason branches, since each reads one int32 and uses
            // it at once.
            int num;
            if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new PlayerLeftTable();
                    ProtoReader.NoteObject(obj, reader);
                }
                num = reader.ReadInt32();
                // Any int32, negative or zero included, is stored as the seat without a range
                // check.
                obj.seat = num;
            }
            else if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    obj = new PlayerLeftTable();
                    ProtoReader.NoteObject(obj, reader);
                }
                num = reader.ReadInt32();
                switch (num)
                {
                    case 0:
                        leaveTableReasons = LeaveTableReasons.USER_REQUEST;
                        break;
                    case 1:
                        leaveTableReasons = LeaveTableReasons.NOT_ENOUGH_CHIPS_REMAINING;
                        break;
                    case 2:
                        leaveTableReasons = LeaveTableReasons.NO_RESPONCE;
                        break;
                    case 3:
                        leaveTableReasons = LeaveTableReasons.CONNECTION_LOST;
                        break;
                    case 4:
                        leaveTableReasons = LeaveTableReasons.BOT_PLAYER;
                        break;
                    case 5:
                        leaveTableReasons = LeaveTableReasons.DEALER_EXCEPTION;
                        break;
                    case 6:
                        leaveTableReasons = LeaveTableReasons.TOURNAMENT_GAME_FINISHED;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(LeaveTableReasons), num);
                        break;
                }
                // The reason is assigned after each field 2 is read, so with repeated fields the
                // last one wins.
                obj.reason = leaveTableReasons;
            }
            else
            {
                if (obj == null)
                {
                    obj = new PlayerLeftTable();
                    ProtoReader.NoteObject(obj, reader);
                }
                // Field numbers other than 1 and 2 go to extension data.
                reader.AppendExtensionData(obj);
            }
        }
        if (obj == null)
        {
            obj = new PlayerLeftTable();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Field numbers are sparse (1 to 5, 12, 14 to 17, 21, 23 to 25), and each field is skipped
    /// when it holds its default: 0, null or empty text, false, or COMPLEX for tableType.
    /// </summary>
    private static void Write(PlayerMsg obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PlayerMsg))
            TypeModel.ThrowUnexpectedSubtype(typeof(PlayerMsg), obj.GetType());
        int userId = obj.userId;
        if (userId != 0)
        {
            // Header 0x08; a userId of 5 is written as 0x08 0x05.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(userId, writer);
        }
        string playerName = obj.playerName;
        if (playerName != null && !(playerName == ""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(playerName, writer);
        }
        long chipCount = obj.chipCount;
        if (chipCount != 0L)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // Int64 values go out as plain varints, so a chip count of 300 takes two bytes, 0xAC
            // 0x02.
            ProtoWriter.WriteInt64(chipCount, writer);
        }
        int numCards = obj.numCards;
        if (numCards != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(numCards, writer);
        }
        int seat = obj.seat;
        if (seat != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(seat, writer);
        }
        string tableId = obj.tableId;
        if (tableId != null && !(tableId == ""))
        {
            // Field 12 is length-delimited: header (12 << 3) | 2 = 98, or 0x62, then the UTF-8
            // byte length, then the bytes.
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(tableId, writer);
        }
        long fbId = obj.fbID;
        if (fbId != 0L)
        {
            // Field 14 is the last number whose header fits in one byte (14 << 3 = 112). From
            // field 16 on each header takes two bytes.
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt64(fbId, writer);
        }
        int gamesPlayed = obj.gamesPlayed;
        if (gamesPlayed != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gamesPlayed, writer);
        }
        int gamesWon = obj.gamesWon;
        if (gamesWon != 0)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            // Field 16 with a varint type gives header value 128, written as 0x80 0x01.
            ProtoWriter.WriteInt32(gamesWon, writer);
        }
        long biggestWin = obj.biggestWin;
        if (biggestWin != 0L)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt64(biggestWin, writer);
        }
        TableType tableType;
        // COMPLEX is left off the wire. The numbers start at 1, so no TableType is sent as 0.
        if ((tableType = obj.tableType) != TableType.COMPLEX)
        {
            // Header value 21 << 3 = 168, written as 0xA8 0x01, so BALOOT becomes the three bytes
            // 0xA8 0x01 0x02.
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            // COMPLEX maps to 1 and BALOOT to 2. Any other TableType value throws.
            switch (tableType)
            {
                case TableType.COMPLEX:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case TableType.BALOOT:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, tableType);
                    break;
            }
        }
        long tableChips = obj.tableChips;
        if (tableChips != 0L)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt64(tableChips, writer);
        }
        bool didFold = obj.didFold;
        // didFold is only written when true, as a varint 1 after the two-byte header for field 24.
        if (didFold)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(didFold, writer);
        }
        string imageUrl = obj.imageUrl;
        // The image URL is treated like the other strings: null and empty are both left out, so
        // both read back as the object's current value.
        if (imageUrl != null && !(imageUrl == ""))
        {
            ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
            ProtoWriter.WriteString(imageUrl, writer);
        }
        // Unknown fields kept from an earlier read come after every known field, the highest of
        // which is 25.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
