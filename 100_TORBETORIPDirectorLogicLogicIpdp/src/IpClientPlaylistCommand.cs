namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// This class represents a IpClientPlaylistCommand for logic Ipdp (for framework .NET --> the computer that develop with LogicIPdp).
    /// This class inherits <see cref="TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder"/> for manipulating the messages of the IPDP protocol.
    /// This class implements <see cref="TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientPlaylistCommand"/> so a instance of this class implements all the
    /// methods corresponding to the IpClientPlaylistCommand.
    /// <para>The instance of this class is created by «TORBETOR.IPDirector.Logic.LogicFactoryInternal.Instance.CreateIpClientPlaylistCommand».</para>
    /// </summary>
    [Serializable]
    internal class IpClientPlaylistCommand : IpdpEncoder, ILogicIpClientPlaylistCommand
    {
        // Command codes of this family; a reply carries the code of its command (values as in the older
        // CAVSP part 008; codes it lacks follow its last one).
        internal static class IPDP_COMMAND
        {
            internal const byte REP_UDP_PLAYLIST_ANSWER_SYNC = 7, REP_CLIENTPLAYL_INS_OR_CHG_INFO = 8, REP_PLAYL_INFO = 1,
                REP_PLAYL_ELEM_INFO = 2, REP_PLAYL_ELEM_INFO_V2 = 15, REP_PLAYL_ELEM_INFO_UPDATED = 3,
                REP_PLAYL_ALL_ELEM_INFO_UPDATED = 23, REP_PLAYL_ELEM_DELETED = 4, REP_PLAYL_TIMERS_INFO = 5,
                REP_PLAYL_AUXTRACK_INFO = 6, REP_PLAYL_OFFLINE_CREATE = 9, REP_PLAYL_OFFLINE_UPDATE = 10,
                REP_PLAYL_OFFLINE_UPDATED_V2 = 14, REP_CLIENTPLAYL_REDUIT_INFO_2 = 16,
                REP_CLIENTPLAYL_INFO_DELETED = 17, REP_CLIENTPLAYL_INFO_UPDATED = 18, REP_PLAYL_ELT_INSERTED_V1 = 11,
                REP_PLAYL_ELT_UPDATED_V1 = 12, REP_PLAYL_ELT_DELETED_V1 = 13, REP_CLIENTPLAYL_INFO_CREATED = 19,
                REP_PLAY_LIST_INTERNAL_LOOP_ADDED = 20, REP_PLAY_LIST_INTERNAL_LOOP_UPDATED = 21,
                REP_PLAY_LIST_INTERNAL_LOOP_REMOVED = 22, REP_PLAYLIST_CHECK_MODIFICATION = 30,
                REP_PLAYLIST_GET_REVISION = 31, REP_PLAYLIST_UNDO = 32, REP_PLAYLIST_REDO = 33,
                REP_PLAYLIST_INIT_STATE_MACHINE = 34, REP_PLAYLIST_IMPORT = 29, CMD_MODIFY_PLAYLIST_V1 = 1,
                CMD_INSERT_ELEM_PLAYLIST_V1 = 2, CMD_MODIFY_ELEM_PLAYLIST_V1 = 3,
                CMD_MODIFY_ALL_ELEM_PLAYLIST_V1 = 23, CMD_REMOVE_ELEM_PLAYLIST_V1 = 4, CMD_MOVE_ELEM_PLAYLIST_V1 = 5,
                CMD_MODIFY_AUXTRACK_PLAYLIST_V1 = 6, CMD_REMOVE_AUXTRACK_PLAYLIST_V1 = 7, CMD_CLEAR_PLAYLIST_V1 = 8,
                CMD_COPY_PLAYLIST_V1 = 9, CMD_CREATE_PLAYLIST_V1 = 10, CMD_MAKE_ONLINE_V1 = 14,
                CMD_PLOFFLINE_UPDATED_V1 = 17, CMD_PLOFFLINE_DELETED_V1 = 18, CMD_APPEND_ELEM_PLAYLIST_V1 = 15,
                CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1 = 16, CMD_INSERT_TAG_ELEM_V1 = 11, CMD_MODIFY_TAG_ELEM_V1 = 12,
                CMD_REMOVE_TAG_ELEM_V1 = 13, CMD_PLAYLIST_ADD_INTERNAL_LOOP = 20,
                CMD_PLAYLIST_UPDATE_INTERNAL_LOOP = 21, CMD_PLAYLIST_REMOVE_INTERNAL_LOOP = 22,
                CMD_PLAYLIST_CHECK_MODIFICATION = 30, CMD_PLAYLIST_GET_REVISION = 31, CMD_PLAYLIST_UNDO = 32,
                CMD_PLAYLIST_REDO = 33, CMD_PLAYLIST_IMPORT = 29, CMD_PLAYLIST_INIT_STATE_MACHINE = 34;
        }

        internal static class IPDP_PARAMS
        {
            // Bit 7 of the command byte: a time stamp follows.
            internal const byte TIME_STAMP = 0x80;
        }

        /// <summary>
        /// Ipdp command code of the client playlist messages.
        /// </summary>
        private const byte IPDP_CLIENT_PLAYLIST_COMMAND = 67;

        /// <summary>
        /// LogicIpdpl parent (LogicIpdpInternal)
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        /// <summary>
        /// Initializes a new instance of the TORBETOR.IPDirector.Logic.LogicIpdp.IpClientPlaylistCommand class.
        /// </summary>
        /// <param name="LogicIpdp_Parent">
        /// LogicIpdp parent (LogicIpdpInternal).
        /// </param>
        public IpClientPlaylistCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            :
            base(LogicIpdp_Parent)
        {
            this.m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Manages datas received from the Ipdp protocol. If someone listen (corresponding to the Logic.ILogicIpClientPlaylistCommand object) the event “evlDataReceived”, this method launches the corresponding event. The datas are decoded one time and the decoded parameters are sent to the listeners.
        /// </summary>
        /// <param name="_CDataBufferIn">
        /// Raw datas received from the UDP sockets (the datagrams received).
        /// </param>
        /// <returns>
        /// Returns true if nobody listens or if the datas have been sent to the listeners, false otherwise.
        /// </returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no payload, so a reply type the switch does not match only fails
            // through the default branch below.
            ReturnCodeGeneric<object[]> rcDataDecoded = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] rParams = null;

            // When no one listens, the reply is dropped before any decoding, and true is returned
            // as the contract promises.
            if (!LogicStaticInternal.Instance.IpClientPlaylistCommandStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // Each case lists the field types in the order they appear on the wire. The decoder
            // reads them in that order, so these lists must match the server's reply layout field
            // for field.
            switch (_CDataBufferIn.Commande)
            {
                case (byte)IPDP_COMMAND.REP_UDP_PLAYLIST_ANSWER_SYNC:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                        _CDataBufferIn,
                                        Ipdp_UInt32);
                    rParams = rcDataDecoded.ReturnValue;
                    break;

                case (byte)IPDP_COMMAND.REP_CLIENTPLAYL_INS_OR_CHG_INFO:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                        _CDataBufferIn,
                                        Ipdp_UInt32,
                                        Ipdp_Boolean);
                    rParams = rcDataDecoded.ReturnValue;
                    break;

                case (byte)IPDP_COMMAND.REP_PLAYL_INFO:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                        _CDataBufferIn,
                                        Ipdp_UInt32,
                                        new IpdpType(IpdpEncoderType.Ipdp_PlayListItem, -1, 2));
                    rParams = rcDataDecoded.ReturnValue;
                    break;

                case (byte)IPDP_COMMAND.REP_PLAYL_ELEM_INFO:
                // Both element-info reply versions share one decode layout, so listeners get the
                // same parameter array for either.
                case (byte)IPDP_COMMAND.REP_PLAYL_ELEM_INFO_V2:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                _CDataBufferIn,
                                IpdpEncoder.Ipdp_UInt32,
                                new IpdpType(IpdpEncoderType.Ipdp_PlaylistElem, -1, 2),
                                IpdpEncoder.Ipdp_Int32,
                                IpdpEncoder.Ipdp_Int32,
                                IpdpEncoder.Ipdp_byte,
                                IpdpEncoder.Ipdp_Int32,
                                new IpdpType(IpdpEncoderType.Ipdp_PlaylistTagList, -1, 2));
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_PLAYL_ELEM_INFO_UPDATED:
                // A single element update and an update of all elements decode to the same serial
                // and element shape.
                case (byte)IPDP_COMMAND.REP_PLAYL_ALL_ELEM_INFO_UPDATED:

                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                _CDataBufferIn,
                                Ipdp_UInt32,
                                new IpdpType(IpdpEncoderType.Ipdp_PlaylistElem, -1, 2));

                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_PLAYL_ELEM_DELETED:

                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                _CDataBufferIn,
                                IpdpEncoder.Ipdp_UInt32,
                                IpdpEncoder.Ipdp_UInt32,
                                IpdpEncoder.Ipdp_UInt32);
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_PLAYL_TIMERS_INFO:
                    // The order is four UInt32, two Int32, one UInt32 and one UInt16. Listeners
                    // index the decoded array by position, so inserting a field shifts every later
                    // index.
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_UInt32,
                                            Ipdp_UInt32,
                                            Ipdp_UInt32,
                                            Ipdp_UInt32,

                                            Ipdp_Int32,
                                            Ipdp_Int32,

                                            Ipdp_UInt32,
                                            Ipdp_UInt16);
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_PLAYL_AUXTRACK_INFO:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_UInt32,
                                            Ipdp_IDLSMEx);
                    rParams = rcDataDecoded.ReturnValue;
                    break;

                case (byte)IPDP_COMMAND.REP_PLAYL_OFFLINE_CREATE:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_UInt32,
                                            Ipdp_UInt32,
                                            Ipdp_byte);
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_PLAYL_OFFLINE_UPDATE:
                    // This reply starts with a serial-number structure, not the UInt32 used by
                    // most other replies.
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_LsmSerialNum,
                                            new IpdpType(IpdpEncoderType.Ipdp_PlayListItem, -1, 2),
                                            Ipdp_Int32);
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_PLAYL_OFFLINE_UPDATED_V2:
                    // This one starts with an Int32 and carries nine fields. Its layout differs
                    // from the non-V2 offline update just above.
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_Int32,
                                            new IpdpType(IpdpEncoderType.Ipdp_PlayListItem, -1, 2),
                                            Ipdp_Int32,
                                            Ipdp_LsmSerialNum,
                                            Ipdp_Int32,
                                            Ipdp_Int32,
                                            Ipdp_Boolean,
                                            Ipdp_byte,
                                            Ipdp_UInt32);
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_CLIENTPLAYL_REDUIT_INFO_2:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                    _CDataBufferIn,
                                    Ipdp_CRemoveElems);
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_CLIENTPLAYL_INFO_DELETED:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_Int32);
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_CLIENTPLAYL_INFO_UPDATED:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_Int32);
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                // The inserted, updated and deleted V1 replies have the same layout but stay
                // separate cases. The command code in the raised event is what tells listeners
                // which one arrived.
                case (byte)IPDP_COMMAND.REP_PLAYL_ELT_INSERTED_V1:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_Int32,
                                            new IpdpType(IpdpEncoderType.Ipdp_PlaylistTag, -1, 2));
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_PLAYL_ELT_UPDATED_V1:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_Int32,
                                            new IpdpType(IpdpEncoderType.Ipdp_PlaylistTag, -1, 2));
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_PLAYL_ELT_DELETED_V1:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_Int32,
                                            new IpdpType(IpdpEncoderType.Ipdp_PlaylistTag, -1, 2));
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_CLIENTPLAYL_INFO_CREATED:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_Int32);
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                    #region InternalLoop 2083

                // Loop added starts with a UInt32, while loop updated and loop removed start with
                // a serial-number structure.
                case (byte)IPDP_COMMAND.REP_PLAY_LIST_INTERNAL_LOOP_ADDED:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_UInt32,
                                            Ipdp_UInt32,
                                            Ipdp_UInt32,
                                            Ipdp_UInt16);
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_PLAY_LIST_INTERNAL_LOOP_UPDATED:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_LsmSerialNum,
                                            Ipdp_UInt32,
                                            Ipdp_UInt32,
                                            Ipdp_UInt16);                            
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                case (byte)IPDP_COMMAND.REP_PLAY_LIST_INTERNAL_LOOP_REMOVED:
                    rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
                                            _CDataBufferIn,
                                            Ipdp_LsmSerialNum,
                                            Ipdp_UInt32,
                                            Ipdp_UInt32);                            
                    rParams = rcDataDecoded.ReturnValue;
                    break;
                    #endregion InternalLoop 2083

				#region undo/redo 3614
				// Five fields, with the log string between the Guid and the two flags.
				case (byte)IPDP_COMMAND.REP_PLAYLIST_CHECK_MODIFICATION:
					rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
											_CDataBufferIn,
											Ipdp_UInt32,	//serial number
											Ipdp_Guid,		//plItemGuid
											Ipdp_String, 	// log
											Ipdp_Boolean,	// undoRedo
											Ipdp_Boolean);	// replaceLastRevision
					rParams = rcDataDecoded.ReturnValue;
					break;

				case (byte)IPDP_COMMAND.REP_PLAYLIST_GET_REVISION:
					rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
											_CDataBufferIn,
											Ipdp_UInt32,	//serial number
											Ipdp_Guid,		//plItemGuid
											Ipdp_Int32);	//revision
					rParams = rcDataDecoded.ReturnValue;
					break;

				case (byte)IPDP_COMMAND.REP_PLAYLIST_UNDO:
				// Undo and redo replies share the serial number plus Guid layout.
				case (byte)IPDP_COMMAND.REP_PLAYLIST_REDO:
					rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
											_CDataBufferIn,
											Ipdp_UInt32,	//serial number
											Ipdp_Guid);		//plItemGuid

					rParams = rcDataDecoded.ReturnValue;
					break;

				case (byte)IPDP_COMMAND.REP_PLAYLIST_INIT_STATE_MACHINE:
					rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false,
											_CDataBufferIn,
											Ipdp_UInt32,	//serial number
											Ipdp_Guid);		//plItemGuid

					rParams = rcDataDecoded.ReturnValue;
					break;
				#endregion // undo/redo 3614	

                case (byte)IPDP_COMMAND.REP_PLAYLIST_IMPORT:
					// Both fields are strings, read in the same order the import command sends its
					// two paths.
					rcDataDecoded = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, Ipdp_String, Ipdp_String);
                    rParams = rcDataDecoded.ReturnValue;
                    break;

                default:
                    // Only the return code is set here. rParams stays null, and the error branch
                    // below reports this code.
                    rcDataDecoded.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Listener presence is checked again after decoding, because a handler may have
            // unsubscribed meanwhile. A decode that is not OK never reaches the data event.
            if (LogicStaticInternal.Instance.IpClientPlaylistCommandStatic.IsSomeoneListeningDataReceived() && (ReturnCode)rcDataDecoded == ReturnCode.OK)
            {
                // The event carries the reply's command code, machine, converted application type,
                // timestamp and ticket, so a caller can match a reply to the ticket its request
                // returned.
                LogicStaticInternal.Instance.IpClientPlaylistCommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), rParams));
                return true;
            }
            else
            {
                // Errors are raised only to error listeners. Without one the failure is silent
                // apart from the false return.
                if (LogicStaticInternal.Instance.IpClientPlaylistCommandStatic.IsSomeoneListeningDataReceivedError())
                {
                    // On error the payload array is replaced by a single element, the return code,
                    // so error handlers read index 0 for the cause.
                    rParams = new object[] { rcDataDecoded };
                    LogicStaticInternal.Instance.IpClientPlaylistCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), rParams));
                }
                // False is returned even when no error listener exists, and also when the data
                // listener left between the two checks.
                return false;
            }
        }

        /// <summary>
        /// Modify a play list.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_playlistInfo">
        /// Playlist information.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode ModifyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                uint _playlistID, IDAIpdBasedPlaylistItem _playlistInfo, out uint _Ticket)
        {
            // The overload without a timestamp passes null. A null timestamp makes the frame one
            // slot shorter and leaves the TIME_STAMP bit clear.
            return ModifyPlaylist(_MachineID, _ApplicationID, null, _playlistID, _playlistInfo, out _Ticket);
        }

        /// <summary>
        /// Modify a play list.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_playlistInfo">
        /// Playlist information.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode ModifyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                uint _playlistID, IDAIpdBasedPlaylistItem _playlistInfo, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // The style is set on the caller's object before framing, so the encoder
                // serialises it in send style. The change stays on the caller's instance after the
                // call.
                _playlistInfo.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;

                // The frame layout is command code, ticket and subcommand, then an optional
                // timestamp, then the payload.
                MakeFrame_CMD_MODIFY_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistID, _playlistInfo);
                // Encode reads the whole parameter array. Any slot left null or typed differently
                // from the protocol makes the encode fail, which is returned below.
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    // Data is only queued here. Success means the frame was encoded and handed
                    // over, not that the server received or applied it.
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    // The ticket is read back from slot 1, where the frame builder stored
                    // GetNextTicket's value. This unbox only succeeds if that value is a boxed
                    // uint. Otherwise the catch returns NOT_OK with a ticket of 0.
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                // A ticket of 0 goes with every non-OK return, so the out value is always
                // assigned.
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                // Any exception from framing, encoding or queueing, including a null argument,
                // becomes NOT_OK.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_MODIFY_PLAYLIST_V1 to modify a playlist.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_MODIFY_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_playlistInfo">
        /// Playlist information.
        /// </param>
        private void MakeFrame_CMD_MODIFY_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistID,
                               IDAIpdBasedPlaylistItem _playlistInfo)
        {
            // iDec shifts every payload slot by one when a timestamp takes slot 3.
            int iDec = 0;

            if (_TimeStamp != null)
            {
                // The size is 3 header slots, 2 payload slots and 1 timestamp slot, which is 6.
                // Without a timestamp it is 5. Each builder below follows the same rule: 3 plus
                // the payload count, plus 1 when a timestamp is given.
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_MODIFY_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                // The TIME_STAMP flag is OR'd into the subcommand byte so the receiver knows slot
                // 3 holds a timestamp. Convert.ToByte throws if the result does not fit a byte.
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                // The increment comes after the timestamp is written, so the timestamp stays at
                // slot 3 and the payload starts at slot 4.
                iDec++;
            }
            _rParam[iDec + 3] = _playlistID;
            _rParam[iDec + 4] = _playlistInfo;
        }

        /// <summary>
        /// Insert a new element in the playlist identify by its number. 
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <== </para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLData">
        /// Element information.
        /// </param>
        /// <param name="_IDSQLDest">
        /// If != to -1: element where to put the element to add.
        /// This value is the IDSQL item of the playlist.
        /// </param>
        /// <param name="_AppendGroupID">
        /// 1 if the new element has to be appended to the group to which the destiation element belongs to (if applicable,
        /// i.e. if the element with IDSQL=_IDSQLDest has a PlayList ID greater to zero).
        /// </param>
        /// <param name="_Tags">
        /// Tags of the element.
        /// </param>
        /// <param name="_Ticket"> 
        /// This value is returned by this function. 
        /// (so when you receive the answer, you can know if it concerns your request). 
        /// </param>
        /// <param name="_ActionRestoreForElemPlaylist">Action of restore for elem playlist.</param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode InsertElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                uint _playlistID, IDAIpdBasedPlaylistElem _elemPLData, Int32 _IDSQLDest, Int32 _AppendGroupID, List<IDAIpdBasedPlaylistTag> _Tags, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, Int32 _UserID, out uint _Ticket)
        {
            return InsertElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLData, _IDSQLDest,
            _AppendGroupID, _Tags, _ActionRestoreForElemPlaylist, _UserID, out _Ticket);
        }

        /// <summary>
        /// Insert a new element in the playlist identify by its number. 
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <== </para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLData">
        /// Element information.
        /// </param>
        /// <param name="_IDSQLDest">
        /// If != to -1: element where to put the element to add.
        /// This value is the IDSQL item of the playlist.
        /// </param>
        /// <param name="_AppendGroupID">
        /// 1 if the new element has to be appended to the group to which the destiation element belongs to (if applicable,
        /// i.e. if the element with IDSQL=_IDSQLDest has a PlayList ID greater to zero).
        /// </param>
        /// <param name="_Ticket"> 
        /// This value is returned by this function. 
        /// (so when you receive the answer, you can know if it concerns your request). 
        /// </param>
        /// <param name="_ActionRestoreForElemPlaylist">Action of restore for elem playlist.</param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode InsertElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                uint _playlistID, IDAIpdBasedPlaylistElem _elemPLData, Int32 _IDSQLDest, Int32 _AppendGroupID, List<IDAIpdBasedPlaylistTag> _Tags, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, Int32 _UserID, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                _elemPLData.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;
                // Every tag is switched to send style too. A null list throws here and the method
                // returns NOT_OK before anything is framed.
                foreach (IDAIpdBasedPlaylistTag tag in _Tags)
                {
                    tag.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;
                }

                MakeFrame_CMD_INSERT_ELEM_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistID, _elemPLData, _IDSQLDest, _AppendGroupID, _ActionRestoreForElemPlaylist, _UserID, _Tags);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_INSERT_ELEM_PLAYLIST_V1 to insert a new element in the playlist identify by its number.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_INSERT_ELEM_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLData">
        /// Element information.
        /// </param>
        /// <param name="_IDSQLDest">
        /// If != to -1: element where to put the element to add.
        /// This value is the IDSQL item of the playlist.
        /// </param>
        /// <param name="_AppendGroupID">
        /// 1 if the new element has to be appended to the group to which the destiation element belongs to (if applicable,
        /// i.e. if the element with IDSQL=_IDSQLDest has a PlayList ID greater to zero).
        /// </param>
        /// <param name="_Tags">
        /// Tags of the element.
        /// </param>
        /// <param name="_ActionRestoreForElemPlaylist">Action of restore for elem playlist.</param>
        private void MakeFrame_CMD_INSERT_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistID,
                       IDAIpdBasedPlaylistElem _elemPLData, Int32 _IDSQLDest, Int32 _AppendGroupID, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, Int32 _UserID, List<IDAIpdBasedPlaylistTag> _Tags)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                // 3 header slots plus 7 payload slots gives 10, or 11 with a timestamp.
                _rParam = new object[11];
            }
            else
            {
                _rParam = new object[10];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_INSERT_ELEM_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistID;
            _rParam[iDec + 4] = _elemPLData;
            _rParam[iDec + 5] = _IDSQLDest;
            _rParam[iDec + 6] = _AppendGroupID;
            // The restore action is sent as a byte, so only its low 8 bits travel.
            _rParam[iDec + 7] = (byte)_ActionRestoreForElemPlaylist;
            _rParam[iDec + 8] = _UserID;
            // The tag list goes last. Its position must match what the server expects after the
            // user ID.
            _rParam[iDec + 9] = _Tags;
        }

        /// <summary>
        /// Modify a playlist element.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// <para> Be carefully: a part of the datas could be modified server side and fireClient side.</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLData">
        /// Element information.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode ModifyElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                uint _playlistID,
                                 IDAIpdBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            // Same pattern as ModifyPlaylist, but the payload is an element rather than a playlist
            // item.
            return ModifyElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLData, out _Ticket);
        }

        /// <summary>
        /// Modify a playlist element.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// <para> Be carefully: a part of the datas could be modified server side and fireClient side.</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLData">
        /// Element information.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode ModifyElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                uint _playlistID,
                                 IDAIpdBasedPlaylistElem _elemPLData, out uint _Ticket)
        {

            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // The element is put into send style before framing, as for the other element
                // commands.
                _elemPLData.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;

                MakeFrame_CMD_MODIFY_ELEM_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistID, _elemPLData);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_MODIFY_ELEM_PLAYLIST_V1 to modify a playlist element.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_MODIFY_ELEM_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLData">
        /// Element information.
        /// </param>
        private void MakeFrame_CMD_MODIFY_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistID,
                                IDAIpdBasedPlaylistElem _elemPLData)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_MODIFY_ELEM_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistID;
            _rParam[iDec + 4] = _elemPLData;
        }

        /// <summary>
        /// Modify all the playlist.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistID">
        /// the id of the playlist.
        /// </param>
        /// <param name="_elemPLData">
        /// Element information.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode modifyAllElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                uint _playlistID,
                                 IDAIpdBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            return modifyAllElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLData, out _Ticket);
        }

        /// <summary>
        /// Modify all the playlist.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// the id of the playlist.
        /// </param>
        /// <param name="_elemPLData">
        /// Element information.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode modifyAllElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                uint _playlistID,
                                 IDAIpdBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // The element sent for the all-elements modify gets the same send style.
                _elemPLData.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;

                MakeFrame_CMD_MODIFY_ALL_ELEM_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistID, _elemPLData);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make Frame for command CMD_MODIFY_ALL_ELEM_PLAYLIST_V1 to modify all the playlist.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_MODIFY_ALL_ELEM_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// the id of the playlist.
        /// </param>
        /// <param name="_elemPLData">
        /// Element information.
        /// </param>
        private void MakeFrame_CMD_MODIFY_ALL_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistID,
                                IDAIpdBasedPlaylistElem _elemPLData)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_MODIFY_ALL_ELEM_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistID;
            _rParam[iDec + 4] = _elemPLData;
        }

        /// <summary>
        /// Delete element (all elements in the range <paramref name="_elemPLIDFirst">first</paramref> and <paramref name="_elemPLIDLast">last</paramref>) of the playlist identify by its number.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLIDFirst">
        /// Element id RDB of the first element to delete.
        /// </param>
        /// <param name="_elemPLIDLast">
        /// Element id RDB of the last element to delete.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode RemoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, out uint _Ticket)
        {
            return RemoveElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLIDFirst, _elemPLIDLast, out _Ticket);
        }

        /// <summary>
        /// Delete element (all elements in the range <paramref name="_elemPLIDFirst">first</paramref> and <paramref name="_elemPLIDLast">last</paramref>) of the playlist identify by its number.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLIDFirst">
        /// Element id RDB of the first element to delete.
        /// </param>
        /// <param name="_elemPLIDLast">
        /// Element id RDB of the last element to delete.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode RemoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // Removal sends only IDs, so no CodageStyle is set.
                MakeFrame_CMD_REMOVE_ELEM_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistID, _elemPLIDFirst, _elemPLIDLast);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_REMOVE_ELEM_PLAYLIST_V1 to delete elements of the playlist.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_REMOVE_ELEM_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLIDFirst">
        /// First element id RDB to delete.
        /// </param>
        /// <param name="_elemPLIDLast">
        /// Last element id RDB to delete.
        /// </param>
        private void MakeFrame_CMD_REMOVE_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                // 3 header slots plus 3 payload slots gives 6, or 7 with a timestamp.
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_REMOVE_ELEM_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistID;
            _rParam[iDec + 4] = _elemPLIDFirst;
            _rParam[iDec + 5] = _elemPLIDLast;
        }

        /// <summary>
        /// Move the playlist elements identified by the element ID RDB range.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLIDFirst">
        /// Element id RDB of the first element to move.
        /// </param>
        /// <param name="_elemPLIDLast">
        /// Element id RDB of the last element to move.
        /// </param>
        /// <param name="_elemPLIDInsert">
        /// Insertion idSQL.
        /// </param>
        /// <param name="_IDSQLDest">
        /// Insertion IDSQL.
        /// </param>
        /// <param name="_AppendGroupID">
        /// Group id.
        /// </param>
        /// <param name="_idInternalLoop">
        /// To update the id of internal loop delimiters.
        /// </param>
        /// <param name="_nbRunLoop">
        /// To update the number of loop for delimiters.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode MoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistID,
                                uint _elemPLIDFirst, uint _elemPLIDLast, uint _elemPLIDInsert,
                                Int32 _IDSQLDest, Int32 _AppendGroupID, uint _idInternalLoop, ushort _nbRunLoop, out uint _Ticket)
        {
            return MoveElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLIDFirst, _elemPLIDLast,
_elemPLIDInsert, _IDSQLDest, _AppendGroupID, _idInternalLoop, _nbRunLoop, out _Ticket);
        }

        /// <summary>
        /// Move the playlist elements identified by the element ID RDB range.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLIDFirst">
        /// Element id RDB of the first element to move.
        /// </param>
        /// <param name="_elemPLIDLast">
        /// Element id RDB of the last element to move.
        /// </param>
        /// <param name="_elemPLIDInsert">
        /// Insertion idSQL.
        /// </param>
        /// <param name="_IDSQLDest">
        /// Insertion IDSQL.
        /// </param>
        /// <param name="_AppendGroupID">
        /// Group id.
        /// </param>
        /// <param name="_idInternalLoop">
        /// To update the id of internal loop delimiters.
        /// </param>
        /// <param name="_nbRunLoop">
        /// To update the number of loop for delimiters.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode MoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, uint _playlistID,
                            uint _elemPLIDFirst, uint _elemPLIDLast, uint _elemPLIDInsert,
                            Int32 _IDSQLDest, Int32 _AppendGroupID, uint _idInternalLoop, ushort _nbRunLoop, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_MOVE_ELEM_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistID, _elemPLIDFirst, _elemPLIDLast, _elemPLIDInsert, _IDSQLDest, _AppendGroupID, _idInternalLoop, _nbRunLoop);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_MOVE_ELEM_PLAYLIST_V1 to move the playlist elements identified by the element ID RDB range.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_MOVE_ELEM_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLIDFirst">
        /// Element id RDB of the first element to move.
        /// </param>
        /// <param name="_elemPLIDLast">
        /// Element id RDB of the last element to move.
        /// </param>
        /// <param name="_elemPLIDInsert">
        /// Insertion idSQL.
        /// </param>
        /// <param name="_IDSQLDest">
        /// Insertion IDSQL.
        /// </param>
        /// <param name="_AppendGroupID">
        /// Group id.
        /// </param>
        /// <param name="_idInternalLoop">
        /// To update the id of internal loop delimiters.
        /// </param>
        /// <param name="_nbRunLoop">
        /// To update the number of loop for delimiters.
        /// </param>
        private void MakeFrame_CMD_MOVE_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistID,
                                uint _elemPLIDFirst, uint _elemPLIDLast, uint _elemPLIDInsert,
                                Int32 _IDSQLDest, Int32 _AppendGroupID, uint _idInternalLoop, ushort _nbRunLoop)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                // 3 header slots plus 8 payload slots gives 11, or 12 with a timestamp.
                _rParam = new object[12];
            }
            else
            {
                _rParam = new object[11];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_MOVE_ELEM_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistID;
            _rParam[iDec + 4] = _elemPLIDFirst;
            _rParam[iDec + 5] = _elemPLIDLast;
            _rParam[iDec + 6] = _elemPLIDInsert;
            // The signed values are re-typed to uint while keeping their bits. For example, -1
            // becomes 4294967295 on the wire, so the receiver must read these as the same 32-bit
            // pattern.
            _rParam[iDec + 7] = (uint)_IDSQLDest;
            _rParam[iDec + 8] = (uint)_AppendGroupID;
            _rParam[iDec + 9] = _idInternalLoop;
            // The loop count stays a ushort, which limits it to 0 through 65535.
            _rParam[iDec + 10] = _nbRunLoop;
        }

        /// <summary>
        /// Modify the playlist identified by its number, the AuxTrack attached.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_LsmClipID">
        /// Lsm Clip ID identifying the AuxTrack element.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode ModifyAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistID, IDAIDLSMEx _LsmClipID, out uint _Ticket)
        {
            return ModifyAuxTrackPlaylist(_MachineID, _ApplicationID, null, _playlistID, _LsmClipID, out _Ticket);
        }

        /// <summary>
        /// Modify the playlist identified by its number, the AuxTrack attached.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_LsmClipID">
        /// Lsm Clip ID identifying the AuxTrack element.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode ModifyAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, uint _playlistID, IDAIDLSMEx _LsmClipID, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_MODIFY_AUXTRACK_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistID, _LsmClipID);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_MODIFY_AUXTRACK_PLAYLIST_V1 to modify the playlist identified by its number, the AuxTrack attached.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_MODIFY_AUXTRACK_PLAYLIST_V1.
        /// </param>  
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_LsmClipID">
        /// Lsm Clip ID identifying the AuxTrack element.
        /// </param>
        private void MakeFrame_CMD_MODIFY_AUXTRACK_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistID, IDAIDLSMEx _LsmClipID)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_MODIFY_AUXTRACK_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistID;
            _rParam[iDec + 4] = _LsmClipID;
        }

        /// <summary>
        /// Modify the playlist identified by its number, remove the AuxTrack attached.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode RemoveAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistID, out uint _Ticket)
        {
            return RemoveAuxTrackPlaylist(_MachineID, _ApplicationID, null, _playlistID, out _Ticket);
        }

        /// <summary>
        /// Modify the playlist identified by its number, remove the AuxTrack attached.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode RemoveAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, uint _playlistID, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_REMOVE_AUXTRACK_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistID);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_REMOVE_AUXTRACK_PLAYLIST_V1 to modify the playlist identified by its number, remove the AuxTrack attached.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_REMOVE_AUXTRACK_PLAYLIST_V1.
        /// </param> 
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        private void MakeFrame_CMD_REMOVE_AUXTRACK_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistID)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                // The only payload is the playlist ID, so the size is 4, or 5 with a timestamp.
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_REMOVE_AUXTRACK_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistID;
        }

        /// <summary>
        /// Clear a playlist.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_KeepOfflineCopy">
        /// Keep an offline copy.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode ClearPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistID, bool _KeepOfflineCopy, out uint _Ticket)
        {
            return ClearPlaylist(_MachineID, _ApplicationID, null, _playlistID, _KeepOfflineCopy, out _Ticket);
        }

        /// <summary>
        /// Clear a playlist.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_KeepOfflineCopy">
        /// Keep an offline copy.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode ClearPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, uint _playlistID, bool _KeepOfflineCopy, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_CLEAR_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistID, _KeepOfflineCopy);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_CLEAR_PLAYLIST_V1 to clear a playlist.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_CLEAR_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// the id of the playlist.
        /// </param>
        /// <param name="_KeepOfflineCopy">
        /// Keep an offline copy.
        /// </param>
        private void MakeFrame_CMD_CLEAR_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistID, bool _KeepOfflineCopy)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_CLEAR_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistID;
            // The bool is boxed as-is, so the encoder must accept a bool in this position.
            _rParam[iDec + 4] = _KeepOfflineCopy;
        }

        /// <summary>
        /// Copy a playlist to another.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistIDSrc">
        /// Play list number source.
        /// </param>
        /// <param name="_playlistIDDest">
        /// Play list number destination.
        /// </param>
        /// <param name="_merge">
        /// if 0: deletes all elements in the destination playlist
        /// if 1: add elements to the destination playlist without deleting already existing elements.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode CopyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistIDSrc, uint _playlistIDDest, byte _merge, out uint _Ticket)
        {
            return CopyPlaylist(_MachineID, _ApplicationID, null, _playlistIDSrc, _playlistIDDest, _merge, out _Ticket);
        }

        /// <summary>
        /// Copy a playlist to another.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistIDSrc">
        /// Play list number source.
        /// </param>
        /// <param name="_playlistIDDest">
        /// Play list number destination.
        /// </param>
        /// <param name="_merge">
        /// if 0: deletes all elements in the destination playlist
        /// if 1: add elements to the destination playlist without deleting already existing elements.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode CopyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, uint _playlistIDSrc, uint _playlistIDDest, byte _merge, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_COPY_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistIDSrc, _playlistIDDest, _merge);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_COPY_PLAYLIST_V1 to copy a playlist to another.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_COPY_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistIDSrc">
        /// Play list number source.
        /// </param>
        /// <param name="_playlistIDDest">
        /// Play list number destination.
        /// </param>
        /// <param name="_merge">
        /// if 0: deletes all elements in the destination playlist
        /// if 1: add elements to the destination playlist without deleting already existing elements.
        /// </param>
        private void MakeFrame_CMD_COPY_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistIDSrc, uint _playlistIDDest, byte _merge)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_COPY_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistIDSrc;
            _rParam[iDec + 4] = _playlistIDDest;
            // The merge flag is a raw byte. The parameter documentation names 0 and 1, and nothing
            // here checks the value.
            _rParam[iDec + 5] = _merge;
        }

        /// <summary>
        /// Create a playlist.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_playlistInfo">
        /// Playlist information.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode CreatePlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum,
                                    IDAIpdBasedPlaylistItem _playlistInfo, Int32 _UserID, out uint _Ticket)
        {
            return CreatePlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistInfo, _UserID, out _Ticket);
        }

        /// <summary>
        /// Create a playlist.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_playlistInfo">
        /// Playlist information.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode CreatePlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum,
                                    IDAIpdBasedPlaylistItem _playlistInfo, Int32 _UserID, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // The playlist info is put into send style before framing, as in ModifyPlaylist.
                _playlistInfo.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;

                MakeFrame_CMD_CREATE_PLAYLIST_V1(out _paramToSend, _TimeStamp, _LsmSerialNum, _playlistInfo, _UserID);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_CREATE_PLAYLIST_V1 to create a playlist.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_CREATE_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_playlistInfo">
        /// Playlist information.
        /// </param>
        private void MakeFrame_CMD_CREATE_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum,
                                               IDAIpdBasedPlaylistItem _playlistInfo, Int32 _UserID)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_CREATE_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            // Creation identifies the target by its serial-number structure instead of a playlist
            // number.
            _rParam[iDec + 3] = _LsmSerialNum;
            _rParam[iDec + 4] = _playlistInfo;
            _rParam[iDec + 5] = _UserID;
        }

        /// <summary>
        /// Make online.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// <para>Corresponding private playlist id</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_IPPlaylistID">
        /// IP playlist ID.
        /// </param>
        /// <param name="_typeOperation">
        /// Operation type (REQUEST_DELETE_OFFLINE, REQUEST_ADD, REQUEST_UPDATE).
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_userID">
        /// User identifier
        /// </param>
        /// <param name="_OriginalMovePlaylistID">
        /// Original Move Playlist identifier.
        /// </param>
        /// <param name="_mustDeleteOriginalPlaylist">
        /// Indicates if the original playlist must be deleted
        /// </param>
        /// <param name="_ActionRestoreForElemPlaylist">Action of restore for elem playlist.</param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode makeOnline(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                Int32 _IPPlaylistID, IDAIpdBasedPlaylistItem _PlaylistInfo, Int32 _typeOperation,
                                IDALsmSerialNum _LsmSerialNum, Int32 _userID, Int32 _OriginalMovePlaylistID, bool _mustDeleteOriginalPlaylist, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, uint _srcMachineID, out uint _Ticket)
        {
            return makeOnline(_MachineID, _ApplicationID, null, _IPPlaylistID, _PlaylistInfo, _typeOperation, _LsmSerialNum, _userID, _OriginalMovePlaylistID, _mustDeleteOriginalPlaylist, _ActionRestoreForElemPlaylist, _srcMachineID, out _Ticket);
        }

        /// <summary>
        /// Make online.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// <para>Corresponding private playlist id</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_IPPlaylistID">
        /// IP playlist ID.
        /// </param>
        /// <param name="_typeOperation">
        /// Operation type (REQUEST_DELETE_OFFLINE, REQUEST_ADD, REQUEST_UPDATE).
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_userID">
        /// User identifier
        /// </param>
        /// <param name="_OriginalMovePlaylistID">
        /// Original Move Playlist identifier.
        /// </param>
        /// <param name="_mustDeleteOriginalPlaylist">
        /// Indicates if the original playlist must be deleted
        /// </param>
        /// <param name="_ActionRestoreForElemPlaylist">Action of restore for elem playlist.</param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode makeOnline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                Int32 _IPPlaylistID, IDAIpdBasedPlaylistItem _PlaylistInfo, Int32 _typeOperation, 
                                IDALsmSerialNum _LsmSerialNum, Int32 _userID, Int32 _OriginalMovePlaylistID, bool _mustDeleteOriginalPlaylist, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, uint _srcMachineID, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;
            try
            {
                // The playlist info is put into send style before framing.
                _PlaylistInfo.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;

                MakeFrame_CMD_MAKE_ONLINE_V1(out _paramToSend, _TimeStamp, _IPPlaylistID, _PlaylistInfo, _typeOperation, _LsmSerialNum, _userID, _OriginalMovePlaylistID, _mustDeleteOriginalPlaylist, _ActionRestoreForElemPlaylist, _srcMachineID);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_MAKE_ONLINE_V1 to make online.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_MAKE_ONLINE_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_IPPlaylistID">
        /// IP playlist ID.
        /// </param>
        /// <param name="_typeOperation">
        /// Operation type (REQUEST_DELETE_OFFLINE, REQUEST_ADD, REQUEST_UPDATE).
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_userID">
        /// User identifier
        /// </param>
        /// <param name="_OriginalMovePlaylistID">
        /// Original Move Playlist identifier.
        /// </param>
        /// <param name="_mustDeleteOriginalPlaylist">
        /// Indicates if the original playlist must be deleted
        /// </param>
        /// <param name="_ActionRestoreForElemPlaylist">Action of restore for elem playlist.</param>
        private void MakeFrame_CMD_MAKE_ONLINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp,
                                  Int32 _IPPlaylistID, IDAIpdBasedPlaylistItem _PlaylistInfo, Int32 _typeOperation, 
                                  IDALsmSerialNum _LsmSerialNum, Int32 _userID, Int32 _OriginalMovePlaylistID, bool _mustDeleteOriginalPlaylist, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, uint _SrcMachineID)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                // 3 header slots plus 9 payload slots gives 12, or 13 with a timestamp.
                _rParam = new object[13];
            }
            else
            {
                _rParam = new object[12];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_MAKE_ONLINE_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _IPPlaylistID;
            _rParam[iDec + 4] = _PlaylistInfo;
            _rParam[iDec + 5] = _typeOperation;
            _rParam[iDec + 6] = _LsmSerialNum;
            _rParam[iDec + 7] = _userID;
            _rParam[iDec + 8] = _OriginalMovePlaylistID;
            _rParam[iDec + 9] = _mustDeleteOriginalPlaylist;
            // The restore action is narrowed to a byte, as in the insert command.
            _rParam[iDec + 10] = (byte)_ActionRestoreForElemPlaylist;
            _rParam[iDec + 11] = _SrcMachineID;
        }

        /// <summary>
        /// The playlist offline has been updated on another node/server (fireclient usually).
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_IPPlaylistID">
        /// IP playlist ID.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode playlistOfflineUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID)
        {
            return playlistOfflineUpdated(_MachineID, _ApplicationID, null, _IPPlaylistID);
        }

        /// <summary>
        /// The playlist offline has been updated on another node/server (fireclient usually).
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_IPPlaylistID">
        /// IP playlist ID.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode playlistOfflineUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Int32 _IPPlaylistID)
        {
            // Unlike most commands, this one returns no ticket, so its reply cannot be matched by
            // ticket.
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_PLOFFLINE_UPDATED_V1(out _paramToSend, _TimeStamp, _IPPlaylistID);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    // A ticket is still consumed when the frame is built, even though it is not
                    // returned.
                    return ReturnCode.OK;
                }
                return rc;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_PLOFFLINE_UPDATED_V1 to the playlist offline has been updated on another node/server (fireclient usually).
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_PLOFFLINE_UPDATED_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_IPPlaylistID">
        /// IP playlist ID.
        /// </param>
        private void MakeFrame_CMD_PLOFFLINE_UPDATED_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp,
                                  Int32 _IPPlaylistID)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_PLOFFLINE_UPDATED_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _IPPlaylistID;
        }

        /// <summary>
        /// The offline playlist has been deleted on another node/server (fireclient usually).
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_IPPlaylistID">
        /// IP playlist ID.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode playlistOfflinedeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _IPPlaylistID)
        {
            return playlistOfflinedeleted(_MachineID, _ApplicationID, null, _IPPlaylistID);
        }

        /// <summary>
        /// The offline playlist has been deleted on another node/server (fireclient usually).
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_IPPlaylistID">
        /// IP playlist ID.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode playlistOfflinedeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Int32 _IPPlaylistID)
        {
            // Like the offline-updated command, this one gives no ticket to the caller.
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_PLOFFLINE_DELETED_V1(out _paramToSend, _TimeStamp, _IPPlaylistID);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    return ReturnCode.OK;
                }

                return rc;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_PLOFFLINE_DELETED_V1 to the offline playlist has been deleted on another node/server (fireclient usually).
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_PLOFFLINE_DELETED_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_IPPlaylistID">
        /// IP playlist ID.
        /// </param>
        private void MakeFrame_CMD_PLOFFLINE_DELETED_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp,
                                Int32 _IPPlaylistID)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_PLOFFLINE_DELETED_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _IPPlaylistID;
        }

        /// <summary>
        /// Append element.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLIDInsert">
        /// idSQL of the element to insert.
        /// </param>
        /// <param name="_elemPLData">
        /// Element to insert.
        /// </param>
        /// <param name="_ActionRestoreForElemPlaylist">Action of restore for elem playlist.</param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode appendElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                uint _playlistID,
                                uint _elemPLIDInsert,
                                IDAIpdBasedPlaylistElem _elemPLData, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, out uint _Ticket)
        {
            return appendElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLIDInsert, _elemPLData, _ActionRestoreForElemPlaylist, out _Ticket);
        }

        /// <summary>
        /// Append element.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLIDInsert">
        /// idSQL of the element to insert.
        /// </param>
        /// <param name="_elemPLData">
        /// Element to insert.
        /// </param>
        /// <param name="_ActionRestoreForElemPlaylist">Action of restore for elem playlist.</param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode appendElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDInsert, IDAIpdBasedPlaylistElem _elemPLData, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // The element is put into send style before framing.
                _elemPLData.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;

                MakeFrame_CMD_APPEND_ELEM_PLAYLIST_V1(out _paramToSend, _TimeStamp, _playlistID, _elemPLIDInsert, _elemPLData, _ActionRestoreForElemPlaylist);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_APPEND_ELEM_PLAYLIST_V1 to append element.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_APPEND_ELEM_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistID">
        /// Play list number.
        /// </param>
        /// <param name="_elemPLIDInsert">
        /// idSQL of the element to insert.
        /// </param>
        /// <param name="_elemPLData">
        /// Element to insert.
        /// </param>
        /// <param name="_ActionRestoreForElemPlaylist">Action of restore for elem playlist.</param>
        private void MakeFrame_CMD_APPEND_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDInsert,
                                       IDAIpdBasedPlaylistElem _elemPLData, CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                // 3 header slots plus 4 payload slots gives 7, or 8 with a timestamp.
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_APPEND_ELEM_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistID;
            _rParam[iDec + 4] = _elemPLIDInsert;
            _rParam[iDec + 5] = _elemPLData;
            _rParam[iDec + 6] = (byte)_ActionRestoreForElemPlaylist;
        }

        /// <summary>
        /// Remove a range of elements.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_cRemoveElems">
        /// Structure containing the range of elements to delete.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        private ReturnCode removeRangeElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                IDARemoveElems _cRemoveElems, out uint _Ticket)
        {
            // This method is private, so only code inside this class can issue a range removal.
            return removeRangeElemPlaylist(_MachineID, _ApplicationID, null, _cRemoveElems, out _Ticket);
        }

        /// <summary>
        /// Remove a range of elements.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_cRemoveElems">
        /// Structure containing the range of elements to delete.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        private ReturnCode removeRangeElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                IDARemoveElems _cRemoveElems, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1(out _paramToSend, _TimeStamp, _cRemoveElems);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1 to remove a range of elements.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_cRemoveElems">
        /// Structure containing the range of elements to delete.
        /// </param>
        private void MakeFrame_CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp,
                                IDARemoveElems _cRemoveElems)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            // The whole range structure is one slot, and the encoder expands it.
            _rParam[iDec + 3] = _cRemoveElems;
        }

        /// <summary>
        /// Make tag element.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_elemIdSql">
        /// If of the SQL item of the end.
        /// </param>
        /// <param name="_tag">
        /// Tag to insert.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode insertTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _elemIdSql,
                                IDAIpdBasedPlaylistTag _tag, out uint _Ticket)
        {
            return insertTagElem(_MachineID, _ApplicationID, null, _elemIdSql, _tag, out _Ticket);
        }

        /// <summary>
        /// Make tag element.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_elemIdSql">
        /// If of the SQL item of the end.
        /// </param>
        /// <param name="_tag">
        /// Tag to insert.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode insertTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Int32 _elemIdSql,
                                IDAIpdBasedPlaylistTag _tag, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // The tag is put into send style. A null tag throws here and the method returns
                // NOT_OK.
                _tag.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;
                MakeFrame_CMD_INSERT_TAG_ELEM_V1(out _paramToSend, _TimeStamp, _elemIdSql, _tag);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_INSERT_TAG_ELEM_V1 to make tag element.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_INSERT_TAG_ELEM_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_elemIdSql">
        /// If of the SQL item of the end.
        /// </param>
        /// <param name="_tag">
        /// Tag to insert.
        /// </param>
        private void MakeFrame_CMD_INSERT_TAG_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, Int32 _elemIdSql,
                                IDAIpdBasedPlaylistTag _tag)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_INSERT_TAG_ELEM_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _elemIdSql;
            _rParam[iDec + 4] = _tag;
        }

        /// <summary>
        /// Modify tag element.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_elemIdSql">
        /// If of the SQL item of the end.
        /// </param>
        /// <param name="_tag">
        /// Tag to insert.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode modifyTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _elemIdSql,
                                IDAIpdBasedPlaylistTag _tag, out uint _Ticket)
        {
            return modifyTagElem(_MachineID, _ApplicationID, null, _elemIdSql, _tag, out _Ticket);
        }

        /// <summary>
        /// Modify tag element.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_elemIdSql">
        /// If of the SQL item of the end.
        /// </param>
        /// <param name="_tag">
        /// Tag to insert.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode modifyTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Int32 _elemIdSql,
                                IDAIpdBasedPlaylistTag _tag, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // The tag is put into send style before framing, as for insertion.
                _tag.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;
                MakeFrame_CMD_MODIFY_TAG_ELEM_V1(out _paramToSend, _TimeStamp, _elemIdSql, _tag);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_MODIFY_TAG_ELEM_V1 to modify tag element.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_MODIFY_TAG_ELEM_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_elemIdSql">
        /// If of the SQL item of the end.
        /// </param>
        /// <param name="_tag">
        /// Tag to insert.
        /// </param>
        private void MakeFrame_CMD_MODIFY_TAG_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, Int32 _elemIdSql,
                                IDAIpdBasedPlaylistTag _tag)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_MODIFY_TAG_ELEM_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _elemIdSql;
            _rParam[iDec + 4] = _tag;
        }

        /// <summary>
        /// Remove tag element.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_elemIdSql">
        /// If of the SQL item of the end.
        /// </param>
        /// <param name="_tag">
        /// Tag to insert.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode removeTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _elemIdSql,
                                IDAIpdBasedPlaylistTag _tag, out uint _Ticket)
        {
            return removeTagElem(_MachineID, _ApplicationID, null, _elemIdSql, _tag, out _Ticket);
        }

        /// <summary>
        /// Remove tag element.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_elemIdSql">
        /// If of the SQL item of the end.
        /// </param>
        /// <param name="_tag">
        /// Tag to insert.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode removeTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Int32 _elemIdSql,
                                IDAIpdBasedPlaylistTag _tag, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // Removing a tag still sends the whole tag object in send style.
                _tag.CodageStyle = DACodageStyle.SQLCodageStyleForIpdpSend;
                MakeFrame_CMD_REMOVE_TAG_ELEM_V1(out _paramToSend, _TimeStamp, _elemIdSql, _tag);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_REMOVE_TAG_ELEM_V1 to remove tag element.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_REMOVE_TAG_ELEM_V1.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_elemIdSql">
        /// If of the SQL item of the end.
        /// </param>
        /// <param name="_tag">
        /// Tag to insert.
        /// </param>
        private void MakeFrame_CMD_REMOVE_TAG_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, Int32 _elemIdSql,
                                IDAIpdBasedPlaylistTag _tag)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_REMOVE_TAG_ELEM_V1;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _elemIdSql;
            _rParam[iDec + 4] = _tag;
        }

        #region InternalLoop 2083

        /// <summary>
        /// Add loop command.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_playlistNum">
        /// Playlist number.
        /// </param>
        /// <param name="_idFirstElemInLoop">
        /// Id RDB of the first element of the loop.
        /// </param>
        /// <param name="_idLastElemInLoop">
        /// Id RDB of the last element of the loop.
        /// </param>
        /// <param name="_nbRunLoop">
        /// Number of loop.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode AddLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _playlistNum, uint _idFirstElemInLoop,
                                 uint _idLastElemInLoop, ushort _nbRunLoop, out uint _Ticket)
        {
            return AddLoop(_MachineID, _ApplicationID, null, _playlistNum, _idFirstElemInLoop, _idLastElemInLoop, _nbRunLoop, out _Ticket);
        }

        /// <summary>
        /// Add loop command.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistNum">
        /// Playlist number.
        /// </param>
        /// <param name="_idFirstElemInLoop">
        /// Id RDB of the first element of the loop.
        /// </param>
        /// <param name="_idLastElemInLoop">
        /// Id RDB of the last element of the loop.
        /// </param>
        /// <param name="_nbRunLoop">
        /// Number of loop.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode AddLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, uint _playlistNum, uint _idFirstElemInLoop,
                                 uint _idLastElemInLoop, ushort _nbRunLoop, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_PLAYLIST_ADD_INTERNAL_LOOP(out _paramToSend, _TimeStamp, _playlistNum, _idFirstElemInLoop,
                                                          _idLastElemInLoop, _nbRunLoop);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        ///  Make the frame for the command CMD_PLAYLIST_ADD_INTERNAL_LOOP to add loop command.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_PLAYLIST_ADD_INTERNAL_LOOP.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_playlistNum">
        /// Playlist number.
        /// </param>
        /// <param name="_idFirstElemInLoop">
        /// Id RDB of the first element of the loop.
        /// </param>
        /// <param name="_idLastElemInLoop">
        /// Id RDB of the last element of the loop.
        /// </param>
        /// <param name="_nbRunLoop">
        /// Number of loop.
        /// </param>
        private void MakeFrame_CMD_PLAYLIST_ADD_INTERNAL_LOOP(out object[] _rParam, ILogicTimeStamp _TimeStamp, uint _playlistNum, uint _idFirstElemInLoop,
                                               uint _idLastElemInLoop, ushort _nbRunLoop)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                // 3 header slots plus 4 payload slots gives 7, or 8 with a timestamp.
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_PLAYLIST_ADD_INTERNAL_LOOP;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _playlistNum;
            _rParam[iDec + 4] = _idFirstElemInLoop;
            _rParam[iDec + 5] = _idLastElemInLoop;
            _rParam[iDec + 6] = _nbRunLoop;
        }

        /// <summary>
        /// Update loop command.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_playlistNum">
        /// Playlist number.
        /// </param>
        /// <param name="_idInternalLoop">
        /// Id RDB of the internal loop.
        /// </param>
        /// <param name="_nbRunLoop">
        /// Number of loop.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode UpdateLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum,
                                     uint _playlistNum, uint _idInternalLoop, ushort _nbRunLoop,
                                     out uint _Ticket)
        {
            return UpdateLoop(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _idInternalLoop, _nbRunLoop, out _Ticket);
        }

        /// <summary>
        /// Update loop command.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_playlistNum">
        /// Playlist number.
        /// </param>
        /// <param name="_idInternalLoop">
        /// Id RDB of the internal loop.
        /// </param>
        /// <param name="_nbRunLoop">
        /// Number of loop.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode UpdateLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum,
                                     uint _playlistNum, uint _idInternalLoop, ushort _nbRunLoop,
                                     out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_PLAYLIST_UPDATE_INTERNAL_LOOP(out _paramToSend, _TimeStamp, _LsmSerialNum,
                                                      _playlistNum, _idInternalLoop, _nbRunLoop);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        ///  Make the frame for the command CMD_PLAYLIST_UPDATE_INTERNAL_LOOP to update loop command.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_PLAYLIST_UPDATE_INTERNAL_LOOP.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_playlistNum">
        /// Playlist number.
        /// </param>
        /// <param name="_idInternalLoop">
        /// Id RDB of the internal loop.
        /// </param>
        /// <param name="_nbRunLoop">
        /// Number of loop.
        /// </param>
        private void MakeFrame_CMD_PLAYLIST_UPDATE_INTERNAL_LOOP(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum,
                                                        uint _playlistNum, uint _idInternalLoop, ushort _nbRunLoop)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                // 3 header slots plus 4 payload slots gives 7, or 8 with a timestamp. The serial
                // structure comes before the playlist number.
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_PLAYLIST_UPDATE_INTERNAL_LOOP;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _LsmSerialNum;
            _rParam[iDec + 4] = _playlistNum;
            _rParam[iDec + 5] = _idInternalLoop;
            _rParam[iDec + 6] = _nbRunLoop;
        }

        /// <summary>
        /// Remove loop command.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_playlistNum">
        /// Playlist number.
        /// </param>
        /// <param name="_idInternalLoop">
        /// Id RDB of the internal loop.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode RemoveLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum,
                                     uint _playlistNum, uint _idInternalLoop, out uint _Ticket)
        {
            return RemoveLoop(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _idInternalLoop, out _Ticket);
        }

        /// <summary>
        /// Remove loop command.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_playlistNum">
        /// Playlist number.
        /// </param>
        /// <param name="_idInternalLoop">
        /// Id RDB of the internal loop.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode RemoveLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum,
                                     uint _playlistNum, uint _idInternalLoop, out uint _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                MakeFrame_CMD_PLAYLIST_REMOVE_INTERNAL_LOOP(out _paramToSend, _TimeStamp, _LsmSerialNum,
                                                      _playlistNum, _idInternalLoop);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        ///  Make the frame for the command CMD_PLAYLIST_REMOVE_INTERNAL_LOOP to remove loop command.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_PLAYLIST_REMOVE_INTERNAL_LOOP.
        /// </param>        
        /// <param name="_TimeStamp">
        /// TimeStamp.
        /// </param>
        /// <param name="_LsmSerialNum">
        /// Serial number of the lsm.
        /// </param>
        /// <param name="_playlistNum">
        /// Playlist number.
        /// </param>
        /// <param name="_idInternalLoop">
        /// Id RDB of the internal loop.
        /// </param>
        private void MakeFrame_CMD_PLAYLIST_REMOVE_INTERNAL_LOOP(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum,
                                        uint _playlistNum, uint _idInternalLoop)
        {
            int iDec = 0;

            if (_TimeStamp != null)
            {
                // 3 header slots plus 3 payload slots gives 6, or 7 with a timestamp.
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }

            _rParam[iDec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[iDec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[iDec + 2] = (byte)IPDP_COMMAND.CMD_PLAYLIST_REMOVE_INTERNAL_LOOP;

            if (_TimeStamp != null)
            {
                _rParam[iDec + 2] = Convert.ToByte((byte)_rParam[iDec + 2] | (byte)IPDP_PARAMS.TIME_STAMP);
                _rParam[iDec + 3] = _TimeStamp;
                iDec++;
            }
            _rParam[iDec + 3] = _LsmSerialNum;
            _rParam[iDec + 4] = _playlistNum;
            _rParam[iDec + 5] = _idInternalLoop;
        }

        #endregion InternalLoop 2083


		//BEGIN undo/redo 3614

		/// <summary>
		/// check modification of playlist item 
		/// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
		/// </summary>
		/// <param name="_MachineID">Machine ID in the RDB</param>
		/// <param name="_ApplicationID">System id from which data are sent</param>
		/// <param name="_serialNumber">Serial number of the clip</param>
		/// <param name="_plItemGuid">Guid of play list item</param>
		/// <param name="_log">log for undo/redo</param>
		/// <param name="_withUndoRedo">indicates if asocial logmemento will be saved</param>		
		/// <param name="_Ticket">Ticket to track command</param>
		/// <param name="_replaceLastRevision"> if true replace last revision </param>
		/// <returns>Returns OK if no problem</returns>
		public ReturnCode CheckPlaylistModification(	uint _MachineID, 
														LogicSocketStaticType _ApplicationID,
														uint _serialNumber,
														Guid _plItemGuid,
														String _log,
														bool _withUndoRedo,
														bool _replaceLastRevision,
														out UInt32 _Ticket)
		{
			ReturnCode rc = ReturnCode.OK;
			object[] _paramToSend = null;
			byte[] _datasEncoded = null;

			try
			{
				// The undo/redo commands take no timestamp, so their frame always has a fixed
				// size.
				MakeFrame_CMD_CHECK_PLAYLIST_MODIFICATION(out _paramToSend, _serialNumber, _plItemGuid, _log, _withUndoRedo, _replaceLastRevision);
				ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
				rc = rcEncode;
				if (rc == ReturnCode.OK)
				{
					_datasEncoded = rcEncode.ReturnValue;
					this.m_LogicIpdp_Parent.EnqueueData
						(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
						"LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
					_Ticket = (uint)_paramToSend[1];
					return ReturnCode.OK;
				}
				_Ticket = 0;
				return rc;
			}
			catch (Exception)
			{
				_Ticket = 0;
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Make the frame for the command CMD_PLAYLIST_CHECK_MODIFICATION to check the modification of a playlist item.
		/// </summary>
		/// <param name="_rParam">Return all parameters needed to perform the encoding of CMD_PLAYLIST_CHECK_MODIFICATION</param>        
		/// <param name="_serialNumber">Serial Number</param>
		/// <param name="_playlistItemGuid">Guid of Playlist item</param>
		/// <param name="_log">log for undo/redo</param>
		/// <param name="_withUndoRedo">add asocial memento for undo/redo action</param>
		/// <param name="_replaceLastRevision">if true replace last revision</param>
		private void MakeFrame_CMD_CHECK_PLAYLIST_MODIFICATION(	out object[] _rParam, 
																uint _serialNumber,
																Guid _playlistItemGuid,
																String _log,
																bool _withUndoRedo,
																bool _replaceLastRevision)
		{
			int ll_Dec = 0;
            // The size is fixed at 3 header slots plus 5 payload slots. The order is serial, Guid,
            // log, undo flag, replace flag, and it matches the check-modification reply decoded
            // above.
            _rParam = new object[8];
			try
			{
				_rParam[ll_Dec] = IPDP_CLIENT_PLAYLIST_COMMAND;
				_rParam[ll_Dec + 1] = m_LogicIpdp_Parent.GetNextTicket();
				_rParam[ll_Dec + 2] = (byte)IPDP_COMMAND.CMD_PLAYLIST_CHECK_MODIFICATION;

				_rParam[ll_Dec + 3] = _serialNumber;
				_rParam[ll_Dec + 4] = _playlistItemGuid;
				_rParam[ll_Dec + 5] = _log;
				_rParam[ll_Dec + 6] = _withUndoRedo;
				_rParam[ll_Dec + 7] = _replaceLastRevision;	
			}
			catch (Exception _exception)
			{
				// Exceptions are logged here rather than thrown, so the caller goes on to Encode
				// with whatever slots were filled.
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
			}
		}

		/// <summary>
		/// Check and get the playlist for a given revision
		/// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
		/// </summary>
		/// <param name="_MachineID">Machine ID in the RDB</param>
		/// <param name="_ApplicationID">System id from which data are sent</param>
		/// <param name="_serialNumber">Serial number of the clip</param>
		/// <param name="_plItemGuid">Guid of play list item</param>
		/// <param name="_revision">Revision to get</param>
		/// <returns>Returns OK if no problem</returns>
		public ReturnCode GetPlaylistRevision(	uint _MachineID, 
											LogicSocketStaticType _ApplicationID,
											uint _serialNumber,
											Guid _plItemGuid,
											Int32 _revision)
		{
			// This command returns no ticket. A reply is matched through the serial and Guid it
			// echoes.
			ReturnCode rc = ReturnCode.OK;
			object[] _paramToSend = null;
			byte[] _datasEncoded = null;

			try
			{
				MakeFrame_CMD_GET_PL_REVISION_V1(out _paramToSend, _serialNumber, _plItemGuid, _revision);
				ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
				rc = rcEncode;
				if (rc == ReturnCode.OK)
				{
					_datasEncoded = rcEncode.ReturnValue;
					this.m_LogicIpdp_Parent.EnqueueData
						(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
						"LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
					return ReturnCode.OK;
				}
				return rc;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Make the frame for the command CMD_PLAYLIST_GET_REVISION
		/// </summary>
		/// <param name="_rParam">Return all parameters needed to perform the encoding of CMD_PLAYLIST_GET_REVISION</param>        
		/// <param name="_serialNumber">Serial Number</param>
		/// <param name="_playlistItemGuid">Guid of Playlist item</param>
		/// <param name="_revision">revision</param>
		private void MakeFrame_CMD_GET_PL_REVISION_V1(	out object[] _rParam, 
														uint _serialNumber,
														Guid _playlistItemGuid,
														Int32 _revision)
		{
			int ll_Dec = 0;
            // 3 header slots plus serial, Guid and revision gives 6.
            _rParam = new object[6];
			try
			{
				_rParam[ll_Dec] = IPDP_CLIENT_PLAYLIST_COMMAND;
				_rParam[ll_Dec + 1] = m_LogicIpdp_Parent.GetNextTicket();
				_rParam[ll_Dec + 2] = (byte)IPDP_COMMAND.CMD_PLAYLIST_GET_REVISION;

				_rParam[ll_Dec + 3] = _serialNumber;
				_rParam[ll_Dec + 4] = _playlistItemGuid;
				_rParam[ll_Dec + 5] = _revision;
			}
			catch (Exception _exception)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
			}
		}

		/// <summary>
		/// Undo the playlist to revision N-1
		/// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
		/// </summary>
		/// <param name="_MachineID">Machine ID in the RDB</param>
		/// <param name="_ApplicationID">System id from which data are sent</param>
		/// <param name="_serialNumber">Serial number of the clip</param>
		/// <param name="_plItemGuid">Guid of play list item</param>
		/// <returns>Returns OK if no problem</returns>
		public ReturnCode Undo(	uint _MachineID, 
								LogicSocketStaticType _ApplicationID,
								uint _serialNumber,
								Guid _plItemGuid	)
		{
			// Like GetPlaylistRevision, undo gives no ticket. Its reply echoes the serial and
			// Guid.
			ReturnCode rc = ReturnCode.OK;
			object[] _paramToSend = null;
			byte[] _datasEncoded = null;

			try
			{
				MakeFrame_CMD_UNDO_V1(out _paramToSend, _serialNumber, _plItemGuid);
				ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
				rc = rcEncode;
				if (rc == ReturnCode.OK)
				{
					_datasEncoded = rcEncode.ReturnValue;
					this.m_LogicIpdp_Parent.EnqueueData
						(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
						"LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
					return ReturnCode.OK;
				}
				return rc;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Make the frame for the command CMD_PLAYLIST_UNDO to undo playlist item.
		/// </summary>
		/// <param name="_rParam">Return all parameters needed to perform the encoding of CMD_PLAYLIST_UNDO</param>        
		/// <param name="_serialNumber">Serial Number</param>
		/// <param name="_playlistItemGuid">Guid of Playlist item</param>
		private void MakeFrame_CMD_UNDO_V1(	out object[] _rParam, 
											uint _serialNumber,
											Guid _playlistItemGuid)
		{
			int ll_Dec = 0;
            // 3 header slots plus serial and Guid gives 5.
            _rParam = new object[5];
			try
			{
				_rParam[ll_Dec] = IPDP_CLIENT_PLAYLIST_COMMAND;
				_rParam[ll_Dec + 1] = m_LogicIpdp_Parent.GetNextTicket();
				_rParam[ll_Dec + 2] = (byte)IPDP_COMMAND.CMD_PLAYLIST_UNDO;

				_rParam[ll_Dec + 3] = _serialNumber;
				_rParam[ll_Dec + 4] = _playlistItemGuid;
			}
			catch (Exception _exception)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
			}
		}

		/// <summary>
		/// Redo the playlist to revision N+1
		/// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
		/// </summary>
		/// <param name="_MachineID">Machine ID in the RDB</param>
		/// <param name="_ApplicationID">System id from which data are sent</param>
		/// <param name="_serialNumber">Serial number of the playlist</param>
		/// <param name="_plItemGuid">Guid of play list item</param>
		/// <returns>Returns OK if no problem</returns>
		public ReturnCode Redo(	uint _MachineID, 
								LogicSocketStaticType _ApplicationID,
								uint _serialNumber,
								Guid _plItemGuid	)
		{
			// Redo uses the same frame shape as undo and differs only in the subcommand byte.
			ReturnCode rc = ReturnCode.OK;
			object[] _paramToSend = null;
			byte[] _datasEncoded = null;

			try
			{
				MakeFrame_CMD_REDO_V1(out _paramToSend, _serialNumber, _plItemGuid);
				ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
				rc = rcEncode;
				if (rc == ReturnCode.OK)
				{
					_datasEncoded = rcEncode.ReturnValue;
					this.m_LogicIpdp_Parent.EnqueueData
						(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
						"LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
					return ReturnCode.OK;
				}
				return rc;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Make the frame for the command CMD_PLAYLIST_REDO to redo playlist item.
		/// </summary>
		/// <param name="_rParam">Return all parameters needed to perform the encoding of CMD_PLAYLIST_REDO</param>        
		/// <param name="_serialNumber">Serial Number</param>
		/// <param name="_playlistItemGuid">Guid of Playlist item</param>
		private void MakeFrame_CMD_REDO_V1(	out object[] _rParam, 
											uint _serialNumber,
											Guid _playlistItemGuid)
		{
			int ll_Dec = 0;
            // 3 header slots plus serial and Guid gives 5.
            _rParam = new object[5];
			try
			{
				_rParam[ll_Dec] = IPDP_CLIENT_PLAYLIST_COMMAND;
				_rParam[ll_Dec + 1] = m_LogicIpdp_Parent.GetNextTicket();
				_rParam[ll_Dec + 2] = (byte)IPDP_COMMAND.CMD_PLAYLIST_REDO;

				_rParam[ll_Dec + 3] = _serialNumber;
				_rParam[ll_Dec + 4] = _playlistItemGuid;
			}
			catch (Exception _exception)
			{
				TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
			}
		}
		//END undo/redo 3614

        /// <summary>
        /// Import playlist xml files.
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">
        /// Machine ID in the RDB.
        /// </param>
        /// <param name="_ApplicationID">
        /// Application that use IPDP : LSM, RM, DC, GC.
        /// The LogicIPDP will perform a translation the value of this parameter, in order to use the corresponding
        /// socket and perform the right ipdp process.
        /// </param>
        /// <param name="_filePath">
        /// Path of the playlist xml file to import.
        /// </param>
        /// <param name="_destPath">
        /// Path for each playlist description file.
        /// </param>
        /// <param name="_Ticket">
        /// Ticket.
        /// </param>
        /// <returns>
        /// Returns OK if no problem.
        /// </returns>
        public ReturnCode ImportPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, 
			String _filePath, String _destPath, out UInt32 _Ticket)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // Import takes no timestamp, and the two paths are sent in the order file, then
                // destination.
                MakeFrame_CMD_PLAYLIST_IMPORT(out _paramToSend, _filePath, _destPath);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    _Ticket = (uint)_paramToSend[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return rc;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_PLAYLIST_IMPORT to import playlist xml file.
        /// </summary>
        /// <param name="_rParam">
        /// Return all parameters needed to perform the encoding of CMD_PLAYLIST_IMPORT.
        /// </param>
        /// <param name="_filePath">
        /// Path of the playlist xml file to import.
        /// </param>
        /// <param name="_destPath">
        /// Path for each playlist description file.
        /// </param>
        private void MakeFrame_CMD_PLAYLIST_IMPORT(out object[] _rParam, String _filePath, String _destPath)
        {
            int ll_Dec = 0;
            // 3 header slots plus two path strings gives 5. This builder has no try block, so its
            // exceptions reach the caller's catch.
            _rParam = new object[5];
            _rParam[ll_Dec] = IPDP_CLIENT_PLAYLIST_COMMAND;
            _rParam[ll_Dec + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[ll_Dec + 2] = (byte)IPDP_COMMAND.CMD_PLAYLIST_IMPORT;
            _rParam[ll_Dec + 3] = _filePath;
            _rParam[ll_Dec + 4] = _destPath;
        }

        /// <summary>
        /// Initilialize statemachine for client playlist
        /// <para> ==> THE DATAS ARE SENT TO THE IPDP SERVER <==</para>
        /// </summary>
        /// <param name="_MachineID">Machine ID in the RDB</param>
        /// <param name="_ApplicationID">System id from which data are sent</param>
        /// <param name="_serialNumber">Serial number of the playlist</param>
        /// <param name="_plItemGuid">Guid of play list item</param>
        /// <returns>Returns OK if no problem</returns>
        public ReturnCode InitStateMachine(	uint _MachineID, 
															LogicSocketStaticType _ApplicationID,
															uint _serialNumber,
															Guid _plItemGuid)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] _paramToSend = null;
            byte[] _datasEncoded = null;

            try
            {
                // The init command returns no ticket. Its reply echoes the serial and Guid, like
                // undo and redo.
                MakeFrame_CMD_INIT_STATE_MACHINE_V1(out _paramToSend, _serialNumber, _plItemGuid);
                ReturnCodeGeneric<byte[]> rcEncode = Encode(false, _paramToSend);
                rc = rcEncode;
                if (rc == ReturnCode.OK)
                {
                    _datasEncoded = rcEncode.ReturnValue;
                    this.m_LogicIpdp_Parent.EnqueueData
                        (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                        "LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _datasEncoded));
                    return ReturnCode.OK;
                }
                return rc;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make the frame for the command CMD_PLAYLIST_INIT_STATE_MACHINE to initilialize statemachine for client playlist
        /// </summary>
        /// <param name="_rParam">Return all parameters needed to perform the encoding of CMD_PLAYLIST_INIT_STATE_MACHINE</param>        
        /// <param name="_serialNumber">Serial Number</param>
        /// <param name="_playlistItemGuid">Guid of playlist item</param>
        private void MakeFrame_CMD_INIT_STATE_MACHINE_V1(out object[] _rParam, uint _serialNumber, Guid _playlistItemGuid)
        {
            int ll_Dec = 0;
            // 3 header slots plus serial and Guid gives 5.
            _rParam = new object[5];
            try
            {
                _rParam[ll_Dec] = IPDP_CLIENT_PLAYLIST_COMMAND;
                _rParam[ll_Dec + 1] = m_LogicIpdp_Parent.GetNextTicket();
                _rParam[ll_Dec + 2] = (byte)IPDP_COMMAND.CMD_PLAYLIST_INIT_STATE_MACHINE;

                _rParam[ll_Dec + 3] = _serialNumber;
                _rParam[ll_Dec + 4] = _playlistItemGuid;
            }
            catch (Exception _exception)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
            }
        }
    }
}
