/*
 * Builds playlist request frames for one remote peer, sends them through the parent, and turns
 * that peer's replies into events. Every command shares command byte 34 and is told apart by a sub
 * command byte. Each public command has two overloads: a short one that passes a null timestamp to
 * the full one. The full overload fills an object array in a private MakeFrame method, encodes it
 * with the inherited Encode, queues the bytes on the parent and returns the ticket taken from the
 * frame. DataReceived picks a decode layout by sub command, then raises DataReceived or
 * DataReceivedError on the shared MulticamPlaylistCommandStatic.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>Multicam playlist commands</summary>
    [Serializable]
    class MulticamPlaylistCommand : IpdpEncoder, ILogicMulticamPlaylistCommand
    {
        #region Variables Privates

        /// <summary>
        /// Parent shared by every command: each MakeFrame method draws a ticket from it through
        /// GetNextTicket, and each command puts its encoded buffer on one of its outgoing queues.
        /// The same object is also given to the base encoder constructor.
        /// </summary>
        ILogicIpdpStaticPrivate m_LogicIpdp_Parent;        

        #endregion Variables Privates

        #region Construction

        /// <summary>constructor of class MulticamPlaylistCommand</summary>
        /// <param name="LogicIpdp_Parent"></param>
        public MulticamPlaylistCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // Stored after base(...) has run. A null parent would make GetNextTicket throw inside
            // each command's try block, so every command would return NOT_OK with ticket 0.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #endregion Construction

        #region Inherited Methods 

        /// <summary>Decode a DataBuffer</summary>
        /// <param name="_CDataBufferIn"></param>
        /// <returns>True if the data buffer has been forwarded</returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with a null payload. Every case below replaces it, and the default case
            // changes only the code, so the payload stays null there.
            ReturnCodeGeneric<object[]> l_ReturnCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            // Stays null when no case matches. It is replaced later by a one-element array when
            // the error event is raised, so subscribers never get a null payload from the error
            // path.
            object[] l_Out = null;

            // If nobody is listening, no need to decode
            if (!LogicStaticInternal.Instance.MulticamPlaylistCommandStatic.IsSomeoneListeningDataReceived()) return true;

            // Treat answer
            switch (_CDataBufferIn.Commande)
            {
                // The case values match the sub command bytes that the MakeFrame methods below
                // write into slot 2, so reply 1 answers GetAllPlaylist. Every case calls the
                // inherited Decode with the same four leading arguments and changes only the type
                // list. Decode returns the decoded values as ReturnValue, in the same order as
                // that list. Here the list is a single Int16, so l_Out holds one element.
                case 1:     // Get all playlists
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_Int16);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // The reply to GetOnePlaylist is decoded as an LSM serial number followed by an
                // Ipdp_aint value, so l_Out[0] is the serial number and l_Out[1] is the Ipdp_aint
                // value.
                case 2:     // Get playlist info
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum,  Ipdp_aint);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Remove aux track and clear playlist have the same reply layout: a serial number
                // and a UInt16. Subscribers tell them apart only by Commande, which is copied into
                // the event data below.
                case 13:    // Remove aux track
                case 14:    // Clear playlist
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, Ipdp_UInt16);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Modify and create share a layout: a serial number, then one playlist item
                // described by an IpdpType built from Ipdp_XTBasedPlaylistItem and the constants
                // shown. l_Out has two entries.
                case 7:     // Modify playlist
                case 16:    // Create playlist
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_XTBasedPlaylistItem, -1, 1));
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Insert and append share a four-entry layout: serial number, UInt16, UInt32, then
                // one playlist element. This matches the number of fields both requests send after
                // the serial number.
                case 8:     // Insert element
                case 17:    // Append element
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, Ipdp_UInt16, Ipdp_UInt32, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_XTBasedPlaylistElem, -1, 1));
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Modify element and modify all elements decode a serial number, a UInt16 and an
                // element. Unlike the insert and append layout, there is no UInt32 between the
                // UInt16 and the element.
                case 9:     // Modify element
                case 18:    // Modify all elements
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, Ipdp_UInt16, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_XTBasedPlaylistElem, -1, 1));
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Remove elements decodes a UInt16 followed by two UInt32 values. The order is the
                // same as the playlist number, first element and last element that
                // RemoveElemPlaylist sends.
                case 10:    // Remove elements
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, Ipdp_UInt16, Ipdp_UInt32, Ipdp_UInt32);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Move elements has the longest layout: serial number, UInt16, four UInt32 values
                // and a trailing UInt16. The order is the same as the first, last, before and
                // internal loop values and the run count that MoveElemPlaylist puts into its
                // frame.
                case 11:    // Move elements
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, Ipdp_UInt16, Ipdp_UInt32, Ipdp_UInt32, Ipdp_UInt32, Ipdp_UInt32, Ipdp_UInt16);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Modify aux track ends with an Ipdp_IDLSMEx value, the same kind of clip id that
                // ModifyAuxTrackPlaylist sends in its last slot.
                case 12:    // Modify aux track
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, Ipdp_UInt16, Ipdp_IDLSMEx);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Copy playlist decodes two UInt16 values and a byte, in the order of
                // CopyPlaylist's source, destination and merge arguments.
                case 15:    // Copy playlist
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, Ipdp_UInt16, Ipdp_UInt16, Ipdp_byte);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Stop notify carries only the serial number, so a successful decode gives l_Out a
                // single element.
                case 6:     // Stop notify event playlist
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Add internal loop decodes its second value as Int16, and the request sends that
                // field as UInt16. Then come two UInt32 values and a UInt16.
                case 48:    // Add internal loop
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, Ipdp_Int16, Ipdp_UInt32, Ipdp_UInt32, Ipdp_UInt16);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Update internal loop decodes Int16, one UInt32 and a UInt16. That is one UInt32
                // fewer than add, matching the single loop id that UpdateLoop sends.
                case 49:    // Update internal loop
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, Ipdp_Int16, Ipdp_UInt32, Ipdp_UInt16);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Remove internal loop stops after the Int16 and one UInt32.
                case 50:    // Remove internal loop
                    l_ReturnCode = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn, Ipdp_LsmSerialNum, Ipdp_Int16, Ipdp_UInt32);
                    l_Out = l_ReturnCode.ReturnValue;
                    break;

                // Any Commande without a case skips decoding. The code becomes
                // IPDP_UNKNOWN_REPLY_TYPE, so the success event cannot fire and only the error
                // event can.
                default:
                    l_ReturnCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Raise Event 
            if (LogicStaticInternal.Instance.MulticamPlaylistCommandStatic.IsSomeoneListeningDataReceived() && (ReturnCode)l_ReturnCode == ReturnCode.OK)
            {
                // The success event needs a subscriber at this moment and an OK code. Its event
                // data holds Commande, message info built from the incoming buffer's machine id,
                // converted application id, timestamp flag and value, and ticket, and the decoded
                // l_Out. A caller can match the ticket to the one a command method returned.
                LogicStaticInternal.Instance.MulticamPlaylistCommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), l_Out));
                // True means a success event was raised. The early return at the top also returns
                // true when nobody is subscribed and nothing is decoded.
                return true;
            }

            // Raise Error Event
            if (LogicStaticInternal.Instance.MulticamPlaylistCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // For the error event, the payload becomes a one-element array holding the
                // ReturnCodeGeneric itself. Error subscribers read the failure code from l_Out[0],
                // not from decoded values.
                l_Out = new object[] { l_ReturnCode };
                // The message info is built exactly as for the success event, so error subscribers
                // can also match the ticket of the failed reply.
                LogicStaticInternal.Instance.MulticamPlaylistCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), l_Out));
            }

            // False whenever no success event was raised. This happens both when an error event
            // was raised and when nobody listens for errors.
            return false;
        }   
        #endregion Inherited Methods

        #region Commands

        /// <summary>This command is sent to AVSPd to request all the playlists
        /// </summary>  
        public ReturnCode GetAllPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, short _PLNbr, out uint _Ticket)
        {
            // Passes a null timestamp, so MakeFrame allocates no timestamp slot and leaves the
            // extended header bit clear in the sub command.
            return GetAllPlaylist(_MachineID, _ApplicationID, null, _PLNbr, out _Ticket);
        }
  
        /// <summary>This command is sent to AVSPd to request all the playlists
        /// </summary>  
        public ReturnCode GetAllPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, short _PLNbr, out uint _Ticket)
        {
            // l_return takes only the status part of the encoder result through the implicit
            // conversion below. l_Data receives the bytes only once that status is OK.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;
            
            // Every failure inside this block, whether in frame building, encoding or queuing,
            // ends in the catch. That returns NOT_OK with ticket 0, so the out parameter is
            // assigned on every path.
            try
            {
                // Make frame
                MakeFrame_CMD_GET_PLAYLISTS_DB_V1(out l_Param, _TimeStamp, _PLNbr);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The conversion keeps only the status of the ReturnCodeGeneric. ReturnValue is
                // read only on the OK branch.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    // The encoded bytes are wrapped with the machine id and converted application
                    // id so the parent can route them. EnqueueData is the parent's entry point for
                    // most commands in this class.
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket is read back from slot 1, the value GetNextTicket placed there.
                    // The cast unboxes, so the value must be boxed as a uint, or the cast throws
                    // and the catch returns NOT_OK after the buffer has already been queued.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // On an encode failure nothing is queued and the caller sees ticket 0, although
                // MakeFrame has already drawn a ticket from the parent.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_GET_PLAYLISTS_DB_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, short _PLNbr)
        {
            // i counts the extra timestamp slot. It stays 0 without a timestamp and becomes 1 with
            // one, shifting every later field up by one index.
            int i = 0;

            // Four slots (command, ticket, sub command, playlist number), or five when a timestamp
            // is added after the sub command.
            if (_TimeStamp != null)
                _rParam = new object[5];
            else
                _rParam = new object[4];

            // Slot 0 always holds command byte 34 and slot 1 the ticket. Both are written before i
            // can change, so they never move.
            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 1 is the value that DataReceived decodes in case 1.
            _rParam[i + 2] = (byte)1;                                               // Sub command
            if (_TimeStamp != null)
            {
                // With a timestamp, the high bit marks the extended header: 1 | 0x80 = 0x81 (129).
                // Unboxing with (byte) works because the slot was stored as a byte on the line
                // above. Every sub command in this class is below 0x80, so the OR leaves the low
                // seven bits intact.
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                // After the timestamp is placed at slot 3, i++ moves the playlist number from slot
                // 3 to slot 4, the last of the five slots.
                i++;
            }

            // The short is reinterpreted as UInt16, so -1 is sent as 65535, while the reply in
            // case 1 is decoded as Int16.
            _rParam[i + 3] = (UInt16)_PLNbr;
        }

        /// <summary>This command is sent to AVSPd to request one playlist
        /// </summary>  
        public ReturnCode GetOnePlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, int _PLNbr, out uint _Ticket)
        {
            // The short overload passes null, but the frame builder below takes no timestamp, so
            // both overloads produce the same frame.
            return GetOnePlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _PLNbr, out _Ticket);
        }

        /// <summary>This command is sent to AVSPd to request one playlist
        /// </summary>  
        public ReturnCode GetOnePlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, int _PLNbr, out uint _Ticket)
        {
            // Same flow as GetAllPlaylist: build, encode, queue on the parent, return the ticket
            // from slot 1, or return ticket 0 on failure.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_GET_PLAYLIST_INFO_DB_V1(out l_Param, _LsmSerialNum, _PLNbr);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // Only the status of the encoder result is kept here. The byte array is taken from
                // ReturnValue on the OK branch.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // Reads the ticket that MakeFrame_CMD_GET_PLAYLIST_INFO_DB_V1 stored in slot
                    // 1. It lets a caller match the case 2 reply in DataReceived.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Nothing is queued when encoding fails. The caller gets ticket 0 and the
                // encoder's own code, not NOT_OK.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_GET_PLAYLIST_INFO_DB_V1(out object[] _rParam, IDALsmSerialNum _LsmSerialNum, int _PLNbr)
        {
            // i is never incremented in this builder, so every index below is fixed.
            int i = 0;

            // Always exactly five slots. No extended header bit is set and no timestamp slot
            // exists, whatever the caller passed.
            _rParam = new object[5];
            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket
            // Sub command 2, the value that DataReceived decodes in case 2.
            _rParam[i + 2] = (byte)2;                                               // Sub command
            _rParam[i + 3] = 1;                                                     // LSM id
            // The playlist number is boxed as int. This differs from GetAllPlaylist, which boxes
            // its number as UInt16.
            _rParam[i + 4] = (int)_PLNbr;                                           // Playlist number
        }

        ///<summary> This command is used to stop the event notification of a playlist.
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode StopNotifyEventPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            // Forwards with a null timestamp, so the resulting frame has four slots.
            return StopNotifyEventPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, out _Ticket);
        }

        ///<summary> This command is used to stop the event notification of a playlist.
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode StopNotifyEventPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            // Same flow as the other commands: frame, encode, EnqueueData, then return the ticket
            // read from slot 1.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_STOP_NOTIFY_EVENT_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The implicit conversion keeps the encoder's status. Any non-OK value is returned
                // to the caller unchanged below.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The unboxing cast relies on the ticket in slot 1 being boxed as a uint.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Encode failure: nothing is queued and the ticket is reported as 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_STOP_NOTIFY_EVENT_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum)
        {
            // i shifts only the serial number slot, since that is the single field after the
            // optional timestamp.
            int i = 0;

            // Four slots without a timestamp, five with one.
            if(_TimeStamp != null)
                _rParam = new object[5];
            else
                _rParam = new object[4];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket
            
            // Sub command 6, which DataReceived decodes in case 6 as a lone serial number.
            _rParam[i + 2] = (byte)6;                                               // Sub command
            if (_TimeStamp != null)
            {
                // With a timestamp: 6 | 0x80 = 0x86 (134).
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Without a timestamp the serial number sits in slot 3. With one it sits in slot 4.
            _rParam[i + 3] = _LsmSerialNum;                                         // LSM id
        }

        ///<summary> This command is sent to AVSPd
        /// Send the modified playlist to the MCC
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode ModifyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo, out uint _Ticket)
        {
            // Forwards with a null timestamp, so the frame has five slots.
            return ModifyPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistInfo, out _Ticket);
        }

        ///<summary> This command is sent to AVSPd
        /// Send the modified playlist to the MCC
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode ModifyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo, out uint _Ticket)
        {
            // The full overload sets the playlist's CodageStyle before framing, then follows the
            // usual encode and queue flow.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                _playlistInfo.CodageStyle = DACodageStyle.ipdp; // special case
                // The CodageStyle assignment just above changes the caller's playlist object, and
                // it keeps the ipdp style after return. It is set before the object goes into the
                // frame and is encoded. A null _playlistInfo throws there, before any ticket is
                // drawn, and the catch returns NOT_OK with ticket 0.
                MakeFrame_CMD_MODIFY_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistInfo);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // Only the status of the encoder result is kept. The encoded bytes are taken on
                // the OK branch.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // Returns the ticket stored in slot 1 by MakeFrame_CMD_MODIFY_PLAYLIST_V1. It
                    // identifies the case 7 reply.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // On an encode failure no buffer is queued, although the playlist object has
                // already been switched to the ipdp style.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_MODIFY_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo)
        {
            // i moves the serial number and the playlist object up by one when a timestamp is
            // present.
            int i = 0;

            // Five slots without a timestamp. The sixth holds the timestamp after the sub command.
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 7: with the extended header bit it becomes 0x87 (135).
            _rParam[i + 2] = (byte)7;                                               // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // The serial number and the whole playlist object take the last two slots. The
            // playlist is passed as an object for Encode to serialize.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistInfo;
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode InsertElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlBefore, IDAXTBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            // Forwards with a null timestamp, producing a seven-slot frame.
            return InsertElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPlBefore, _elemPLData, out _Ticket);
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode InsertElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlBefore, IDAXTBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            // Follows the shared flow, but queues through DataBufferOutArray, not EnqueueData.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                _elemPLData.CodageStyle = DACodageStyle.ipdp; // special case
                // The element's CodageStyle is set to ipdp just above, which changes the caller's
                // object. A null element throws before any ticket is drawn and the method returns
                // NOT_OK with ticket 0.
                MakeFrame_CMD_INSERT_ELEM_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _elemPlBefore, _elemPLData);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    // Most commands in this class call EnqueueData. This one pushes straight onto
                    // the parent's DataBufferOutArray and passes an extra true to
                    // CreateIInfraDataBufferOut.
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data, true));
                    // The ticket from slot 1 is returned only after the buffer has been queued.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Encoding failed, so nothing was queued and the caller gets ticket 0 with the
                // encoder's code.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_INSERT_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlBefore, IDAXTBasedPlaylistElem _elemPLData)
        {
            // i shifts the four trailing fields when a timestamp is present.
            int i = 0;

            // Seven slots without a timestamp (command, ticket, sub command, serial number,
            // playlist number, before element, element), eight with one.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 8: with a timestamp 8 | 0x80 = 0x88 (136).
            _rParam[i + 2] = (byte)8;                                               // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Field order is serial number, playlist number, the uint element id to insert before,
            // then the element object. This matches the serial, UInt16, UInt32 and element layout
            // of decode case 8.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _elemPlBefore;
            _rParam[i + 6] = _elemPLData;          
        }

        ///<summary> This command is used to replace an event in the LMT playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode ModifyElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            // Forwards with a null timestamp, so the frame has six slots.
            return ModifyElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPLData, out _Ticket);
        }

        ///<summary> This command is used to replace an event in the LMT playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode ModifyElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            // Sets the element's CodageStyle, builds and encodes the frame, then queues it
            // directly on DataBufferOutArray.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                _elemPLData.CodageStyle = DACodageStyle.ipdp; // special case
                // The element's CodageStyle is set to ipdp just above, and the caller's object
                // keeps that value. A null element ends in the catch as NOT_OK before any ticket
                // is drawn.
                MakeFrame_CMD_MODIFY_ELEM_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _elemPLData);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    // Queued directly on the parent's DataBufferOutArray, like InsertElemPlaylist,
                    // but without the extra true argument.
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket returned here identifies the case 9 reply.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // No buffer is queued when encoding fails. The ticket is reported as 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_MODIFY_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData)
        {
            // i shifts the three trailing fields when a timestamp is present.
            int i = 0;

            // Six slots, or seven with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[7];
            else
                _rParam = new object[6];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 9: with the extended header bit it is 0x89 (137).
            _rParam[i + 2] = (byte)9;                                               // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Serial number, playlist number, then the replacement element. No position field is
            // sent, so the element object itself has to identify which entry it replaces.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _elemPLData;
        }

        ///<summary> This command is used to replace all the events in a playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode modifyAllElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return modifyAllElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPLData, out _Ticket);
        }

        ///<summary> This command is used to modify all the events of a playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode modifyAllElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            // Sets CodageStyle on the element, then uses the standard EnqueueData flow.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                _elemPLData.CodageStyle = DACodageStyle.ipdp; // special case
                // The element's CodageStyle is set to ipdp just above, which changes the caller's
                // object before it is framed. A null element ends as NOT_OK with ticket 0 and no
                // ticket is drawn.
                MakeFrame_CMD_MODIFY_ALL_ELEM_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _elemPLData);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The encoder status is converted here. A non-OK status is passed back to the
                // caller unchanged.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 18 reply, which DataReceived decodes with the
                    // same layout as case 9.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Encode failure: nothing queued, ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_MODIFY_ALL_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAXTBasedPlaylistElem _elemPLData)
        {
            // i shifts the serial number, playlist number and element when a timestamp is present.
            int i = 0;

            // The same slot count as MakeFrame_CMD_MODIFY_ELEM_PLAYLIST_V1: six, or seven with a
            // timestamp.
            if (_TimeStamp != null)
                _rParam = new object[7];
            else
                _rParam = new object[6];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 18, which is the only difference from the single-element modify frame.
            // With a timestamp it becomes 0x92 (146).
            _rParam[i + 2] = (byte)18;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // A single element object is sent even though this command acts on all elements of the
            // playlist.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _elemPLData;
        }

        ///<summary> This command is used to remove an element or several elements 
        /// from the LMT playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode RemoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlFirst, uint _elemPlLast, out uint _Ticket)
        {
            // Forwards with a null timestamp, so the frame has seven slots.
            return RemoveElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPlFirst, _elemPlLast, out _Ticket);
        }

        ///<summary> This command is used to remove an element or several elements 
        /// from the LMT playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode RemoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlFirst, uint _elemPlLast, out uint _Ticket)
        {
            // Builds a range-removal frame and queues it directly on DataBufferOutArray.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_REMOVE_ELEM_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _elemPlFirst, _elemPlLast);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The implicit conversion keeps only the status of the encode result.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    // Like ModifyElemPlaylist, this goes straight onto DataBufferOutArray without
                    // passing through EnqueueData.
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket from slot 1 identifies the case 10 reply.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // On failure nothing is queued and ticket 0 is returned.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_REMOVE_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlFirst, uint _elemPlLast)
        {
            // i shifts the four trailing fields when a timestamp is present.
            int i = 0;

            // Seven slots, or eight when a timestamp follows the sub command.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 10: with a timestamp, 10 | 0x80 = 0x8A (138).
            _rParam[i + 2] = (byte)10;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            // First and last element ids are sent as given, as two uint values. Nothing here
            // checks that the first is not after the last.
            _rParam[i + 5] = _elemPlFirst;
            _rParam[i + 6] = _elemPlLast;
        }

        ///<summary> This command is used to move an event or several events in the LMT playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode MoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlFirst, uint _elemPlLast, uint _elemPlBefore, uint _idInternalLoop, UInt16 _nbRunLoop, out uint _Ticket)
        {
            // Forwards with a null timestamp, producing a ten-slot frame.
            return MoveElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPlFirst, _elemPlLast, _elemPlBefore, _idInternalLoop, _nbRunLoop, out _Ticket);
        }

        ///<summary> This command is used to move an event or several events in the LMT playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode MoveElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlFirst, uint _elemPlLast, uint _elemPlBefore, uint _idInternalLoop, UInt16 _nbRunLoop, out uint _Ticket)
        {
            // The largest request in this class, sent through the standard EnqueueData flow.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_MOVE_ELEM_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _elemPlFirst, _elemPlLast, _elemPlBefore, _idInternalLoop, _nbRunLoop);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // Only the status of the encoder result is kept here.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 11 reply.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Encode failure: nothing queued, ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_MOVE_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlFirst, uint _elemPlLast, uint _elemPlBefore, uint _idInternalLoop, UInt16 _nbRunLoop)
        {
            // i shifts all seven trailing fields when a timestamp is present.
            int i = 0;

            // Ten slots, or eleven with a timestamp, the most of any frame here.
            if (_TimeStamp != null)
                _rParam = new object[11];
            else
                _rParam = new object[10];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 11: with the extended header bit it becomes 0x8B (139).
            _rParam[i + 2] = (byte)11;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // The range is given by first and last. Before names the target position, and the
            // internal loop id and run count (UInt16) follow. With a timestamp, i = 1 puts the run
            // count in slot 10, the last of eleven.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _elemPlFirst;
            _rParam[i + 6] = _elemPlLast;
            _rParam[i + 7] = _elemPlBefore;
            _rParam[i + 8] = _idInternalLoop;
            _rParam[i + 9] = _nbRunLoop;
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode ModifyAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAIDLSMEx _LsmClipID, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return ModifyAuxTrackPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _LsmClipID, out _Ticket);
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode ModifyAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAIDLSMEx _LsmClipID, out uint _Ticket)
        {
            // Standard flow: frame, encode, EnqueueData, ticket from slot 1.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_MODIFY_AUXTRACK_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _LsmClipID);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The encoder status is taken here. ReturnValue is read only when it is OK.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 12 reply.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // No buffer is queued on failure and the ticket is 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_MODIFY_AUXTRACK_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, IDAIDLSMEx _LsmClipID)
        {
            // i shifts the serial number, playlist number and clip id when a timestamp is present.
            int i = 0;

            // Six slots, or seven with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[7];
            else
                _rParam = new object[6];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 12: with a timestamp it becomes 0x8C (140).
            _rParam[i + 2] = (byte)12;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            // The IDAIDLSMEx clip id goes last, matching the Ipdp_IDLSMEx entry at the end of
            // decode case 12.
            _rParam[i + 5] = _LsmClipID;
        }

        ///<summary> This command is used to remove the AUXTRACK selected.
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode RemoveAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, out uint _Ticket)
        {
            // Forwards with a null timestamp, so the frame has five slots.
            return RemoveAuxTrackPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, out _Ticket);
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode RemoveAuxTrackPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, out uint _Ticket)
        {
            // Standard flow, queued through EnqueueData.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_REMOVE_AUXTRACK_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // Only the status is kept from the encode result.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 13 reply.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Encode failure leaves the queue untouched and reports ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_REMOVE_AUXTRACK_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum)
        {
            // i shifts the serial number and playlist number when a timestamp is present.
            int i = 0;

            // Five slots, or six with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 13: with the extended header bit it is 0x8D (141).
            _rParam[i + 2] = (byte)13;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Only a serial number and a playlist number are sent. No clip id is needed to remove
            // the aux track.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
        }

        ///<summary> This command is used to remove all the events in a playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode ClearPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return ClearPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, out _Ticket);
        }

        ///<summary> This command is used to remove all the events in a playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode ClearPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, out uint _Ticket)
        {
            // Standard flow, queued through EnqueueData.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_CLEAR_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The encoder status is converted here. A non-OK status is returned unchanged.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 14 reply, which is decoded with the same
                    // layout as case 13.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Nothing is queued on failure and the ticket is 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_CLEAR_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum)
        {
            // i shifts the two trailing fields when a timestamp is present.
            int i = 0;

            // Five or six slots, the same shape as the remove aux track frame.
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 14 is the only difference from
            // MakeFrame_CMD_REMOVE_AUXTRACK_PLAYLIST_V1. With a timestamp it becomes 0x8E (142).
            _rParam[i + 2] = (byte)14;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Serial number, then the playlist to empty.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
        }

        ///<summary> This command is used to copy or aggregate a playlist into another playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode CopyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _PlaylistSource, UInt16 _PlaylistDest, byte _Merge, out uint _Ticket)
        {
            // Forwards with a null timestamp, producing seven slots.
            return CopyPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _PlaylistSource, _PlaylistDest, _Merge, out _Ticket);
        }

        ///<summary> This command is used to copy or aggregate a playlist into another playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode CopyPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _PlaylistSource, UInt16 _PlaylistDest, byte _Merge, out uint _Ticket)
        {
            // Standard flow, queued through EnqueueData.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_COPY_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _PlaylistSource, _PlaylistDest, _Merge);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // Only the status part of the encode result is kept.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 15 reply.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Encode failure: no buffer queued, ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_COPY_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _PlaylistSource, UInt16 _PlaylistDest, byte _Merge)
        {
            // i shifts the four trailing fields when a timestamp is present.
            int i = 0;

            // Seven slots, or eight with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 15: with a timestamp it becomes 0x8F (143).
            _rParam[i + 2] = (byte)15;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Source playlist, destination playlist and the merge byte follow the serial number.
            // The merge value keeps its byte type, matching the Ipdp_byte at the end of decode
            // case 15.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _PlaylistSource;
            _rParam[i + 5] = _PlaylistDest;
            _rParam[i + 6] = _Merge;
        }

        ///<summary> This command is used to create a playlist.
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode CreatePlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return CreatePlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistInfo, out _Ticket);
        }

        ///<summary> This command is used to create a playlist.
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode CreatePlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo, out uint _Ticket)
        {
            // The same sequence as ModifyPlaylist with a different sub command: set CodageStyle,
            // build, encode, queue through EnqueueData.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                _playlistInfo.CodageStyle = DACodageStyle.ipdp;  // special case
                // The CodageStyle assignment just above changes the caller's playlist object. If
                // _playlistInfo is null it throws before MakeFrame, so no ticket is drawn and
                // NOT_OK is returned.
                MakeFrame_CMD_CREATE_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistInfo);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The encoder status is converted here.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 16 reply, which has the same layout as case
                    // 7.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // No buffer queued, ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_CREATE_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, IDAXTBasedPlaylist _playlistInfo)
        {
            // i shifts the serial number and the playlist object when a timestamp is present.
            int i = 0;

            // Five slots, or six with a timestamp, the same shape as the modify playlist frame.
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 16: with a timestamp it becomes 0x90 (144).
            _rParam[i + 2] = (byte)16;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Serial number, then the whole playlist object to create.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistInfo;
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode appendElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlBefore, IDAXTBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return appendElemPlaylist(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemPlBefore, _elemPLData, out _Ticket);
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode appendElemPlaylist(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlBefore, IDAXTBasedPlaylistElem _elemPLData, out uint _Ticket)
        {
            // The same steps as InsertElemPlaylist, but queued through EnqueueData, not
            // DataBufferOutArray.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                _elemPLData.CodageStyle = DACodageStyle.ipdp;  // special case
                // The element's CodageStyle is set to ipdp just above, and the caller's object
                // keeps it. A null element fails before any ticket is drawn.
                MakeFrame_CMD_APPEND_ELEM_PLAYLIST_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _elemPlBefore, _elemPLData);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // Only the status is kept from the encode result.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 17 reply, which is decoded like case 8.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Encode failure: nothing queued, ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_APPEND_ELEM_PLAYLIST_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _elemPlBefore, IDAXTBasedPlaylistElem _elemPLData)
        {
            // i shifts the four trailing fields when a timestamp is present.
            int i = 0;

            // Seven or eight slots, the same shape as the insert frame.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 17: with the extended header bit it becomes 0x91 (145).
            _rParam[i + 2] = (byte)17;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // The slot order is identical to insert. The _elemPlBefore value is still sent, as the
            // UInt32 that decode case 17 expects.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _elemPlBefore;
            _rParam[i + 6] = _elemPLData;
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode insertTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return insertTagElem(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemNum, _tag, out _Ticket);
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode insertTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out uint _Ticket)
        {
            // Builds a tag frame and queues it directly on DataBufferOutArray. Unlike the element
            // commands, no CodageStyle is set on the tag.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_INSERT_TAG_ELEM_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _elemNum, _tag);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The implicit conversion keeps only the status.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    // Queued directly on the parent's DataBufferOutArray, without passing through
                    // EnqueueData.
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket from slot 1 is returned to the caller.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // No buffer queued on failure, ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_INSERT_TAG_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag)
        {
            // i shifts the four trailing fields when a timestamp is present.
            int i = 0;

            // Seven slots, or eight with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[i + 0] = (byte)34;                                              // Command

            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 20: with a timestamp it becomes 0x94 (148).
            _rParam[i + 2] = (byte)20;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Serial number, playlist number, the element number boxed as int, then the tag
            // object.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _elemNum;
            _rParam[i + 6] = _tag;
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode modifyTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return modifyTagElem(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemNum, _tag, out _Ticket);
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode modifyTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out uint _Ticket)
        {
            // The same frame shape as insertTagElem with sub command 21, also queued directly on
            // DataBufferOutArray.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_MODIFY_TAG_ELEM_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _elemNum, _tag);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The status of the encode result is kept.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    // Pushed straight onto DataBufferOutArray, like insertTagElem.
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket read from slot 1 is returned.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Encode failure: nothing queued, ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_MODIFY_TAG_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag)
        {
            // i shifts the four trailing fields when a timestamp is present.
            int i = 0;

            // Seven or eight slots, identical in shape to the insert tag frame.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 21: with the extended header bit it is 0x95 (149).
            _rParam[i + 2] = (byte)21;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Serial number, playlist number, element number as int, then the tag object to
            // modify.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _elemNum;
            _rParam[i + 6] = _tag;
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode removeTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return removeTagElem(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _elemNum, _tag, out _Ticket);
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode removeTagElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag, out uint _Ticket)
        {
            // The third tag command. Unlike insert and modify tag, it queues through EnqueueData.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_REMOVE_TAG_ELEM_V1(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _elemNum, _tag);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // Only the status is kept.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    // Goes through EnqueueData, not DataBufferOutArray, unlike the other two tag
                    // commands.
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket from slot 1 is returned.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // No buffer queued on failure, ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_REMOVE_TAG_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, int _elemNum, IDAXTBasedPlaylistTag _tag)
        {
            // i shifts the four trailing fields when a timestamp is present.
            int i = 0;

            // Seven or eight slots, the same shape as the other tag frames.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 22: with a timestamp it becomes 0x96 (150).
            _rParam[i + 2] = (byte)22;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // The whole tag object is sent along with the element number, even for removal.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _elemNum;
            _rParam[i + 6] = _tag;
        }

        ///<summary> This command is sent to AVSPd .
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode makeClipOnline(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, byte _Mode, int _UserId, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return makeClipOnline(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _Mode, _UserId, out _Ticket);
        }

        ///<summary> This command is sent to AVSPd
        ///</summary>    
        /// <returns>ReturnCode</returns>
        public ReturnCode makeClipOnline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, byte _Mode, int _UserId, out uint _Ticket)
        {
            // Standard flow: frame, encode, EnqueueData, ticket from slot 1.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_MAKE_CLIP_ONLINE(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _Mode, _UserId);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The encoder status is converted here.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket is returned to the caller.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Nothing is queued on failure and the ticket is 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_MAKE_CLIP_ONLINE(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, byte _Mode, int _UserId)
        {
            // i shifts the four trailing fields when a timestamp is present.
            int i = 0;

            // Seven slots, or eight with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 23: with the extended header bit it becomes 0x97 (151).
            _rParam[i + 2] = (byte)23;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Serial number, playlist number, the mode byte and the user id boxed as int. The
            // encoder receives these exact boxed types.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _Mode;
            _rParam[i + 6] = _UserId;
        }

        ///<summary> This command is used to make play loop in the LMT playlist.
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode AddLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _idFirstElemInLoop, uint _idLastElemInLoop, UInt16 _nbRunLoop, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return AddLoop(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _idFirstElemInLoop, _idLastElemInLoop, _nbRunLoop, out _Ticket);
        }

        ///<summary> This command is used to make play loop in the LMT playlist.
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode AddLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _idFirstElemInLoop, uint _idLastElemInLoop, UInt16 _nbRunLoop, out uint _Ticket)
        {
            // Standard flow, queued through EnqueueData.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_PLAYLIST_ADD_INTERNAL_LOOP(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _idFirstElemInLoop, _idLastElemInLoop, _nbRunLoop);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // Only the status of the encode result is kept.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 48 reply.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Encode failure: no buffer queued, ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_PLAYLIST_ADD_INTERNAL_LOOP(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _idFirstElemInLoop, uint _idLastElemInLoop, UInt16 _nbRunLoop)
        {
            // i shifts the five trailing fields when a timestamp is present.
            int i = 0;

            // Eight slots, or nine with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 48 = 0x30. With the extended header bit it becomes 0xB0 (176), still a
            // valid byte for Convert.ToByte.
            _rParam[i + 2] = (byte)48;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // The playlist number is sent as UInt16 (decode case 48 reads it back as Int16),
            // followed by the first and last element ids of the loop and its run count.
            _rParam[i + 3] = _LsmSerialNum;
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _idFirstElemInLoop;
            _rParam[i + 6] = _idLastElemInLoop;
            _rParam[i + 7] = _nbRunLoop;
        }

        ///<summary> This command is used to change the number of repetition of a loop. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode UpdateLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _idInternalLoop, UInt16 _nbRunLoop, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return UpdateLoop(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _idInternalLoop, _nbRunLoop, out _Ticket);
        }

        ///<summary> This command is used to change the number of repetition of a loop. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode UpdateLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _idInternalLoop, UInt16 _nbRunLoop, out uint _Ticket)
        {
            // Standard flow, queued through EnqueueData.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_PLAYLIST_UPDATE_INTERNAL_LOOP(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _idInternalLoop, _nbRunLoop);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // The encoder status is converted here.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 49 reply.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Nothing is queued on failure and the ticket is 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_PLAYLIST_UPDATE_INTERNAL_LOOP(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _idInternalLoop, UInt16 _nbRunLoop)
        {
            // i shifts the serial number, playlist number, loop id and run count when a timestamp
            // is present.
            int i = 0;

            // Seven slots, or eight with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 49: with a timestamp it becomes 0xB1 (177).
            _rParam[i + 2] = (byte)49;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }            _rParam[i + 3] = _LsmSerialNum;
            // The serial number assignment shares the closing-brace line above, so it still runs
            // after i has been adjusted. The slot order is serial number, playlist number, loop
            // id, new run count.
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _idInternalLoop;
            _rParam[i + 6] = _nbRunLoop;
        }

        ///<summary> This command is used to remove a play loop in the LMT playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode RemoveLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _idInternalLoop, out uint _Ticket)
        {
            // Forwards with a null timestamp.
            return RemoveLoop(_MachineID, _ApplicationID, null, _LsmSerialNum, _playlistNum, _idInternalLoop, out _Ticket);
        }

        ///<summary> This command is used to remove a play loop in the LMT playlist. 
        ///</summary>    
        /// <returns>ReturnCode</returns>. 
        public ReturnCode RemoveLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _idInternalLoop, out uint _Ticket)
        {
            // Standard flow, queued through EnqueueData.
            ReturnCode l_return = ReturnCode.OK;
            object[] l_Param = null;
            byte[] l_Data = null;

            try
            {
                // Make frame
                MakeFrame_CMD_PLAYLIST_REMOVE_INTERNAL_LOOP(out l_Param, _TimeStamp, _LsmSerialNum, _playlistNum, _idInternalLoop);

                // encode
                ReturnCodeGeneric<byte[]> l_Encode = Encode(false, l_Param);
                // Only the status is kept.
                l_return = l_Encode;

                if (l_return == ReturnCode.OK)
                {
                    l_Data = l_Encode.ReturnValue;

                    // Enqueue
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), l_Data));
                    // The ticket identifies the case 50 reply.
                    _Ticket = (uint)l_Param[1];
                    return ReturnCode.OK;
                }

                // Encode failure: nothing queued, ticket 0.
                _Ticket = 0;
                return l_return;
            }
            catch (Exception) { _Ticket = 0; return ReturnCode.NOT_OK; }
        }

        /// <summary>Make frame</summary>
        private void MakeFrame_CMD_PLAYLIST_REMOVE_INTERNAL_LOOP(out object[] _rParam, ILogicTimeStamp _TimeStamp, IDALsmSerialNum _LsmSerialNum, UInt16 _playlistNum, uint _idInternalLoop)
        {
            // i shifts the three trailing fields when a timestamp is present.
            int i = 0;

            // Six slots, or seven with a timestamp.
            if (_TimeStamp != null)
                _rParam = new object[7];
            else
                _rParam = new object[6];

            _rParam[i + 0] = (byte)34;                                              // Command
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();									// Ticket

            // Sub command 50: with the extended header bit it becomes 0xB2 (178).
            _rParam[i + 2] = (byte)50;                                              // Sub command
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte(((byte)_rParam[i + 2]) | 0x80);    // Extended header
                _rParam[i + 3] = _TimeStamp;
                i++;
            }            _rParam[i + 3] = _LsmSerialNum;
            // As in the update frame, the serial number is written on the brace line above.
            // Playlist number and loop id follow, and no run count is needed for removal.
            _rParam[i + 4] = _playlistNum;
            _rParam[i + 5] = _idInternalLoop;
        }
        #endregion Commands
    }
}
