/*
 * Handles one family of channel notifications in both directions. Incoming buffers go to
 * DataReceived, which masks the command byte and decodes a fixed value layout for that command. It
 * then raises either the data-received event or the error event on the shared static notifier,
 * with message info built from the buffer's header fields. Outgoing broadcasts follow one path: a
 * public method fills a parameter array through its MakeFrame helper, Encode turns it into bytes,
 * and the parent queues them with EnqueueData. The one-argument-short channel overload first looks
 * up source IDs in data access before joining that path.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// The parent is kept here as well as in the base encoder because outgoing frames are handed to
    /// its EnqueueData.
    /// </summary>
    [Serializable]
    class IpClientChannelNotify : IpdpEncoder, ILogicIpClientChannelNotify
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        private const byte CMD_CHANNEL_UPDATED_V1 = 1, CMD_CHANNEL_DFLTREC_UPDATED_V1 = 2;

        /// Parent Object
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent = null;

        public IpClientChannelNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }


        /// <summary>
        /// Method executed when Data is received, calls some methods in Decoders for unitary responses (Without keeping a map)
        /// </summary>
        public Boolean DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no value, so only the default branch turns it into a failure, and
            // then the value stays null.
            ReturnCodeGeneric<object[]> _CReturnCodeGeneric = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] cReturnValue = null;

            // With no data-received listener the frame is reported as handled (true) without being
            // decoded at all.
            if (!LogicStaticInternal.Instance.IpClientChannelNotifyStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // Only the low seven bits select the command, so 0x81 and 0x01 both reach the
            // channel-updated case; the unmasked Commande is still what goes into the raised
            // event.
            switch (_CDataBufferIn.Commande & 0x7F)
            {
                case CMD_CHANNEL_UPDATED_V1:
                {
                        // Value types here match, in order, the fields that
                        // MakeFrame_CMD_CHANNEL_UPDATED_V1 places after its two leading bytes:
                        // serial number, channel type, channel number, source ID and source item
                        // ID.
                        _CReturnCodeGeneric = Decode
                                              (
                                                0, 0, 0, true,
                                                _CDataBufferIn,
                                                Ipdp_UInt32, Ipdp_byte, Ipdp_byte, Ipdp_Int32, Ipdp_Int32
                                              );
                        cReturnValue = _CReturnCodeGeneric.ReturnValue;
                }
                break;

                case CMD_CHANNEL_DFLTREC_UPDATED_V1:
                {
                        // Mirrors MakeFrame_CMD_CHANNEL_DFLTREC_UPDATED_V1, which carries a single
                        // Int32 ID after its two leading bytes.
                        _CReturnCodeGeneric = Decode
                                              (
                                                0, 0, 0, true,
                                                _CDataBufferIn,
                                                Ipdp_Int32
                                              );
                        cReturnValue = _CReturnCodeGeneric.ReturnValue;
                }
                break;

                default:
                    {
                        // The value stays null, so an unknown command can only reach the error
                        // event below.
                        _CReturnCodeGeneric.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    }
                break;
            }

            // Success needs both a listener and an OK decode; any other outcome falls through and
            // ends in false.
            if (LogicStaticInternal.Instance.IpClientChannelNotifyStatic.IsSomeoneListeningDataReceived() &&
                (ReturnCode)_CReturnCodeGeneric == ReturnCode.OK)
            {
                LogicStaticInternal.Instance.IpClientChannelNotifyStatic.RaiseEventDataReceived
                (
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData
                    (
                        _CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo
                                                                    (
                                                                        "LogicIpdp",
                                                                        _CDataBufferIn.MachineID,
                                                                        ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                        _CDataBufferIn.HasTimeStamp,
                                                                        FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                        _CDataBufferIn.Ticket
                                                                    ),
                        cReturnValue
                    )
                );
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientChannelNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // The error payload is a one-element array holding the whole return-code object,
                // not decoded values, so listeners can read which code failed.
                cReturnValue = new object[1] { _CReturnCodeGeneric };
                LogicStaticInternal.Instance.IpClientChannelNotifyStatic.RaiseEventDataReceivedError
                (
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData
                    (
                        _CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo
                                                                    (
                                                                        "LogicIpdp",
                                                                        _CDataBufferIn.MachineID,
                                                                        ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                        _CDataBufferIn.HasTimeStamp,
                                                                        FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                        _CDataBufferIn.Ticket
                                                                    ),
                        cReturnValue
                    )
                );
            }

            // False covers decode failures and unknown commands, whether or not an error listener
            // was present to be told.
            return false;
        }




        /// <summary>
        /// Implementation that calls BroadCastChannelUpdated with base params but SourceID and SourceItemID are requested at server side
        /// </summary>
        public ReturnCode BroadCastChannelUpdated(uint _SerialNum, CIPRemoteConstants.LsmChannelType _Type, byte _Num)
        {
            // NOT_OK is returned only when an exception stops the method before the inner overload
            // runs; otherwise that overload's result is passed through.
            ReturnCode _Return = ReturnCode.NOT_OK;
            // Both IDs stay -1 for non-port channel types, for an empty or failed lookup, and for
            // rows whose IDs are null.
            int _SourceID = -1;
            int _SourceItemID = -1;
            try
            {
                if (_Type == (CIPRemoteConstants.LsmChannelType)CIPRemoteConstants.LsmChannelType.CHANNEL_PORT)
                {
                    // The lookup uses the LSM source item type, keyed by serial number and channel
                    // number, with no limit on the rows.
                    ReturnCodeGeneric<List<IDASourceItemIdSourceId>> _CReturnCodeGeneric = DataAccess.DAStatic.Instance.SourceItemStatic.GetSourceItemIdSourceId
                    (
                        null,
                        (CIPRemoteConstants.SourceItemType)CIPRemoteConstants.SourceItemType.SOURCEITEM_LSM,
                        _SerialNum,
                        _Num,
                        null
                    );
                    // Only the first matching row is used; any further rows are ignored.
                    if ((ReturnCode)_CReturnCodeGeneric == ReturnCode.OK && _CReturnCodeGeneric.ReturnValue != null && _CReturnCodeGeneric.ReturnValue.Count > 0)
                    {
                        IDASourceItemIdSourceId _cIDASourceItemIdSourceId = (IDASourceItemIdSourceId)_CReturnCodeGeneric.ReturnValue.First();

                        if (_cIDASourceItemIdSourceId != null)
                        {
                            if (_cIDASourceItemIdSourceId.Id.HasValue)
                            {
                                // Each nullable ID is copied on its own, so a row may give a
                                // source item ID while the source ID stays -1, or the reverse.
                                _SourceItemID = (int)_cIDASourceItemIdSourceId.Id;
                            }
                            if (_cIDASourceItemIdSourceId.SourceId.HasValue)
                            {
                                _SourceID = (int)_cIDASourceItemIdSourceId.SourceId;
                            }
                        }
                    }
                }

                // Runs for every channel type, so non-port channels are broadcast with both IDs at
                // -1.
                _Return = BroadCastChannelUpdated(_SerialNum, _Type, _Num, _SourceID, _SourceItemID);
            }
            catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }

            return _Return;
        }

        public ReturnCode BroadCastChannelUpdated(uint _SerialNum, CIPRemoteConstants.LsmChannelType _Type, byte _Num, int _SourceID, int _SourceItemID)
        {
            ReturnCode _Return = ReturnCode.OK;
            object[] oParameters = null;
            byte[] cDataTobSent;
            try
            {
                // Builds the seven-entry parameter array that Encode turns into the outgoing
                // frame.
                MakeFrame_CMD_CHANNEL_UPDATED_V1(out oParameters, _SerialNum, _Type, _Num, _SourceID, _SourceItemID);

                ReturnCodeGeneric<byte[]> _ReturnCodeEncode =
                    Encode
                    (
                        true,
                        oParameters
                    );
                // The generic result converts to its ReturnCode, so an encode failure is returned
                // as is and nothing is queued.
                _Return = _ReturnCodeEncode;
                if (_Return == ReturnCode.OK)
                {
                    cDataTobSent = _ReturnCodeEncode.ReturnValue;

                    // The bytes are queued on the parent rather than written here, so returning OK
                    // means the frame was queued, not that it was delivered.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", cDataTobSent));

                    return ReturnCode.OK;
                }
                else
                {
                    return _Return;
                }
            }
            catch (Exception) { return ReturnCode.NOT_OK; }
        }

        private void MakeFrame_CMD_CHANNEL_UPDATED_V1(out object[] _rParam, uint _SerialNum, CIPRemoteConstants.LsmChannelType _Type, byte _Num, int _SourceID, int _SourceItemID)
        {
            // Layout is the lead byte, the command code, then the five fields; the channel type is
            // narrowed to one byte, which is how Decode reads it on receipt.
            _rParam = new object[7];
            // Both frame builders in this class put the same lead byte first.
            _rParam[0] = (byte)0x95;
            _rParam[1] = (byte)CMD_CHANNEL_UPDATED_V1;
            _rParam[2] = _SerialNum;
            _rParam[3] = (byte)_Type;
            _rParam[4] = _Num;
            _rParam[5] = _SourceID;
            _rParam[6] = _SourceItemID;
        }

        /// <summary>
        /// Same encode-and-enqueue sequence as the five-field channel broadcast, carrying only the
        /// default-record ID.
        /// </summary>
        public ReturnCode BroadCastChannelDfltRecUpdated(int _ID)
        {
            ReturnCode _Return = ReturnCode.OK;
            object[] oParameters = null;
            byte[] cDataTobSent;
            try
            {
                MakeFrame_CMD_CHANNEL_DFLTREC_UPDATED_V1(out oParameters, _ID);

                ReturnCodeGeneric<byte[]> _ReturnCodeEncode =
                    Encode
                    (
                        true,
                        oParameters
                    );
                // An encode failure code is returned directly and no data is queued.
                _Return = _ReturnCodeEncode;
                if (_Return == ReturnCode.OK)
                {
                    cDataTobSent = _ReturnCodeEncode.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", cDataTobSent));

                    return ReturnCode.OK;
                }
                else
                {
                    return _Return;
                }
            }
            catch (Exception) { return ReturnCode.NOT_OK; }
        }

        private void MakeFrame_CMD_CHANNEL_DFLTREC_UPDATED_V1(out object[] _rParam, int _ID)
        {
            // Three entries: the lead byte, the command code and the ID, the last read back as a
            // single Int32 by DataReceived.
            _rParam = new object[3];
            _rParam[0] = (byte)0x95;
            _rParam[1] = (byte)CMD_CHANNEL_DFLTREC_UPDATED_V1;
            _rParam[2] = _ID;
        }
    }
}
