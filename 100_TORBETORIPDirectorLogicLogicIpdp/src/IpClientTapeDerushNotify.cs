/*
 * Encodes and sends derush notifications under one family byte, and decodes the same four kinds
 * when they arrive. Each send method has a MakeFrame helper fill a fixed-size object array: the
 * family byte, a fresh ticket from the parent, the sub-command, then its payload. The method
 * passes that array to the inherited Encode and queues the bytes on the parent. DataReceived goes
 * the other way: it picks the field layout by sub-command, calls the inherited Decode, and raises
 * the data event or the error event on the shared static event holder. While no data subscriber is
 * registered nothing is decoded, and the method returns true.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Sender and receiver for the derush family; both directions rely on the command codes and
    /// slot layouts declared just below.
    /// </summary>
    [Serializable()]
    // Class IpClientTapeDerushNotify 
    class IpClientTapeDerushNotify : IpdpEncoder, ILogicIpClientTapeDerushNotify
    {
        // Family byte and command codes (the older CAVSP part 008 has no such family).
        internal static class MsgIpdpNumCommand
        {
            /// <summary>
            /// CMD_IPCLIENT_NOTIFY goes in slot 0 of every frame sent here, and the values 1 to 4
            /// go in slot 2. DataReceived matches the same four values against the received
            /// buffer's Commande, and any other value becomes IPDP_UNKNOWN_REPLY_TYPE.
            /// </summary>
            internal const byte CMD_IPCLIENT_NOTIFY = 0x4E, CMD_DERUSH_CLIP_CREATED = 1, CMD_DERUSH_ERROR = 2, CMD_DERUSH_CTRL_CHANGED = 3,
                CMD_DERUSH_SYNCHRO_NOT_READY = 4;
        }

        // Slots of the parameter array of a received frame.
        internal enum MsgIpdpIndexCommand
        {
            /// <summary>
            /// The send methods read the ticket back through this index. It lines up with the
            /// TICKET slot, which is 1 in every layout of MsgIpdpIndexMessage.
            /// </summary>
            CMD_PAYLOAD_TICKET = 1
        }

        // Slots of the parameter array of each sent frame; MAX_* is the slot count.
        internal enum MsgIpdpIndexMessage
        {
            /// <summary>
            /// Each group restarts at 0, so names from different groups share values and must only
            /// index arrays built for their own frame. The MAX member follows the last slot, so it
            /// gives the array length: CLIP_CREATED runs 0 to 5 with MAX 6, ERROR is also 6,
            /// CTRL_CHANGED is 5 and SYNCHRO_NOT_READY is 4. A field added before MAX grows the
            /// array, but its MakeFrame helper must also fill it or that slot stays null.
            /// </summary>
            DERUSH_CLIP_CREATED_CMD = 0, DERUSH_CLIP_CREATED_TICKET, DERUSH_CLIP_CREATED_COMMAND, DERUSH_CLIP_CREATED_LSM_SERIAL_NUM,
            DERUSH_CLIP_CREATED_REC_INDEX, DERUSH_CLIP_CREATED_ASSET_ITEM_ID, MAX_DERUSH_CLIP_CREATED,
            DERUSH_ERROR_CMD = 0, DERUSH_ERROR_TICKET, DERUSH_ERROR_COMMAND, DERUSH_ERROR_LSM_SERIAL_NUM, DERUSH_ERROR_REC_INDEX,
            DERUSH_ERROR_ERROR_ID, MAX_DERUSH_ERROR,
            DERUSH_CTRL_CHANGED_CMD = 0, DERUSH_CTRL_CHANGED_TICKET, DERUSH_CTRL_CHANGED_COMMAND, DERUSH_CTRL_CHANGED_LSM_SERIAL_NUM,
            DERUSH_CTRL_CHANGED_LOST_CONTROL, MAX_DERUSH_CTRL_CHANGED,
            DERUSH_SYNCHRO_NOT_READY_CMD = 0, DERUSH_SYNCHRO_NOT_READY_TICKET, DERUSH_SYNCHRO_NOT_READY_COMMAND,
            DERUSH_SYNCHRO_NOT_READY_LSM_SERIAL_NUM, MAX_DERUSH_SYNCHRO_NOT_READY
        }

        /// <summary>
        /// Parent that hands out tickets and accepts the encoded buffers for sending; the same
        /// object is also given to the base constructor.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        public IpClientTapeDerushNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            this.m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Returns true when nobody subscribes to the data event, or when the buffer decoded and
        /// the data event was raised. Returns false on a decode failure or an unknown sub-command,
        /// whether or not an error subscriber was told.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as NOT_OK with no values; every switch branch either replaces it with the
            // Decode result or sets its code.
            ReturnCodeGeneric<object[]> rCode = new ReturnCodeGeneric<object[]>(ReturnCode.NOT_OK, null);
            object[] _CIpdpValue = null;

            // Si il n'y a pas d'abonnement, on renvoi oK
            if (LogicStaticInternal.Instance.IpClientTapeDerushNotifyStatic.IsSomeoneListeningDataReceived() == false)
            {
                // No decode is attempted on this path, so a malformed buffer also yields true
                // while nobody listens.
                return true;
            }

            // Decode the buffer
            switch (_CDataBufferIn.Commande)
            {
                // The field list mirrors the payload that MakeFrame_CMD_DERUSH_CLIP_CREATED writes
                // after the family, ticket and command slots: a UInt32 serial, a byte rec index
                // and an Int32 asset item ID.
                case MsgIpdpNumCommand.CMD_DERUSH_CLIP_CREATED:
                    // Machine 0, the default socket type, ticket 0 and false are passed for every
                    // derush sub-command; only the buffer and the field list vary.
                    rCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn,
                                                                                    Ipdp_UInt32, Ipdp_byte, Ipdp_Int32);
                    _CIpdpValue = rCode.ReturnValue;
                    break;

                case MsgIpdpNumCommand.CMD_DERUSH_ERROR:
                    // Matches MakeFrame_CMD_DERUSH_ERROR: serial, rec index, then a UInt16 error
                    // ID.
                    rCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn,
                                                                                    Ipdp_UInt32, Ipdp_byte, Ipdp_UInt16);
                    _CIpdpValue = rCode.ReturnValue;
                    break;

                case MsgIpdpNumCommand.CMD_DERUSH_CTRL_CHANGED:
                    // Matches MakeFrame_CMD_DERUSH_CTRL_CHANGED: serial, then the lost-control
                    // flag; this frame has no rec index.
                    rCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn,
                                                                                    Ipdp_UInt32, Ipdp_Boolean);
                    _CIpdpValue = rCode.ReturnValue;
                    break;

                case MsgIpdpNumCommand.CMD_DERUSH_SYNCHRO_NOT_READY:
                    // Only the serial is carried, matching MakeFrame_CMD_DERUSH_SYNCHRO_NOT_READY.
                    rCode = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn,
                                                                                    Ipdp_UInt32);
                    _CIpdpValue = rCode.ReturnValue;
                    break;

                default:
                    // Keeps the null value array and records the unknown code, so the error path
                    // below reports it.
                    rCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The data subscription is checked again here rather than reused from the top of the
            // method; only an OK decode reaches the data event.
            if (LogicStaticInternal.Instance.IpClientTapeDerushNotifyStatic.IsSomeoneListeningDataReceived()
                && rCode == ReturnCode.OK)
            {
                // The event data carries the sub-command, the decoded values and a message info.
                // The message info holds the fixed source name LogicIpdp and the buffer's machine
                // ID, converted application ID, time stamp flag and value, and ticket.
                LogicStaticInternal.Instance.IpClientTapeDerushNotifyStatic.RaiseEventDataReceived(this,
                            FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                             _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                             _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                             _CDataBufferIn.Ticket),
                                                                              _CIpdpValue)
                                                                              );
                return true;
            }
            // Reached on decode failure or unknown command; without an error subscriber the
            // failure is dropped without any event.
            if (LogicStaticInternal.Instance.IpClientTapeDerushNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // Error listeners get a one-element array holding the return code object itself
                // instead of decoded values.
                _CIpdpValue = new object[1];
                _CIpdpValue[0] = rCode;
                LogicStaticInternal.Instance.IpClientTapeDerushNotifyStatic.RaiseEventDataReceivedError(this,
                            FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                             _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                             _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                             _CDataBufferIn.Ticket),
                                                                              _CIpdpValue)
                                                                              );
            }
            return false;
        }

        // DERUSH_CLIP_CREATED

        public ReturnCode DerushClipCreated(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, int _assetItemID, out uint _Ticket)
        {
            // Stays NOT_OK, with _Ticket left at 0, unless the frame is encoded and queued.
            ReturnCode ReturnCode = ReturnCode.NOT_OK;
            object[] _rParam = null;
            byte[] SendMessage = null;
            _Ticket = 0;

            // Any exception from building, encoding or queuing is caught here and not rethrown, so
            // the caller sees NOT_OK.
            try
            {
                MakeFrame_CMD_DERUSH_CLIP_CREATED(out _rParam, _lsmSerialNum, _recIndex, _assetItemID);
                ReturnCodeGeneric<byte[]> rCode = Encode(false, _rParam);
                if (rCode == ReturnCode.OK)
                {
                    SendMessage = rCode.ReturnValue;

                    // The buffer is addressed to the given machine and to the application type
                    // converted to the infrastructure socket type.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendMessage));
                    // The ticket is read from the array MakeFrame filled, so the caller gets the
                    // ticket that was encoded into the frame.
                    _Ticket = (uint)_rParam[(int)MsgIpdpIndexCommand.CMD_PAYLOAD_TICKET];
                    ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
            }

            return ReturnCode;
        }

        /// <summary>
        /// Example: serial 7, rec index 2 and asset 500 give six slots {CMD_IPCLIENT_NOTIFY, next
        /// ticket, 1, 7u, (byte)2, 500}. Each call takes one ticket from the parent even if Encode
        /// then fails.
        /// </summary>
        private void MakeFrame_CMD_DERUSH_CLIP_CREATED(out object[] _rParam, uint _lsmSerialNum, byte _recIndex, int _assetItemID)
        {
            _rParam = new object[(int)MsgIpdpIndexMessage.MAX_DERUSH_CLIP_CREATED];
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CLIP_CREATED_CMD] = MsgIpdpNumCommand.CMD_IPCLIENT_NOTIFY;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CLIP_CREATED_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CLIP_CREATED_COMMAND] = MsgIpdpNumCommand.CMD_DERUSH_CLIP_CREATED;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CLIP_CREATED_LSM_SERIAL_NUM] = _lsmSerialNum;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CLIP_CREATED_REC_INDEX] = _recIndex;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CLIP_CREATED_ASSET_ITEM_ID] = _assetItemID;
        }

        // DERUSH_ERROR
        public ReturnCode DerushError(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, UInt16 _errorID, out uint _Ticket)
        {
            // Same flow as DerushClipCreated: the result is NOT_OK and the ticket 0 unless the
            // frame is encoded and queued.
            ReturnCode ReturnCode = ReturnCode.NOT_OK;
            object[] _rParam = null;
            byte[] SendMessage = null;
            _Ticket = 0;

            try
            {
                MakeFrame_CMD_DERUSH_ERROR(out _rParam, _lsmSerialNum, _recIndex, _errorID);
                ReturnCodeGeneric<byte[]> rCode = Encode(false, _rParam);
                if (rCode == ReturnCode.OK)
                {
                    SendMessage = rCode.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendMessage));
                    _Ticket = (uint)_rParam[(int)MsgIpdpIndexCommand.CMD_PAYLOAD_TICKET];
                    ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
            }

            return ReturnCode;
        }

        /// <summary>
        /// Six slots; the error ID sits last as a UInt16, matching the ERROR decode layout.
        /// </summary>
        private void MakeFrame_CMD_DERUSH_ERROR(out object[] _rParam, uint _lsmSerialNum, byte _recIndex, UInt16 _errorID)
        {
            _rParam = new object[(int)MsgIpdpIndexMessage.MAX_DERUSH_ERROR];
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_ERROR_CMD] = MsgIpdpNumCommand.CMD_IPCLIENT_NOTIFY;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_ERROR_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_ERROR_COMMAND] = MsgIpdpNumCommand.CMD_DERUSH_ERROR;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_ERROR_LSM_SERIAL_NUM] = _lsmSerialNum;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_ERROR_REC_INDEX] = _recIndex;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_ERROR_ERROR_ID] = _errorID;
        }

        // DERUSH_CTRL_CHANGED
        public ReturnCode DerushCtrlChanged(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, bool _lostControl, out uint _Ticket)
        {
            // Same flow, addressed to one machine and application; BroadcastDerushCtrlChanged
            // sends the same frame without a target.
            ReturnCode ReturnCode = ReturnCode.NOT_OK;
            object[] _rParam = null;
            byte[] SendMessage = null;
            _Ticket = 0;

            try
            {
                MakeFrame_CMD_DERUSH_CTRL_CHANGED(out _rParam, _lsmSerialNum, _lostControl);
                ReturnCodeGeneric<byte[]> rCode = Encode(false, _rParam);
                if (rCode == ReturnCode.OK)
                {
                    SendMessage = rCode.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendMessage));
                    _Ticket = (uint)_rParam[(int)MsgIpdpIndexCommand.CMD_PAYLOAD_TICKET];
                    ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
            }

            return ReturnCode;
        }

        /// <summary>
        /// Five slots: this frame has no rec index, and the flag is stored as a bool in slot 4.
        /// </summary>
        private void MakeFrame_CMD_DERUSH_CTRL_CHANGED(out object[] _rParam, uint _lsmSerialNum, bool _lostControl)
        {
            _rParam = new object[(int)MsgIpdpIndexMessage.MAX_DERUSH_CTRL_CHANGED];
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CTRL_CHANGED_CMD] = MsgIpdpNumCommand.CMD_IPCLIENT_NOTIFY;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CTRL_CHANGED_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CTRL_CHANGED_COMMAND] = MsgIpdpNumCommand.CMD_DERUSH_CTRL_CHANGED;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CTRL_CHANGED_LSM_SERIAL_NUM] = _lsmSerialNum;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_CTRL_CHANGED_LOST_CONTROL] = _lostControl;
        }

        /// <summary>
        /// Builds the same CTRL_CHANGED frame as DerushCtrlChanged, with a new ticket, but takes no
        /// machine or application.
        /// </summary>
        public ReturnCode BroadcastDerushCtrlChanged(uint _lsmSerialNum, bool _lostControl, out uint _Ticket)
        {
            ReturnCode ReturnCode = ReturnCode.NOT_OK;
            object[] _rParam = null;
            byte[] SendMessage = null;
            _Ticket = 0;

            try
            {
                MakeFrame_CMD_DERUSH_CTRL_CHANGED(out _rParam, _lsmSerialNum, _lostControl);
                ReturnCodeGeneric<byte[]> rCode = Encode(false, _rParam);
                if (rCode == ReturnCode.OK)
                {
                    SendMessage = rCode.ReturnValue;

                    // Uses the buffer factory overload with no machine ID or application type,
                    // unlike every other send method here.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", SendMessage));
                    _Ticket = (uint)_rParam[(int)MsgIpdpIndexCommand.CMD_PAYLOAD_TICKET];
                    ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
            }

            return ReturnCode;
        }

        // DERUSH_SYNCHRO_NOT_READY

        public ReturnCode SynchroNotReady(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmSerialNum, byte _recIndex, out uint _Ticket)
        {
            // Same flow as DerushClipCreated: NOT_OK and ticket 0 unless encoding succeeds and the
            // buffer is queued.
            ReturnCode ReturnCode = ReturnCode.NOT_OK;
            object[] _rParam = null;
            byte[] SendMessage = null;
            _Ticket = 0;

            try
            {
                MakeFrame_CMD_DERUSH_SYNCHRO_NOT_READY( out _rParam, _lsmSerialNum);
                ReturnCodeGeneric<byte[]> rCode = Encode(false, _rParam);
                if (rCode == ReturnCode.OK)
                {
                    SendMessage = rCode.ReturnValue; ;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), SendMessage));
                    _Ticket = (uint)_rParam[(int)MsgIpdpIndexCommand.CMD_PAYLOAD_TICKET];
                    ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
            }

            return ReturnCode;
        }

        private void MakeFrame_CMD_DERUSH_SYNCHRO_NOT_READY( out object[] _rParam, uint _lsmSerialNum)
        {
            // Four slots; the frame ends with the serial number.
            _rParam = new object[(int)MsgIpdpIndexMessage.MAX_DERUSH_SYNCHRO_NOT_READY];
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_SYNCHRO_NOT_READY_CMD] = MsgIpdpNumCommand.CMD_IPCLIENT_NOTIFY;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_SYNCHRO_NOT_READY_TICKET] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_SYNCHRO_NOT_READY_COMMAND] = MsgIpdpNumCommand.CMD_DERUSH_SYNCHRO_NOT_READY;
            _rParam[(int)MsgIpdpIndexMessage.DERUSH_SYNCHRO_NOT_READY_LSM_SERIAL_NUM] = _lsmSerialNum;
        }

        private static string m_LogType = "Derush";
    }
}
