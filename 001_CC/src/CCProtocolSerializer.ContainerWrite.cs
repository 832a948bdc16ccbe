/*
 * Serializes a Container into protobuf wire format through a ProtoWriter, as one piece of the
 * partial CCProtocolSerializer type model. Write first checks that the object's runtime type is
 * exactly Container. It then writes the inMaintenance flag when it is set. Next it walks the
 * nested message members in ascending field-number order from 2 to 49, and for each non-null one
 * writes a length-delimited header, opens a sub-item, passes the value to the matching Write
 * overload of this class, and closes the sub-item. Any extension data is appended last. The writer
 * is shared state passed through every call, so each StartSubItem must be matched by its
 * EndSubItem before the next field begins.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using com.galbetor.trix.protocol;
using ProtoBuf.Serializers;

public sealed partial class CCProtocolSerializer : TypeModel
{
    #region Read/Write methods

    /// <summary>
    /// Writes obj's fields into dest and leaves dest positioned after them. The caller owns dest
    /// and any framing around this message. Nothing here limits how many nested members may be set:
    /// every non-null one is written, so a container holding two payloads produces both fields. A
    /// container with no payloads and inMaintenance false produces only its extension data, which
    /// may be nothing at all.
    /// </summary>
    private static void Write(Container obj, ProtoWriter dest)
    {
        // Requires obj to be exactly Container. A derived instance is handed to
        // ThrowUnexpectedSubtype with the expected and actual types, rather than being written as
        // its base type. A null obj fails before that, with a NullReferenceException from the
        // GetType call.
        if (obj.GetType() != typeof(Container)) ThrowUnexpectedSubtype(typeof(Container), obj.GetType());
        // False is the protobuf default for a bool, so the field is skipped in that case. A reader
        // that finds no field 1 sees false, and only true takes up bytes on the wire.
        if (obj.inMaintenance)
        {
            // Field 1 is written as a varint. Its tag is (1 << 3) | 0 = 8, a single byte, and the
            // boolean follows it.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // WriteBoolean emits the value as a varint, so true costs one more byte, 0x01, after
            // the tag byte 0x08.
            ProtoWriter.WriteBoolean(obj.inMaintenance, dest);
        }

        // Each nested member is read once into a local, so the null check and the write act on the
        // same reference.
        Empty emptyMsg = obj.emptyMsg;
        if (emptyMsg != null)
        {
            // WireType.String marks a length-delimited field, which is how embedded messages are
            // framed. For field 2 the tag is (2 << 3) | 2 = 18, a single byte.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // StartSubItem begins the length-prefixed region and returns a token that identifies
            // it. The writer can only fill in the length once the nested content is finished, so
            // this token must come back to EndSubItem on the same writer.
            SubItemToken token = ProtoWriter.StartSubItem(emptyMsg, dest);
            // Resolves by static type to this class's Write overload for Empty, which writes only
            // the nested message's own fields into the open region.
            CCProtocolSerializer.Write(emptyMsg, dest);
            // Closes the region for field 2. Skipping this call, or closing regions out of order,
            // would leave the writer with an open sub-item and a wrong or missing length prefix
            // for the payload.
            ProtoWriter.EndSubItem(token, dest);
        }
        GeneralError generalerrorMsg = obj.generalerrorMsg;
        if (generalerrorMsg != null)
        {
            // Every block below repeats the same steps (header, start, write, end), changing only
            // the type, the member and the field number. A new member needs its own field number,
            // matching the one the reading side uses for that member.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(generalerrorMsg, dest);
            CCProtocolSerializer.Write(generalerrorMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        Auth authMsg = obj.authMsg;
        if (authMsg != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(authMsg, dest);
            CCProtocolSerializer.Write(authMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        LoginSuccess loginsuccessMsg = obj.loginsuccessMsg;
        if (loginsuccessMsg != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(loginsuccessMsg, dest);
            CCProtocolSerializer.Write(loginsuccessMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        LoginFail loginfailMsg = obj.loginfailMsg;
        if (loginfailMsg != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(loginfailMsg, dest);
            CCProtocolSerializer.Write(loginfailMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        PlayNow playnowMsg = obj.playnowMsg;
        if (playnowMsg != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playnowMsg, dest);
            CCProtocolSerializer.Write(playnowMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        TableOpened tableopenedMsg = obj.tableopenedMsg;
        if (tableopenedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tableopenedMsg, dest);
            CCProtocolSerializer.Write(tableopenedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        TableClosed tableclosedMsg = obj.tableclosedMsg;
        if (tableclosedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(tableclosedMsg, dest);
            CCProtocolSerializer.Write(tableclosedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        KickoutSpectators kickoutspectatorsMsg = obj.kickoutspectatorsMsg;
        if (kickoutspectatorsMsg != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(kickoutspectatorsMsg, dest);
            CCProtocolSerializer.Write(kickoutspectatorsMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        JoinedTable joinedtableMsg = obj.joinedtableMsg;
        if (joinedtableMsg != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(joinedtableMsg, dest);
            CCProtocolSerializer.Write(joinedtableMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        PlayerJoinedTable playerjoinedtableMsg = obj.playerjoinedtableMsg;
        if (playerjoinedtableMsg != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playerjoinedtableMsg, dest);
            CCProtocolSerializer.Write(playerjoinedtableMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        PlayerLeftTable playerlefttableMsg = obj.playerlefttableMsg;
        if (playerlefttableMsg != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playerlefttableMsg, dest);
            CCProtocolSerializer.Write(playerlefttableMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        CollectedBlind collectedblindMsg = obj.collectedblindMsg;
        if (collectedblindMsg != null)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(collectedblindMsg, dest);
            CCProtocolSerializer.Write(collectedblindMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        GameStarted gamestartedMsg = obj.gamestartedMsg;
        if (gamestartedMsg != null)
        {
            // Field 15 is the last one whose tag fits in a single varint byte: (15 << 3) | 2 =
            // 122, which is under 128.
            ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(gamestartedMsg, dest);
            CCProtocolSerializer.Write(gamestartedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        RoundStarted roundstartedMsg = obj.roundstartedMsg;
        if (roundstartedMsg != null)
        {
            // From field 16 on, the tag needs two bytes. (16 << 3) | 2 = 130, which is over 127,
            // so it is written as 0x82 0x01: the low seven bits with the continuation bit set,
            // then the remaining 1.
            ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(roundstartedMsg, dest);
            CCProtocolSerializer.Write(roundstartedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        CardsDealt cardsdealtMsg = obj.cardsdealtMsg;
        if (cardsdealtMsg != null)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(cardsdealtMsg, dest);
            CCProtocolSerializer.Write(cardsdealtMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        TurnStarted turnstartedMsg = obj.turnstartedMsg;
        if (turnstartedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(turnstartedMsg, dest);
            CCProtocolSerializer.Write(turnstartedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        PlayerWantsPlayCard playerwantsplaycardMsg = obj.playerwantsplaycardMsg;
        if (playerwantsplaycardMsg != null)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playerwantsplaycardMsg, dest);
            CCProtocolSerializer.Write(playerwantsplaycardMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // A member whose nested Write emits no fields still produces its header and a zero length.
        // For field 20 that is three bytes, 0xA2 0x01 for the tag (162) and 0x00 for the length,
        // so a reader can tell a present but empty member apart from a null one.
        PlayerWantJoinTableId playerwantjointableidMsg = obj.playerwantjointableidMsg;
        if (playerwantjointableidMsg != null)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playerwantjointableidMsg, dest);
            CCProtocolSerializer.Write(playerwantjointableidMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        PlayerPlayedCard playerplayedcardMsg = obj.playerplayedcardMsg;
        if (playerplayedcardMsg != null)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playerplayedcardMsg, dest);
            CCProtocolSerializer.Write(playerplayedcardMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        TurnEnded turnendedMsg = obj.turnendedMsg;
        if (turnendedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(turnendedMsg, dest);
            CCProtocolSerializer.Write(turnendedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        RoundEnded roundendedMsg = obj.roundendedMsg;
        if (roundendedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(roundendedMsg, dest);
            CCProtocolSerializer.Write(roundendedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        FinalWins finalwinsMsg = obj.finalwinsMsg;
        if (finalwinsMsg != null)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(finalwinsMsg, dest);
            CCProtocolSerializer.Write(finalwinsMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        ChatMsg chatmsgMsg = obj.chatmsgMsg;
        if (chatmsgMsg != null)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(chatmsgMsg, dest);
            CCProtocolSerializer.Write(chatmsgMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        PlayerWantToSit playerwanttositMsg = obj.playerwanttositMsg;
        if (playerwanttositMsg != null)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playerwanttositMsg, dest);
            CCProtocolSerializer.Write(playerwanttositMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        SitdownError sitdownerrorMsg = obj.sitdownerrorMsg;
        if (sitdownerrorMsg != null)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(sitdownerrorMsg, dest);
            CCProtocolSerializer.Write(sitdownerrorMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        PlayerWantToStand playerwanttostandMsg = obj.playerwanttostandMsg;
        if (playerwanttostandMsg != null)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playerwanttostandMsg, dest);
            CCProtocolSerializer.Write(playerwanttostandMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        UserGainedExperience usergainedexperienceMsg = obj.usergainedexperienceMsg;
        if (usergainedexperienceMsg != null)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(usergainedexperienceMsg, dest);
            CCProtocolSerializer.Write(usergainedexperienceMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        UserSteppedALevel usersteppedalevelMsg = obj.usersteppedalevelMsg;
        if (usersteppedalevelMsg != null)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(usersteppedalevelMsg, dest);
            CCProtocolSerializer.Write(usersteppedalevelMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Fields are emitted in strictly ascending number order. Protobuf readers accept fields in
        // any order, but this fixed sequence makes the output for the same object repeatable byte
        // for byte, given that the nested writers are repeatable too.
        PrepareForNewGame preparefornewgameMsg = obj.preparefornewgameMsg;
        if (preparefornewgameMsg != null)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(preparefornewgameMsg, dest);
            CCProtocolSerializer.Write(preparefornewgameMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        StartDoubling startdoublingMsg = obj.startdoublingMsg;
        if (startdoublingMsg != null)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(startdoublingMsg, dest);
            CCProtocolSerializer.Write(startdoublingMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        EndDoubling enddoublingMsg = obj.enddoublingMsg;
        if (enddoublingMsg != null)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(enddoublingMsg, dest);
            CCProtocolSerializer.Write(enddoublingMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        UserWantsToDouble userwantstodoubleMsg = obj.userwantstodoubleMsg;
        if (userwantstodoubleMsg != null)
        {
            ProtoWriter.WriteFieldHeader(34, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(userwantstodoubleMsg, dest);
            CCProtocolSerializer.Write(userwantstodoubleMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        UserDoubled userdoubledMsg = obj.userdoubledMsg;
        if (userdoubledMsg != null)
        {
            ProtoWriter.WriteFieldHeader(35, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(userdoubledMsg, dest);
            CCProtocolSerializer.Write(userdoubledMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        GameTypeSelected gametypeselectedMsg = obj.gametypeselectedMsg;
        if (gametypeselectedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(36, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(gametypeselectedMsg, dest);
            CCProtocolSerializer.Write(gametypeselectedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        GamblingRoundStarted gamblingroundstartedMsg = obj.gamblingroundstartedMsg;
        if (gamblingroundstartedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(37, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(gamblingroundstartedMsg, dest);
            CCProtocolSerializer.Write(gamblingroundstartedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        GamblingTurnStarted gamblingturnstartedMsg = obj.gamblingturnstartedMsg;
        if (gamblingturnstartedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(38, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(gamblingturnstartedMsg, dest);
            CCProtocolSerializer.Write(gamblingturnstartedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        GamblingTurnEnded gamblingturnendedMsg = obj.gamblingturnendedMsg;
        if (gamblingturnendedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(39, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(gamblingturnendedMsg, dest);
            CCProtocolSerializer.Write(gamblingturnendedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        GamblingRoundEnded gamblingroundendedMsg = obj.gamblingroundendedMsg;
        if (gamblingroundendedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(40, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(gamblingroundendedMsg, dest);
            CCProtocolSerializer.Write(gamblingroundendedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        StartPlaying startplayingMsg = obj.startplayingMsg;
        if (startplayingMsg != null)
        {
            ProtoWriter.WriteFieldHeader(41, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(startplayingMsg, dest);
            CCProtocolSerializer.Write(startplayingMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Nested writers may open sub-items of their own. The tokens nest, so each inner
        // EndSubItem completes before this block's EndSubItem, and every length prefix stays tied
        // to its own region.
        PlayerWantsBid playerwantsbidMsg = obj.playerwantsbidMsg;
        if (playerwantsbidMsg != null)
        {
            ProtoWriter.WriteFieldHeader(42, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playerwantsbidMsg, dest);
            CCProtocolSerializer.Write(playerwantsbidMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        PlayerPlacedBid playerplacedbidMsg = obj.playerplacedbidMsg;
        if (playerplacedbidMsg != null)
        {
            ProtoWriter.WriteFieldHeader(43, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playerplacedbidMsg, dest);
            CCProtocolSerializer.Write(playerplacedbidMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        GameEnded gameendedMsg = obj.gameendedMsg;
        if (gameendedMsg != null)
        {
            ProtoWriter.WriteFieldHeader(44, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(gameendedMsg, dest);
            CCProtocolSerializer.Write(gameendedMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        PlayNextTutorial playnexttutorialMsg = obj.playnexttutorialMsg;
        if (playnexttutorialMsg != null)
        {
            ProtoWriter.WriteFieldHeader(45, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(playnexttutorialMsg, dest);
            CCProtocolSerializer.Write(playnexttutorialMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        LeaveTable leavetableMsg = obj.leavetableMsg;
        if (leavetableMsg != null)
        {
            ProtoWriter.WriteFieldHeader(46, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(leavetableMsg, dest);
            CCProtocolSerializer.Write(leavetableMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        QueryTables querytablesMsg = obj.querytablesMsg;
        if (querytablesMsg != null)
        {
            ProtoWriter.WriteFieldHeader(47, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(querytablesMsg, dest);
            CCProtocolSerializer.Write(querytablesMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        AvailableTables availabletablesMsg = obj.availabletablesMsg;
        if (availabletablesMsg != null)
        {
            ProtoWriter.WriteFieldHeader(48, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(availabletablesMsg, dest);
            CCProtocolSerializer.Write(availabletablesMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Field numbers in this method run without gaps from 1 to 49, one per member, so 50 is the
        // first number not used by Container here.
        FinalTotalWinnersMsg finaltotalwinnersmsgMsg = obj.finaltotalwinnersmsgMsg;
        if (finaltotalwinnersmsgMsg != null)
        {
            // This is the largest tag in the method: (49 << 3) | 2 = 394. It is written as the two
            // varint bytes 0x8A 0x03, because 394 = 3 × 128 + 10 and the low group 10 carries the
            // continuation bit, giving 0x8A.
            ProtoWriter.WriteFieldHeader(49, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(finaltotalwinnersmsgMsg, dest);
            CCProtocolSerializer.Write(finaltotalwinnersmsgMsg, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Runs after all known fields, so extension data always follows them in the output. If obj
        // carries extension data, such as fields kept from an earlier read, it is written back
        // out, which lets the message round-trip fields this method has no member for. If there is
        // none, nothing is added and the message ends with the last non-null member.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    #endregion
}
