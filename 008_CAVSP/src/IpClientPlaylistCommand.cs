using System;
using System.Collections.Generic;
using Log;

namespace CAVSP
{
    /// <summary>
    /// This class builds outgoing playlist command frames in family 67 and decodes incoming
    /// playlist notifications, raising static events with the decoded values.
    /// </summary>
    [Serializable()]
    public class IpClientPlaylistCommand : AVSPEncoder
    {
        #region attributs
        /// <summary>
        /// The family number is placed in slot 0 of every frame built by this class.
        /// </summary>
        public const byte FAMILLE_NUM = 67;

        /// <summary>
        /// The command numbers fit in seven bits, because bit 0x80 of the command byte is reserved
        /// as the timestamp flag.
        /// </summary>
        public const byte CMD_MODIFY_PLAYLIST_V1 = 1;
        public const byte CMD_INSERT_ELEM_PLAYLIST_V1 = 2;
        public const byte CMD_MODIFY_ELEM_PLAYLIST_V1 = 3;
        public const byte CMD_REMOVE_ELEM_PLAYLIST_V1 = 4;
        public const byte CMD_MOVE_ELEM_PLAYLIST_V1 = 5;
        public const byte CMD_MODIFY_AUXTRACK_PLAYLIST_V1 = 6;
        public const byte CMD_REMOVE_AUXTRACK_PLAYLIST_V1 = 7;
        public const byte CMD_CLEAR_PLAYLIST_V1 = 8;
        public const byte CMD_COPY_PLAYLIST_V1 = 9;
        public const byte CMD_CREATE_PLAYLIST_V1 = 10;
        public const byte CMD_INSERT_TAG_ELEM_V1 = 11;
        public const byte CMD_MODIFY_TAG_ELEM_V1 = 12;
        public const byte CMD_REMOVE_TAG_ELEM_V1 = 13;
        public const byte CMD_MAKE_ONLINE_V1 = 14;
        public const byte CMD_APPEND_ELEM_PLAYLIST_V1 = 15;
        public const byte CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1 = 16;
        public const byte CMD_PL_OFFLINE_UPDATED_V1 = 17;
        public const byte CMD_PL_OFFLINE_DELETED_V1 = 18;
        public const byte CMD_PL_ELEM_UPDATED_V1 = 19;
        public const byte CMD_PLAYLIST_ADD_INTERNAL_LOOP = 20;
        public const byte CMD_PLAYLIST_UPDATE_INTERNAL_LOOP = 21;
        public const byte CMD_PLAYLIST_REMOVE_INTERNAL_LOOP = 22;
        public const byte CMD_PLAYLIST_MODIFY_ALL_ELEM_V1 = 23;
        public const byte CMD_PLAYLIST_IMPORT = 29;

        /// <summary>
        /// This lock guards handler registration only. Raising the events in DataReceived does not
        /// take it.
        /// </summary>
        public static object s_ObjectLock = new object();

        public static event EventHandler Event_DataReceived
        {
            add
            {
                // Adding and removing handlers are serialized on a shared static lock, because the
                // events are static and shared by every instance.
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived += value;
                }
            }

            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived -= value;
                }
            }
        }

        public static event EventHandler Event_DataReceivedError
        {
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError += value;
                }
            }

            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError -= value;
                }
            }
        }

        /// <summary>
        /// These backing events are static, so a handler registered once receives notifications
        /// decoded by any instance of this class.
        /// </summary>
        private static event EventHandler eEvent_DataReceived;

        private static event EventHandler eEvent_DataReceivedError;

        private CAVSP m_CAVSP_Parent = null;
        #endregion
        #region methodes

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="CAVSP_Parent">instance of CAVSP</param>
        public IpClientPlaylistCommand(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            // The parent provides the ticket counter and the outgoing queue used by every send
            // method.
            this.m_CAVSP_Parent = CAVSP_Parent;
        }

        #region DataReceived
        /// <summary>
        /// This method returns true when the frame was decoded and delivered, or when nobody is
        /// listening. It returns false for unknown or undecodable frames.
        /// </summary>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default

            object[] param = null;

            // With no subscriber, the frame is acknowledged as handled without being decoded, and
            // no error event is raised even if the frame is malformed.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Each case lists the field types in wire order for that notification. The decoded
            // values arrive in param in the same order and are passed to subscribers unchanged.
            switch (_CDataBufferIn.Commande)
            {
                case CMD_REMOVE_AUXTRACK_PLAYLIST_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_UInt32);
                    }
                    break;
                case CMD_CLEAR_PLAYLIST_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_UInt32, AVSP_Boolean);
                    }
                    break;
                case CMD_MODIFY_PLAYLIST_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_UInt32, AVSP_PlayListIpCLIENT);
                    }
                    break;
                case CMD_INSERT_ELEM_PLAYLIST_V1:
                // Insert and append notifications share one layout, so subscribers receive the
                // same parameter shape for both commands.
                case CMD_APPEND_ELEM_PLAYLIST_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_UInt32,
                                                                                        new AVSPType(AVSPEncoderType.AVSP_PlaylistElem, -1, (int)IpdDataObject.CodageStyle.FrameC),
                                                                                        AVSP_Int32,
                                                                                        AVSP_Int32,
                                                                                        AVSP_byte,
                                                                                        AVSP_Int32,
                                                                                        new AVSPType(AVSPEncoderType.AVSP_PlaylistTagList, -1, (int)IpdDataObject.CodageStyle.FrameC));
                    }
                    break;
                case CMD_MODIFY_ELEM_PLAYLIST_V1:
                // Single-element and all-element modifications are decoded with the same layout.
                case CMD_PLAYLIST_MODIFY_ALL_ELEM_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_UInt32,
                                                                                        new AVSPType(AVSPEncoderType.AVSP_PlaylistElem, -1, (int)IpdDataObject.CodageStyle.FrameC));
                    }
                    break;
                case CMD_REMOVE_ELEM_PLAYLIST_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_UInt32,
                                                                                        AVSP_UInt32,
                                                                                        AVSP_UInt32);
                    }
                    break;
                case CMD_MOVE_ELEM_PLAYLIST_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_UInt32,
                                                                                        AVSP_UInt32,
                                                                                        AVSP_UInt32,
                                                                                        AVSP_UInt32,
                                                                                        AVSP_Int32,
                                                                                        AVSP_Int32,
                                                                                        AVSP_UInt32,
                                                                                        AVSP_UInt16);
                    }
                    break;
                case CMD_MODIFY_AUXTRACK_PLAYLIST_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_UInt32, AVSP_IDLSMEx);
                    }
                    break;
                case CMD_COPY_PLAYLIST_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_UInt32, AVSP_UInt32, AVSP_byte);
                    }
                    break;
                case CMD_CREATE_PLAYLIST_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_LsmSerialNum, AVSP_PlayListIpCLIENT, AVSP_Int32);
                    }
                    break;
                case CMD_MAKE_ONLINE_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_Int32,
                                                                                        AVSP_PlayListIpCLIENT,
                                                                                        AVSP_Int32,
                                                                                        AVSP_LsmSerialNum,
                                                                                        AVSP_Int32,
                                                                                        AVSP_Int32,
                                                                                        AVSP_Boolean,
                                                                                        AVSP_byte,
                                                                                        AVSP_UInt32);
                    }
                    break;

                case CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_CRemoveElems);
                    }
                    break;

                // The offline updated and deleted notifications both carry only the playlist id.
                case CMD_PL_OFFLINE_UPDATED_V1:
                case CMD_PL_OFFLINE_DELETED_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_Int32);
                    }
                    break;

                case CMD_INSERT_TAG_ELEM_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_Int32,
                                                                                    new AVSPType(AVSPEncoderType.AVSP_PlaylistTag));
                    }
                    break;
                case CMD_MODIFY_TAG_ELEM_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_Int32,
                                                                                    new AVSPType(AVSPEncoderType.AVSP_PlaylistTag));
                    }
                    break;
                case CMD_REMOVE_TAG_ELEM_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_Int32,
                                                                                    new AVSPType(AVSPEncoderType.AVSP_PlaylistTag));
                    }
                    break;
                case CMD_PL_ELEM_UPDATED_V1:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_Int32);
                    }
                    break;

                case CMD_PLAYLIST_ADD_INTERNAL_LOOP:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_UInt32, AVSP_UInt32, AVSP_UInt32, AVSP_UInt16);
                    }
                    break;
                case CMD_PLAYLIST_UPDATE_INTERNAL_LOOP:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_LsmSerialNum, AVSP_UInt32, AVSP_UInt32, AVSP_UInt16);
                    }
                    break;
                case CMD_PLAYLIST_REMOVE_INTERNAL_LOOP:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_LsmSerialNum, AVSP_UInt32, AVSP_UInt32);
                    }
                    break;
                case CMD_PLAYLIST_IMPORT:
                    {
                        returnCode = Decode(0, 0, 0, false, _CDataBufferIn, out param, AVSP_String, AVSP_String);
                    }
                    break;

                default:
                    // An unknown command byte is reported through the error event with
                    // UNKNOWN_REPLY_TYPE, and the method returns false.
                    returnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The success event is raised only when decoding succeeded. Otherwise the decoded
            // parameters are dropped and replaced by the return code alone.
            EventHandler dataReceivedHandler = eEvent_DataReceived;
            if (dataReceivedHandler != null && returnCode == TorvoLinReturnCode.General.Default.OK)
            {
                dataReceivedHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), param));
                return true;
            }
            else
            {
                EventHandler dataReceivedErrorHandler = eEvent_DataReceivedError;
                if (dataReceivedErrorHandler != null)
                {
                    // The error event carries a single-element array holding the failing return
                    // code, not any partial decode.
                    param = new object[] { returnCode };
                    dataReceivedErrorHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), param));
                }
            }
            return false;
        }
        #endregion DataReceived

        /// <summary>
        /// Modifies a playlist (name)
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        /// <returns>result of the operation</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistID, IpdDataObject.PlaylistItem _playlistInfo, out uint _Ticket)
        {
            // This overload sends the frame without a timestamp.
            return ModifyPlaylist(_MachineID, _ApplicationID, null, _playlistID, _playlistInfo, out _Ticket);
        }

        /// <summary>
        /// Modifies a playlist (name)
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        /// <returns>result of the operation</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, IpdDataObject.PlaylistItem _playlistInfo, out uint _Ticket)
        {
            // The send methods all follow the same pattern: prepare the payload coding, build the
            // parameter array, encode it, then enqueue. Nothing is queued unless the encode
            // returns OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                // The payload object is switched to FrameC coding before the frame is built. This
                // changes the caller's object, which stays in FrameC style after the call.
                _playlistInfo.CodageStyle = IpdDataObject.CodageStyle.FrameC;
                MakeFrame_CMD_MODIFY_PLAYLIST_V1(out param, _TimeStamp, _playlistID, _playlistInfo);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    // Slot 1 holds the ticket drawn in the frame builder, and it is read back only
                    // after a successful encode. On any failure path the ticket is reported as 0,
                    // so callers can use 0 to mean "nothing was queued".
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                // Any exception while building, encoding or enqueuing is reported as NOT_OK with
                // ticket 0, and the exception itself is not passed on.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>        
        private void MakeFrame_CMD_MODIFY_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, IpdDataObject.PlaylistItem _playlistInfo)
        {
            // Family number, ticket number, command number
            int idx = 0;

            if (_TimeStamp != null)
            {
                // The array is sized for the family, ticket and command header, the optional
                // timestamp, and two payload values: 6 with a timestamp, 5 without. If a field is
                // added, both sizes must grow by one, or the last assignment goes out of range.
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[idx] = FAMILLE_NUM;
            // Each frame draws a fresh ticket from the parent, so a ticket is used up even if
            // encoding later fails.
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_MODIFY_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                // Setting the high bit of the command byte marks the frame as carrying a
                // timestamp. For example, command 1 becomes 0x81 (129). All command numbers here
                // are below 0x80, so the flag never collides with a real command value.
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                // From here on, every later slot moves one place right, so the timestamp always
                // sits directly after the command byte. A frame with a timestamp is therefore laid
                // out as family, ticket, command|0x80, timestamp, then the payload.
                idx++;
            }

            _rParam[idx + 3] = _playlistID;
            _rParam[idx + 4] = _playlistInfo;
        }

        /// <summary>
        /// Inserts a new element in the playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        /// <returns>result of the operation</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistID, IpdDataObject.PlaylistElem _elemPLData, int _IDSQLDest, int _AppendGroupID, List<IpdDataObject.PlaylistTag> _Tags, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, int _UserID, out uint _Ticket)
        {
            return InsertElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLData, _IDSQLDest, _AppendGroupID, _Tags, _ActionRestoreForElemPlaylist, _UserID, out _Ticket);
        }

        /// <summary>
        /// Inserts a new element in the playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        /// <returns>result of the operation</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertElemPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, IpdDataObject.PlaylistElem _elemPLData, int _IDSQLDest, int _AppendGroupID, List<IpdDataObject.PlaylistTag> _Tags, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, int _UserID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                _elemPLData.CodageStyle = IpdDataObject.CodageStyle.FrameC;                
                // Every tag in the list is switched to FrameC coding along with the element. A
                // null list throws here, and the catch below turns that into NOT_OK with ticket 0.
                foreach (IpdDataObject.PlaylistTag tag in _Tags)
                    tag.CodageStyle = IpdDataObject.CodageStyle.FrameC;


                MakeFrame_CMD_INSERT_ELEM_PLAYLIST_V1(out param, _TimeStamp, _playlistID, _elemPLData, _IDSQLDest, _AppendGroupID, _ActionRestoreForElemPlaylist, _UserID, _Tags);
                if ((returnCode = Encode(false, param, out bufferOut)) ==  TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_INSERT_ELEM_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, IpdDataObject.PlaylistElem _elemPLData, int _IDSQLDest, int _AppendGroupID,
                                                                RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, int _UserID, List<IpdDataObject.PlaylistTag> _Tags)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                // The array holds the header plus seven payload values: 11 with a timestamp, 10
                // without. Payload order must match the field order the receiver decodes for this
                // command.
                _rParam = new object[11];
            }
            else
            {
                _rParam = new object[10];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_INSERT_ELEM_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _playlistID;
            _rParam[idx + 4] = _elemPLData;
            _rParam[idx + 5] = _IDSQLDest;
            _rParam[idx + 6] = _AppendGroupID;
            // The restore action goes on the wire as a single byte, matching the AVSP_byte field
            // decoded for this command. Enum values above 255 would be truncated.
            _rParam[idx + 7] = (byte)_ActionRestoreForElemPlaylist;
            _rParam[idx + 8] = _UserID;
            _rParam[idx + 9] = _Tags;
        }

        /// <summary>
        /// Modifies an element in the playlist 
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        /// <returns>result of the operation</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyElemPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistID, IpdDataObject.PlaylistElem _elemPLData, out uint _Ticket)
        {
            return ModifyElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLData, out _Ticket);
        }

        /// <summary>
        /// Modifies an element in the playlist 
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        /// <returns>result of the operation</returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyElemPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, IpdDataObject.PlaylistElem _elemPLData, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;
            try
            {
                _elemPLData.CodageStyle = IpdDataObject.CodageStyle.FrameC;

                MakeFrame_CMD_MODIFY_ELEM_PLAYLIST_V1(out param, _TimeStamp, _playlistID, _elemPLData);

                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_MODIFY_ELEM_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, IpdDataObject.PlaylistElem _elemPLData)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }

            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_MODIFY_ELEM_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }

            _rParam[idx + 3] = _playlistID;
            _rParam[idx + 4] = _elemPLData;
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode modifyAllElemPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistID, IpdDataObject.PlaylistElem _elemPLData, out uint _Ticket)
        {
            return modifyAllElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLData, out _Ticket);
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode modifyAllElemPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, IpdDataObject.PlaylistElem _elemPLData, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;
            try
            {
                _elemPLData.CodageStyle = IpdDataObject.CodageStyle.FrameC;

                MakeFrame_CMD_MODIFY_ALL_ELEM_PLAYLIST_V1(out param, _TimeStamp, _playlistID, _elemPLData);

                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_MODIFY_ALL_ELEM_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, IpdDataObject.PlaylistElem _elemPLData)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }

            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_PLAYLIST_MODIFY_ALL_ELEM_V1;

            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }

            _rParam[idx + 3] = _playlistID;
            _rParam[idx + 4] = _elemPLData;
        }

        #region RemoveElem
        /// <summary>
        /// Removes an element in a playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveElemPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, out uint _Ticket)
        {
            return RemoveElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLIDFirst, _elemPLIDLast, out _Ticket);
        }

        /// <summary>
        /// Removes an element in a playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveElemPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_REMOVE_ELEM_PLAYLIST_V1(out param, _TimeStamp, _playlistID, _elemPLIDFirst, _elemPLIDLast);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_REMOVE_ELEM_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_REMOVE_ELEM_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _playlistID;
            _rParam[idx + 4] = _elemPLIDFirst;
            _rParam[idx + 5] = _elemPLIDLast;
        }
        #endregion RemoveElem

        #region MoveElem
        /// <summary>
        /// Moves an element in a playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MoveElemPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, uint _elemPLIDInsert, int _IDSQLDest, int _AppendGroupID, uint _idInternalLoop, ushort _nbRunLoop, out uint _Ticket)
        {
            return MoveElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLIDFirst, _elemPLIDLast, _elemPLIDInsert, _IDSQLDest, _AppendGroupID, _idInternalLoop, _nbRunLoop, out _Ticket);
        }

        /// <summary>
        /// Moves an element in a playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MoveElemPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, uint _elemPLIDInsert, int _IDSQLDest, int _AppendGroupID, uint _idInternalLoop, ushort _nbRunLoop, out uint _Ticket)
        {
        	TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_MOVE_ELEM_PLAYLIST_V1(out param, _TimeStamp, _playlistID, _elemPLIDFirst, _elemPLIDLast, _elemPLIDInsert, _IDSQLDest, _AppendGroupID, _idInternalLoop, _nbRunLoop);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_MOVE_ELEM_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDFirst, uint _elemPLIDLast, uint _elemPLIDInsert, int _IDSQLDest, int _AppendGroupID, uint _idInternalLoop, ushort _nbRunLoop)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                // The array holds the header plus eight payload values: 12 with a timestamp, 11
                // without.
                _rParam = new object[12];
            }
            else
            {
                _rParam = new object[11];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_MOVE_ELEM_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _playlistID;
            _rParam[idx + 4] = _elemPLIDFirst;
            _rParam[idx + 5] = _elemPLIDLast;
            _rParam[idx + 6] = _elemPLIDInsert;
            // The two signed ids are cast to uint to match the AVSP_UInt32 fields of the move
            // frame. A negative value is sent as its two's-complement bit pattern, so -1 is sent
            // as 0xFFFFFFFF.
            _rParam[idx + 7] = (uint)_IDSQLDest;
            _rParam[idx + 8] = (uint)_AppendGroupID;
            _rParam[idx + 9] = _idInternalLoop;
            _rParam[idx + 10] = _nbRunLoop;
        }
        #endregion MoveElem

        /// <summary>
        /// Modifies a playlist Aux track
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyAuxTrackPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistID, IpdDataObject.IDLSMEx _LsmClipID, out uint _Ticket)
        {
            return ModifyAuxTrackPlaylist(_MachineID, _ApplicationID, null, _playlistID, _LsmClipID, out _Ticket);
        }

        /// <summary>
        /// Modifies a playlist Aux track
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ModifyAuxTrackPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, IpdDataObject.IDLSMEx _LsmClipID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_MODIFY_AUXTRACK_PLAYLIST_V1(out param, _TimeStamp, _playlistID, _LsmClipID);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_MODIFY_AUXTRACK_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, IpdDataObject.IDLSMEx _LsmClipID)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_MODIFY_AUXTRACK_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _playlistID;
            _rParam[idx + 4] = _LsmClipID;
        }

        /// <summary>
        /// Removes a playlist Aux track
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveAuxTrackPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistID, out uint _Ticket)
        {
            return RemoveAuxTrackPlaylist(_MachineID, _ApplicationID, null, _playlistID, out _Ticket);
        }

        /// <summary>
        /// Removes a playlist Aux track
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveAuxTrackPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_REMOVE_AUXTRACK_PLAYLIST_V1(out param, _TimeStamp, _playlistID);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_REMOVE_AUXTRACK_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_REMOVE_AUXTRACK_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            // The remove-aux-track frame carries only the playlist id after the header.
            _rParam[idx + 3] = _playlistID;
        }

        /// <summary>
        /// Clears a playlist (removes all the elements)
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistID, bool _KeepOfflineCopy, out uint _Ticket)
        {
            return ClearPlaylist(_MachineID, _ApplicationID, null, _playlistID, _KeepOfflineCopy, out _Ticket);
        }

        /// <summary>
        /// Clears a playlist (removes all the elements)
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, bool _KeepOfflineCopy, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_CLEAR_PLAYLIST_V1(out param, _TimeStamp, _playlistID, _KeepOfflineCopy);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_CLEAR_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, bool _KeepOfflineCopy)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_CLEAR_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _playlistID;
            // The flag is sent as the AVSP_Boolean that follows the playlist id in the clear
            // layout.
            _rParam[idx + 4] = _KeepOfflineCopy;
        }



        /// <summary>
        /// Copies a playlist in another fully or with a merge 
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CopyPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistIDSrc, uint _playlistIDDest, byte _merge, out uint _Ticket)
        {
            return CopyPlaylist(_MachineID, _ApplicationID, null, _playlistIDSrc, _playlistIDDest, _merge, out _Ticket);
        }

        /// <summary>
        /// Copies a playlist in another fully or with a merge 
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CopyPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistIDSrc, uint _playlistIDDest, byte _merge, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_COPY_PLAYLIST_V1(out param, _TimeStamp, _playlistIDSrc, _playlistIDDest, _merge);
                // The merge byte is passed through as given. Its meaning is left to the receiving
                // side.
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_COPY_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistIDSrc, uint _playlistIDDest, byte _merge)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_COPY_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _playlistIDSrc;
            _rParam[idx + 4] = _playlistIDDest;
            _rParam[idx + 5] = _merge;
        }

        /// <summary>
        /// Creates a new playlist  
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreatePlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.LsmSerialNum _LsmSerialNum, IpdDataObject.PlaylistItem _playlistInfo, int _UserID, out uint _Ticket)
        {
            return CreatePlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistInfo, _UserID, out _Ticket);
        }

        /// <summary>
        /// Creates a new playlist  
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreatePlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, IpdDataObject.LsmSerialNum _LsmSerialNum, IpdDataObject.PlaylistItem _playlistInfo, int _UserID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                // The playlist item is switched to FrameC coding before the frame is built, as in
                // the other methods that send playlist items.
                _playlistInfo.CodageStyle = IpdDataObject.CodageStyle.FrameC;

                MakeFrame_CMD_CREATE_PLAYLIST_V1(out param, _TimeStamp, _LsmSerialNum, _playlistInfo, _UserID);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_CREATE_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, IpdDataObject.LsmSerialNum _LsmSerialNum, IpdDataObject.PlaylistItem _playlistInfo, int _UserID)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_CREATE_PLAYLIST_V1;

            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }

            _rParam[idx + 3] = _LsmSerialNum;
            _rParam[idx + 4] = _playlistInfo;
            // The user id is the last field, matching the AVSP_Int32 that follows the playlist
            // item in the decoded layout.
            _rParam[idx + 5] = _UserID;

        }


        /// <summary>
        /// Make a request to import a playlist file in backoffice 
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ImportPlaylist(uint _MachineID, byte _ApplicationID, string _filePath, string _destPath, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_PLAYLIST_IMPORT(out param, _filePath, _destPath);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_PLAYLIST_IMPORT(out object[] _rParam, string _filePath, string _destPath)
        {
            // Family number, ticket number, command number
            int idx = 0;

            // The import frame never carries a timestamp, so the array is always exactly the
            // header plus two strings.
            _rParam = new object[5];

            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_PLAYLIST_IMPORT;
            _rParam[idx + 3] = _filePath;
            _rParam[idx + 4] = _destPath;
        }

        /// <summary>
        /// Move playlist from offline in online 
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeOnline(uint _MachineID, byte _ApplicationID, int _IPPlaylistID, IpdDataObject.PlaylistItem _PlaylistInfo, int _typeOperation, IpdDataObject.LsmSerialNum _LsmSerialNum, int _userID, int _OriginalMovePlaylistID, bool _mustDeleteOriginalPlaylist, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, uint _srcMachineID, out uint _Ticket)
        {
            return makeOnline(_MachineID, _ApplicationID, null, _IPPlaylistID, _PlaylistInfo, _typeOperation, _LsmSerialNum, _userID, _OriginalMovePlaylistID, _mustDeleteOriginalPlaylist, _ActionRestoreForElemPlaylist, _srcMachineID, out _Ticket);
        }


        /// <summary>
        /// Move playlist from offline in online 
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode makeOnline(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, int _IPPlaylistID, IpdDataObject.PlaylistItem _PlaylistInfo, int _typeOperation, IpdDataObject.LsmSerialNum _LsmSerialNum, int _userID, int _OriginalMovePlaylistID, bool _mustDeleteOriginalPlaylist, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, uint _srcMachineID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                // The playlist info is set to FrameC coding before it is placed in the frame.
                _PlaylistInfo.CodageStyle = IpdDataObject.CodageStyle.FrameC;

                MakeFrame_CMD_MAKE_ONLINE_V1(out param, _TimeStamp, _IPPlaylistID, _PlaylistInfo, _typeOperation, _LsmSerialNum, _userID, _OriginalMovePlaylistID, _mustDeleteOriginalPlaylist, _ActionRestoreForElemPlaylist, _srcMachineID);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_MAKE_ONLINE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, int _IPPlaylistID, IpdDataObject.PlaylistItem _PlaylistInfo, int _typeOperation, IpdDataObject.LsmSerialNum _LsmSerialNum, int _userID,
                                                    int _OriginalMovePlaylistID, bool _mustDeleteOriginalPlaylist, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, uint _SrcMachineID)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                // The array holds the header plus nine payload values: 13 with a timestamp, 12
                // without.
                _rParam = new object[13];
            }
            else
            {
                _rParam = new object[12];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_MAKE_ONLINE_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _IPPlaylistID;
            _rParam[idx + 4] = _PlaylistInfo;
            _rParam[idx + 5] = _typeOperation;
            _rParam[idx + 6] = _LsmSerialNum;
            _rParam[idx + 7] = _userID;
            _rParam[idx + 8] = _OriginalMovePlaylistID;
            _rParam[idx + 9] = _mustDeleteOriginalPlaylist;
            // The restore action is sent as one byte, matching the AVSP_byte field decoded for
            // this command.
            _rParam[idx + 10] = (byte)_ActionRestoreForElemPlaylist;
            _rParam[idx + 11] = _SrcMachineID;
        }

        /// <summary>
        /// Make a request to update an offline playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode playlistOfflineUpdated(uint _MachineID, byte _ApplicationID, int _IPPlaylistID)
        {
            return playlistOfflineUpdated(_MachineID, _ApplicationID, null, _IPPlaylistID);
        }

        /// <summary>
        /// Make a request to update an offline playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode playlistOfflineUpdated(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, int _IPPlaylistID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_PLOFFLINE_UPDATED_V1(out param, _TimeStamp, _IPPlaylistID);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut)); return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return returnCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_PLOFFLINE_UPDATED_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, int _IPPlaylistID)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_PL_OFFLINE_UPDATED_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            // The frame carries only the playlist id after the header.
            _rParam[idx + 3] = _IPPlaylistID;
        }


        /// <summary>
        /// Make a request to delete an offline playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode playlistOfflinedeleted(uint _MachineID, byte _ApplicationID, int _IPPlaylistID)
        {
            return playlistOfflinedeleted(_MachineID, _ApplicationID, null, _IPPlaylistID);
        }

        /// <summary>
        /// Make a request to delete an offline playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode playlistOfflinedeleted(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, int _IPPlaylistID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_PLOFFLINE_DELETED_V1(out param, _TimeStamp, _IPPlaylistID);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    // As with the offline-updated request, no ticket is returned here.
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return returnCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_PLOFFLINE_DELETED_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, int _IPPlaylistID)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_PL_OFFLINE_DELETED_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            // The frame carries only the playlist id after the header.
            _rParam[idx + 3] = _IPPlaylistID;
        }

        /// <summary>
        /// Append an element to a playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode appendElemPlaylist(uint _MachineID, byte _ApplicationID, uint _playlistID, uint _elemPLIDInsert, IpdDataObject.PlaylistElem _elemPLData, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, out uint _Ticket)
        {
            return appendElemPlaylist(_MachineID, _ApplicationID, null, _playlistID, _elemPLIDInsert, _elemPLData, _ActionRestoreForElemPlaylist, out _Ticket);
        }

        /// <summary>
        /// Append an element to a playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode appendElemPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDInsert, IpdDataObject.PlaylistElem _elemPLData, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                // The element is set to FrameC coding before it is placed in the frame.
                _elemPLData.CodageStyle = IpdDataObject.CodageStyle.FrameC;

                MakeFrame_CMD_APPEND_ELEM_PLAYLIST_V1(out param, _TimeStamp, _playlistID, _elemPLIDInsert, _elemPLData, _ActionRestoreForElemPlaylist);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_APPEND_ELEM_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistID, uint _elemPLIDInsert, IpdDataObject.PlaylistElem _elemPLData, RenlaNix.CIPRemoteConstants.ActionRestoreForElemPlaylist _ActionRestoreForElemPlaylist)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_APPEND_ELEM_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _playlistID;
            _rParam[idx + 4] = _elemPLIDInsert;
            _rParam[idx + 5] = _elemPLData;
            // The restore action is narrowed to one byte here as well.
            _rParam[idx + 6] = (byte)_ActionRestoreForElemPlaylist;
        }

        /// <summary>
        /// remove a range of elements to a playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode removeRangeElemPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.RemoveElems _cRemoveElems, out uint _Ticket)
        {
            // This overload forwards a null timestamp, so the frame is sent with the plain command
            // byte.
            return removeRangeElemPlaylist(_MachineID, _ApplicationID, null, _cRemoveElems, out _Ticket);
        }

        /// <summary>
        /// remove a range of elements to a playlist
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        private TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode removeRangeElemPlaylist(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, IpdDataObject.RemoveElems _cRemoveElems, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1(out param, _TimeStamp, _cRemoveElems);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, IpdDataObject.RemoveElems _cRemoveElems)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_REMOVE_RANGE_ELEM_PLAYLIST_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            // The whole range description travels as one value, matching the single
            // AVSP_CRemoveElems field decoded for this command.
            _rParam[idx + 3] = _cRemoveElems;
        }

        /// <summary>
        /// Insert a tag associated to a playlist's element
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode insertTagElem(uint _MachineID, byte _ApplicationID, int _elemIdSql, IpdDataObject.PlaylistTag _tag, out uint _Ticket)
        {
            return insertTagElem(_MachineID, _ApplicationID, null, _elemIdSql, _tag, out _Ticket);
        }

        /// <summary>
        /// Insert a tag associated to a playlist's element
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode insertTagElem(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, int _elemIdSql, IpdDataObject.PlaylistTag _tag, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                // The tag is set to FrameC coding before it is placed in the frame.
                _tag.CodageStyle = IpdDataObject.CodageStyle.FrameC;

                MakeFrame_CMD_INSERT_TAG_ELEM_V1(out param, _TimeStamp, _elemIdSql, _tag);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_INSERT_TAG_ELEM_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, int _elemIdSql, IpdDataObject.PlaylistTag _tag)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_INSERT_TAG_ELEM_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _elemIdSql;
            _rParam[idx + 4] = _tag;
        }

        /// <summary>
        /// Modify a tag associated to a playlist's element
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode modifyTagElem(uint _MachineID, byte _ApplicationID, int _elemIdSql, IpdDataObject.PlaylistTag _tag, out uint _Ticket)
        {
            return modifyTagElem(_MachineID, _ApplicationID, null, _elemIdSql, _tag, out _Ticket);
        }

        /// <summary>
        /// Modify a tag associated to a playlist's element
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode modifyTagElem(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, int _elemIdSql, IpdDataObject.PlaylistTag _tag, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                // The tag is set to FrameC coding before it is placed in the frame.
                _tag.CodageStyle = IpdDataObject.CodageStyle.FrameC;

                MakeFrame_CMD_MODIFY_TAG_ELEM_V1(out param, _TimeStamp, _elemIdSql, _tag);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_MODIFY_TAG_ELEM_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, int _elemIdSql, IpdDataObject.PlaylistTag _tag)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_MODIFY_TAG_ELEM_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _elemIdSql;
            _rParam[idx + 4] = _tag;
        }

        /// <summary>
        /// Remove a tag associated to a playlist's element
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode removeTagElem(uint _MachineID, byte _ApplicationID, int _elemIdSql, IpdDataObject.PlaylistTag _tag, out uint _Ticket)
        {
            return removeTagElem(_MachineID, _ApplicationID, null, _elemIdSql, _tag, out _Ticket);
        }

        /// <summary>
        /// Remove a tag associated to a playlist's element
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode removeTagElem(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, int _elemIdSql, IpdDataObject.PlaylistTag _tag, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                // The tag is set to FrameC coding before it is placed in the frame.
                _tag.CodageStyle = IpdDataObject.CodageStyle.FrameC;

                MakeFrame_CMD_REMOVE_TAG_ELEM_V1(out param, _TimeStamp, _elemIdSql, _tag);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_REMOVE_TAG_ELEM_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, int _elemIdSql, IpdDataObject.PlaylistTag _tag)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_REMOVE_TAG_ELEM_V1;
            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }
            _rParam[idx + 3] = _elemIdSql;
            _rParam[idx + 4] = _tag;
        }



        #region Interne Loop

        /// <summary>
        /// Ajoute une boucle interne au playlist.
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AddLoop(uint _MachineID, byte _ApplicationID, uint _playlistNum, uint _idFirstElemInLoop, uint _idLastElemInLoop, UInt16 _nbRunLoop, out uint _Ticket)
        {
            return AddLoop(_MachineID, _ApplicationID, null, _playlistNum, _idFirstElemInLoop, _idLastElemInLoop, _nbRunLoop, out _Ticket);
        }


        /// <summary>
        /// Ajoute une boucle interne au playlist.
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AddLoop(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, uint _playlistNum, uint _idFirstElemInLoop, uint _idLastElemInLoop, UInt16 _nbRunLoop, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_PLAYLIST_ADD_INTERNAL_LOOP(out param, _TimeStamp, _playlistNum, _idFirstElemInLoop, _idLastElemInLoop, _nbRunLoop);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_PLAYLIST_ADD_INTERNAL_LOOP(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, uint _playlistNum, uint _idFirstElemInLoop, uint _idLastElemInLoop, ushort _nbRunLoop)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_PLAYLIST_ADD_INTERNAL_LOOP;

            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }

            _rParam[idx + 3] = _playlistNum;
            _rParam[idx + 4] = _idFirstElemInLoop;
            _rParam[idx + 5] = _idLastElemInLoop;
            // The run count is a ushort, matching the AVSP_UInt16 that ends the loop frame, so it
            // is limited to 0 to 65535.
            _rParam[idx + 6] = _nbRunLoop;
        }

        /// <summary>
        /// Update une boucle interne au playlist.
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateLoop(uint _MachineID, byte _ApplicationID, IpdDataObject.LsmSerialNum _LsmSerialNum, uint _playlistNum, uint _idInternalLoop, UInt16 _nbRunLoop, out uint _Ticket)
        {
            return UpdateLoop(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _idInternalLoop, _nbRunLoop, out _Ticket);
        }


        /// <summary>
        /// Update une boucle interne au playlist.
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateLoop(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, IpdDataObject.LsmSerialNum _LsmSerialNum, uint _playlistNum, uint _idInternalLoop, UInt16 _nbRunLoop, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_PLAYLIST_UPDATE_INTERNAL_LOOP(out param, _TimeStamp, _LsmSerialNum, _playlistNum, _idInternalLoop, _nbRunLoop);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_PLAYLIST_UPDATE_INTERNAL_LOOP(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, IpdDataObject.LsmSerialNum _LsmSerialNum, uint _playlistNum, uint _idInternalLoop, ushort _nbRunLoop)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_PLAYLIST_UPDATE_INTERNAL_LOOP;

            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }

            _rParam[idx + 3] = _LsmSerialNum;
            _rParam[idx + 4] = _playlistNum;
            _rParam[idx + 5] = _idInternalLoop;
            // The run count is limited to 16 bits, as in the add-loop frame.
            _rParam[idx + 6] = _nbRunLoop;
        }

        /// <summary>
        /// supprime une boucle interne du playlist.
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveLoop(uint _MachineID, byte _ApplicationID, IpdDataObject.LsmSerialNum _LsmSerialNum, uint _playlistNum, uint _idInternalLoop, out uint _Ticket)
        {
            return RemoveLoop(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _idInternalLoop, out _Ticket);
        }


        /// <summary>
        /// supprime une boucle interne du playlist.
        /// </summary>
        /// <param name="_MachineID">id of the machine to which the command must be sent</param>
        /// <param name="_ApplicationID">id of the application to which the command must be sent</param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RemoveLoop(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, IpdDataObject.LsmSerialNum _LsmSerialNum, uint _playlistNum, uint _idInternalLoop, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = TorvoLinReturnCode.General.Default.OK; // return OK by default
            object[] param = null;

            byte[] bufferOut = null;

            try
            {
                MakeFrame_CMD_PLAYLIST_REMOVE_INTERNAL_LOOP(out param, _TimeStamp, _LsmSerialNum, _playlistNum, _idInternalLoop);
                if ((returnCode = Encode(false, param, out bufferOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // creation of the frame and enqueuing
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, bufferOut));
                    _Ticket = (uint)param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return returnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Make a frame for the command 
        /// </summary>
        /// <param name="_Param">Returned parameters</param>
        /// <param name="command">playlist command</param>
        private void MakeFrame_CMD_PLAYLIST_REMOVE_INTERNAL_LOOP(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp,
                                                                        IpdDataObject.LsmSerialNum _LsmSerialNum, uint _playlistNum,
                                                                        uint _idInternalLoop)
        {
            // Family number, ticket number, command number
            int idx = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[idx] = FAMILLE_NUM;
            _rParam[idx + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[idx + 2] = CMD_PLAYLIST_REMOVE_INTERNAL_LOOP;

            if (_TimeStamp != null)
            {
                _rParam[idx + 2] = Convert.ToByte((byte)_rParam[idx + 2] | 0x80);
                _rParam[idx + 3] = _TimeStamp;
                idx++;
            }

            _rParam[idx + 3] = _LsmSerialNum;
            _rParam[idx + 4] = _playlistNum;
            // The remove-loop frame ends after the loop id and has no run count.
            _rParam[idx + 5] = _idInternalLoop;
        }
        #endregion Interne Loop
        #endregion methodes
    }

}
