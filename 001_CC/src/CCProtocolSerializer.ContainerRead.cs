public sealed partial class CCProtocolSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one Container message from the reader's current position, field by field, until the
    /// reader reports no further field, and returns the populated object. A caller may pass an
    /// existing instance to read into; with null, an object is created lazily on the first field,
    /// or after the loop if no field arrived, so the return value is never null. Each nested
    /// payload is read by the Read overload whose first parameter has that payload's type, wrapped
    /// in StartSubItem and EndSubItem calls.
    /// </summary>
    private static global::com.galbetor.trix.protocol.Container Read(global::com.galbetor.trix.protocol.Container instance, global::ProtoBuf.ProtoReader source)
    {
        // Holds the field number from the current header; ReadFieldHeader also records the wire
        // type inside the reader, which the typed reads below and AppendExtensionData rely on.
        int num;
        // The loop stops when ReadFieldHeader returns 0, which happens at the end of the data or,
        // when this Read runs nested inside another message, at the end of that enclosing
        // sub-item. Fields may arrive in any order and more than once; each one is handled by its
        // number alone.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Each case label is a protobuf field number as written on the wire, so changing a
            // number breaks agreement with data written by the other side. Case 1 is a scalar,
            // cases 2 through 49 are nested messages, and every other number goes to default.
            switch (num)
            {
                // Field 1 is the only scalar field here: a boolean read straight from the field's
                // value, so it needs no sub-item bracketing. If field 1 occurs more than once, the
                // last value read wins, because each occurrence simply overwrites
                // inInMaintenance's property.
                case 1:
                    // The same lazy-creation block opens every case: an instance passed in by the
                    // caller is kept, and only a null one is replaced, so reading into an existing
                    // Container keeps the values it already holds.
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        // NoteObject registers the new object with the reader right after it is
                        // built and before any nested data is read, so the reader already knows
                        // about it while its children are read; moving this call below a nested
                        // Read would change that order.
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // ReadBoolean decodes the value of the field whose header was just read; it
                    // must be called once per header, since the next loop pass expects the reader
                    // to sit at the following header.
                    bool inMaintenance = source.ReadBoolean();
                    instance.inMaintenance = inMaintenance;
                    // Every case ends with continue back to the header loop, so no case runs into
                    // the next one.
                    continue;
                // Field 2 carries an Empty payload and shows the steps shared by every nested case
                // from here through field 49: take the current value, open the sub-item, read it,
                // close the sub-item, store a non-null result.
                case 2:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The current property value, possibly null, is passed to the nested Read as
                    // its starting object, so a second occurrence of field 2 starts from whatever
                    // the first occurrence produced rather than from a blank value.
                    global::com.galbetor.trix.protocol.Empty emptyMsg = instance.emptyMsg;
                    // StartSubItem reads the sub-message's length prefix, or its group start, and
                    // limits the reader to that span; the returned token must go back to
                    // EndSubItem, and the nested Read's own header loop ends when it reaches this
                    // limit.
                    global::ProtoBuf.SubItemToken emptyMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The overload is chosen by the compile-time type of emptyMsg, so each payload
                    // type needs its own Read overload in this class; changing a property's type
                    // changes which overload runs.
                    global::com.galbetor.trix.protocol.Empty emptyMsgV = Read(emptyMsg, source);
                    // EndSubItem checks that the reader sits at the end of the span and restores
                    // the outer limit; without it the reader would stay confined to the finished
                    // sub-message and the outer loop would end early, dropping every later field.
                    global::ProtoBuf.ProtoReader.EndSubItem(emptyMsg_token, source);
                    // A null result leaves the property as it was, so reading field 2 never clears
                    // a value already present.
                    if (emptyMsgV != null)
                    {
                        instance.emptyMsg = emptyMsgV;
                    }
                    continue;
                // Field 3 fills generalerrorMsg. Storing it does not reset any other payload
                // property, so data carrying both field 3 and field 4 yields a Container with both
                // properties set; nothing in this method limits a message to one payload.
                case 3:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.GeneralError generalerrorMsg = instance.generalerrorMsg;
                    global::ProtoBuf.SubItemToken generalerrorMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.GeneralError generalerrorMsgV = Read(generalerrorMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(generalerrorMsg_token, source);
                    if (generalerrorMsgV != null)
                    {
                        instance.generalerrorMsg = generalerrorMsgV;
                    }
                    continue;
                // Worked example: data holding field 4 and then field 25 starts with a null
                // instance; at field 4 the Container is created, noted and given authMsg, and at
                // field 25 the same object gets chatmsgMsg, so both are set on the returned
                // object.
                case 4:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // As in every nested case, the local copy is taken before StartSubItem so the
                    // existing value, not a fresh one, becomes the nested read's starting point.
                    global::com.galbetor.trix.protocol.Auth authMsg = instance.authMsg;
                    global::ProtoBuf.SubItemToken authMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.Auth authMsgV = Read(authMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(authMsg_token, source);
                    if (authMsgV != null)
                    {
                        instance.authMsg = authMsgV;
                    }
                    continue;
                // Field 5 fills loginsuccessMsg; the order of fields inside that sub-message does
                // not matter here, because this method only sees the finished object the nested
                // Read returns.
                case 5:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.LoginSuccess loginsuccessMsg = instance.loginsuccessMsg;
                    global::ProtoBuf.SubItemToken loginsuccessMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.LoginSuccess loginsuccessMsgV = Read(loginsuccessMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(loginsuccessMsg_token, source);
                    if (loginsuccessMsgV != null)
                    {
                        instance.loginsuccessMsg = loginsuccessMsgV;
                    }
                    continue;
                // Worked example of a repeated field: when field 6 appears twice, the first pass
                // hands null to the LoginFail overload and stores its result X; the second pass
                // hands in X, so the final loginfailMsg is whatever that overload builds from X
                // and the second span.
                case 6:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.LoginFail loginfailMsg = instance.loginfailMsg;
                    global::ProtoBuf.SubItemToken loginfailMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.LoginFail loginfailMsgV = Read(loginfailMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(loginfailMsg_token, source);
                    if (loginfailMsgV != null)
                    {
                        instance.loginfailMsg = loginfailMsgV;
                    }
                    continue;
                // Field 7 fills playnowMsg. When the caller supplied the instance, the creation
                // block is skipped and NoteObject is not called for it in this method.
                case 7:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayNow playnowMsg = instance.playnowMsg;
                    // Each case has its own token variable; the token opened here is closed two
                    // lines below in the same case, so the Start and End calls always pair up
                    // within one field.
                    global::ProtoBuf.SubItemToken playnowMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayNow playnowMsgV = Read(playnowMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playnowMsg_token, source);
                    if (playnowMsgV != null)
                    {
                        instance.playnowMsg = playnowMsgV;
                    }
                    continue;
                // Field 8 fills tableopenedMsg. Each case reads exactly one sub-item per header,
                // so a field with a wire type other than a length-delimited span or group would
                // not match what StartSubItem expects.
                case 8:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.TableOpened tableopenedMsg = instance.tableopenedMsg;
                    global::ProtoBuf.SubItemToken tableopenedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.TableOpened tableopenedMsgV = Read(tableopenedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tableopenedMsg_token, source);
                    if (tableopenedMsgV != null)
                    {
                        instance.tableopenedMsg = tableopenedMsgV;
                    }
                    continue;
                // Field 9 fills tableclosedMsg. To add a payload, a new field number needs a case
                // here, a property on Container and a matching Read overload; without a case, such
                // a field lands in default and is kept only as extension data.
                case 9:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.TableClosed tableclosedMsg = instance.tableclosedMsg;
                    global::ProtoBuf.SubItemToken tableclosedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.TableClosed tableclosedMsgV = Read(tableclosedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tableclosedMsg_token, source);
                    if (tableclosedMsgV != null)
                    {
                        instance.tableclosedMsg = tableclosedMsgV;
                    }
                    continue;
                // Field 10 fills kickoutspectatorsMsg; like every payload, it is assigned only
                // after the whole sub-item has been read and closed.
                case 10:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.KickoutSpectators kickoutspectatorsMsg = instance.kickoutspectatorsMsg;
                    global::ProtoBuf.SubItemToken kickoutspectatorsMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.KickoutSpectators kickoutspectatorsMsgV = Read(kickoutspectatorsMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(kickoutspectatorsMsg_token, source);
                    if (kickoutspectatorsMsgV != null)
                    {
                        instance.kickoutspectatorsMsg = kickoutspectatorsMsgV;
                    }
                    continue;
                // Field 11 fills joinedtableMsg. A payload of length zero still creates the
                // Container here, and the nested Read decides what object, if any, to return for
                // the empty span.
                case 11:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.JoinedTable joinedtableMsg = instance.joinedtableMsg;
                    global::ProtoBuf.SubItemToken joinedtableMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.JoinedTable joinedtableMsgV = Read(joinedtableMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(joinedtableMsg_token, source);
                    if (joinedtableMsgV != null)
                    {
                        instance.joinedtableMsg = joinedtableMsgV;
                    }
                    continue;
                // Field 12 fills playerjoinedtableMsg; it sits beside field 11 as a separate
                // property, so both can be present in the same Container.
                case 12:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayerJoinedTable playerjoinedtableMsg = instance.playerjoinedtableMsg;
                    global::ProtoBuf.SubItemToken playerjoinedtableMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayerJoinedTable playerjoinedtableMsgV = Read(playerjoinedtableMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playerjoinedtableMsg_token, source);
                    if (playerjoinedtableMsgV != null)
                    {
                        instance.playerjoinedtableMsg = playerjoinedtableMsgV;
                    }
                    continue;
                // Field 13 fills playerlefttableMsg. Because values are merged into the existing
                // property, a reused Container can carry a value from an earlier read if the new
                // data lacks field 13.
                case 13:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayerLeftTable playerlefttableMsg = instance.playerlefttableMsg;
                    global::ProtoBuf.SubItemToken playerlefttableMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayerLeftTable playerlefttableMsgV = Read(playerlefttableMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playerlefttableMsg_token, source);
                    if (playerlefttableMsgV != null)
                    {
                        instance.playerlefttableMsg = playerlefttableMsgV;
                    }
                    continue;
                // Field 14 fills collectedblindMsg; the steps match field 2 exactly, only the
                // type, property and field number differ.
                case 14:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.CollectedBlind collectedblindMsg = instance.collectedblindMsg;
                    global::ProtoBuf.SubItemToken collectedblindMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.CollectedBlind collectedblindMsgV = Read(collectedblindMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(collectedblindMsg_token, source);
                    if (collectedblindMsgV != null)
                    {
                        instance.collectedblindMsg = collectedblindMsgV;
                    }
                    continue;
                // Field 15 fills gamestartedMsg. The reader position after EndSubItem is the next
                // header of this Container, so the following loop pass continues with the outer
                // message.
                case 15:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.GameStarted gamestartedMsg = instance.gamestartedMsg;
                    global::ProtoBuf.SubItemToken gamestartedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.GameStarted gamestartedMsgV = Read(gamestartedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(gamestartedMsg_token, source);
                    if (gamestartedMsgV != null)
                    {
                        instance.gamestartedMsg = gamestartedMsgV;
                    }
                    continue;
                // Field 16 fills roundstartedMsg; any error thrown by the nested Read leaves this
                // method without reaching EndSubItem or the assignment, so the property keeps its
                // earlier value.
                case 16:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.RoundStarted roundstartedMsg = instance.roundstartedMsg;
                    global::ProtoBuf.SubItemToken roundstartedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.RoundStarted roundstartedMsgV = Read(roundstartedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(roundstartedMsg_token, source);
                    if (roundstartedMsgV != null)
                    {
                        instance.roundstartedMsg = roundstartedMsgV;
                    }
                    continue;
                // Field 17 fills cardsdealtMsg. The nested overload receives the same reader, so
                // all of its reads advance the one shared position inside the span opened here.
                case 17:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.CardsDealt cardsdealtMsg = instance.cardsdealtMsg;
                    global::ProtoBuf.SubItemToken cardsdealtMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.CardsDealt cardsdealtMsgV = Read(cardsdealtMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(cardsdealtMsg_token, source);
                    if (cardsdealtMsgV != null)
                    {
                        instance.cardsdealtMsg = cardsdealtMsgV;
                    }
                    continue;
                // Field 18 fills turnstartedMsg; it and field 22 are distinct numbers with
                // distinct properties, so a turn's start and end can arrive in one Container.
                case 18:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.TurnStarted turnstartedMsg = instance.turnstartedMsg;
                    global::ProtoBuf.SubItemToken turnstartedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.TurnStarted turnstartedMsgV = Read(turnstartedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(turnstartedMsg_token, source);
                    if (turnstartedMsgV != null)
                    {
                        instance.turnstartedMsg = turnstartedMsgV;
                    }
                    continue;
                // Field 19 fills playerwantsplaycardMsg. Field numbers are unrelated to property
                // order in the class; only the case label decides where a field goes.
                case 19:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayerWantsPlayCard playerwantsplaycardMsg = instance.playerwantsplaycardMsg;
                    global::ProtoBuf.SubItemToken playerwantsplaycardMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayerWantsPlayCard playerwantsplaycardMsgV = Read(playerwantsplaycardMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playerwantsplaycardMsg_token, source);
                    if (playerwantsplaycardMsgV != null)
                    {
                        instance.playerwantsplaycardMsg = playerwantsplaycardMsgV;
                    }
                    continue;
                // Field 20 fills playerwantjointableidMsg; the local names repeat the property
                // name with a V suffix for the returned value and _token for the sub-item handle.
                case 20:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayerWantJoinTableId playerwantjointableidMsg = instance.playerwantjointableidMsg;
                    global::ProtoBuf.SubItemToken playerwantjointableidMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayerWantJoinTableId playerwantjointableidMsgV = Read(playerwantjointableidMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playerwantjointableidMsg_token, source);
                    if (playerwantjointableidMsgV != null)
                    {
                        instance.playerwantjointableidMsg = playerwantjointableidMsgV;
                    }
                    continue;
                // Field 21 fills playerplayedcardMsg. As with every payload, a null return from
                // the overload is ignored rather than stored.
                case 21:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayerPlayedCard playerplayedcardMsg = instance.playerplayedcardMsg;
                    global::ProtoBuf.SubItemToken playerplayedcardMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayerPlayedCard playerplayedcardMsgV = Read(playerplayedcardMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playerplayedcardMsg_token, source);
                    if (playerplayedcardMsgV != null)
                    {
                        instance.playerplayedcardMsg = playerplayedcardMsgV;
                    }
                    continue;
                // Field 22 fills turnendedMsg; the header loop does not track which fields were
                // seen, so a Container with field 22 but no field 18 is read without complaint.
                case 22:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.TurnEnded turnendedMsg = instance.turnendedMsg;
                    global::ProtoBuf.SubItemToken turnendedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.TurnEnded turnendedMsgV = Read(turnendedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(turnendedMsg_token, source);
                    if (turnendedMsgV != null)
                    {
                        instance.turnendedMsg = turnendedMsgV;
                    }
                    continue;
                // Field 23 fills roundendedMsg. The creation block is repeated in each case rather
                // than run once before the loop, which keeps the object from being built when no
                // field at all is present until the check after the loop.
                case 23:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.RoundEnded roundendedMsg = instance.roundendedMsg;
                    global::ProtoBuf.SubItemToken roundendedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.RoundEnded roundendedMsgV = Read(roundendedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(roundendedMsg_token, source);
                    if (roundendedMsgV != null)
                    {
                        instance.roundendedMsg = roundendedMsgV;
                    }
                    continue;
                // Field 24 fills finalwinsMsg; it is separate from field 49,
                // finaltotalwinnersmsgMsg, and the two are read by different overloads.
                case 24:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.FinalWins finalwinsMsg = instance.finalwinsMsg;
                    global::ProtoBuf.SubItemToken finalwinsMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.FinalWins finalwinsMsgV = Read(finalwinsMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(finalwinsMsg_token, source);
                    if (finalwinsMsgV != null)
                    {
                        instance.finalwinsMsg = finalwinsMsgV;
                    }
                    continue;
                // Field 25 fills chatmsgMsg. The type ChatMsg and the property name both contain
                // "Msg"; the case label, not the name, binds the field number.
                case 25:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.ChatMsg chatmsgMsg = instance.chatmsgMsg;
                    global::ProtoBuf.SubItemToken chatmsgMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.ChatMsg chatmsgMsgV = Read(chatmsgMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(chatmsgMsg_token, source);
                    if (chatmsgMsgV != null)
                    {
                        instance.chatmsgMsg = chatmsgMsgV;
                    }
                    continue;
                // Field 26 fills playerwanttositMsg and field 28 fills playerwanttostandMsg; they
                // are independent properties, so both may be set in the same Container.
                case 26:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayerWantToSit playerwanttositMsg = instance.playerwanttositMsg;
                    global::ProtoBuf.SubItemToken playerwanttositMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayerWantToSit playerwanttositMsgV = Read(playerwanttositMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playerwanttositMsg_token, source);
                    if (playerwanttositMsgV != null)
                    {
                        instance.playerwanttositMsg = playerwanttositMsgV;
                    }
                    continue;
                // Field 27 fills sitdownerrorMsg; like field 3, an error payload is just another
                // property and does not stop the loop or skip later fields.
                case 27:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.SitdownError sitdownerrorMsg = instance.sitdownerrorMsg;
                    global::ProtoBuf.SubItemToken sitdownerrorMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.SitdownError sitdownerrorMsgV = Read(sitdownerrorMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(sitdownerrorMsg_token, source);
                    if (sitdownerrorMsgV != null)
                    {
                        instance.sitdownerrorMsg = sitdownerrorMsgV;
                    }
                    continue;
                // Field 28 fills playerwanttostandMsg. Each nested span is fully consumed before
                // the next header is read, so fields after it are read from the right position.
                case 28:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayerWantToStand playerwanttostandMsg = instance.playerwanttostandMsg;
                    global::ProtoBuf.SubItemToken playerwanttostandMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayerWantToStand playerwanttostandMsgV = Read(playerwanttostandMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playerwanttostandMsg_token, source);
                    if (playerwanttostandMsgV != null)
                    {
                        instance.playerwanttostandMsg = playerwanttostandMsgV;
                    }
                    continue;
                // Field 29 fills usergainedexperienceMsg; fields 29 and 30 are read independently,
                // and either may appear without the other.
                case 29:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.UserGainedExperience usergainedexperienceMsg = instance.usergainedexperienceMsg;
                    global::ProtoBuf.SubItemToken usergainedexperienceMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.UserGainedExperience usergainedexperienceMsgV = Read(usergainedexperienceMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(usergainedexperienceMsg_token, source);
                    if (usergainedexperienceMsgV != null)
                    {
                        instance.usergainedexperienceMsg = usergainedexperienceMsgV;
                    }
                    continue;
                // Field 30 fills usersteppedalevelMsg. If the same Container object is read into
                // twice, the second read starts from the value left by the first.
                case 30:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.UserSteppedALevel usersteppedalevelMsg = instance.usersteppedalevelMsg;
                    global::ProtoBuf.SubItemToken usersteppedalevelMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.UserSteppedALevel usersteppedalevelMsgV = Read(usersteppedalevelMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(usersteppedalevelMsg_token, source);
                    if (usersteppedalevelMsgV != null)
                    {
                        instance.usersteppedalevelMsg = usersteppedalevelMsgV;
                    }
                    continue;
                // Field 31 fills preparefornewgameMsg; nothing here ties it to fields 15 or 44,
                // and the order in which they appear in the data is kept only by the reads, not by
                // any state in this method.
                case 31:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PrepareForNewGame preparefornewgameMsg = instance.preparefornewgameMsg;
                    global::ProtoBuf.SubItemToken preparefornewgameMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PrepareForNewGame preparefornewgameMsgV = Read(preparefornewgameMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(preparefornewgameMsg_token, source);
                    if (preparefornewgameMsgV != null)
                    {
                        instance.preparefornewgameMsg = preparefornewgameMsgV;
                    }
                    continue;
                // Fields 32 and 33 fill startdoublingMsg and enddoublingMsg; they are read the
                // same way and stored in separate properties.
                case 32:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.StartDoubling startdoublingMsg = instance.startdoublingMsg;
                    global::ProtoBuf.SubItemToken startdoublingMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.StartDoubling startdoublingMsgV = Read(startdoublingMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(startdoublingMsg_token, source);
                    if (startdoublingMsgV != null)
                    {
                        instance.startdoublingMsg = startdoublingMsgV;
                    }
                    continue;
                // Field 33 fills enddoublingMsg. The token from StartSubItem is a value passed
                // back to EndSubItem; reusing one case's token in another case would break the
                // pairing.
                case 33:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.EndDoubling enddoublingMsg = instance.enddoublingMsg;
                    global::ProtoBuf.SubItemToken enddoublingMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.EndDoubling enddoublingMsgV = Read(enddoublingMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(enddoublingMsg_token, source);
                    if (enddoublingMsgV != null)
                    {
                        instance.enddoublingMsg = enddoublingMsgV;
                    }
                    continue;
                // Field 34 fills userwantstodoubleMsg and field 35 fills userdoubledMsg; they are
                // adjacent numbers but unrelated in this method.
                case 34:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.UserWantsToDouble userwantstodoubleMsg = instance.userwantstodoubleMsg;
                    global::ProtoBuf.SubItemToken userwantstodoubleMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.UserWantsToDouble userwantstodoubleMsgV = Read(userwantstodoubleMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(userwantstodoubleMsg_token, source);
                    if (userwantstodoubleMsgV != null)
                    {
                        instance.userwantstodoubleMsg = userwantstodoubleMsgV;
                    }
                    continue;
                // Field 35 fills userdoubledMsg; the assignment happens after EndSubItem, so a
                // half-read payload is never stored.
                case 35:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.UserDoubled userdoubledMsg = instance.userdoubledMsg;
                    global::ProtoBuf.SubItemToken userdoubledMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.UserDoubled userdoubledMsgV = Read(userdoubledMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(userdoubledMsg_token, source);
                    if (userdoubledMsgV != null)
                    {
                        instance.userdoubledMsg = userdoubledMsgV;
                    }
                    continue;
                // Field 36 fills gametypeselectedMsg. The overload chosen matches GameTypeSelected
                // exactly; a property of a base or derived type would select a different overload.
                case 36:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.GameTypeSelected gametypeselectedMsg = instance.gametypeselectedMsg;
                    global::ProtoBuf.SubItemToken gametypeselectedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.GameTypeSelected gametypeselectedMsgV = Read(gametypeselectedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(gametypeselectedMsg_token, source);
                    if (gametypeselectedMsgV != null)
                    {
                        instance.gametypeselectedMsg = gametypeselectedMsgV;
                    }
                    continue;
                // Fields 37 to 40 fill the four gambling payloads, each with its own number, type
                // and property, read the same way as field 2.
                case 37:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.GamblingRoundStarted gamblingroundstartedMsg = instance.gamblingroundstartedMsg;
                    global::ProtoBuf.SubItemToken gamblingroundstartedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.GamblingRoundStarted gamblingroundstartedMsgV = Read(gamblingroundstartedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(gamblingroundstartedMsg_token, source);
                    if (gamblingroundstartedMsgV != null)
                    {
                        instance.gamblingroundstartedMsg = gamblingroundstartedMsgV;
                    }
                    continue;
                // Field 38 fills gamblingturnstartedMsg; as with every field, repeating it in the
                // data feeds the previous value back into the overload.
                case 38:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.GamblingTurnStarted gamblingturnstartedMsg = instance.gamblingturnstartedMsg;
                    global::ProtoBuf.SubItemToken gamblingturnstartedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.GamblingTurnStarted gamblingturnstartedMsgV = Read(gamblingturnstartedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(gamblingturnstartedMsg_token, source);
                    if (gamblingturnstartedMsgV != null)
                    {
                        instance.gamblingturnstartedMsg = gamblingturnstartedMsgV;
                    }
                    continue;
                // Field 39 fills gamblingturnendedMsg. The method keeps no count of fields, so any
                // number of such payloads may appear in one Container.
                case 39:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.GamblingTurnEnded gamblingturnendedMsg = instance.gamblingturnendedMsg;
                    global::ProtoBuf.SubItemToken gamblingturnendedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.GamblingTurnEnded gamblingturnendedMsgV = Read(gamblingturnendedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(gamblingturnendedMsg_token, source);
                    if (gamblingturnendedMsgV != null)
                    {
                        instance.gamblingturnendedMsg = gamblingturnendedMsgV;
                    }
                    continue;
                // Field 40 fills gamblingroundendedMsg; the pattern here is the same as in field
                // 23 for the non-gambling round.
                case 40:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.GamblingRoundEnded gamblingroundendedMsg = instance.gamblingroundendedMsg;
                    global::ProtoBuf.SubItemToken gamblingroundendedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.GamblingRoundEnded gamblingroundendedMsgV = Read(gamblingroundendedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(gamblingroundendedMsg_token, source);
                    if (gamblingroundendedMsgV != null)
                    {
                        instance.gamblingroundendedMsg = gamblingroundendedMsgV;
                    }
                    continue;
                // Field 41 fills startplayingMsg. The reader decides where the span ends; this
                // method never reads a length itself.
                case 41:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.StartPlaying startplayingMsg = instance.startplayingMsg;
                    global::ProtoBuf.SubItemToken startplayingMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.StartPlaying startplayingMsgV = Read(startplayingMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(startplayingMsg_token, source);
                    if (startplayingMsgV != null)
                    {
                        instance.startplayingMsg = startplayingMsgV;
                    }
                    continue;
                // Fields 42 and 43 fill playerwantsbidMsg and playerplacedbidMsg, read by separate
                // overloads into separate properties.
                case 42:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayerWantsBid playerwantsbidMsg = instance.playerwantsbidMsg;
                    global::ProtoBuf.SubItemToken playerwantsbidMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayerWantsBid playerwantsbidMsgV = Read(playerwantsbidMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playerwantsbidMsg_token, source);
                    if (playerwantsbidMsgV != null)
                    {
                        instance.playerwantsbidMsg = playerwantsbidMsgV;
                    }
                    continue;
                // Field 43 fills playerplacedbidMsg; like all payloads, it is kept when the
                // overload returns an object and left alone when it returns null.
                case 43:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayerPlacedBid playerplacedbidMsg = instance.playerplacedbidMsg;
                    global::ProtoBuf.SubItemToken playerplacedbidMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayerPlacedBid playerplacedbidMsgV = Read(playerplacedbidMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playerplacedbidMsg_token, source);
                    if (playerplacedbidMsgV != null)
                    {
                        instance.playerplacedbidMsg = playerplacedbidMsgV;
                    }
                    continue;
                // Field 44 fills gameendedMsg. Reading it does not end the loop; fields after it
                // in the same Container are still read.
                case 44:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.GameEnded gameendedMsg = instance.gameendedMsg;
                    global::ProtoBuf.SubItemToken gameendedMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.GameEnded gameendedMsgV = Read(gameendedMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(gameendedMsg_token, source);
                    if (gameendedMsgV != null)
                    {
                        instance.gameendedMsg = gameendedMsgV;
                    }
                    continue;
                // Field 45 fills playnexttutorialMsg; the creation block here is the same one that
                // every other case uses, so a Container holding only field 45 is still created and
                // noted.
                case 45:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.PlayNextTutorial playnexttutorialMsg = instance.playnexttutorialMsg;
                    global::ProtoBuf.SubItemToken playnexttutorialMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.PlayNextTutorial playnexttutorialMsgV = Read(playnexttutorialMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(playnexttutorialMsg_token, source);
                    if (playnexttutorialMsgV != null)
                    {
                        instance.playnexttutorialMsg = playnexttutorialMsgV;
                    }
                    continue;
                // Field 46 fills leavetableMsg. Each payload read goes through the same
                // StartSubItem, Read, EndSubItem order; reversing the first two would make the
                // nested Read run without its span limit.
                case 46:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.LeaveTable leavetableMsg = instance.leavetableMsg;
                    global::ProtoBuf.SubItemToken leavetableMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.LeaveTable leavetableMsgV = Read(leavetableMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(leavetableMsg_token, source);
                    if (leavetableMsgV != null)
                    {
                        instance.leavetableMsg = leavetableMsgV;
                    }
                    continue;
                // Fields 47 and 48 fill querytablesMsg and availabletablesMsg, separate payloads
                // with separate overloads.
                case 47:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.QueryTables querytablesMsg = instance.querytablesMsg;
                    global::ProtoBuf.SubItemToken querytablesMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.QueryTables querytablesMsgV = Read(querytablesMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(querytablesMsg_token, source);
                    if (querytablesMsgV != null)
                    {
                        instance.querytablesMsg = querytablesMsgV;
                    }
                    continue;
                // Field 48 fills availabletablesMsg; whatever the nested overload builds is stored
                // as returned, with no further checks in this method.
                case 48:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.AvailableTables availabletablesMsg = instance.availabletablesMsg;
                    global::ProtoBuf.SubItemToken availabletablesMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.AvailableTables availabletablesMsgV = Read(availabletablesMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(availabletablesMsg_token, source);
                    if (availabletablesMsgV != null)
                    {
                        instance.availabletablesMsg = availabletablesMsgV;
                    }
                    continue;
                // Field 49 is the highest number with its own case; field 50 or any number not
                // listed goes to default.
                case 49:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::com.galbetor.trix.protocol.FinalTotalWinnersMsg finaltotalwinnersmsgMsg = instance.finaltotalwinnersmsgMsg;
                    global::ProtoBuf.SubItemToken finaltotalwinnersmsgMsg_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.galbetor.trix.protocol.FinalTotalWinnersMsg finaltotalwinnersmsgMsgV = Read(finaltotalwinnersmsgMsg, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(finaltotalwinnersmsgMsg_token, source);
                    if (finaltotalwinnersmsgMsgV != null)
                    {
                        instance.finaltotalwinnersmsgMsg = finaltotalwinnersmsgMsgV;
                    }
                    continue;
                // Any field number without its own case, for example 50, lands here. The instance
                // is created first because AppendExtensionData needs an object to attach the field
                // to.
                default:
                    if (instance == null)
                    {
                        instance = new global::com.galbetor.trix.protocol.Container();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // AppendExtensionData copies the current field's raw data into the instance's
                    // extension storage rather than skipping it, so unknown fields stay on the
                    // object instead of being lost; this requires Container to support extension
                    // data, which this call depends on.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Reached when the loop ended before any field was read, for example a zero-length
        // sub-item or data already at its end, where ReadFieldHeader returns 0 at once. An empty
        // Container is then created and noted, so callers always get an object back.
        if (instance == null) {
            instance = new global::com.galbetor.trix.protocol.Container();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        // The returned object is the caller's instance when one was passed in, otherwise the one
        // created during this read.
        return instance;
    }
}
