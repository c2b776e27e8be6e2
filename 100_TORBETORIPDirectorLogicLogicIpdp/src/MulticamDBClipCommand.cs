/*
 * Builds and parses the frames of one command family used to manage clips in a multicam database:
 * outgoing requests to stop notifications, fetch, make, update, move, cancel and delete clips or
 * send MODIFYTCIN, and incoming frames for the same commands. Each sender fills an object array
 * with the family byte, a fresh ticket from the parent, the command code and its payload. The
 * inherited Encode turns that array into bytes, and on success the bytes are queued as an outbound
 * buffer for a machine and application, and the ticket is handed back so the caller can match the
 * reply. DataReceived goes the other way: it picks a field layout by command code, decodes the
 * buffer with the inherited Decode, and raises either the data event or the error event on the
 * shared MulticamDBClipCommandStatic hub. The parent passed to the constructor is shared with the
 * base encoder and supplies both the tickets and the outbound queue.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Encode, Decode, the field descriptors such as Ipdp_IDLSMEx and Ipdp_Clip_V1, and
    /// ConvertSocketStaticType all come from IpdpEncoder; the only state this class adds is the
    /// parent reference.
    /// </summary>
    [Serializable]
    internal class MulticamDBClipCommand : IpdpEncoder, ILogicMulticamDBClipCommand
    {
        /// <summary>
        /// Every sender writes this family byte first in its argument array, ahead of the ticket
        /// and the command code.
        /// </summary>
        internal static class IpdpCommandEncoder
        {
            // Family byte of these frames (FAMILLE_NUM of the older CAVSP part 008).
            internal const byte machine_reference_NOTIFYDB = 33;
        }

        // Command codes of this family (values as in the older CAVSP part 008; codes it lacks follow its last one).
        internal static class IpdpNotifyDB
        {
            /// <summary>
            /// These codes fill Arg[2] in the senders and select the branch in DataReceived.
            /// DataReceived has no case for GETCLIPDB, so a frame carrying that code takes the
            /// default branch there.
            /// </summary>
            internal const byte STOPNOTIFYDB = 5, MAKECLIP = 6, UPDATECLIP = 7, MOVECLIP = 8, CANCELCLIP = 9,
                DELETECLIP = 10, DELETEALLCLIP = 11, MODIFYTCIN = 12, GETCLIPDB = 1;
        }

        #region private member
        /// <summary>
        /// LogicIpdp object reference
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        #endregion

        #region constructor & destructor
        /// <summary>
        /// Constructor
        /// </summary>
        public MulticamDBClipCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // The same parent also goes to the base constructor; this copy is kept for
            // GetNextTicket and the outbound queue that every sender uses.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
        #endregion

        #region MulticamDBClipCommand Data Received
        /// <summary>
        /// function send By DataBuffer own when it has received a answer message from signal
        /// </summary>
        /// <param name="_CDataBufferIn">reference for the DataBufferIn object</param>
        /// <returns>
        /// Boolean => true if decoding process was CORRECTLY ended
        /// false else
        /// </returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no value, so the default branch only has to overwrite the code;
            // each listed branch replaces the whole object with the result of Decode.
            ReturnCodeGeneric<object[]> eReturnCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            // for eReturnValue, a priori, it will be null, exept when an EVENT will be raised in the OK cases
            object[] eReturnValue = null;

            // When nobody subscribes to DataReceived, the buffer is not decoded at all and the
            // method reports true; error subscribers are not notified in this case either.
            if (LogicStaticInternal.Instance.MulticamDBClipCommandStatic.IsSomeoneListeningDataReceived() == false)
            {
                return true;
            }

            // Commande is the command code of the incoming frame, compared against the
            // IpdpNotifyDB constants.
            switch (_CDataBufferIn.Commande)
            {
                case (byte)IpdpNotifyDB.STOPNOTIFYDB:
                    // Decode reads fields in the order of the descriptors that follow the buffer;
                    // a STOPNOTIFYDB frame carries only a serial number.
                    eReturnCode = base.Decode(0, 0, 0, false, _CDataBufferIn,
                        Ipdp_LsmSerialNum);

                    // On success these decoded fields become the payload of the data event raised
                    // below; on failure they are replaced by the return code.
                    eReturnValue = eReturnCode.ReturnValue;
                    break;

                case (byte)IpdpNotifyDB.MAKECLIP:
                    // MAKECLIP layout: an LSM identifier, two single bytes, then a clip record.
                    eReturnCode = base.Decode(0, 0, 0, false, _CDataBufferIn,
                        Ipdp_IDLSMEx, Ipdp_byte, Ipdp_byte, Ipdp_Clip_V1);

                    eReturnValue = eReturnCode.ReturnValue;
                    break;

                case (byte)IpdpNotifyDB.UPDATECLIP:
                    // UPDATECLIP layout: an LSM identifier, one byte, then a clip record.
                    eReturnCode = base.Decode(0, 0, 0, false, _CDataBufferIn,
                        Ipdp_IDLSMEx, Ipdp_byte, Ipdp_Clip_V1);

                    eReturnValue = eReturnCode.ReturnValue;
                    break;

                case (byte)IpdpNotifyDB.MOVECLIP:
                    // MOVECLIP layout: two LSM identifiers followed by one byte, the same order in
                    // which moveClip sends source, destination and force flag.
                    eReturnCode = base.Decode(0, 0, 0, false, _CDataBufferIn,
                        Ipdp_IDLSMEx, Ipdp_IDLSMEx, Ipdp_byte);

                    eReturnValue = eReturnCode.ReturnValue;
                    break;

                case (byte)IpdpNotifyDB.CANCELCLIP:
                    // CANCELCLIP layout: only a clip record, with no identifier in front of it.
                    eReturnCode = base.Decode(0, 0, 0, false, _CDataBufferIn,
                        Ipdp_Clip_V1);

                    eReturnValue = eReturnCode.ReturnValue;
                    break;

                case (byte)IpdpNotifyDB.DELETECLIP:
                    // DELETECLIP layout: an identifier and one byte, the same order as Arg[3] and
                    // Arg[4] in deleteClip.
                    eReturnCode = base.Decode(0, 0, 0, false, _CDataBufferIn,
                        Ipdp_IDLSMEx, Ipdp_byte);

                    eReturnValue = eReturnCode.ReturnValue;
                    break;

                case (byte)IpdpNotifyDB.DELETEALLCLIP:
                    // DELETEALLCLIP layout: a serial number and one byte, as deleteAllClip sends
                    // them.
                    eReturnCode = base.Decode(0, 0, 0, false, _CDataBufferIn,
                        Ipdp_LsmSerialNum, Ipdp_byte);

                    eReturnValue = eReturnCode.ReturnValue;
                    break;

                case (byte)IpdpNotifyDB.MODIFYTCIN:
                    // MODIFYTCIN is read as identifier, two timecodes, then one byte; modifyTCIn
                    // writes the force byte right after the identifier, ahead of the timecodes.
                    eReturnCode = base.Decode(0, 0, 0, false, _CDataBufferIn,
                        Ipdp_IDLSMEx, Ipdp_TimeCode, Ipdp_TimeCode, Ipdp_byte);

                    eReturnValue = eReturnCode.ReturnValue;
                    break;

                default:
                    // Unknown codes leave ReturnValue null and route the flow to the error path
                    // below.
                    eReturnCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Send event ONLY if
            // => eReturnCode is OK
            // => Someone is listening
            if ((LogicStaticInternal.Instance.MulticamDBClipCommandStatic.IsSomeoneListeningDataReceived()) && (eReturnCode == ReturnCode.OK))
            {
                // The event data carries the command code, a message info built from the buffer's
                // machine id, converted application id, timestamp flag and value, and ticket, plus
                // the decoded values. The ticket equals the one a sender returned, if the remote
                // side echoes it.
                LogicStaticInternal.Instance.MulticamDBClipCommandStatic.RaiseEventDataReceived(this,
                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                        "LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                        _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), eReturnValue));
                // True is returned only on this path, where a successful decode produced a data
                // event.
                return true;
            }

            // Send event ONLY if
            // => eReturnCode is NOT OK
            // => Someone is listening
            if (LogicStaticInternal.Instance.MulticamDBClipCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // Reached when decoding failed or the code was unknown, or when the data
                // subscriber left between the two checks. The error payload is a single-element
                // array holding the ReturnCodeGeneric, so subscribers read the failure from
                // element 0.
                eReturnValue = new object[1];
                eReturnValue[0] = eReturnCode;
                LogicStaticInternal.Instance.MulticamDBClipCommandStatic.RaiseEventDataReceivedError(this,
                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                        "LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                        _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), eReturnValue));
            }
            // False covers every path that raised no data event, whether or not an error
            // subscriber was present.
            return false;
        }
        #endregion

        #region MulticamDBClipCommand public methods
        /// <summary>
        /// Send a message to stop the DB notification of clip informations
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">application id</param>
        /// <param name="_multicamSerialNum">multicam serial number</param>
        /// <param name="_Ticket">ticket on out - ticket use to call this function</param>
        /// <returns>OK or code error</returns>
        public ReturnCode stopNotifyDB(uint _MachineID, LogicSocketStaticType _ApplicationID,
            IDALsmSerialNum _multicamSerialNum, out uint _Ticket)
        {
            // Every sender follows the same pattern: build the argument array, encode it, queue
            // it, and return the ticket. Failures return a code rather than throwing.
            ReturnCode eReturnCode = ReturnCode.OK;
            // Shared layout: [0] family byte, [1] ticket, [2] command code, then the payload. Here
            // the payload is only the serial number, so four slots are needed.
            object[] Arg = new object[4];
            byte[] eValue = null;

            try
            {
                Arg[0] = (byte)IpdpCommandEncoder.machine_reference_NOTIFYDB;
                // The ticket is drawn before encoding, so a failed encode still uses one up while
                // the caller receives 0.
                Arg[1] = m_LogicIpdp_Parent.GetNextTicket();
                Arg[2] = (byte)IpdpNotifyDB.STOPNOTIFYDB;
                Arg[3] = _multicamSerialNum;

                ReturnCodeGeneric<byte[]> eTmp = Encode(false, Arg);
                // Assigning the generic result to a plain ReturnCode keeps only its code; the
                // encoded bytes stay in eTmp.ReturnValue.
                eReturnCode = eTmp;
                if (eReturnCode == ReturnCode.OK)
                {
                    eValue = eTmp.ReturnValue;
                    // stopNotifyDB and GetClipDB queue through the parent's EnqueueData, while the
                    // other senders push directly onto DataBufferOutArray. The buffer is tagged
                    // with the source name, target machine and converted application id.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), eValue));
                    // Unboxing Arg[1] to uint works only when GetNextTicket returns a uint. The
                    // value handed out is the same one written into the frame.
                    _Ticket = (uint)Arg[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // A ticket of 0 accompanies every non-OK return from these senders.
                    _Ticket = 0;
                    return eReturnCode;
                }
            }
            catch (Exception)
            {
                // Any exception thrown while building, encoding or queueing becomes NOT_OK with
                // ticket 0, so callers see a return code instead of an exception.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Get all clip of the LSM from DB
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">application id</param>
        /// <param name="_IDLsm">LSM identifier</param>
        /// <param name="_AllClips">all clips or only clips to notify</param>
        /// <param name="_Ticket">ticket on out - ticket use to call this function</param>
        /// <returns>OK or code error</returns>
        public ReturnCode GetClipDB(uint _MachineID, LogicSocketStaticType _ApplicationID,
            IDAIDLSMEx _IDLsm, bool _AllClips, out uint _Ticket)
        {
            ReturnCode eReturnCode = ReturnCode.OK;
            // Five slots: the header, then the LSM identifier and the clip-selection flag.
            object[] Arg = new object[5];
            byte[] eValue = null;

            try
            {
                Arg[0] = (byte)IpdpCommandEncoder.machine_reference_NOTIFYDB;
                Arg[1] = m_LogicIpdp_Parent.GetNextTicket();
                Arg[2] = (byte)IpdpNotifyDB.GETCLIPDB;
                Arg[3] = _IDLsm;
                // This flag goes into the array as a bool, unlike the byte flags used by the other
                // senders; Encode receives it in that form.
                Arg[4] = _AllClips;

                ReturnCodeGeneric<byte[]> eTmp = Encode(false, Arg);
                eReturnCode = eTmp;
                if (eReturnCode == ReturnCode.OK)
                {
                    eValue = eTmp.ReturnValue;
                    // Queued through EnqueueData, like stopNotifyDB.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), eValue));
                    _Ticket = (uint)Arg[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                // Same failure convention: NOT_OK with ticket 0.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Send a message to create a clip
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">application id</param>
        /// <param name="_idLsmSource">source LSM identifier</param>
        /// <param name="_Format">video format</param>
        /// <param name="_ForceIDlsm">flag force LSM identifier</param>
        /// <param name="_IsGrowing">flag indicates a running event</param>
        /// <param name="_clipToCreate">clip to create</param>
        /// <param name="_Ticket">ticket on out - ticket use to call this function</param>
        /// <returns>OK or code error</returns>
        public ReturnCode makeClip(uint _MachineID, LogicSocketStaticType _ApplicationID,
            IDAIDLSMEx _idLsmSource, byte _Format, byte _ForceIDlsm, byte _IsGrowing, IDAClip _clipToCreate, out uint _Ticket)
        {
            ReturnCode eReturnCode = ReturnCode.OK;
            object[] Arg = new object[8];
            byte[] eValue = null;

            try
            {
                // A clip whose LsmSerialNum was not changed is refused with
                // IPDP_ERROR_CLIP_ID_NOT_FOUND before any ticket is drawn. A null clip throws here
                // and ends up as NOT_OK.
                if (_clipToCreate.LsmSerialNum.WasChanged)
                {
                    // Forces full encoding style on the caller's own clip object; the setting
                    // remains on that object after the call returns.
                    _clipToCreate.CodageStyle = DACodageStyle.FULL_STYLE;

                    Arg[0] = (byte)IpdpCommandEncoder.machine_reference_NOTIFYDB;
                    Arg[1] = m_LogicIpdp_Parent.GetNextTicket();
                    Arg[2] = (byte)IpdpNotifyDB.MAKECLIP;
                    // Eight slots: the header, then source identifier, format, force flag, growing
                    // flag and clip, in the same order DataReceived reads a MAKECLIP frame.
                    Arg[3] = _idLsmSource;
                    Arg[4] = _Format;
                    Arg[5] = _ForceIDlsm;
                    Arg[6] = _IsGrowing;
                    Arg[7] = _clipToCreate;

                    ReturnCodeGeneric<byte[]> eTmp = Encode(false, Arg);
                    eReturnCode = eTmp;
                    if (eReturnCode == ReturnCode.OK)
                    {
                        eValue = eTmp.ReturnValue;
                        // Queued directly on the parent's DataBufferOutArray instead of going
                        // through EnqueueData.
                        m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), eValue));
                        _Ticket = (uint)Arg[1];
                        return ReturnCode.OK;
                    }
                    else
                    {
                        _Ticket = 0;
                        return eReturnCode;
                    }
                }
                else
                {
                    _Ticket = 0;
                    // Here ticket 0 also means no ticket was drawn at all.
                    return ReturnCode.IPDP_ERROR_CLIP_ID_NOT_FOUND;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Send a message to update a clip
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">application id</param>
        /// <param name="_idLsm">LSM identifier</param>
        /// <param name="_ForceIDlsm">flag force LSM identifier</param>
        /// <param name="_clipToModify">clip to modify</param>
        /// <param name="_Ticket">ticket on out - ticket use to call this function</param>
        /// <returns>OK or code error</returns>
        public ReturnCode updateClip(uint _MachineID, LogicSocketStaticType _ApplicationID,
            IDAIDLSMEx _idLsm, byte _ForceIDlsm, IDAClip _clipToModify, out uint _Ticket)
        {
            ReturnCode eReturnCode = ReturnCode.OK;
            object[] Arg = new object[6];
            byte[] eValue = null;

            try
            {
                // Unlike makeClip, there is no WasChanged test: the clip is switched to full style
                // and sent as given.
                _clipToModify.CodageStyle = DACodageStyle.FULL_STYLE;

                Arg[0] = (byte)IpdpCommandEncoder.machine_reference_NOTIFYDB;
                Arg[1] = m_LogicIpdp_Parent.GetNextTicket();
                Arg[2] = (byte)IpdpNotifyDB.UPDATECLIP;
                // Six slots: the header, then identifier, force flag and clip, matching the
                // UPDATECLIP order read by DataReceived.
                Arg[3] = _idLsm;
                Arg[4] = _ForceIDlsm;
                Arg[5] = _clipToModify;

                ReturnCodeGeneric<byte[]> eTmp = Encode(false, Arg);
                eReturnCode = eTmp;
                if (eReturnCode == ReturnCode.OK)
                {
                    eValue = eTmp.ReturnValue;
                    // Pushed directly onto DataBufferOutArray, the same way makeClip does it.
                    m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), eValue));
                    _Ticket = (uint)Arg[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                // Any exception, for instance from a null clip reaching the CodageStyle
                // assignment, ends here.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Send a message to move a clip
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">application id</param>
        /// <param name="_idLsmSource">source LSM identifier</param>
        /// <param name="_idLsmDestination">destination LSM identifier</param>
        /// <param name="_ForceIDlsm">flag force LSM identifier</param>
        /// <param name="_Ticket">ticket on out - ticket use to call this function</param>
        /// <returns>OK or code error</returns>
        public ReturnCode moveClip(uint _MachineID, LogicSocketStaticType _ApplicationID,
            IDAIDLSMEx _idLsmSource, IDAIDLSMEx _idLsmDestination, byte _ForceIDlsm, out uint _Ticket)
        {
            ReturnCode eReturnCode = ReturnCode.OK;
            object[] Arg = new object[6];
            byte[] eValue = null;

            try
            {
                Arg[0] = (byte)IpdpCommandEncoder.machine_reference_NOTIFYDB;
                Arg[1] = m_LogicIpdp_Parent.GetNextTicket();
                Arg[2] = (byte)IpdpNotifyDB.MOVECLIP;
                // Source comes before destination; DataReceived reads the two identifiers of a
                // MOVECLIP frame in the same order.
                Arg[3] = _idLsmSource;
                Arg[4] = _idLsmDestination;
                Arg[5] = _ForceIDlsm;

                ReturnCodeGeneric<byte[]> eTmp = Encode(false, Arg);
                eReturnCode = eTmp;
                if (eReturnCode == ReturnCode.OK)
                {
                    eValue = eTmp.ReturnValue;
                    // Queued directly on DataBufferOutArray once encoding succeeded.
                    m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), eValue));
                    _Ticket = (uint)Arg[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                // Same failure convention as the other senders.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Send a message to cancel a clip
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">application id</param>
        /// <param name="_clipToCancel">clip to cancel</param>
        /// <param name="_Ticket">ticket on out - ticket use to call this function</param>
        /// <returns>OK or code error</returns>
        public ReturnCode cancelClip(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAClip _clipToCancel, out uint _Ticket)
        {
            ReturnCode eReturnCode = ReturnCode.OK;
            object[] Arg = new object[4];
            byte[] eValue = null;

            try
            {
                // Needs a changed LsmSerialNum plus either a changed ClipLouthID, or both LsmID
                // and Camera changed. For example, a clip with serial number and camera set but no
                // LsmID fails both tests and is refused without drawing a ticket.
                if ((_clipToCancel.LsmSerialNum.WasChanged && _clipToCancel.ClipLouthID.WasChanged) ||
                    (_clipToCancel.LsmSerialNum.WasChanged && _clipToCancel.LsmID.WasChanged && _clipToCancel.Camera.WasChanged))
                {
                    // Full style is set only after the identity check has passed, so a refused
                    // clip is left untouched.
                    _clipToCancel.CodageStyle = DACodageStyle.FULL_STYLE;

                    Arg[0] = (byte)IpdpCommandEncoder.machine_reference_NOTIFYDB;
                    Arg[1] = m_LogicIpdp_Parent.GetNextTicket();
                    Arg[2] = (byte)IpdpNotifyDB.CANCELCLIP;
                    // Four slots: the clip record is the whole payload, matching the CANCELCLIP
                    // layout in DataReceived.
                    Arg[3] = _clipToCancel;

                    ReturnCodeGeneric<byte[]> eTmp = Encode(false, Arg);
                    eReturnCode = eTmp;
                    if (eReturnCode == ReturnCode.OK)
                    {
                        eValue = eTmp.ReturnValue;
                        m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), eValue));
                        _Ticket = (uint)Arg[1];
                        return ReturnCode.OK;
                    }
                    else
                    {
                        _Ticket = 0;
                        return eReturnCode;
                    }
                }
                else
                {
                    _Ticket = 0;
                    // Same refusal code that makeClip uses when the serial number is missing.
                    return ReturnCode.IPDP_ERROR_CLIP_ID_NOT_FOUND;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Send a message to delete a clip
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">application id</param>
        /// <param name="_idLsm">LSM identifier</param>
        /// <param name="_forceDelete">flag force delete</param>
        /// <param name="_Ticket">ticket on out - ticket use to call this function</param>
        /// <returns>OK or code error</returns>
        public ReturnCode deleteClip(uint _MachineID, LogicSocketStaticType _ApplicationID,
            IDAIDLSMEx _idLsm, byte _forceDelete, out uint _Ticket)
        {
            ReturnCode eReturnCode = ReturnCode.OK;
            object[] Arg = new object[5];
            byte[] eValue = null;

            try
            {
                Arg[0] = (byte)IpdpCommandEncoder.machine_reference_NOTIFYDB;
                Arg[1] = m_LogicIpdp_Parent.GetNextTicket();
                Arg[2] = (byte)IpdpNotifyDB.DELETECLIP;
                // Five slots: the header, then identifier and force-delete byte.
                Arg[3] = _idLsm;
                Arg[4] = _forceDelete;

                ReturnCodeGeneric<byte[]> eTmp = Encode(false, Arg);
                eReturnCode = eTmp;
                if (eReturnCode == ReturnCode.OK)
                {
                    eValue = eTmp.ReturnValue;
                    // Queued directly on DataBufferOutArray.
                    m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), eValue));
                    _Ticket = (uint)Arg[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                // Same failure convention as the other senders.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// delete all clip for this multicam
        /// </summary>
        /// <param name="_MachineID">machine id</param>
        /// <param name="_ApplicationID">application id</param>
        /// <param name="_multicamSerialNum">multicam serial number</param>
        /// <param name="_forceDelete">flag force delete</param>
        /// <param name="_Ticket">ticket on out - ticket use to call this function</param>
        /// <returns>OK or code error</returns>
        public ReturnCode deleteAllClip(uint _MachineID, LogicSocketStaticType _ApplicationID,
            IDALsmSerialNum _multicamSerialNum, byte _forceDelete, out uint _Ticket)
        {
            ReturnCode eReturnCode = ReturnCode.OK;
            object[] Arg = new object[5];
            byte[] eValue = null;

            try
            {
                Arg[0] = (byte)IpdpCommandEncoder.machine_reference_NOTIFYDB;
                Arg[1] = m_LogicIpdp_Parent.GetNextTicket();
                Arg[2] = (byte)IpdpNotifyDB.DELETEALLCLIP;
                // Targets every clip of one serial number instead of a single identifier; the
                // force byte follows it.
                Arg[3] = _multicamSerialNum;
                Arg[4] = _forceDelete;

                ReturnCodeGeneric<byte[]> eTmp = Encode(false, Arg);
                eReturnCode = eTmp;
                if (eReturnCode == ReturnCode.OK)
                {
                    eValue = eTmp.ReturnValue;
                    // Queued directly on DataBufferOutArray.
                    m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), eValue));
                    _Ticket = (uint)Arg[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                // Same failure convention as the other senders.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds an eight-slot frame: the header, then identifier, force flag, time-of-day
        /// timecode, user timecode and the TC_PRIMARY value.
        /// </summary>
        public ReturnCode modifyTCIn(uint _MachineID, LogicSocketStaticType _ApplicationID,
            IDALsmSerialNum _multicamSerialNum, IDAIDLSMEx _idLsm, byte _ForceIDlsm, TimeCode _TCInTOD, TimeCode _TCInUSR,
            CIPRemoteConstants.TC_PRIMARY _TCPrimary, out uint _Ticket)
        {
            ReturnCode eReturnCode = ReturnCode.OK;
            object[] Arg = new object[8];
            byte[] eValue = null;

            try
            {
                Arg[0] = (byte)IpdpCommandEncoder.machine_reference_NOTIFYDB;
                Arg[1] = m_LogicIpdp_Parent.GetNextTicket();
                Arg[2] = (byte)IpdpNotifyDB.MODIFYTCIN;
                // The payload starts with the identifier, followed by the force byte and then the
                // timecodes.
                Arg[3] = _idLsm;
                Arg[4] = _ForceIDlsm;
                Arg[5] = _TCInTOD;
                Arg[6] = _TCInUSR;
                // The TC_PRIMARY value is stored boxed as its enum type, and Encode receives it in
                // that form.
                Arg[7] = _TCPrimary;

                ReturnCodeGeneric<byte[]> eTmp = Encode(false, Arg);
                eReturnCode = eTmp;
                if (eReturnCode == ReturnCode.OK)
                {
                    eValue = eTmp.ReturnValue;
                    // Queued directly on DataBufferOutArray, and the ticket is returned for
                    // matching the MODIFYTCIN reply.
                    m_LogicIpdp_Parent.DataBufferOutArray.Enqueue(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), eValue));
                    _Ticket = (uint)Arg[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eReturnCode;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                // Any exception ends as NOT_OK with ticket 0, as in every sender.
                return ReturnCode.NOT_OK;
            }
        }
        #endregion
    }
}
