/*
 * Encodes and decodes the bin-change notifications sent over the IPDP link. Outgoing, each
 * BroadCast method fills an object array through its matching MakeFrame builder, passes it to the
 * inherited Encode, and enqueues the resulting bytes on the parent. Incoming, frames reach
 * DataReceived, which picks a field layout by command byte, decodes it with the inherited Decode,
 * and raises a data or error event through the shared IpClientBinNotifyStatic. Each builder writes
 * the leading byte 148, then the command ID, then its fields in exactly the order the matching
 * DataReceived case reads them, so a change on one side must be made on the other. Send methods
 * report failure only as a ReturnCode and never let an exception escape, and listener state lives
 * in the shared static holder rather than in this instance.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Serializable notification endpoint that inherits frame encoding and decoding from
    /// IpdpEncoder and adds the bin-specific layouts; its only state of its own is the parent
    /// reference used to queue outgoing frames.
    /// </summary>
    [Serializable]
    class IpClientBinNotify : IpdpEncoder, ILogicIpClientBinNotify
    {
        /// <summary>
        /// Parent that owns the outgoing queue; the same object is also passed to the base
        /// constructor, and every successful broadcast ends by enqueuing its encoded buffer here.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        // -----------------------------------------------------------------------------------------------

        public IpClientBinNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            :base(LogicIpdp_Parent)
        {
            this.m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        // -----------------------------------------------------------------------------------------------
        // process reply
        // -----------------------------------------------------------------------------------------------
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // return value was not really used before, the event was sent inside
            // it "worked" for a while, but now this "return" value is used to detect failure in the send thread (and trigger a disconnect message)
            // So, we send all possible message, we cannot return a value when there is no event detected
            ReturnCodeGeneric<Object[]> rc = new ReturnCodeGeneric<Object[]>(ReturnCode.OK, null);
            // Stays null on the default branch; it is only read when the decode status is OK, so
            // an unknown command never reaches the data event.
            Object[] objparam = null;
            // Early exit before any decoding: with no data listener attached the frame is dropped
            // and true is reported, so even a frame that could not be decoded is not reported as a
            // failure here and no error event is raised.
            if (LogicStaticInternal.Instance.IpClientBinNotifyStatic.IsSomeoneListeningDataReceived() == false)
            {
                return true;
            }

            // The top bit of the command byte is masked off before matching, so for example 0x85
            // and 0x05 select the same case; the event data below still receives the unmasked
            // byte.
            switch (_CDataBufferIn.Commande & 0x7F)
            {
                case (byte)CIPRemoteConstants.CommandID.CMD_BIN_CREATED:
                    // Reads ID, parent ID and the bin in the order MakeFrame_CMD_BIN_CREATED_V1
                    // writes them after the two header bytes.
                    rc = Decode(0, 0, 0, true, _CDataBufferIn,
                        Ipdp_Int32,
                        Ipdp_Int32,
                        Ipdp_Bin);
                        // Taken whatever the status is; the status check after the switch decides
                        // whether it is used.
                        objparam = rc.ReturnValue;
                    break;
                case (byte)CIPRemoteConstants.CommandID.CMD_BIN_UPDATED:
                    // ID then bin, the order written by MakeFrame_CMD_BIN_UPDATED_V1.
                    rc = Decode(0, 0, 0, true, _CDataBufferIn,
                        Ipdp_Int32,
                        Ipdp_Bin);
                    objparam = rc.ReturnValue;
                    break;
                case (byte)CIPRemoteConstants.CommandID.CMD_BIN_MOVED:
                    // ID then new parent ID; a frame from BroadCastBinMoved(7, 3) is read back
                    // here as the Int32 pair 7, 3.
                    rc = Decode(0, 0, 0, true, _CDataBufferIn,
                        Ipdp_Int32,
                        Ipdp_Int32);
                    objparam = rc.ReturnValue;
                    break;
                case (byte)CIPRemoteConstants.CommandID.CMD_BIN_DELETED:
                    // Six fields in the order written by MakeFrame_CMD_BIN_DELETED_V1: ID, bin
                    // Guid, name, date, type as a single byte, parent Guid.
                    rc = Decode(0, 0, 0, true, _CDataBufferIn,
                        Ipdp_Int32,
                        Ipdp_Guid,
                        Ipdp_String,
                        Ipdp_DateTime,
                        Ipdp_byte,
                        Ipdp_Guid);
                    objparam = rc.ReturnValue;
                    break;
                // Inserted and removed share one layout: ID, bin ID, element type carried as an
                // Int32, the sub-ID array, the bin Guid and the element Guid array.
                case (byte)CIPRemoteConstants.CommandID.CMD_ELEMBIN_INSERTED:
                case (byte)CIPRemoteConstants.CommandID.CMD_ELEMBIN_REMOVED:
                    rc = Decode(0, 0, 0, true, _CDataBufferIn,
                        Ipdp_Int32,
                        Ipdp_Int32,
                        Ipdp_Int32,
                        Ipdp_aint,
                        Ipdp_Guid,
                        Ipdp_aGuid);
                    objparam = rc.ReturnValue;
                    break;
                // Created and updated share one layout: bin ID, the two filters, then the validity
                // start and end dates, matching the seven-slot rules builders.
                case (byte)CIPRemoteConstants.CommandID.CMD_BINRULES_CREATED:
                case (byte)CIPRemoteConstants.CommandID.CMD_BINRULES_UPDATED:
                    rc = Decode(0, 0, 0, true, _CDataBufferIn,
                        Ipdp_Int32,
                        Ipdp_LogicBinRulesFilter,
                        Ipdp_LogicBinRulesFilter,
                        Ipdp_DateTime,
                        Ipdp_DateTime);
                    objparam = rc.ReturnValue;
                    break;
                case (byte)CIPRemoteConstants.CommandID.CMD_BINRULES_DELETED:
                    // Only the bin ID follows the header, matching
                    // MakeFrame_CMD_BINRULES_DELETED_V1.
                    rc = Decode(0, 0, 0, true, _CDataBufferIn,
                        Ipdp_Int32);
                    objparam = rc.ReturnValue;
                    break;
                case (byte)CIPRemoteConstants.CommandID.CMD_BIN_PUBLISHED:
                    // No field readers are given because the published frame carries nothing after
                    // the leading byte and the command ID.
                    rc = Decode(0, 0, 0, true, _CDataBufferIn);
                    objparam = rc.ReturnValue;
                    break;
                default:
                    // Any other command only changes the status and leaves the result value null,
                    // which skips the data event and sends control to the error branch and a false
                    // return.
                    rc.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The listener check is repeated after decoding, so the data event is raised only if a
            // listener is still attached and the decode status is OK; the explicit cast reads just
            // the status out of the generic result.
            if ((LogicStaticInternal.Instance.IpClientBinNotifyStatic.IsSomeoneListeningDataReceived() == true) && ((ReturnCode)rc == ReturnCode.OK))
            {
                // The event carries the unmasked command byte, message info built from the
                // incoming buffer's machine ID, converted application ID, timestamp flag and value
                // and ticket, plus the decoded field array.
                LogicStaticInternal.Instance.IpClientBinNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                      _CDataBufferIn.MachineID,
                                                                      ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                      _CDataBufferIn.HasTimeStamp,
                                                                      FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                      _CDataBufferIn.Ticket),
                        objparam));

                // True is returned only on this path, after the data event has been raised.
                return true;
            }

            // send the event ONLY IF there is an error
            if (LogicStaticInternal.Instance.IpClientBinNotifyStatic.IsSomeoneListeningDataReceivedError() == true)
            {
                // Copy the result to the buffer out
                objparam = new Object[1];
                // The error event receives the whole result object instead of decoded fields, so a
                // listener can read the failing status, such as IPDP_UNKNOWN_REPLY_TYPE for an
                // unmatched command.
                objparam[0] = rc;

                LogicStaticInternal.Instance.IpClientBinNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                      _CDataBufferIn.MachineID,
                                                                      ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                      _CDataBufferIn.HasTimeStamp,
                                                                      FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                      _CDataBufferIn.Ticket),
                        objparam));
            }

            // Reached after any failed decode or unknown command whether or not an error listener
            // exists, and also when the data listener detached while decoding ran.
            return false;
        }

        // -----------------------------------------------------------------------------------------------
        // function to send ipdp command
        // -----------------------------------------------------------------------------------------------

        // ----------------------------------------------

        public ReturnCode BroadCastBinCreated(int _ID, int _ParentID, IDABin _Bin)
        {
            // Replaced by the encode status before it is tested, so this initial OK is never
            // returned by itself.
            ReturnCode rc = ReturnCode.OK;
            Object[] objparam = null;

            byte[] out_buffer = null;

            // Building, encoding and enqueuing all run inside the try, so an exception from any of
            // them becomes NOT_OK and the caller cannot tell which step failed.
            try
            {
                // The builder's field order must match the CMD_BIN_CREATED case in DataReceived.
                MakeFrame_CMD_BIN_CREATED_V1(out objparam, _ID, _ParentID, _Bin);
                // The implicit conversion on the next line keeps only the status. The encoded
                // bytes are read from encodeResult.
                ReturnCodeGeneric<byte[]> encodeResult = base.Encode(true, objparam);
                rc = encodeResult;
                if (rc == ReturnCode.OK)
                {
                    // Only a successful encode is queued; the buffer is tagged with the same
                    // module name used for incoming message info, and OK here means the frame was
                    // handed to the parent queue.
                    out_buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                 out_buffer));
                    return ReturnCode.OK;
                }
                else
                {
                    // A non-OK status from Encode is passed back unchanged and nothing is queued.
                    return rc;
                }
            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Five slots: leading byte 148, command ID, then ID, parent ID and the bin object, which
        /// is placed in the array as given and read by Encode.
        /// </summary>
        private void MakeFrame_CMD_BIN_CREATED_V1(out Object[] _rParam, int _ID, int _ParentID, IDABin _Bin)
        {
            _rParam = new Object[5];
            // Every builder in this class writes this same leading byte before the command ID.
            _rParam[0] = (byte)148;
            _rParam[1] = (byte)(CIPRemoteConstants.CommandID.CMD_BIN_CREATED);
            _rParam[2] = _ID;
            _rParam[3] = _ParentID;
            _rParam[4] = _Bin;
        }

        // ----------------------------------------------

        public ReturnCode BroadCastBinUpdated(int _ID, IDABin _Bin)
        {
            // Same build, encode and enqueue sequence as BroadCastBinCreated, using the two-field
            // update layout.
            ReturnCode rc = ReturnCode.OK;
            Object[] objparam = null;

            byte[] out_buffer = null;

            try
            {
                // Field order must match the CMD_BIN_UPDATED case in DataReceived.
                MakeFrame_CMD_BIN_UPDATED_V1(out objparam, _ID, _Bin);
                ReturnCodeGeneric<byte[]> encodeResult = base.Encode(true, objparam);
                rc = encodeResult;
                if (rc == ReturnCode.OK)
                {
                    out_buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                 out_buffer));
                    return ReturnCode.OK;
                }
                else
                {
                    return rc;
                }
            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Four slots: the two header bytes, then ID and bin.
        /// </summary>
        private void MakeFrame_CMD_BIN_UPDATED_V1(out Object[] _rParam, int _ID, IDABin _Bin)
        {
            _rParam = new Object[4];
            _rParam[0] = (byte)148;
            _rParam[1] = (byte)(CIPRemoteConstants.CommandID.CMD_BIN_UPDATED);
            _rParam[2] = _ID;
            _rParam[3] = _Bin;
        }

        // ----------------------------------------------

        public ReturnCode BroadCastBinDeleted(int _ID, Guid _Guid, String _Name, DateTime _DateTime, byte _Type, Guid _ParentID)
        {
            // Same sequence as the other broadcasts; a bin Guid, name, date, type and parent Guid
            // travel with the ID.
            ReturnCode rc = ReturnCode.OK;
            Object[] objparam = null;

            byte[] out_buffer = null;

            try
            {
                // All six values are passed through as given; the builder converts none of them.
                MakeFrame_CMD_BIN_DELETED_V1(out objparam, _ID, _Guid, _Name, _DateTime, _Type, _ParentID);
                ReturnCodeGeneric<byte[]> encodeResult = base.Encode(true, objparam);
                rc = encodeResult;
                if (rc == ReturnCode.OK)
                {
                    out_buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                 out_buffer));
                    return ReturnCode.OK;
                }
                else
                {
                    return rc;
                }
            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Eight slots; the type stays a byte, which is what the Ipdp_byte reader in the
        /// CMD_BIN_DELETED case expects.
        /// </summary>
        private void MakeFrame_CMD_BIN_DELETED_V1(out Object[] _rParam, int _ID, Guid _Guid, String _Name, DateTime _DateTime, byte _Type, Guid _ParentID)
        {
            _rParam = new Object[8];
            _rParam[0] = (byte)148;
            _rParam[1] = (byte)(CIPRemoteConstants.CommandID.CMD_BIN_DELETED);
            _rParam[2] = _ID;
            _rParam[3] = _Guid;
            _rParam[4] = _Name;
            _rParam[5] = _DateTime;
            _rParam[6] = _Type;
            _rParam[7] = _ParentID;
        }

        // ----------------------------------------------

        public ReturnCode BroadCastBinMoved(int _ID, int _NewParentID)
        {
            // Smallest payload of the bin broadcasts apart from publish: two Int32 values after
            // the header.
            ReturnCode rc = ReturnCode.OK;
            Object[] objparam = null;

            byte[] out_buffer = null;

            try
            {
                MakeFrame_CMD_BIN_MOVED_V1(out objparam, _ID, _NewParentID);
                ReturnCodeGeneric<byte[]> encodeResult = base.Encode(true, objparam);
                rc = encodeResult;
                if (rc == ReturnCode.OK)
                {
                    out_buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", out_buffer));
                    return ReturnCode.OK;
                }
                else
                {
                    return rc;
                }
            }
            catch (System.Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Four slots: the two header bytes, bin ID, new parent ID.
        /// </summary>
        private void MakeFrame_CMD_BIN_MOVED_V1(out Object[] _rParam, int _ID, int _NewParentID)
        {
            _rParam = new Object[4];
            _rParam[0] = (byte)148;
            _rParam[1] = (byte)(CIPRemoteConstants.CommandID.CMD_BIN_MOVED);
            _rParam[2] = _ID;
            _rParam[3] = _NewParentID;
        }

        // ----------------------------------------------
        public ReturnCode BroadCastElemBinInserted(int _ID,
                                                        CIPRemoteConstants.BinElemType _ElemType,
                                                        int _BinID,
                                                        int[] _SubID,
                                                        Guid _BinGuid,
                                                        Guid[] _ElemGuid)
        {
            // Element insert broadcast; it shares its frame layout with the remove broadcast and
            // differs only in the command ID.
            ReturnCode rc = ReturnCode.OK;
            Object[] objparam = null;

            byte[] out_buffer = null;

            try
            {
                // The element type enum is converted to int inside the builder, not by the caller.
                MakeFrame_CMD_ELEMBIN_INSERTED_V1(out objparam, _ID, _ElemType, _BinID, _SubID, _BinGuid, _ElemGuid);
                ReturnCodeGeneric<byte[]> encodeResult = base.Encode(true, objparam);
                rc = encodeResult;
                if (rc == ReturnCode.OK)
                {
                    out_buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", out_buffer));
                    return (ReturnCode.OK);
                }
                else
                {
                    return (rc);
                }
            }
            catch (System.Exception)
            {
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Slot order differs from the parameter list: bin ID is written before the element type,
        /// and the type is written as an int so it decodes as the third Int32 in DataReceived.
        /// </summary>
        private void MakeFrame_CMD_ELEMBIN_INSERTED_V1(out Object[] _rParam,
                                                        int _ID,
                                                        CIPRemoteConstants.BinElemType _ElemType,
                                                        int _BinID,
                                                        int[] _SubID,
                                                        Guid _BinGuid,
                                                        Guid[] _ElemGuid)
        {
            _rParam = new Object[8];
            _rParam[0] = (byte)148;
            _rParam[1] = (byte)(CIPRemoteConstants.CommandID.CMD_ELEMBIN_INSERTED);
            _rParam[2] = _ID;
            _rParam[3] = _BinID;
            _rParam[4] = (int)_ElemType;
            // The arrays go into the frame as given; their length is handled by Encode, not here.
            _rParam[5] = _SubID;
            _rParam[6] = _BinGuid;
            _rParam[7] = _ElemGuid;
        }

        // ----------------------------------------------
        public ReturnCode BroadCastElemBinRemoved(int _ID,
                                                        CIPRemoteConstants.BinElemType _ElemType,
                                                        int _BinID,
                                                        int[] _SubID,
                                                        Guid _BinGuid,
                                                        Guid[] _ElemGuid)
        {
            // Same path as BroadCastElemBinInserted with the remove command ID, so listeners tell
            // the two apart only by that byte.
            ReturnCode rc = ReturnCode.OK;
            Object[] objparam = null;

            byte[] out_buffer = null;

            try
            {
                MakeFrame_CMD_ELEMBIN_REMOVED_V1(out objparam, _ID, _ElemType, _BinID, _SubID, _BinGuid, _ElemGuid);
                ReturnCodeGeneric<byte[]> encodeResult = base.Encode(true, objparam);
                rc = encodeResult;
                if (rc == ReturnCode.OK)
                {
                    out_buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", out_buffer));
                    return (ReturnCode.OK);
                }
                else
                {
                    return (rc);
                }
            }
            catch (System.Exception)
            {
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Same eight-slot layout as the insert builder apart from the command ID, which is why
        /// both commands share one decode case.
        /// </summary>
        private void MakeFrame_CMD_ELEMBIN_REMOVED_V1(out Object[] _rParam,
                                                        int _ID,
                                                        CIPRemoteConstants.BinElemType _ElemType,
                                                        int _BinID,
                                                        int[] _SubID,
                                                        Guid _BinGuid,
                                                        Guid[] _ElemGuid)
        {
            _rParam = new Object[8];
            _rParam[0] = (byte)148;
            _rParam[1] = (byte)(CIPRemoteConstants.CommandID.CMD_ELEMBIN_REMOVED);
            _rParam[2] = _ID;
            _rParam[3] = _BinID;
            _rParam[4] = (int)_ElemType;
            _rParam[5] = _SubID;
            _rParam[6] = _BinGuid;
            _rParam[7] = _ElemGuid;
        }

        // ----------------------------------------------
        public ReturnCode BroadCastBinRulesCreated(int _BinID,
                                                LogicBinRulesFilter _BinFilter,
                                                LogicBinRulesFilter _PostProcess,
                                                DateTime _ValidityFrom,
                                                DateTime _ValidityTo)
        {
            // Rule creation broadcast; the two filters are narrowed to bytes by the builder before
            // encoding.
            ReturnCode rc = ReturnCode.OK;
            Object[] objparam = null;

            byte[] out_buffer = null;

            try
            {
                // Field order must match the shared CMD_BINRULES_CREATED and CMD_BINRULES_UPDATED
                // case in DataReceived.
                MakeFrame_CMD_BINRULES_CREATED_V1(out objparam, _BinID, _BinFilter, _PostProcess, _ValidityFrom, _ValidityTo);
                ReturnCodeGeneric<byte[]> encodeResult = base.Encode(true, objparam);
                rc = encodeResult;
                if (rc == ReturnCode.OK)
                {
                    out_buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", out_buffer));
                    return (ReturnCode.OK);
                }
                else
                {
                    return (rc);
                }
            }
            catch (System.Exception)
            {
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Seven slots: the two header bytes, bin ID, both filters cast to byte, then validity
        /// start and end.
        /// </summary>
        private void MakeFrame_CMD_BINRULES_CREATED_V1(out Object[] _rParam,
                                                       int _BinID,
                                                LogicBinRulesFilter _BinFilter,
                                                LogicBinRulesFilter _PostProcess,
                                                DateTime _ValidityFrom,
                                                DateTime _ValidityTo)
        {
            _rParam = new Object[7];
            _rParam[0] = (byte)148;
            _rParam[1] = (byte)(CIPRemoteConstants.CommandID.CMD_BINRULES_CREATED);
            _rParam[2] = _BinID;
            _rParam[3] = (byte)_BinFilter;
            _rParam[4] = (byte)_PostProcess;
            _rParam[5] = _ValidityFrom;
            _rParam[6] = _ValidityTo;
        }

        // ----------------------------------------------
        public ReturnCode BroadCastBinRulesUpdated(int _BinID,
                                                        LogicBinRulesFilter _BinFilter,
                                                        LogicBinRulesFilter _PostProcess,
                                                        DateTime _ValidityFrom,
                                                        DateTime _ValidityTo)
        {
            // Same path as BroadCastBinRulesCreated; only the command ID in the frame differs.
            ReturnCode rc = ReturnCode.OK;
            Object[] objparam = null;

            byte[] out_buffer = null;

            try
            {
                MakeFrame_CMD_BINRULES_UPDATED_V1(out objparam, _BinID, _BinFilter, _PostProcess, _ValidityFrom, _ValidityTo);
                ReturnCodeGeneric<byte[]> encodeResult = base.Encode(true, objparam);
                rc = encodeResult;
                if (rc == ReturnCode.OK)
                {
                    out_buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", out_buffer));
                    return (ReturnCode.OK);
                }
                else
                {
                    return (rc);
                }
            }
            catch (System.Exception)
            {
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Same seven-slot layout as the created builder, so both commands share one decode case.
        /// </summary>
        private void MakeFrame_CMD_BINRULES_UPDATED_V1(out Object[] _rParam,
                                                int _BinID,
                                                LogicBinRulesFilter _BinFilter,
                                                LogicBinRulesFilter _PostProcess,
                                                DateTime _ValidityFrom,
                                                DateTime _ValidityTo)
        {
            _rParam = new Object[7];
            _rParam[0] = (byte)148;
            _rParam[1] = (byte)(CIPRemoteConstants.CommandID.CMD_BINRULES_UPDATED);
            _rParam[2] = _BinID;
            _rParam[3] = (byte)_BinFilter;
            _rParam[4] = (byte)_PostProcess;
            _rParam[5] = _ValidityFrom;
            _rParam[6] = _ValidityTo;
        }

        // ----------------------------------------------
        public ReturnCode BroadCastBinRulesDeleted(int _BinID)
        {
            // Rule removal needs only the bin ID after the header.
            ReturnCode rc = ReturnCode.OK;
            Object[] objparam = null;

            byte[] out_buffer = null;

            try
            {
                MakeFrame_CMD_BINRULES_DELETED_V1(out objparam, _BinID);
                ReturnCodeGeneric<byte[]> encodeResult = base.Encode(true, objparam);
                rc = encodeResult;
                if (rc == ReturnCode.OK)
                {
                    out_buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", out_buffer));
                    return (ReturnCode.OK);
                }
                else
                {
                    return (rc);
                }
            }
            catch (System.Exception)
            {
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Three slots: the two header bytes and the bin ID.
        /// </summary>
        private void MakeFrame_CMD_BINRULES_DELETED_V1(out Object[] _rParam,
                                                int _BinID)
        {
            _rParam = new Object[3];
            _rParam[0] = (byte)148;
            _rParam[1] = (byte)(CIPRemoteConstants.CommandID.CMD_BINRULES_DELETED);
            _rParam[2] = _BinID;
        }

        // ----------------------------------------------
        public ReturnCode BroadCastBinPublished()
        {
            // Payload-free broadcast; build, encode and enqueue follow the same path as the other
            // broadcasts.
            ReturnCode rc = ReturnCode.OK;
            Object[] objparam = null;

            byte[] out_buffer = null;

            try
            {
                // The frame holds only the header, so encoding depends on nothing from the caller.
                MakeFrame_CMD_BIN_PUBLISHED_V1(out objparam);
                ReturnCodeGeneric<byte[]> encodeResult = base.Encode(true, objparam);
                rc = encodeResult;
                if (rc == ReturnCode.OK)
                {
                    out_buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", out_buffer));
                    return (ReturnCode.OK);
                }
                else
                {
                    return (rc);
                }
            }
            catch (System.Exception)
            {
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Only the two header slots; DataReceived decodes this frame with no field readers and
        /// raises the event with whatever Decode returns.
        /// </summary>
        private void MakeFrame_CMD_BIN_PUBLISHED_V1(out Object[] _rParam)
        {
            _rParam = new Object[2];
            _rParam[0] = (byte)148;
            _rParam[1] = (byte)(CIPRemoteConstants.CommandID.CMD_BIN_PUBLISHED);
        }
    }
}
