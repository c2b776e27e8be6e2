/*
 * Converts playlist notifications between in-memory values and the byte frames of this protocol
 * family, in both directions. On receipt, DataReceived masks the command byte and decodes the
 * payload against the field-type list for that code. It then raises a data event or an error event
 * through the shared LogicStaticInternal notifier. To send, each public method calls one private
 * MakeFrame_ builder, which lays out CMD_IP_NOTIFY, the event's own code and the payload in an
 * object array; Encode turns that into bytes and the parent queues them for one machine and
 * application, or with no destination for a broadcast. Each builder writes its payload in the same
 * order DataReceived decodes for that code, so the two must change together.
 */
using System;
using TORBETOR.IPDirector;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Encode, Decode, the Ipdp_ field-type descriptors and ConvertSocketStaticType are not
    /// declared here and come from IpdpEncoder. The parent passed to the constructor goes to the
    /// base and is also kept here, because every send method queues its frame through it.
    /// </summary>
    [Serializable]
    internal class IpClientPlaylistNotify : IpdpEncoder, ILogicIpClientPlaylistNotify
    {
        // Command codes of this family (values as in the older CAVSP part 008; codes it lacks follow its last one).
        internal static class EN_AVSP_CMD_SET
        {
            /// <summary>
            /// Every outgoing frame starts with CMD_IP_NOTIFY, and the second byte names the event
            /// from this set. The start and stop LSM frames use the bare values 1 and 2 as that
            /// second byte instead, and DataReceived decodes those two values as well.
            /// </summary>
            internal const byte CMD_PL_OFFLINE_CREATED = 19, CMD_PL_CREATED = 5, CMD_PL_UPDATED = 3, CMD_PL_DELETED = 6,
                CMD_PL_COPIED = 4, CMD_PL_MADE_ONLINE = 16, CMD_PL_ONLINE_PROGRESS = 17, CMD_PL_MADE_ONLINE_FAILLED = 18,
                CMD_PL_OFFLINE_UPDATED = 20, CMD_PL_OFFLINE_DELETED = 21, CMD_PL_ELEM_MOVED = 13,
                CMD_PL_THUMBNAIL_DONE = 27, CMD_PL_ELEM_UPDATED = 22, CMD_PL_ELEM_DELETED = 25,
                CMD_PL_ELEM_INSERTED = 23, CMD_PL_OPERATION_FAILED = 24, CMD_PL_ELEM_GROUPED = 26, CMD_PL_MOVED = 28,
                CMD_PL_REVISION_UPDATED = 33, CMD_XT_NOTMANAGED_REFRESH_PLAYLIST = 34, CMD_IP_NOTIFY = 145;
        }

        /// <summary>
        /// Set once in the constructor and never replaced. Every send method calls EnqueueData on
        /// it, so a null parent makes each send end in the catch and return NOT_OK.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        /// <summary>
        /// The same parent object is handed to the IpdpEncoder base and stored in
        /// m_LogicIpdp_Parent, so encoding and queuing work against one shared parent.
        /// </summary>
        public IpClientPlaylistNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Decodes one received buffer and reports the result as an event. It returns true when the
        /// buffer was not processed because nobody listens, or when a data event was raised. It
        /// returns false when decoding failed or the code is unknown, whether or not an error
        /// listener took the report.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no value, so only the default branch or a failed Decode can turn
            // the outcome into an error.
            ReturnCodeGeneric<object[]> _ret = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            // Stays null for an unknown code; each known code replaces it with whatever array
            // Decode returned, even when decoding failed.
            object[] _Params = null;

            // Decoding is skipped entirely when no data listener is registered. Even an unknown
            // command code then returns true and raises no error event.
            if (!LogicStaticInternal.Instance.IpClientPlaylistNotifyStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // Only the low seven bits choose the branch, so the top bit of Commande is ignored.
            // For example, 0x98 (152) masks to 0x18 (24), which is CMD_PL_OPERATION_FAILED. The
            // unmasked Commande is still what goes into the raised event.
            byte cmd = (byte)(_CDataBufferIn.Commande & 0x7F);
            // Each branch decodes the payload against a fixed, ordered list of field types. The
            // list must match the order in which the MakeFrame_ builder below writes that code's
            // fields.
            switch (cmd)
            {
                // Playlist ID followed by name, varID and tapeID strings, with no IpNumOpDB field,
                // unlike CMD_PL_CREATED.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_OFFLINE_CREATED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_String, Ipdp_String, Ipdp_String);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // The values 1 and 2 are the second bytes written by the start and stop LSM frame
                // builders. Both carry a single LSM serial number and share one decode list.
                case 1:
                case 2:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_LsmSerialNum);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Same fields as the offline variant plus an IpNumOpDB after the playlist ID.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_CREATED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_IpNumOpDB, Ipdp_String, Ipdp_String, Ipdp_String);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Adds the playlist Guid after the IpNumOpDB; PLUpdated and BroadcastPLUpdated
                // write exactly these six fields.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_UPDATED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_IpNumOpDB, Ipdp_Guid, Ipdp_String, Ipdp_String, Ipdp_String);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // The last field is decoded as a whole playlist object. It is the
                // IDAIpdBasedPlaylistItem that PLDeleted marks with the Ipdp coding style before
                // sending.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_DELETED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_IpNumOpDB, Ipdp_Guid, Ipdp_Boolean, Ipdp_PlayListIpCLIENT);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Two playlist IDs, source then destination, then the one-byte merge flag and an
                // IpNumOpDB.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_COPIED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_Int32, Ipdp_byte, Ipdp_IpNumOpDB);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Six fields starting with a Guid, matching the order that
                // MakeFrame_CMD_PL_MADE_ONLINE_V1 lays out.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_MADE_ONLINE:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Guid, Ipdp_Int32, Ipdp_UInt32, Ipdp_UInt32, Ipdp_Guid, Ipdp_UInt32);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Two single-byte fields, progress then status, followed by the ticket and the
                // flag saying whether the offline playlist will be deleted.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_ONLINE_PROGRESS:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_byte, Ipdp_byte, Ipdp_UInt32, Ipdp_Boolean);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // The error code comes first as a signed Int32, ahead of the ticket, playlist ID,
                // original Guid and source machine ID.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_MADE_ONLINE_FAILLED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_UInt32, Ipdp_Int32, Ipdp_Guid, Ipdp_UInt32);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                case (byte)EN_AVSP_CMD_SET.CMD_PL_OFFLINE_UPDATED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_Guid, Ipdp_String, Ipdp_String, Ipdp_String);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Playlist ID, Guid and the full playlist object, with no IpNumOpDB or keep flag,
                // unlike CMD_PL_DELETED.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_OFFLINE_DELETED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_Guid, Ipdp_PlayListIpCLIENT);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // The ticket leads here as a UInt32, before the playlist item ID and Guid.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_ELEM_MOVED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_UInt32, Ipdp_Int32, Ipdp_Guid);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Element ID, IpNumOpDB, playlist item ID, then the ticket as UInt32.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_THUMBNAIL_DONE:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_IpNumOpDB, Ipdp_Int32, Ipdp_UInt32);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // The element Guid leads, and the playlist Guid closes the frame.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_ELEM_UPDATED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Guid, Ipdp_IpNumOpDB, Ipdp_UInt32, Ipdp_Guid);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // The middle two fields are arrays, element IDs then element Guids. The ticket
                // here is decoded as a signed Int32, unlike the UInt32 tickets of the other codes.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_ELEM_DELETED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_Int32, Ipdp_aint, Ipdp_aGuid, Ipdp_Guid);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                case (byte)EN_AVSP_CMD_SET.CMD_PL_ELEM_INSERTED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_IpNumOpDB, Ipdp_UInt32, Ipdp_Int32, Ipdp_Guid);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // The failure code is the only UInt16 field in this family; the sender must box a
                // ushort for it.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_OPERATION_FAILED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_IpNumOpDB, Ipdp_UInt32, Ipdp_UInt16);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Three Guids close the frame: group start element, end element and group element,
                // in that order.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_ELEM_GROUPED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_UInt32, Ipdp_Int32, Ipdp_Guid, Ipdp_Guid, Ipdp_Guid);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Seven fields. The four Int32 values are old playlist number, old LSM serial
                // number, new playlist number and new LSM serial number, followed by the playlist
                // name.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_MOVED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_IpNumOpDB, Ipdp_Int32, Ipdp_Int32, Ipdp_Int32, Ipdp_Int32, Ipdp_String);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Guid, playlist ID, revision, LSM serial number, then the boolean that asks for a
                // view refresh.
                case (byte)EN_AVSP_CMD_SET.CMD_PL_REVISION_UPDATED:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Guid, Ipdp_Int32, Ipdp_Int32, Ipdp_UInt32, Ipdp_Boolean);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                // Three fields, and the LSM serial number comes first here, before the playlist
                // item Guid and ID.
                case (byte)EN_AVSP_CMD_SET.CMD_XT_NOTMANAGED_REFRESH_PLAYLIST:
                    _ret = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_UInt32, Ipdp_Guid, Ipdp_Int32);
                    _Params = ((ReturnCodeGeneric<object[]>)_ret).ReturnValue;
                    break;

                default:
                    // No decoding happens. _Params stays null, and the code set here steers the
                    // method to the error path below.
                    _ret.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Raised the event to any listener
            if (LogicStaticInternal.Instance.IpClientPlaylistNotifyStatic.IsSomeoneListeningDataReceived() && ((ReturnCode)_ret) == ReturnCode.OK)
            {
                // Both conditions are needed: a listener and a successful decode. The event data
                // pairs the unmasked command byte with a message-info object built from the
                // buffer's machine ID, converted application ID, timestamp and ticket, followed by
                // the decoded field array.
                LogicStaticInternal.Instance.IpClientPlaylistNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande
                    , new object[] { LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), _Params }));
                return true;
            }

            // Raised the event to any listener
            if ( LogicStaticInternal.Instance.IpClientPlaylistNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // The decoded array is replaced by a one-element array holding the whole result.
                // Error listeners therefore receive the failure code rather than partial fields,
                // wrapped in the same message-info envelope as the data event.
                _Params = new object[] { _ret};
                LogicStaticInternal.Instance.IpClientPlaylistNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, new object[] { LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), _Params }));
            }

            // Reached after a failed or unknown decode, and also when the data listener was no
            // longer present at the second check.
            return false;
        }
        

        /// <summary>
        /// Sends the start-managing frame, second byte 1 with one LSM serial number, to a single
        /// destination addressed by machine ID and converted application ID. Returns OK once
        /// EnqueueData has returned, Encode's own code when encoding fails, and NOT_OK when
        /// anything throws.
        /// </summary>
        public ReturnCode StartManagingLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum)
        {
            // Starts as OK but is always overwritten by the encode result before any test reads
            // it.
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                // The builder fills _rParam through an out parameter; Encode then turns that
                // object array into the bytes that are queued.
                MakeFrame_CMD_START_MANAGING_LSM_V1(out _rParam, _LsmSerialNum);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                // The encode result is reduced to its plain ReturnCode here, so the byte payload
                // must be read back from ret, not from _return.
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    // This addressed overload of CreateIInfraDataBufferOut carries the
                    // destination; the broadcast variant below passes only the source tag and the
                    // bytes.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                // Reached only when Encode reported a failure. Nothing is queued then, and
                // Encode's own code goes back to the caller.
                return _return;
            }
            catch (Exception)
            {
                // Any exception, whether from the builder, Encode or EnqueueData, ends here.
                // Callers see only NOT_OK and must check the code rather than rely on exceptions.
                return ReturnCode.NOT_OK;
            }
        }
        
        /// <summary>
        /// Broadcast the CMD_START_MANAGING_LSM command 
        /// </summary>
        /// <param name="_LsmSerialNum">Serial number of the lsm now managed</param>
        public ReturnCode BroadcastStartManagingLsm(IDALsmSerialNum _LsmSerialNum)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                // Builds the identical frame to StartManagingLsm; only the queuing step differs.
                MakeFrame_CMD_START_MANAGING_LSM_V1(out _rParam, _LsmSerialNum);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    // No machine or application ID is given, so the output buffer names no single
                    // destination.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));
                    return ReturnCode.OK;
                }
                return _return;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The second byte is the literal 1 that DataReceived decodes as a one-field LSM
        /// serial-number frame. The (byte) cast keeps it boxed as a byte, like the command code
        /// before it, rather than as an int.
        /// </summary>
        private void MakeFrame_CMD_START_MANAGING_LSM_V1(out object[] _rParam, IDALsmSerialNum _LsmSerialNum)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY,(byte)1, _LsmSerialNum };
        }
        

        /// <summary>
        /// Addressed stop-managing notice, built by the second-byte-2 builder and queued for one
        /// machine and application; error handling follows StartManagingLsm.
        /// </summary>
        public ReturnCode StopManagingLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_STOP_MANAGING_LSM_V1(out _rParam, _LsmSerialNum);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Broadcast the CMD_STOP_MANAGING_LSM command 
        /// </summary>
        /// <param name="_LsmSerialNum">Serial number of the lsm no longer managed</param>
        public ReturnCode BroadcastStopManagingLsm(IDALsmSerialNum _LsmSerialNum)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                // Same frame as StopManagingLsm, queued without a destination.
                MakeFrame_CMD_STOP_MANAGING_LSM_V1(out _rParam, _LsmSerialNum);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Differs from the start builder only in the literal 2, which DataReceived routes to the
        /// same serial-number decode as 1.
        /// </summary>
        private void MakeFrame_CMD_STOP_MANAGING_LSM_V1(out object[] _rParam, IDALsmSerialNum _LsmSerialNum)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY,(byte)2, _LsmSerialNum };
        }
        

        /// <summary>
        /// Addressed playlist-updated notice. Playlist ID, IpNumOpDB, playlist Guid and the three
        /// strings go out in the order DataReceived decodes for CMD_PL_UPDATED.
        /// </summary>
        public ReturnCode PLUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, Guid _plGuid, string _name, string _varID, string _tapeID)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_UPDATED_V1(out _rParam, _IPPlaylistID, _IPNumOpDB, _plGuid, _name, _varID, _tapeID);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of PLUpdated, sharing its builder; only the destination-less output
        /// buffer differs.
        /// </summary>
        public ReturnCode BroadcastPLUpdated(int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, Guid _plGuid, string _name, string _varID, string _tapeID)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_UPDATED_V1(out _rParam, _IPPlaylistID, _IPNumOpDB, _plGuid, _name, _varID, _tapeID);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }
        
        /// <summary>
        /// Eight slots: command code, event code, then six payload values in decode order.
        /// Reordering them breaks decoding on the receiving side.
        /// </summary>
        private void MakeFrame_CMD_PL_UPDATED_V1(out object[] _rParam, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, Guid _plGuid, string _name, string _varID, string _tapeID)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)(EN_AVSP_CMD_SET.CMD_PL_UPDATED), _IPPlaylistID, _IPNumOpDB, _plGuid, _name, _varID, _tapeID };
        }

        /// <summary>
        /// Addressed element-inserted notice. The ticket is a uint and the new element ID an int,
        /// matching the UInt32 then Int32 decode order for this code.
        /// </summary>
        public ReturnCode PLElemInserted(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, int _NewElemSQLID, Guid _plGuid)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_ELEM_INSERTED_V1(out _rParam, _IPPlaylistID, _IPNumOpDB, _Ticket, _NewElemSQLID, _plGuid);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLElemInserted, using the same builder and result codes.
        /// </summary>
        public ReturnCode BroadcastPLElemInserted(int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, int _NewElemSQLID, Guid _plGuid)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_ELEM_INSERTED_V1(out _rParam, _IPPlaylistID, _IPNumOpDB, _Ticket, _NewElemSQLID, _plGuid);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Playlist ID, IpNumOpDB, ticket, new element ID, playlist Guid: five payload slots after
        /// the two command bytes.
        /// </summary>
        private void MakeFrame_CMD_PL_ELEM_INSERTED_V1(out object[] _rParam, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, int _NewElemSQLID, Guid _plGuid)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)(EN_AVSP_CMD_SET.CMD_PL_ELEM_INSERTED), _IPPlaylistID, _IPNumOpDB, _Ticket, _NewElemSQLID, _plGuid };
        }

        /// <summary>
        /// Addressed element-moved notice carrying the ticket, the playlist item ID and the
        /// playlist Guid.
        /// </summary>
        public ReturnCode PLElemMoved(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, int _PlaylistItemID, Guid _plGuid)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_ELEM_MOVED_V1(out _rParam, _Ticket, _PlaylistItemID, _plGuid);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLElemMoved.
        /// </summary>
        public ReturnCode BroadcastPLElemMoved(uint _Ticket, int _PlaylistItemID, Guid _plGuid)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_ELEM_MOVED_V1(out _rParam, _Ticket, _PlaylistItemID, _plGuid);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The ticket comes first in this payload, unlike the insert frame, where it follows the
        /// IpNumOpDB.
        /// </summary>
        private void MakeFrame_CMD_PL_ELEM_MOVED_V1(out object[] _rParam, uint _Ticket, int _PlaylistItemID, Guid _plGuid)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)(EN_AVSP_CMD_SET.CMD_PL_ELEM_MOVED), _Ticket, _PlaylistItemID, _plGuid };
        }

        /// <summary>
        /// Addressed playlist-copied notice. The merge value is passed as a raw byte and written to
        /// the frame unchanged.
        /// </summary>
        public ReturnCode PLCopied(uint _MachineID, LogicSocketStaticType _ApplicationID, int _PlaylistSource, int _PlaylistDest, byte _Merge, IDAIpNumOpDB _IPNumOpDB)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_COPIED_V1(out _rParam, _PlaylistSource, _PlaylistDest, _Merge, _IPNumOpDB);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLCopied with the same four payload fields.
        /// </summary>
        public ReturnCode BroadcastPLCopied(int _PlaylistSource, int _PlaylistDest, byte _Merge, IDAIpNumOpDB _IPNumOpDB)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_COPIED_V1(out _rParam, _PlaylistSource, _PlaylistDest, _Merge, _IPNumOpDB);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Source ID, destination ID, merge byte, IpNumOpDB: the order DataReceived expects for
        /// CMD_PL_COPIED.
        /// </summary>
        private void MakeFrame_CMD_PL_COPIED_V1(out object[] _rParam, int _PlaylistSource, int _PlaylistDest, byte _Merge, IDAIpNumOpDB _IPNumOpDB)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)(EN_AVSP_CMD_SET.CMD_PL_COPIED), _PlaylistSource, _PlaylistDest, _Merge, _IPNumOpDB };
        }

        /// <summary>
        /// Addressed playlist-created notice with the IpNumOpDB; the offline variant below omits
        /// that field.
        /// </summary>
        public ReturnCode PLCreated(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, string _name, string _varID, string _tapeID)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_CREATED_V1(out _rParam, _IPPlaylistID, _IPNumOpDB, _name, _varID, _tapeID);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLCreated.
        /// </summary>
        public ReturnCode BroadcastPLCreated(int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, string _name, string _varID, string _tapeID)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_CREATED_V1(out _rParam, _IPPlaylistID, _IPNumOpDB, _name, _varID, _tapeID);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Addressed notice for a playlist created offline: playlist ID and three strings, with no
        /// IpNumOpDB.
        /// </summary>
        public ReturnCode PLOfflineCreated(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID,  string _name, string _varID, string _tapeID)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_OFFLINE_CREATED_V1(out _rParam, _IPPlaylistID, _name, _varID, _tapeID);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of PLOfflineCreated.
        /// </summary>
        public ReturnCode BroadcastPLOfflineCreated(int _IPPlaylistID,  string _name, string _varID, string _tapeID)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_OFFLINE_CREATED_V1(out _rParam, _IPPlaylistID, _name, _varID, _tapeID);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Broadcast the fact for a playlist is created offline to the plugins
        /// </summary>
        /// <param name="_ID">playlist Id</param>
        /// <param name="_name">Playlist name</param>
        /// <param name="_varID">Playlsit varId</param>
        /// <param name="_tapeID">playlist tapeId</param>
        public  ReturnCode BroadCastPlaylistOfflineCreated(int _ID, string _name, string _varID, string _tapeID)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                // Builds and queues exactly the frame BroadcastPLOfflineCreated sends; the two
                // methods differ only in the first parameter's name.
                MakeFrame_CMD_PL_OFFLINE_CREATED_V1(out _rParam, _ID, _name, _varID, _tapeID);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Seven slots. The IpNumOpDB sits between the playlist ID and the name, which is how this
        /// frame differs from the offline-created one.
        /// </summary>
        private void MakeFrame_CMD_PL_CREATED_V1(out object[] _rParam, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, string _name, string _varID, string _tapeID)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)(EN_AVSP_CMD_SET.CMD_PL_CREATED), _IPPlaylistID, _IPNumOpDB, _name, _varID, _tapeID };
        }

        /// <summary>
        /// Six slots; dropping the IpNumOpDB leaves the playlist ID directly before the three
        /// strings.
        /// </summary>
        private void MakeFrame_CMD_PL_OFFLINE_CREATED_V1(out object[] _rParam, int _IPPlaylistID, string _name, string _varID, string _tapeID)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_OFFLINE_CREATED, _IPPlaylistID, _name, _varID, _tapeID };
        }

        /// <summary>
        /// Addressed playlist-deleted notice. The playlist object travels whole in the frame, after
        /// the Guid and the keep-offline flag.
        /// </summary>
        public ReturnCode PLDeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, Guid _PlaylistGuidID, bool _keepOfflinePlaylist, IDAIpdBasedPlaylistItem _Playlist)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                // The coding style is set on the caller's own object before framing and stays set
                // after the call returns. A null playlist throws here and the method returns
                // NOT_OK without queuing anything.
                _Playlist.CodageStyle = DACodageStyle.Ipdp;

                MakeFrame_CMD_PL_DELETED_V1(out _rParam, _IPPlaylistID, _IPNumOpDB, _PlaylistGuidID, _keepOfflinePlaylist, _Playlist);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLDeleted; it marks the caller's playlist object with the Ipdp
        /// style in the same way.
        /// </summary>
        public ReturnCode BroadcastPLDeleted(int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, Guid _PlaylistGuidID, bool _keepOfflinePlaylist, IDAIpdBasedPlaylistItem _Playlist)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                _Playlist.CodageStyle = DACodageStyle.Ipdp;

                MakeFrame_CMD_PL_DELETED_V1(out _rParam, _IPPlaylistID, _IPNumOpDB, _PlaylistGuidID, _keepOfflinePlaylist, _Playlist);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The bool and the playlist object are boxed as they are; their order after the Guid
        /// matches the Boolean then PlayListIpCLIENT decode order.
        /// </summary>
        private void MakeFrame_CMD_PL_DELETED_V1(out object[] _rParam, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, Guid _PlaylistGuidID, bool _keepOfflinePlaylist, IDAIpdBasedPlaylistItem _Playlist)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_DELETED, _IPPlaylistID, _IPNumOpDB, _PlaylistGuidID, _keepOfflinePlaylist, _Playlist };
        }

        /// <summary>
        /// Broadcasts that a playlist went online. It carries the item Guid and ID, the LSM serial
        /// number, the ticket, the original playlist Guid and the machine ID of the last
        /// modification check.
        /// </summary>
        public ReturnCode BroadcastPLMadeOnline(Guid _ipdBasedPlaylistItemGuid, int _ipdBasedPlaylistItemID, uint _lsmSerialNum, uint _ticket, Guid _originalPlGuid,uint _LastCheckModificationMachineIDSource)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_MADE_ONLINE_V1(out _rParam, _ipdBasedPlaylistItemGuid,  _ipdBasedPlaylistItemID,  _lsmSerialNum, _ticket,  _originalPlGuid, _LastCheckModificationMachineIDSource);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Six payload slots, which DataReceived decodes as Guid, Int32, UInt32, UInt32, Guid,
        /// UInt32.
        /// </summary>
        private void MakeFrame_CMD_PL_MADE_ONLINE_V1(out object[] _rParam, Guid _ipdBasedPlaylistItemGuid, int _ipdBasedPlaylistItemID, uint _lsmSerialNum, uint _ticket, Guid _originalPlGuid, uint _LastCheckModificationMachineIDSource)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_MADE_ONLINE, _ipdBasedPlaylistItemGuid, _ipdBasedPlaylistItemID, _lsmSerialNum, _ticket, _originalPlGuid, _LastCheckModificationMachineIDSource };
        }

        /// <summary>
        /// Addressed progress report for making a playlist online. Progress and status are single
        /// bytes, and the final flag reports whether the offline playlist will be deleted.
        /// </summary>
        public ReturnCode PLOnlineProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Progress, byte _Status, uint _Ticket, bool _OfflinePlaylistWillBeDeleted)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_ONLINE_PROGRESS_V1(out _rParam, _Progress, _Status, _Ticket, _OfflinePlaylistWillBeDeleted);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLOnlineProgress.
        /// </summary>
        public ReturnCode BroadcastPLOnlineProgress(byte _Progress, byte _Status, uint _Ticket, bool _OfflinePlaylistWillBeDeleted)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_ONLINE_PROGRESS_V1(out _rParam, _Progress, _Status, _Ticket, _OfflinePlaylistWillBeDeleted);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Both leading payload values are bytes, so they occupy single-byte slots that
        /// DataReceived reads with Ipdp_byte.
        /// </summary>
        private void MakeFrame_CMD_PL_ONLINE_PROGRESS_V1(out object[] _rParam, byte _Progress, byte _Status, uint _Ticket, bool _OfflinePlaylistWillBeDeleted)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_ONLINE_PROGRESS, _Progress, _Status, _Ticket, _OfflinePlaylistWillBeDeleted };
        }

        /// <summary>
        /// Addressed failure report for making a playlist online. The signed error code leads the
        /// payload, followed by the ticket, playlist ID, original Guid and source machine ID.
        /// </summary>
        public ReturnCode PLMadeOnlineFailled(uint _MachineID, LogicSocketStaticType _ApplicationID, int _ErrorCode, uint _Ticket, int _playlistID, Guid _originalGuid, uint _LastCheckModificationMachineIDSource)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_MADE_ONLINE_FAILLED_V1(out _rParam, _ErrorCode, _Ticket, _playlistID, _originalGuid, _LastCheckModificationMachineIDSource);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLMadeOnlineFailled.
        /// </summary>
        public ReturnCode BroadcastPLMadeOnlineFailled(int _ErrorCode, uint _Ticket, int _playlistID, Guid _originalGuid, uint _LastCheckModificationMachineIDSource)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_MADE_ONLINE_FAILLED_V1(out _rParam, _ErrorCode, _Ticket, _playlistID, _originalGuid, _LastCheckModificationMachineIDSource);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Slot order is error code, ticket, playlist ID, original Guid, source machine ID; the
        /// first and third are signed, the second and fifth unsigned.
        /// </summary>
        private void MakeFrame_CMD_PL_MADE_ONLINE_FAILLED_V1(out object[] _rParam, int _ErrorCode, uint _Ticket, int _playlistID, Guid _originalGuid, uint _LastCheckModificationMachineIDSource)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_MADE_ONLINE_FAILLED, _ErrorCode, _Ticket, _playlistID, _originalGuid, _LastCheckModificationMachineIDSource };
        }

        /// <summary>
        /// Addressed notice that an offline playlist changed. It carries the playlist Guid where
        /// the online update carries IpNumOpDB and Guid.
        /// </summary>
        public ReturnCode PLOfflineUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID, Guid _plGuid, string _name, string _varID, string _tapeID)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_OFFLINE_UPDATED_V1(out _rParam, _IPPlaylistID, _plGuid, _name, _varID, _tapeID);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLOfflineUpdated.
        /// </summary>
        public ReturnCode BroadcastPLOfflineUpdated(int _IPPlaylistID, Guid _plGuid, string _name, string _varID, string _tapeID)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_OFFLINE_UPDATED_V1(out _rParam, _IPPlaylistID, _plGuid, _name, _varID, _tapeID);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Playlist ID, Guid and three strings: the CMD_PL_UPDATED layout without the IpNumOpDB.
        /// </summary>
        private void MakeFrame_CMD_PL_OFFLINE_UPDATED_V1(out object[] _rParam, int _IPPlaylistID, Guid _plGuid, string _name, string _varID, string _tapeID)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)(EN_AVSP_CMD_SET.CMD_PL_OFFLINE_UPDATED), _IPPlaylistID, _plGuid, _name, _varID, _tapeID };
        }

        /// <summary>
        /// Addressed notice that an offline playlist was removed. As with PLDeleted, the whole
        /// playlist object is sent.
        /// </summary>
        public ReturnCode PLOfflineDeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID, Guid _PlaylistGuidID, IDAIpdBasedPlaylistItem _Playlist)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                // As in PLDeleted, this changes the caller's object, and a null playlist ends in
                // NOT_OK before any frame is built.
                _Playlist.CodageStyle = DACodageStyle.Ipdp;

                MakeFrame_CMD_PL_OFFLINE_DELETED_V1(out _rParam, _IPPlaylistID, _PlaylistGuidID, _Playlist);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLOfflineDeleted, with the same side effect on the passed
        /// playlist.
        /// </summary>
        public ReturnCode BroadcastPLOfflineDeleted(int _IPPlaylistID, Guid _PlaylistGuidID, IDAIpdBasedPlaylistItem _Playlist)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                _Playlist.CodageStyle = DACodageStyle.Ipdp;

                MakeFrame_CMD_PL_OFFLINE_DELETED_V1(out _rParam, _IPPlaylistID, _PlaylistGuidID, _Playlist);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Three payload slots: playlist ID, Guid, playlist object, with no keep-offline flag.
        /// </summary>
        private void MakeFrame_CMD_PL_OFFLINE_DELETED_V1(out object[] _rParam, int _IPPlaylistID, Guid _PlaylistGuidID, IDAIpdBasedPlaylistItem _Playlist)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_OFFLINE_DELETED, _IPPlaylistID, _PlaylistGuidID, _Playlist };
        }

        /// <summary>
        /// Addressed element-updated notice carrying the element Guid, IpNumOpDB, ticket and
        /// playlist Guid.
        /// </summary>
        public ReturnCode PLElemUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, Guid _PlaylistElemGuid, IDAIpNumOpDB _IPNumOpDB, uint _Ticket , Guid _plGuid)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_ELEM_UPDATED_V1(out _rParam, _PlaylistElemGuid, _IPNumOpDB, _Ticket,_plGuid);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLElemUpdated.
        /// </summary>
        public ReturnCode BroadcastPLElemUpdated(Guid _PlaylistElemGuid, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, Guid _plGuid)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_ELEM_UPDATED_V1(out _rParam, _PlaylistElemGuid, _IPNumOpDB, _Ticket, _plGuid);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The element Guid leads and the playlist Guid closes the payload, which makes two Guid
        /// slots around the IpNumOpDB and ticket.
        /// </summary>
        private void MakeFrame_CMD_PL_ELEM_UPDATED_V1(out object[] _rParam, Guid _PlaylistElemGuid, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, Guid _plGuid)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_ELEM_UPDATED, _PlaylistElemGuid, _IPNumOpDB, _Ticket, _plGuid };
        }

        /// <summary>
        ///  Send to the client the CMD_PL_ELEM_DELETED command (sent to all connected client as a result of a CMD_PL_DELETE)
        /// </summary>
        public ReturnCode PLElemDeleted(uint _MachineID, LogicSocketStaticType _ApplicationID, int _PlaylistItemID, int _Ticket, int[] _PlaylistElemID, Guid[] _PlaylistElemGuid, Guid _plGuid)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                // Queues for the given machine and application only, using the same five-field
                // builder as the broadcast below.
                MakeFrame_CMD_PL_ELEM_DELETED_V1(out _rParam, _PlaylistItemID, _Ticket, _PlaylistElemID, _PlaylistElemGuid, _plGuid);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Broadcast to the client the CMD_PL_ELEM_DELETED command (sent to all connected client as a result of a CMD_PL_DELETE)
        /// </summary>
        /// <param name="_PlaylistItemID">The playlist item ID</param>
        /// <param name="_Ticket">The ticket of the message</param>
        /// <param name="_PlaylistElemID">The clip ID</param>
        /// <param name="_PlaylistElemGuid">The clip ID</param>
        /// <param name="_plGuid">The playlist Guid</param>
        public ReturnCode BroadcastPLElemDeleted(int _PlaylistItemID, int _Ticket, int[] _PlaylistElemID, Guid[] _PlaylistElemGuid, Guid _plGuid)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                // Both arrays are passed through as they are; their lengths are not checked
                // against each other here.
                MakeFrame_CMD_PL_ELEM_DELETED_V1(out _rParam, _PlaylistItemID, _Ticket, _PlaylistElemID, _PlaylistElemGuid, _plGuid);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The ticket is an int here, matching the Int32 decode for this code, while the other
        /// ticket-carrying frames box a uint.
        /// </summary>
        private void MakeFrame_CMD_PL_ELEM_DELETED_V1(out object[] _rParam, int _PlaylistItemID, int _Ticket, int[] _PlaylistElemID, Guid[] _PlaylistElemGuid, Guid _plGuid)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_ELEM_DELETED, _PlaylistItemID, _Ticket, _PlaylistElemID, _PlaylistElemGuid, _plGuid };
        }

        /// <summary>
        /// Addressed failure report for a playlist operation. The ushort error code becomes the
        /// frame's only UInt16 field.
        /// </summary>
        public ReturnCode PLOperationFailed(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, ushort _erreurCode)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_OPERATION_FAILED(out _rParam, _IPPlaylistID, _IPNumOpDB, _Ticket, _erreurCode);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLOperationFailed.
        /// </summary>
        public ReturnCode BroadcastPLOperationFailed(int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, ushort _erreurCode)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_OPERATION_FAILED(out _rParam, _IPPlaylistID, _IPNumOpDB, _Ticket, _erreurCode);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The builder keeps the declared parameter types when boxing, so the error code stays a
        /// ushort in the array handed to Encode.
        /// </summary>
        private void MakeFrame_CMD_PL_OPERATION_FAILED(out object[] _rParam, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, uint _Ticket, ushort _erreurCode)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_OPERATION_FAILED, _IPPlaylistID, _IPNumOpDB, _Ticket, _erreurCode };
        }


        /// <summary>
        /// Addressed notice that elements were grouped. It identifies the first and last grouped
        /// elements and the resulting group element by Guid.
        /// </summary>
        public ReturnCode PLElemGrouped(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, int _PlaylistItemID, Guid _PlaylistElemStart, Guid _PlaylistElemEnd , Guid _PlaylistElemGroup)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_ELEM_GROUPED_V1(out _rParam, _Ticket, _PlaylistItemID, _PlaylistElemStart, _PlaylistElemEnd, _PlaylistElemGroup);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;
            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLElemGrouped.
        /// </summary>
        public ReturnCode BroadcastPLElemGrouped(uint _Ticket, int _PlaylistItemID, Guid _PlaylistElemStart, Guid _PlaylistElemEnd , Guid _PlaylistElemGroup)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_ELEM_GROUPED_V1(out _rParam, _Ticket, _PlaylistItemID, _PlaylistElemStart, _PlaylistElemEnd, _PlaylistElemGroup);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;
            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Ticket, playlist item ID, then start, end and group Guids in that fixed order, which the
        /// receiving decode relies on.
        /// </summary>
        private void MakeFrame_CMD_PL_ELEM_GROUPED_V1(out object[] _rParam, uint _Ticket, int _PlaylistItemID, Guid _PlaylistElemStart, Guid _PlaylistElemEnd, Guid _PlaylistElemGroup)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_ELEM_GROUPED, _Ticket, _PlaylistItemID, _PlaylistElemStart, _PlaylistElemEnd, _PlaylistElemGroup };
        }

        /// <summary>
        /// Broadcast once a thumbnail has being completly uploaded to avcaches
        /// </summary>
        /// <param name="_PlaylistElemID">The clip ID of the clip concerned</param>
        /// <param name="_IPNumOpDB">The IpNumOpDb of the thumbnail</param>
        /// <param name="playlistItemID">The Id of the playlist concerned in case of a broadcast</param>
        /// <param name="_Ticket">The Ticket of the playlist</param>
        public ReturnCode BroadcastThumbnailDone(int _PlaylistElemID, IDAIpNumOpDB _IPNumOpDB, int  playlistItemID, uint _Ticket)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                // Sent only as a broadcast and queued without a destination, like the other
                // Broadcast methods.
                MakeFrame_CMD_THUMBNAILDONE_V1(out _rParam, _PlaylistElemID, _IPNumOpDB, playlistItemID, _Ticket);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;
            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Element ID, IpNumOpDB, playlist item ID, ticket, matching the Int32, IpNumOpDB, Int32,
        /// UInt32 decode order for CMD_PL_THUMBNAIL_DONE.
        /// </summary>
        private void MakeFrame_CMD_THUMBNAILDONE_V1(out object[] _rParam, int _PlaylistElemID, IDAIpNumOpDB _IPNumOpDB, int playlistItemID, uint _Ticket)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_THUMBNAIL_DONE, _PlaylistElemID, _IPNumOpDB, playlistItemID,_Ticket };
        }

        /// <summary>
        /// Addressed notice that a playlist moved. It carries the old and new playlist numbers with
        /// their LSM serial numbers, and the playlist name.
        /// </summary>
        public ReturnCode PLMoved(uint _MachineID, LogicSocketStaticType _ApplicationID, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, int _LastPlaylistNum, int _LastLsmSerialNum, int _NewPlaylistNum, int _NewLsmSerialNum, string _plName)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_MOVED_V1(out _rParam, _IPPlaylistID, _IPNumOpDB, _LastPlaylistNum, _LastLsmSerialNum, _NewPlaylistNum, _NewLsmSerialNum, _plName);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast counterpart of PLMoved.
        /// </summary>
        public ReturnCode BroadcastPLMoved(int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, int _LastPlaylistNum, int _LastLsmSerialNum, int _NewPlaylistNum, int _NewLsmSerialNum, string _plName)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_MOVED_V1(out _rParam, _IPPlaylistID, _IPNumOpDB, _LastPlaylistNum, _LastLsmSerialNum, _NewPlaylistNum, _NewLsmSerialNum, _plName);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The four int slots alternate number and serial: old playlist number, old LSM serial, new
        /// playlist number, new LSM serial. The name comes last.
        /// </summary>
        private void MakeFrame_CMD_PL_MOVED_V1(out object[] _rParam, int _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB, int  _LastPlaylistNum, int _LastLsmSerialNum, int _NewPlaylistNum, int _NewLsmSerialNum, string _plName)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_MOVED, _IPPlaylistID, _IPNumOpDB, _LastPlaylistNum, _LastLsmSerialNum, _NewPlaylistNum, _NewLsmSerialNum, _plName };
        }

        /// <summary>
        /// Broadcasts a new revision of a playlist. The boolean asks receivers to refresh their
        /// view.
        /// </summary>
        public ReturnCode BroadcastPLRevisionUpdate(Guid _IPPlaylistGuid, int _ipdBasedPlaylistID, int _revision, uint _serialNumber, bool _RefreshView)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                MakeFrame_CMD_PL_REVISION_UPDATED_V1(out _rParam, _IPPlaylistGuid, _ipdBasedPlaylistID, _revision, _serialNumber, _RefreshView);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Guid first, then playlist ID, revision and LSM serial number, with the refresh flag
        /// last.
        /// </summary>
        private void MakeFrame_CMD_PL_REVISION_UPDATED_V1(out object[] _rParam, Guid _IPPlaylistGuid, int _ipdBasedPlaylistID, int _revision, uint _serialNumber, bool _RefreshView)
        {
            _rParam = new object[] { (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY, (byte)EN_AVSP_CMD_SET.CMD_PL_REVISION_UPDATED, _IPPlaylistGuid, _ipdBasedPlaylistID, _revision, _serialNumber, _RefreshView };
        }
        /// <summary>
        /// BroadCast to the plugins the fact that the last active dog pound hasn't Direct Controlled the playlistItem 
        /// in the current playlist several times.
        /// <para>Error management: return code if something wrong occured</para>
        /// </summary>
        /// <param name="_serialNumber">The LSM serial number that contains the PlaylistItem</param>
        /// <param name="_plItemGuid">The playlistItem Guid on which a problem occured</param>
        /// <param name="_PlaylistItemID">The PlaylistItem Id on which a problem occured</param>
        public ReturnCode BroadCastXTNotManagedRefreshPlaylist(uint _serialNumber, Guid _plItemGuid, int _PlaylistItemID)
        {
            ReturnCode _return = ReturnCode.OK;
            object[] _rParam = null;
            byte[] SendBuffer = null;

            try
            {
                // This builder catches and logs its own exceptions, so an array-filling error does
                // not reach the catch below. Encode then runs on whatever slots were filled.
                MakeFrame_CMD_XT_NOTMANAGED_REFRESH_PL(out _rParam, _serialNumber, _plItemGuid , _PlaylistItemID);
                ReturnCodeGeneric<byte[]> ret = Encode(true, _rParam);
                _return = ret;
                if (_return == ReturnCode.OK)
                {
                    SendBuffer = (byte[])ret.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendBuffer));

                    return ReturnCode.OK;
                }
                return _return;

            }
            catch
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        ///  Makes the Avial command to broadcast to the plugins
        /// </summary>
        /// <param name="_rParam">outputs object parametres where to by appendend after this function is executed</param>
        /// <param name="_serialNumber">The LSM serial number that contains the PlaylistItem</param>
        /// <param name="_playlistItemGuid">The playlistItem Guid on which a problem occured</param>
        /// <param name="_PlaylistItemID">The PlaylistItem Id on which a problem occured</param>
        private void MakeFrame_CMD_XT_NOTMANAGED_REFRESH_PL(out object[] _rParam, uint _serialNumber, Guid _playlistItemGuid, int  _PlaylistItemID)
        {
            // Running write index; after the five writes it equals the array length.
            int i = 0;
            // Sized exactly for the two command bytes and three payload values. Adding a field
            // without growing the array throws IndexOutOfRangeException at the extra write.
            _rParam = new object[5];

            try
            {
                _rParam[i++] = (byte)EN_AVSP_CMD_SET.CMD_IP_NOTIFY;
                _rParam[i++] = (byte)EN_AVSP_CMD_SET.CMD_XT_NOTMANAGED_REFRESH_PLAYLIST;
                _rParam[i++] = _serialNumber;
                _rParam[i++] = _playlistItemGuid;
                _rParam[i++] = _PlaylistItemID;
            }
            catch (Exception exp)
            {
                // The exception is only logged, so _rParam is still returned to the caller with
                // every slot written before the failure and null in the rest.
                InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, exp);              
            }
        }
    }
}
