using System;
using ProtoBuf.Meta;
using ProtoBuf;
using com.galbetor.trix.protocol;
using ProtoBuf.Serializers;

public sealed partial class CCProtocolSerializer : TypeModel
{
    #region Read/Write methods

    /// <summary>
    /// Writes one Container as a protobuf message body; the caller has already written this
    /// message's own header, so only fields and extension data are emitted here. Fields go out in
    /// ascending field-number order, 1 through 49, and each optional member is skipped entirely
    /// when absent, so a Container with nothing set produces only its extension data.
    /// </summary>
    private static void Write(Container obj, ProtoWriter dest)
    {
        // Only the exact Container type is accepted; a derived instance is rejected because this
        // precompiled writer knows only Container's own fields and would silently drop anything a
        // subclass added.
        if (obj.GetType() != typeof(Container)) ThrowUnexpectedSubtype(typeof(Container), obj.GetType());
        // The flag is written only when true, so false and absent look identical on the wire and a
        // reader sees the default false either way.
        if (obj.inMaintenance)
        {
            // Field 1 uses the varint wire type, which is how protobuf encodes a bool; a true
            // value takes one byte after the header.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(obj.inMaintenance, dest);
        }

        // Each nested message below follows the same four-step pattern: header with the
        // length-delimited wire type, StartSubItem, the type's own Write, then EndSubItem with the
        // matching token. The token must be passed back to the same writer in that order, because
        // EndSubItem fills in the length prefix of the sub-message; skipping it or ending tokens
        // out of order corrupts the lengths of everything after.
        Empty tmp1 = obj.emptyMsg;
        // A null member means that kind of event is not present, and no bytes at all are written
        // for it, not even an empty sub-message.
        if (tmp1 != null)
        {
            // Field numbers here are the wire contract with the other side of the connection;
            // renumbering or reusing one makes old and new peers misread each other's messages, so
            // new kinds need fresh numbers after 49.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // Even an Empty message goes through StartSubItem, so a present but field-less member
            // still produces a header and a zero length, which a reader can tell apart from an
            // absent one.
            SubItemToken token3 = ProtoWriter.StartSubItem(tmp1, dest);
            // This and the other nested calls resolve to the overloads of Write for each concrete
            // message type.
            CCProtocolSerializer.Write(tmp1, dest);
            ProtoWriter.EndSubItem(token3, dest);
        }
        // Nothing here enforces that only one event member is set; if several are non-null, all of
        // them are written, each under its own field number, in this fixed order.
        GeneralError tmp4 = obj.generalerrorMsg;
        if (tmp4 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token6 = ProtoWriter.StartSubItem(tmp4, dest);
            CCProtocolSerializer.Write(tmp4, dest);
            ProtoWriter.EndSubItem(token6, dest);
        }
        Auth tmp7 = obj.authMsg;
        if (tmp7 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            SubItemToken token9 = ProtoWriter.StartSubItem(tmp7, dest);
            CCProtocolSerializer.Write(tmp7, dest);
            ProtoWriter.EndSubItem(token9, dest);
        }
        LoginSuccess tmp10 = obj.loginsuccessMsg;
        if (tmp10 != null)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            SubItemToken token12 = ProtoWriter.StartSubItem(tmp10, dest);
            CCProtocolSerializer.Write(tmp10, dest);
            ProtoWriter.EndSubItem(token12, dest);
        }
        LoginFail tmp13 = obj.loginfailMsg;
        if (tmp13 != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            SubItemToken token15 = ProtoWriter.StartSubItem(tmp13, dest);
            CCProtocolSerializer.Write(tmp13, dest);
            ProtoWriter.EndSubItem(token15, dest);
        }
        PlayNow tmp16 = obj.playnowMsg;
        if (tmp16 != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            SubItemToken token18 = ProtoWriter.StartSubItem(tmp16, dest);
            CCProtocolSerializer.Write(tmp16, dest);
            ProtoWriter.EndSubItem(token18, dest);
        }
        TableOpened tmp19 = obj.tableopenedMsg;
        if (tmp19 != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            SubItemToken token21 = ProtoWriter.StartSubItem(tmp19, dest);
            CCProtocolSerializer.Write(tmp19, dest);
            ProtoWriter.EndSubItem(token21, dest);
        }
        TableClosed tmp22 = obj.tableclosedMsg;
        if (tmp22 != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            SubItemToken token24 = ProtoWriter.StartSubItem(tmp22, dest);
            CCProtocolSerializer.Write(tmp22, dest);
            ProtoWriter.EndSubItem(token24, dest);
        }
        // Field 10 and later numbers need the same care as the low ones; field numbers up to 15
        // fit in a one-byte header, while 16 and above take two bytes, so moving a frequent
        // message below 16 saves one byte per occurrence but breaks compatibility.
        KickoutSpectators tmp25 = obj.kickoutspectatorsMsg;
        if (tmp25 != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
            SubItemToken token27 = ProtoWriter.StartSubItem(tmp25, dest);
            CCProtocolSerializer.Write(tmp25, dest);
            ProtoWriter.EndSubItem(token27, dest);
        }
        JoinedTable tmp28 = obj.joinedtableMsg;
        if (tmp28 != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            SubItemToken token30 = ProtoWriter.StartSubItem(tmp28, dest);
            CCProtocolSerializer.Write(tmp28, dest);
            ProtoWriter.EndSubItem(token30, dest);
        }
        PlayerJoinedTable tmp31 = obj.playerjoinedtableMsg;
        if (tmp31 != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
            SubItemToken token33 = ProtoWriter.StartSubItem(tmp31, dest);
            CCProtocolSerializer.Write(tmp31, dest);
            ProtoWriter.EndSubItem(token33, dest);
        }
        PlayerLeftTable tmp34 = obj.playerlefttableMsg;
        if (tmp34 != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
            SubItemToken token36 = ProtoWriter.StartSubItem(tmp34, dest);
            CCProtocolSerializer.Write(tmp34, dest);
            ProtoWriter.EndSubItem(token36, dest);
        }
        CollectedBlind tmp37 = obj.collectedblindMsg;
        if (tmp37 != null)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
            SubItemToken token39 = ProtoWriter.StartSubItem(tmp37, dest);
            CCProtocolSerializer.Write(tmp37, dest);
            ProtoWriter.EndSubItem(token39, dest);
        }
        GameStarted tmp40 = obj.gamestartedMsg;
        if (tmp40 != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
            SubItemToken token42 = ProtoWriter.StartSubItem(tmp40, dest);
            CCProtocolSerializer.Write(tmp40, dest);
            ProtoWriter.EndSubItem(token42, dest);
        }
        // Field 16 is the first here whose header takes two bytes: (16 << 3) | 2 = 130, which
        // needs two varint bytes.
        RoundStarted tmp43 = obj.roundstartedMsg;
        if (tmp43 != null)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, dest);
            SubItemToken token45 = ProtoWriter.StartSubItem(tmp43, dest);
            CCProtocolSerializer.Write(tmp43, dest);
            ProtoWriter.EndSubItem(token45, dest);
        }
        CardsDealt tmp46 = obj.cardsdealtMsg;
        if (tmp46 != null)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
            SubItemToken token48 = ProtoWriter.StartSubItem(tmp46, dest);
            CCProtocolSerializer.Write(tmp46, dest);
            ProtoWriter.EndSubItem(token48, dest);
        }
        TurnStarted tmp49 = obj.turnstartedMsg;
        if (tmp49 != null)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
            SubItemToken token51 = ProtoWriter.StartSubItem(tmp49, dest);
            CCProtocolSerializer.Write(tmp49, dest);
            ProtoWriter.EndSubItem(token51, dest);
        }
        PlayerWantsPlayCard tmp52 = obj.playerwantsplaycardMsg;
        if (tmp52 != null)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
            SubItemToken token54 = ProtoWriter.StartSubItem(tmp52, dest);
            CCProtocolSerializer.Write(tmp52, dest);
            ProtoWriter.EndSubItem(token54, dest);
        }
        PlayerWantJoinTableId tmp55 = obj.playerwantjointableidMsg;
        if (tmp55 != null)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
            SubItemToken token57 = ProtoWriter.StartSubItem(tmp55, dest);
            CCProtocolSerializer.Write(tmp55, dest);
            ProtoWriter.EndSubItem(token57, dest);
        }
        PlayerPlayedCard tmp58 = obj.playerplayedcardMsg;
        if (tmp58 != null)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
            SubItemToken token60 = ProtoWriter.StartSubItem(tmp58, dest);
            CCProtocolSerializer.Write(tmp58, dest);
            ProtoWriter.EndSubItem(token60, dest);
        }
        TurnEnded tmp61 = obj.turnendedMsg;
        if (tmp61 != null)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
            SubItemToken token63 = ProtoWriter.StartSubItem(tmp61, dest);
            CCProtocolSerializer.Write(tmp61, dest);
            ProtoWriter.EndSubItem(token63, dest);
        }
        RoundEnded tmp64 = obj.roundendedMsg;
        if (tmp64 != null)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
            SubItemToken token66 = ProtoWriter.StartSubItem(tmp64, dest);
            CCProtocolSerializer.Write(tmp64, dest);
            ProtoWriter.EndSubItem(token66, dest);
        }
        FinalWins tmp67 = obj.finalwinsMsg;
        if (tmp67 != null)
        {
            ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
            SubItemToken token69 = ProtoWriter.StartSubItem(tmp67, dest);
            CCProtocolSerializer.Write(tmp67, dest);
            ProtoWriter.EndSubItem(token69, dest);
        }
        // Chat messages share this envelope with game and lobby events, so they are ordered by
        // field number alongside them rather than grouped separately.
        ChatMsg tmp70 = obj.chatmsgMsg;
        if (tmp70 != null)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.String, dest);
            SubItemToken token72 = ProtoWriter.StartSubItem(tmp70, dest);
            CCProtocolSerializer.Write(tmp70, dest);
            ProtoWriter.EndSubItem(token72, dest);
        }
        PlayerWantToSit tmp73 = obj.playerwanttositMsg;
        if (tmp73 != null)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.String, dest);
            SubItemToken token75 = ProtoWriter.StartSubItem(tmp73, dest);
            CCProtocolSerializer.Write(tmp73, dest);
            ProtoWriter.EndSubItem(token75, dest);
        }
        SitdownError tmp76 = obj.sitdownerrorMsg;
        if (tmp76 != null)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.String, dest);
            SubItemToken token78 = ProtoWriter.StartSubItem(tmp76, dest);
            CCProtocolSerializer.Write(tmp76, dest);
            ProtoWriter.EndSubItem(token78, dest);
        }
        PlayerWantToStand tmp79 = obj.playerwanttostandMsg;
        if (tmp79 != null)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.String, dest);
            SubItemToken token81 = ProtoWriter.StartSubItem(tmp79, dest);
            CCProtocolSerializer.Write(tmp79, dest);
            ProtoWriter.EndSubItem(token81, dest);
        }
        UserGainedExperience tmp82 = obj.usergainedexperienceMsg;
        if (tmp82 != null)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.String, dest);
            SubItemToken token84 = ProtoWriter.StartSubItem(tmp82, dest);
            CCProtocolSerializer.Write(tmp82, dest);
            ProtoWriter.EndSubItem(token84, dest);
        }
        UserSteppedALevel tmp85 = obj.usersteppedalevelMsg;
        if (tmp85 != null)
        {
            ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
            SubItemToken token87 = ProtoWriter.StartSubItem(tmp85, dest);
            CCProtocolSerializer.Write(tmp85, dest);
            ProtoWriter.EndSubItem(token87, dest);
        }
        PrepareForNewGame tmp88 = obj.preparefornewgameMsg;
        if (tmp88 != null)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.String, dest);
            SubItemToken token90 = ProtoWriter.StartSubItem(tmp88, dest);
            CCProtocolSerializer.Write(tmp88, dest);
            ProtoWriter.EndSubItem(token90, dest);
        }
        StartDoubling tmp91 = obj.startdoublingMsg;
        if (tmp91 != null)
        {
            ProtoWriter.WriteFieldHeader(32, WireType.String, dest);
            SubItemToken token93 = ProtoWriter.StartSubItem(tmp91, dest);
            CCProtocolSerializer.Write(tmp91, dest);
            ProtoWriter.EndSubItem(token93, dest);
        }
        EndDoubling tmp94 = obj.enddoublingMsg;
        if (tmp94 != null)
        {
            ProtoWriter.WriteFieldHeader(33, WireType.String, dest);
            SubItemToken token96 = ProtoWriter.StartSubItem(tmp94, dest);
            CCProtocolSerializer.Write(tmp94, dest);
            ProtoWriter.EndSubItem(token96, dest);
        }
        UserWantsToDouble tmp97 = obj.userwantstodoubleMsg;
        if (tmp97 != null)
        {
            ProtoWriter.WriteFieldHeader(34, WireType.String, dest);
            SubItemToken token99 = ProtoWriter.StartSubItem(tmp97, dest);
            CCProtocolSerializer.Write(tmp97, dest);
            ProtoWriter.EndSubItem(token99, dest);
        }
        UserDoubled tmp100 = obj.userdoubledMsg;
        if (tmp100 != null)
        {
            ProtoWriter.WriteFieldHeader(35, WireType.String, dest);
            SubItemToken token102 = ProtoWriter.StartSubItem(tmp100, dest);
            CCProtocolSerializer.Write(tmp100, dest);
            ProtoWriter.EndSubItem(token102, dest);
        }
        GameTypeSelected tmp103 = obj.gametypeselectedMsg;
        if (tmp103 != null)
        {
            ProtoWriter.WriteFieldHeader(36, WireType.String, dest);
            SubItemToken token105 = ProtoWriter.StartSubItem(tmp103, dest);
            CCProtocolSerializer.Write(tmp103, dest);
            ProtoWriter.EndSubItem(token105, dest);
        }
        GamblingRoundStarted tmp106 = obj.gamblingroundstartedMsg;
        if (tmp106 != null)
        {
            ProtoWriter.WriteFieldHeader(37, WireType.String, dest);
            SubItemToken token108 = ProtoWriter.StartSubItem(tmp106, dest);
            CCProtocolSerializer.Write(tmp106, dest);
            ProtoWriter.EndSubItem(token108, dest);
        }
        GamblingTurnStarted tmp109 = obj.gamblingturnstartedMsg;
        if (tmp109 != null)
        {
            ProtoWriter.WriteFieldHeader(38, WireType.String, dest);
            SubItemToken token111 = ProtoWriter.StartSubItem(tmp109, dest);
            CCProtocolSerializer.Write(tmp109, dest);
            ProtoWriter.EndSubItem(token111, dest);
        }
        GamblingTurnEnded tmp112 = obj.gamblingturnendedMsg;
        if (tmp112 != null)
        {
            ProtoWriter.WriteFieldHeader(39, WireType.String, dest);
            SubItemToken token114 = ProtoWriter.StartSubItem(tmp112, dest);
            CCProtocolSerializer.Write(tmp112, dest);
            ProtoWriter.EndSubItem(token114, dest);
        }
        GamblingRoundEnded tmp115 = obj.gamblingroundendedMsg;
        if (tmp115 != null)
        {
            ProtoWriter.WriteFieldHeader(40, WireType.String, dest);
            SubItemToken token117 = ProtoWriter.StartSubItem(tmp115, dest);
            CCProtocolSerializer.Write(tmp115, dest);
            ProtoWriter.EndSubItem(token117, dest);
        }
        StartPlaying tmp118 = obj.startplayingMsg;
        if (tmp118 != null)
        {
            ProtoWriter.WriteFieldHeader(41, WireType.String, dest);
            SubItemToken token120 = ProtoWriter.StartSubItem(tmp118, dest);
            CCProtocolSerializer.Write(tmp118, dest);
            ProtoWriter.EndSubItem(token120, dest);
        }
        PlayerWantsBid tmp121 = obj.playerwantsbidMsg;
        if (tmp121 != null)
        {
            ProtoWriter.WriteFieldHeader(42, WireType.String, dest);
            SubItemToken token123 = ProtoWriter.StartSubItem(tmp121, dest);
            CCProtocolSerializer.Write(tmp121, dest);
            ProtoWriter.EndSubItem(token123, dest);
        }
        PlayerPlacedBid tmp124 = obj.playerplacedbidMsg;
        if (tmp124 != null)
        {
            ProtoWriter.WriteFieldHeader(43, WireType.String, dest);
            SubItemToken token126 = ProtoWriter.StartSubItem(tmp124, dest);
            CCProtocolSerializer.Write(tmp124, dest);
            ProtoWriter.EndSubItem(token126, dest);
        }
        GameEnded tmp127 = obj.gameendedMsg;
        if (tmp127 != null)
        {
            ProtoWriter.WriteFieldHeader(44, WireType.String, dest);
            SubItemToken token129 = ProtoWriter.StartSubItem(tmp127, dest);
            CCProtocolSerializer.Write(tmp127, dest);
            ProtoWriter.EndSubItem(token129, dest);
        }
        PlayNextTutorial tmp130 = obj.playnexttutorialMsg;
        if (tmp130 != null)
        {
            ProtoWriter.WriteFieldHeader(45, WireType.String, dest);
            SubItemToken token132 = ProtoWriter.StartSubItem(tmp130, dest);
            CCProtocolSerializer.Write(tmp130, dest);
            ProtoWriter.EndSubItem(token132, dest);
        }
        LeaveTable tmp133 = obj.leavetableMsg;
        if (tmp133 != null)
        {
            ProtoWriter.WriteFieldHeader(46, WireType.String, dest);
            SubItemToken token135 = ProtoWriter.StartSubItem(tmp133, dest);
            CCProtocolSerializer.Write(tmp133, dest);
            ProtoWriter.EndSubItem(token135, dest);
        }
        QueryTables tmp136 = obj.querytablesMsg;
        if (tmp136 != null)
        {
            ProtoWriter.WriteFieldHeader(47, WireType.String, dest);
            SubItemToken token138 = ProtoWriter.StartSubItem(tmp136, dest);
            CCProtocolSerializer.Write(tmp136, dest);
            ProtoWriter.EndSubItem(token138, dest);
        }
        AvailableTables tmp139 = obj.availabletablesMsg;
        if (tmp139 != null)
        {
            ProtoWriter.WriteFieldHeader(48, WireType.String, dest);
            SubItemToken token141 = ProtoWriter.StartSubItem(tmp139, dest);
            CCProtocolSerializer.Write(tmp139, dest);
            ProtoWriter.EndSubItem(token141, dest);
        }
        // Field 49 is the highest number written; the member type name already ends in Msg, so the
        // property carries the suffix twice.
        FinalTotalWinnersMsg tmp142 = obj.finaltotalwinnersmsgMsg;
        if (tmp142 != null)
        {
            ProtoWriter.WriteFieldHeader(49, WireType.String, dest);
            SubItemToken token144 = ProtoWriter.StartSubItem(tmp142, dest);
            CCProtocolSerializer.Write(tmp142, dest);
            ProtoWriter.EndSubItem(token144, dest);
        }
        // Extension data is appended last so that any unknown fields kept from an earlier read are
        // passed on unchanged after the known ones. The cast requires Container to implement
        // IExtensible; if it did not, this line would throw an invalid-cast exception at run time
        // rather than fail to compile.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    #endregion
}
