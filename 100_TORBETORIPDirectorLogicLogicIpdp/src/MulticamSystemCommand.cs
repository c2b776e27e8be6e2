/*
 * Builds request frames for one command family of the IPDP protocol, hands the encoded bytes to
 * the parent for sending, and turns replies of the same family into events. Most request methods
 * come in pairs: the overload without a time stamp passes null to the full one. The full overload
 * asks a MakeFrame method to fill an object array (protocol identifier, ticket, command byte,
 * optional time stamp, then data). IpdpEncoder.Encode serialises that array, the parent queues the
 * bytes, and the ticket goes back to the caller. A few requests also register a field selector
 * record with the parent under that ticket. Incoming replies arrive in DataReceived, which decodes
 * them by command and raises data or error events through the shared MulticamSystemCommandStatic.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Multicam system commands
    /// </summary>
    [Serializable]
    class MulticamSystemCommand : IpdpEncoder, ILogicMulticamSystemCommand
    {
        // Family byte of these frames (FAMILLE_NUM of the older CAVSP part 008).
        private const byte ProtocoleIdentifier = 32;

        /// <summary>
        /// Holds the time-stamp flag and the command codes. Every MakeFrame method writes one of
        /// these codes into the command slot, and DataReceived matches reply command bytes against
        /// the same values.
        /// </summary>
        internal static class IpdpConstants
        {
            // Bit 7 of the command byte: a time stamp follows.
            internal const byte CIPD_TIMESTAMP_FLAG = 0x80;

            // Command codes of this family (values as in the older CAVSP part 008; codes it lacks follow its last one).
            internal enum CIPD_CMD : byte
            {
                /// <summary>
                /// The codes are listed out of numeric order, but together they cover every value
                /// from 1 to 20 exactly once. Because the underlying type is byte, each (Byte) cast
                /// in the switch and in the frames keeps the value unchanged.
                /// </summary>
                CMD_GET_CAPACITY = 2, CMD_SET_LOG_ON = 4, CMD_SET_LOG_OFF = 5, CMD_STATUS_RQST = 1,
                    CMD_GET_VERSION = 3, CMD_GET_LOG = 6, CMD_SET_QUIT = 7, CMD_GET_TC_IN = 8,
                    CMD_GET_MULTICAM_INFO = 15, CMD_START_AUTO_TAPE_DERUSH = 18, CMD_STOP_AUTO_TAPE_DERUSH = 19,
                    CMD_GET_STATUS_AUTO_TAPE_DERUSH = 20, CMD_GET_DELTA_TIMECODE_INFO = 9,
                    CMD_GET_DELTA_TIMECODE2_INFO = 10, CMD_SET_IPDIRECTOR_ZALNEVEL = 11,
                    CMD_GET_IPDIRECTOR_ZALNEVEL = 12, CMD_GET_FIELD_TO_TC = 13, CMD_GET_TC_TO_FIELD = 14,
                    CMD_GET_PL_OSD = 16, CMD_SET_PL_OSD = 17
            }
        }

        /// <summary>
        /// The parent object that every sender depends on. It draws tickets through GetNextTicket,
        /// queues encoded frames through EnqueueData, and stores field selector records through
        /// AddfieldSelectorCommandSend. If it is null, the first use throws, and the catch blocks
        /// of the senders turn that into NOT_OK.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="LogicIpdp_Parent">parent object</param>
        public MulticamSystemCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // The same object is also passed to the base constructor. This class keeps its own
            // reference so it can reach the parent's members.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Data received from Ipdp
        /// </summary>
        /// <param name="_CDataBufferIn">the buffer</param>
        /// <returns>true if ok</returns>
        public Boolean DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Return starts as OK with a null payload, so the reply cases that decode nothing
            // still count as successful. In those cases ObjectCreate stays null, and null is what
            // data listeners receive.
            ReturnCodeGeneric<Object[]> Return = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            Object[] ObjectCreate = null;

            #region test listening

            // With no data listener subscribed, the method returns true before any decoding. On
            // this path the error event is not raised either, even if error listeners exist and
            // the command is unknown.
            if (!LogicStaticInternal.Instance.MulticamSystemCommandStatic.IsSomeoneListeningDataReceived())
            {
                return (true);
            }

            #endregion test listening

            // Commande is the command byte of the reply. Each case hands Decode the list of field
            // types to read from the buffer, in wire order, and keeps the decoded objects in
            // ObjectCreate.
            switch (_CDataBufferIn.Commande)
            {
                case (Byte)IpdpConstants.CIPD_CMD.CMD_GET_CAPACITY:
                    // A capacity reply carries one Int16. The four leading Decode arguments (0,
                    // Undefined, 0, false) are the same in every case of this switch.
                    Return = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_Int16);
                    ObjectCreate = Return.ReturnValue;
                    break;

                // LOG_ON and LOG_OFF replies share one Int32 payload, the same type as the log
                // mask that SetLogOn and SetLogOff put into their requests.
                case (Byte)IpdpConstants.CIPD_CMD.CMD_SET_LOG_ON:
                case (Byte)IpdpConstants.CIPD_CMD.CMD_SET_LOG_OFF:
                    Return = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_Int32);
                    ObjectCreate = Return.ReturnValue;
                    break;

                // These six replies carry no payload for this class to decode. Return keeps its
                // initial OK, and the event is raised with null data.
                case (Byte)IpdpConstants.CIPD_CMD.CMD_STATUS_RQST:
                case (Byte)IpdpConstants.CIPD_CMD.CMD_GET_VERSION:
                case (Byte)IpdpConstants.CIPD_CMD.CMD_GET_LOG:
                case (Byte)IpdpConstants.CIPD_CMD.CMD_SET_QUIT:
                case (Byte)IpdpConstants.CIPD_CMD.CMD_GET_TC_IN:
                case (Byte)IpdpConstants.CIPD_CMD.CMD_GET_MULTICAM_INFO:
                    Return.ReturnCode = ReturnCode.OK;
                    break;

                // The reply is read as byte, byte, Int16, Int16, time code, time code. This is the
                // same type order that MakeFrame_CMD_START_AUTOMATIC_DERUSH writes for recorder
                // index, mode, guardband, maximum duration, TC in and TC out.
                case (Byte)IpdpConstants.CIPD_CMD.CMD_START_AUTO_TAPE_DERUSH:
                    Return = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                    IpdpEncoder.Ipdp_byte,
                                    IpdpEncoder.Ipdp_byte,
                                    IpdpEncoder.Ipdp_Int16,
                                    IpdpEncoder.Ipdp_Int16,
                                    IpdpEncoder.Ipdp_TimeCode,
                                    IpdpEncoder.Ipdp_TimeCode);
                    ObjectCreate = Return.ReturnValue;
                    break;

                // Stop and status replies for the tape derush both carry a single byte.
                case (Byte)IpdpConstants.CIPD_CMD.CMD_STOP_AUTO_TAPE_DERUSH:
                case (Byte)IpdpConstants.CIPD_CMD.CMD_GET_STATUS_AUTO_TAPE_DERUSH:
                    Return = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                                    IpdpEncoder.Ipdp_byte);
                    ObjectCreate = Return.ReturnValue;
                    break;

                // Any command byte not listed above lands here, for example 9 to 14, 16 or 17. The
                // reply is then marked IPDP_UNKNOWN_REPLY_TYPE and goes to the error branch below.
                default:
                    Return.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // A data event needs two things: a data listener at this moment and an OK code. The
            // (ReturnCode) cast takes the code out of the generic decode result.
            if (LogicStaticInternal.Instance.MulticamSystemCommandStatic.IsSomeoneListeningDataReceived() && (ReturnCode)Return == ReturnCode.OK)
            {
                // The event data combines the reply command byte, a message info, and the decoded
                // objects. The message info holds the source "LogicIpdp", the machine ID, the
                // application ID mapped by ConvertSocketStaticType, the time-stamp flag and value,
                // and the ticket. A caller matches the event to its request by comparing this
                // ticket with the _Ticket a request method returned.
                LogicStaticInternal.Instance.MulticamSystemCommandStatic.RaiseEventDataReceived(this,
                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                _CDataBufferIn.MachineID,
                                                                IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                _CDataBufferIn.HasTimeStamp,
                                                                FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                _CDataBufferIn.Ticket),
                                                                ObjectCreate));
                // True is returned only after a data event has been raised, or from the early exit
                // when nobody listens.
                return (true);
            }
            else
            {
                // This branch runs when decoding failed, when the command is unknown, or when
                // decoding succeeded but no data listener is present here. The error event is
                // raised only if someone listens for errors.
                if (LogicStaticInternal.Instance.MulticamSystemCommandStatic.IsSomeoneListeningDataReceivedError())
                {
                    // ObjectCreate is replaced by a one-element array holding the whole
                    // ReturnCodeGeneric. Error listeners therefore receive the failure code and
                    // not any partly decoded values.
                    ObjectCreate = new Object[1];
                    ObjectCreate[0] = Return;

                    LogicStaticInternal.Instance.MulticamSystemCommandStatic.RaiseEventDataReceivedError(this,
                        FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                    _CDataBufferIn.MachineID,
                                                                    IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                    _CDataBufferIn.HasTimeStamp,
                                                                    FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                    _CDataBufferIn.Ticket),
                                                                    ObjectCreate));
                }

                // The result is false whether or not an error event was raised.
                return (false);
            }
        }

        /// <summary>
        /// Asking for system status
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SystemStatusRequest(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a frame without a time-stamp slot, and the
            // command byte keeps bit 7 clear.
            return (SystemStatusRequest(_MachineID, _ApplicationID, null, out _Ticket));
        }

        /// <summary>
        /// Asking for system status
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SystemStatusRequest(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            // All request methods share this sequence: build the parameter array, encode it, queue
            // the bytes only if encoding succeeded, then hand back the ticket. The method returns
            // once the frame is queued; the reply comes later through DataReceived.
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // Building the frame draws the ticket from the parent. This happens before Encode
                // runs, so a ticket is drawn even when encoding later fails.
                this.MakeFrame_CMD_STATUS_RQST_V1(out ObjectSend, _TimeStamp);

                // Every sender in this class passes false as Encode's first argument. Assigning
                // Result to a ReturnCode on the next line takes out its code.
                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                // Only an OK result leads to queueing. Any other encoder code is returned to the
                // caller unchanged.
                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    // The buffer is wrapped with the source "LogicIpdp", the target machine ID and
                    // the converted application ID, then queued on the parent.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    // The ticket is read back from slot 1 of the parameter array, where
                    // GetNextTicket's value was stored. Callers need it to match the reply event.
                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    // _Ticket is 0 on every failure path, so success must be judged by the return
                    // code.
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                // Any exception thrown while building, encoding or queueing, such as a failed cast
                // or a null reference, becomes NOT_OK with ticket 0.
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        private void MakeFrame_CMD_STATUS_RQST_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp)
        {
            // NumberBase shifts every slot after the command: it is 0 without a time stamp and 1
            // once a time stamp has been inserted.
            int NumberBase = 0;

            // The array is sized for the standard header, plus the extended part when a time stamp
            // is present. The status request has no data slots.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand];


            // Slot 0 always holds this family's protocol identifier, 32.
            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            // The plain command code is written first, then rewritten in place when a time stamp
            // is attached.
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_STATUS_RQST;

            if (_TimeStamp != null)
            {
                // Setting bit 7 marks the frame as carrying a time stamp. For example, 1 | 0x80
                // gives 0x81 (129). Convert.ToByte is needed because | on two bytes yields an int;
                // with codes up to 20 the result never exceeds 0x94.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                // The time stamp gets its own slot index. The cast leaves the value unchanged,
                // since the parameter already has this type.
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                // The increment records that the time-stamp slot is taken, so any data written
                // afterwards moves one slot along.
                ++NumberBase;
            }
        }

        /// <summary>
        /// Asking for capacity
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_CapacitySelect">Select capacity</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetCapacity(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Int16 _CapacitySelect, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a frame without a time-stamp slot, and the
            // capacity selector is forwarded unchanged.
            return (GetCapacity(_MachineID, _ApplicationID, null, _CapacitySelect, out _Ticket));
        }
        /// <summary>
        /// Asking for capacity
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <param name="_CapacitySelect">Select capacity</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetCapacity(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Int16 _CapacitySelect, out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;
            // FieldSelector holds the capacity selector as bytes. It is registered with the parent
            // under this request's ticket.
            Byte[] FieldSelector;

            try
            {
                // The frame carries the Int16 selector as its single data slot.
                this.MakeFrame_CMD_GET_CAPACITY_V1(out ObjectSend, _TimeStamp, _CapacitySelect);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));
                    // The selector is converted with Int16Extend.IPD_ToByteArray only after the
                    // frame has been queued. If this step or the next throws, the frame has
                    // already been queued, but the method still returns NOT_OK with ticket 0.
                    FieldSelector = Int16Extend.IPD_ToByteArray(_CapacitySelect);
                    // The record is created with the ticket, the selector bytes, the machine ID,
                    // the application ID and the protocol identifier. Registration happens after
                    // EnqueueData, so the request is queued before the record exists.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((UInt32)ObjectSend[1], FieldSelector, _MachineID, _ApplicationID, ProtocoleIdentifier));
                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }


        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_CapacitySelect">Select capacity</param>
        private void MakeFrame_CMD_GET_CAPACITY_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp, Int16 _CapacitySelect)
        {
            int NumberBase = 0;

            // One slot is added for the capacity selector, on top of the header and the optional
            // time-stamp part.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand + 1];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + 1];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_CAPACITY;

            if (_TimeStamp != null)
            {
                // Example: CMD_GET_CAPACITY 2 becomes 2 | 0x80 = 0x82 (130).
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }

            // The selector goes after the optional time stamp: at NumberParameterData without one,
            // at NumberParameterData + 1 with one. It is stored boxed as an Int16.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData] = _CapacitySelect;
        }

        /// <summary>
        /// Asking for version
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetVersion(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a version request without a time-stamp slot.
            return (GetVersion(_MachineID, _ApplicationID, null, out _Ticket));
        }


        /// <summary>
        /// Asking for version
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetVersion(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The version request has no data slots. Its reply is listed in DataReceived among
                // those with no decoded payload.
                this.MakeFrame_CMD_GET_VERSION_V1(out ObjectSend, _TimeStamp);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        private void MakeFrame_CMD_GET_VERSION_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp)
        {
            int NumberBase = 0;

            // Only the header and the optional time-stamp part are allocated, because the version
            // request carries no data.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_VERSION;

            if (_TimeStamp != null)
            {
                // Example: CMD_GET_VERSION 3 becomes 0x83 (131) when a time stamp is attached.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }
        }

        /// <summary>
        /// Asking to set log on
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_mask">Log mask</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SetLogOn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Int32 _mask, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a plain request; the Int32 mask goes through
            // unchanged.
            return (SetLogOn(_MachineID, _ApplicationID, null, _mask, out _Ticket));
        }
        /// <summary>
        /// Asking to set log on
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <param name="_mask">Log mask</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SetLogOn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Int32 _mask, out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The mask is placed in the frame's single data slot. It is an Int32, the same
                // type DataReceived decodes for the LOG_ON reply.
                this.MakeFrame_CMD_SET_LOG_ON_V1(out ObjectSend, _TimeStamp, _mask);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_mask">Log mask</param>
        private void MakeFrame_CMD_SET_LOG_ON_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp, Int32 _mask)
        {
            int NumberBase = 0;

            // One extra slot holds the mask.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand + 1];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + 1];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_SET_LOG_ON;

            if (_TimeStamp != null)
            {
                // Example: CMD_SET_LOG_ON 4 becomes 0x84 (132) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }

            // The mask follows the optional time stamp and is stored boxed as an Int32.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData] = _mask;
        }

        /// <summary>
        /// Asking to set log off
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_mask">Log mask</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SetLogOff(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Int32 _mask, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a plain request; the mask goes through
            // unchanged.
            return (SetLogOff(_MachineID, _ApplicationID, null, _mask, out _Ticket));
        }

        /// <summary>
        /// Asking to set log off
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <param name="_mask">Log mask</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SetLogOff(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Int32 _mask, out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // This request has the same shape as SetLogOn. Only the command code differs, 5
                // instead of 4, and DataReceived decodes both replies the same way.
                this.MakeFrame_CMD_SET_LOG_OFF_V1(out ObjectSend, _TimeStamp, _mask);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_mask">Log mask</param>
        private void MakeFrame_CMD_SET_LOG_OFF_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp, Int32 _mask)
        {
            int NumberBase = 0;

            // One extra slot holds the mask.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand + 1];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + 1];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_SET_LOG_OFF;

            if (_TimeStamp != null)
            {
                // Example: CMD_SET_LOG_OFF 5 becomes 0x85 (133) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }

            // The mask follows the optional time stamp.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData] = _mask;
        }

        /// <summary>
        /// Asking to get log
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetLog(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a log request without a time-stamp slot.
            return (GetLog(_MachineID, _ApplicationID, null, out _Ticket));
        }

        /// <summary>
        /// Asking to get log
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetLog(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The log request is header only, plus an optional time stamp.
                this.MakeFrame_CMD_GET_LOG_V1(out ObjectSend, _TimeStamp);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        private void MakeFrame_CMD_GET_LOG_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp)
        {
            int NumberBase = 0;

            // No data slot is allocated for this request.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_LOG;

            if (_TimeStamp != null)
            {
                // Example: CMD_GET_LOG 6 becomes 0x86 (134) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }
        }



        /// <summary>
        /// Asking to quit
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SetQuit(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a quit request without a time-stamp slot.
            return (SetQuit(_MachineID, _ApplicationID, null, out _Ticket));
        }

        /// <summary>
        /// Asking to quit
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SetQuit(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The quit request carries no data. Like the other sends, it only queues the frame
                // and does not wait for the reply.
                this.MakeFrame_CMD_SET_QUIT_V1(out ObjectSend, _TimeStamp);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        private void MakeFrame_CMD_SET_QUIT_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp)
        {
            int NumberBase = 0;

            // Only the header and the optional time-stamp part are allocated.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_SET_QUIT;

            if (_TimeStamp != null)
            {
                // Example: CMD_SET_QUIT 7 becomes 0x87 (135) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }
        }

        /// <summary>
        /// Asking for IN TC
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetTcIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a plain TC-in request.
            return (GetTcIn(_MachineID, _ApplicationID, null, out _Ticket));
        }

        /// <summary>
        /// Asking for IN TC
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetTcIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The TC-in request carries no data, and its reply is decoded in DataReceived
                // without a payload.
                this.MakeFrame_CMD_CMD_GET_TC_IN_V1(out ObjectSend, _TimeStamp);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        private void MakeFrame_CMD_CMD_GET_TC_IN_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp)
        {
            int NumberBase = 0;

            // No data slot is allocated for this request.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_TC_IN;

            if (_TimeStamp != null)
            {
                // Example: CMD_GET_TC_IN 8 becomes 0x88 (136) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }
        }

        /// <summary>
        /// Asking for delta time code infos
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_RecNum">recorder index</param>
        /// <param name="_Ticket">ticket</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetDeltaTimeCodeInfo(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _RecNum, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a plain request; the recorder index goes
            // through unchanged.
            return (GetDeltaTimeCodeInfo(_MachineID, _ApplicationID, null, _RecNum, out _Ticket));
        }

        /// <summary>
        /// Asking for delta time code infos
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetDeltaTimeCodeInfo(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Byte _RecNum, out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The recorder index travels as the frame's single data slot.
                this.MakeFrame_CMD_GET_DELTA_TIMECODE_INFO_V1(out ObjectSend, _TimeStamp, _RecNum);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_RecNum">recorder index</param>
        private void MakeFrame_CMD_GET_DELTA_TIMECODE_INFO_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp, Byte _RecNum)
        {
            int NumberBase = 0;

            // One extra slot holds the recorder index.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand + 1];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + 1];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_DELTA_TIMECODE_INFO;

            if (_TimeStamp != null)
            {
                // Example: CMD_GET_DELTA_TIMECODE_INFO 9 becomes 0x89 (137) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }

            // The recorder index follows the optional time stamp and is boxed as a Byte.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData] = _RecNum;
        }

        /// <summary>
        /// Asking for delta time code infos second generation
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_RecNum">recorder index</param>
        /// <param name="_Ticket">ticket</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetDeltaTimeCodeInfo2(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _RecNum, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a plain request; the recorder index goes
            // through unchanged.
            return (GetDeltaTimeCodeInfo2(_MachineID, _ApplicationID, null, _RecNum, out _Ticket));
        }

        /// <summary>
        /// Asking for delta time code infos second generation
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetDeltaTimeCodeInfo2(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, Byte _RecNum, out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // This request has the same layout as GetDeltaTimeCodeInfo, but uses command code
                // 10.
                this.MakeFrame_CMD_GET_DELTA_TIMECODE2_INFO_V1(out ObjectSend, _TimeStamp, _RecNum);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_RecNum">recorder index</param>
        private void MakeFrame_CMD_GET_DELTA_TIMECODE2_INFO_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp, Byte _RecNum)
        {
            int NumberBase = 0;

            // One extra slot holds the recorder index.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand + 1];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + 1];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_DELTA_TIMECODE2_INFO;

            if (_TimeStamp != null)
            {
                // Example: CMD_GET_DELTA_TIMECODE2_INFO 10 becomes 0x8A (138) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }

            // The recorder index follows the optional time stamp.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData] = _RecNum;
        }

        /// <summary>
        /// Asking to set IPDirector zalnevel
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_FieldSelectorZalneVel">Zalnevel number</param>
        /// <param name="_CIPDirectorZalneVel">IPDirectorZalneVel object</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SetIPDirectorZalneVel(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                                    UInt16 _FieldSelectorZalneVel,
                                                    TORBETOR.IPDirector.DataAccess.DADataObject.IDAIPDirectorZalneVel _CIPDirectorZalneVel,
                                                    out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a plain request; the zalnevel number and object
            // go through unchanged.
            return (SetIPDirectorZalneVel(_MachineID, _ApplicationID, null, _FieldSelectorZalneVel, _CIPDirectorZalneVel, out _Ticket));
        }

        /// <summary>
        /// Asking to set IPDirector zalnevel
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <param name="_FieldSelectorZalneVel">Zalnevel number</param>
        /// <param name="_CIPDirectorZalneVel">IPDirectorZalneVel object</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SetIPDirectorZalneVel(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                                    UInt16 _FieldSelectorZalneVel,
                                                    TORBETOR.IPDirector.DataAccess.DADataObject.IDAIPDirectorZalneVel _CIPDirectorZalneVel,
                                                     out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The frame reads the field selector array from the zalnevel object, so both the
                // cast and the array indexing happen inside this try block.
                this.MakeFrame_CMD_SET_IPDIRECTOR_ZALNEVEL_V1(out ObjectSend, _TimeStamp, _FieldSelectorZalneVel, _CIPDirectorZalneVel);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    // Unlike GetIPDirectorZalneVel, this request registers no field selector
                    // record with the parent.
                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_FieldSelectorZalneVel">Zalnevel number</param>
        /// <param name="_CIPDirectorZalneVel">IPDirectorZalneVel object</param>
        private void MakeFrame_CMD_SET_IPDIRECTOR_ZALNEVEL_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                                                    UInt16 _FieldSelectorZalneVel,
                                                                    TORBETOR.IPDirector.DataAccess.DADataObject.IDAIPDirectorZalneVel _CIPDirectorZalneVel)
        {
            // NumberBase moves all six data slots by one when a time stamp is present.
            int NumberBase = 0;

            // Six data slots: the UInt16 channel number, four bytes of the zalnevel's field
            // selector, and the zalnevel object itself.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand + 6];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + 6];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_SET_IPDIRECTOR_ZALNEVEL;

            if (_TimeStamp != null)
            {
                // Example: CMD_SET_IPDIRECTOR_ZALNEVEL 11 becomes 0x8B (139) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }

            // The zalnevel number goes into the first data slot as a boxed UInt16.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData] = _FieldSelectorZalneVel;
            // The field selector bytes are written from index 3 down to 0, so the wire order is
            // the reverse of the array order; this cast requires the zalnevel to implement
            // IDADataObjectBase, otherwise the caller's catch turns the exception into NOT_OK.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 1] = ((TORBETOR.IPDirector.DataAccess.DADataObject.IDADataObjectBase<TORBETOR.IPDirector.DataAccess.DADataObject.IDAIPDirectorZalneVel>)_CIPDirectorZalneVel).FieldSelector[3];
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 2] = ((TORBETOR.IPDirector.DataAccess.DADataObject.IDADataObjectBase<TORBETOR.IPDirector.DataAccess.DADataObject.IDAIPDirectorZalneVel>)_CIPDirectorZalneVel).FieldSelector[2];
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 3] = ((TORBETOR.IPDirector.DataAccess.DADataObject.IDADataObjectBase<TORBETOR.IPDirector.DataAccess.DADataObject.IDAIPDirectorZalneVel>)_CIPDirectorZalneVel).FieldSelector[1];
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 4] = ((TORBETOR.IPDirector.DataAccess.DADataObject.IDADataObjectBase<TORBETOR.IPDirector.DataAccess.DADataObject.IDAIPDirectorZalneVel>)_CIPDirectorZalneVel).FieldSelector[0];
            // The whole zalnevel object goes into the last of the six data slots, after its
            // selector bytes.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 5] = _CIPDirectorZalneVel;
        }

        /// <summary>
        /// Asking to get IPDirector zalnevel
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_FieldSelectorZalneVel">Zalnevel number</param>
        /// <param name="_FieldSelectorInfoField">Info field number</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetIPDirectorZalneVel(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                                    UInt16 _FieldSelectorZalneVel, UInt32 _FieldSelectorInfoField,
                                                    out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a plain request; both selectors go through
            // unchanged.
            return ( GetIPDirectorZalneVel(_MachineID, _ApplicationID, null, _FieldSelectorZalneVel, _FieldSelectorInfoField, out _Ticket));
        }

        /// <summary>
        /// Asking to get IPDirector zalnevel
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <param name="_FieldSelectorZalneVel">Zalnevel number</param>
        /// <param name="_FieldSelectorInfoField">Info field number</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetIPDirectorZalneVel(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                                    UInt16 _FieldSelectorZalneVel, UInt32 _FieldSelectorInfoField,
                                                    out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;
            // FieldSelector is filled after queueing from the two selectors passed in, and is then
            // registered under the ticket.
            Byte[] FieldSelector;
            Byte[] TempBuffer;

            try
            {
                // The frame carries the two selectors as a UInt16 slot followed by a UInt32 slot.
                this.MakeFrame_CMD_GET_IPDIRECTOR_ZALNEVEL_V1(out ObjectSend, _TimeStamp, _FieldSelectorZalneVel, _FieldSelectorInfoField);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));
                    // The buffer is 2 + 4 = 6 bytes: bytes 0 and 1 come from the zalnevel number,
                    // bytes 2 to 5 from the info field number.
                    FieldSelector = new Byte[sizeof(UInt16) + sizeof(UInt32)];

                    TempBuffer = UInt16Extend.IPD_ToByteArray(_FieldSelectorZalneVel);
                    // Only the first sizeof(UInt16) bytes of the converted array are copied. If
                    // that array were shorter, Array.Copy would throw, and the catch would report
                    // NOT_OK although the frame has already been queued.
                    Array.Copy(TempBuffer, 0, FieldSelector, 0, sizeof(UInt16));

                    TempBuffer = UInt32Extend.IPD_ToByteArray(_FieldSelectorInfoField);
                    // The info field bytes are copied starting at offset 2, directly after the
                    // zalnevel bytes.
                    Array.Copy(TempBuffer, 0, FieldSelector, sizeof(UInt16), sizeof(UInt32));

                    // The six-byte selector is stored with the same ticket the caller receives,
                    // together with the machine ID, application ID and protocol identifier.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((UInt32)ObjectSend[1], FieldSelector, _MachineID, _ApplicationID, ProtocoleIdentifier));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_FieldSelectorZalneVel">Zalnevel number</param>
        /// <param name="_FieldSelectorInfoField">Info field number</param>
        private void MakeFrame_CMD_GET_IPDIRECTOR_ZALNEVEL_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                                                    UInt16 _FieldSelectorZalneVel,
                                                                    UInt32 _FieldSelectorInfoField)
        {
            int NumberBase = 0;

            // Two extra slots hold the zalnevel number and the info field number.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand + 2];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + 2];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_IPDIRECTOR_ZALNEVEL;

            if (_TimeStamp != null)
            {
                // Example: CMD_GET_IPDIRECTOR_ZALNEVEL 12 becomes 0x8C (140) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }

            // The two selectors follow the optional time stamp, boxed as UInt16 and UInt32 in that
            // order.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData] = _FieldSelectorZalneVel;
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 1] = _FieldSelectorInfoField;
        }

        /// <summary>
        /// Asking to get Field to TC
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_Type">VTR/LMS tape type</param>
        /// <param name="_Id">VTR/LMS tape id</param>
        /// <param name="_LsmSerialNum">LSM serial number</param>
        /// <param name="_Camera">LMS Camera number</param>
        /// <param name="_Field">Field number to convert</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetFieldToTc(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                        Byte _Type, UInt32 _Id, TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum, Byte _Camera,
                                        UInt32 _Field,
                                        out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a plain request; all five lookup values go
            // through unchanged.
            return (GetFieldToTc(_MachineID, _ApplicationID, null, _Type, _Id, _LsmSerialNum, _Camera, _Field, out _Ticket));
        }

        /// <summary>
        /// Asking to get Field to TC
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <param name="_Type">VTR/LMS tape type</param>
        /// <param name="_Id">VTR/LMS tape id</param>
        /// <param name="_LsmSerialNum">LSM serial number</param>
        /// <param name="_Camera">LMS Camera number</param>
        /// <param name="_Field">Field number to convert</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetFieldToTc(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                        Byte _Type, UInt32 _Id, TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum, Byte _Camera,
                                        UInt32 _Field,
                                        out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The frame carries the tape type, tape ID, LSM serial number object, camera and
                // field number, in that order.
                this.MakeFrame_CMD_GET_FIELD_TO_TC_V1(out ObjectSend, _TimeStamp, _Type, _Id, _LsmSerialNum, _Camera, _Field);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));


                    // No field selector record is registered for this request; only the ticket
                    // goes back to the caller.
                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_Type">VTR/LMS tape type</param>
        /// <param name="_Id">VTR/LMS tape id</param>
        /// <param name="_LsmSerialNum">LSM serial number</param>
        /// <param name="_Camera">LMS Camera number</param>
        /// <param name="_Field">Field number to convert</param>
        private void MakeFrame_CMD_GET_FIELD_TO_TC_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                                        Byte _Type, UInt32 _Id, TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum, Byte _Camera,
                                                        UInt32 _Field)
        {
            int NumberBase = 0;

            // The five data slots are: type, ID, LSM serial number, camera, field.
            int SizeInfoField = 5;

            // The array holds the header, the optional time-stamp part, and the five data slots.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand + SizeInfoField];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + SizeInfoField];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_FIELD_TO_TC;

            if (_TimeStamp != null)
            {
                // Example: CMD_GET_FIELD_TO_TC 13 becomes 0x8D (141) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }

            // The data slots start after the optional time stamp and keep the parameter order:
            // tape type as a byte, tape ID as a UInt32.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData] = _Type;
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 1] = _Id;
            // The LSM serial number goes in as the object reference that was passed in.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 2] = _LsmSerialNum;
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 3] = _Camera;
            // The field number to convert goes last, boxed as a UInt32.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 4] = _Field;
        }

        /// <summary>
        /// Asking to convert TC to field
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_Type">VTR/LMS tape type</param>
        /// <param name="_Id">VTR/LMS tape id</param>
        /// <param name="_LsmSerialNum">LSM serial number</param>
        /// <param name="_Camera">LMS camera to look at </param>
        /// <param name="_TC">Time Code </param>
        /// <param name="_TC_PRIMARY">Use nearest TC option </param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetTcToField(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                        Byte _Type, UInt32 _Id, TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum, Byte _Camera, TimeCode _TC,
                                        TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY _TC_PRIMARY,
                                        out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a plain request; the time code and the
            // TC_PRIMARY option go through unchanged.
            return (GetTcToField(_MachineID, _ApplicationID, null, _Type, _Id, _LsmSerialNum, _Camera, _TC, _TC_PRIMARY, out _Ticket));
        }

        /// <summary>
        /// Asking to convert TC to field
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <param name="_Type">VTR/LMS tape type</param>
        /// <param name="_Id">VTR/LMS tape id</param>
        /// <param name="_LsmSerialNum">LSM serial number</param>
        /// <param name="_Camera">LMS camera to look at </param>
        /// <param name="_TC">Time Code </param>
        /// <param name="_TC_PRIMARY">Use nearest TC option </param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetTcToField(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                        Byte _Type, UInt32 _Id, TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum, Byte _Camera, TimeCode _TC,
                                        TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY _TC_PRIMARY,
                                        out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The frame carries six data values, ending with the time code and the TC_PRIMARY
                // option.
                this.MakeFrame_CMD_GET_TC_TO_FIELD_V1(out ObjectSend, _TimeStamp, _Type, _Id, _LsmSerialNum, _Camera, _TC, _TC_PRIMARY);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));


                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        /// <param name="_Type">VTR/LMS tape type</param>
        /// <param name="_Id">VTR/LMS tape id</param>
        /// <param name="_LsmSerialNum">LSM serial number</param>
        /// <param name="_Camera">LMS Camera number</param>
        /// <param name="_Tc">Time code to convert</param>
        /// <param name="_TC_PRIMARY">Use nearest TC option</param>
        private void MakeFrame_CMD_GET_TC_TO_FIELD_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp,
                                                        Byte _Type, UInt32 _Id, TORBETOR.IPDirector.DataAccess.DADataObject.IDALsmSerialNum _LsmSerialNum, Byte _Camera, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc,
                                                        TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.TC_PRIMARY _TC_PRIMARY)
        {
            int NumberBase = 0;

            // The six data slots are: type, ID, LSM serial number, camera, time code, TC_PRIMARY
            // option.
            int SizeInfoField = 6;

            // The array holds the header, the optional time-stamp part, and the six data slots.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand + SizeInfoField];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + SizeInfoField];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_TC_TO_FIELD;

            if (_TimeStamp != null)
            {
                // Example: CMD_GET_TC_TO_FIELD 14 becomes 0x8E (142) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }

            // The data slots begin after the optional time stamp, in the same order as the
            // parameters.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData] = _Type;
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 1] = _Id;
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 2] = _LsmSerialNum;
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 3] = _Camera;
            // The TimeCode value is stored as passed, in the slot before the option.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 4] = _Tc;
            // The option is stored as a boxed TC_PRIMARY enum value, not converted to a byte.
            _rParam[NumberBase + IpdpEncoder.NumberParameterData + 5] = _TC_PRIMARY;
        }

        /// <summary>
        /// Asking to get multicam infos
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetMulticamInformation(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, out UInt32 _Ticket)
        {
            // Passing null as the time stamp gives a plain multicam information request.
            return (GetMulticamInformation(_MachineID, _ApplicationID, null, out _Ticket));
        }

        /// <summary>
        /// Asking to get multicam infos
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_TimeStamp">Time stamp</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetMulticamInformation(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // This request carries no data, and its reply is decoded without a payload in
                // DataReceived.
                this.MakeFrame_CMD_GET_MULTICAM_INFO_V1(out ObjectSend, _TimeStamp);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_TimeStamp">time stamp</param>
        private void MakeFrame_CMD_GET_MULTICAM_INFO_V1(out Object[] _rParam, ILogicTimeStamp _TimeStamp)
        {
            int NumberBase = 0;

            // Only the header and the optional time-stamp part are allocated.
            if (_TimeStamp != null) _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + IpdpEncoder.NumberParametersExtendedCommand];
            else _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_MULTICAM_INFO;

            if (_TimeStamp != null)
            {
                // Example: CMD_GET_MULTICAM_INFO 15 becomes 0x8F (143) with a time stamp.
                _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = Convert.ToByte((Byte)_rParam[NumberBase + IpdpEncoder.NumberParameterCommande] | IpdpConstants.CIPD_TIMESTAMP_FLAG);
                _rParam[NumberBase + IpdpEncoder.NumberParameterTimeStamp] = (ILogicTimeStamp)_TimeStamp;
                ++NumberBase;
            }
        }


        /// <summary>
        /// Asking to get PL OSD
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode GetPLOSD(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                        out UInt32 _Ticket)
        {
            // This request has no time-stamp overload, so its command byte always keeps bit 7
            // clear.
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;
            Byte[] FieldSelector;

            try
            {
                // The frame is header only.
                this.MakeFrame_CMD_GET_PL_OSD(out ObjectSend);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));


                    // The record is still registered, but with a zero-length selector, because
                    // this request selects no fields.
                    FieldSelector = new Byte[0];
                    // The record is created with this request's ticket, machine ID, application ID
                    // and protocol identifier.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((UInt32)ObjectSend[1], FieldSelector, _MachineID, _ApplicationID, ProtocoleIdentifier));

                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        private void MakeFrame_CMD_GET_PL_OSD(out Object[] _rParam)
        {
            const int NumberBase = 0;

            // The array holds only the standard header: protocol identifier, ticket and command.
            _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand];

            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            // CMD_GET_PL_OSD is written without any time-stamp flag.
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_PL_OSD;
        }


        /// <summary>
        /// Asking to set PL OSD
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_input">IDAPLOSDConfig object</param>
        /// <returns>ok or not ok</returns>
        public ReturnCode SetPLOSD(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                        TORBETOR.IPDirector.DataAccess.DADataObject.IDAPLOSDConfig _input,
                                        out UInt32 _Ticket)
        {
            // This request has no time-stamp overload, and unlike GetPLOSD it registers no field
            // selector record.
            ReturnCode Return = ReturnCode.OK;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The configuration object becomes the single data slot of the frame.
                this.MakeFrame_CMD_SET_PL_OSD(out ObjectSend, _input);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                Return = Result;

                if (Return == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));


                    _Ticket = (UInt32)ObjectSend[1];
                    return (ReturnCode.OK);
                }
                else
                {
                    _Ticket = 0;
                    return (Return);
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return (ReturnCode.NOT_OK);
            }
        }

        /// <summary>
        /// Make frame
        /// </summary>
        /// <param name="_rParam">out parameter</param>
        /// <param name="_input">IDAPLOSDConfig object</param>
        private void MakeFrame_CMD_SET_PL_OSD(out Object[] _rParam, TORBETOR.IPDirector.DataAccess.DADataObject.IDAPLOSDConfig _input)
        {
            const int NumberBase = 0;

            // One slot for the configuration object follows the standard header.
            _rParam = new Object[IpdpEncoder.NumberParametersStandardCommand + 1];


            _rParam[NumberBase] = ProtocoleIdentifier;
            _rParam[NumberBase + IpdpEncoder.NumberParameterTicket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande] = (Byte)IpdpConstants.CIPD_CMD.CMD_SET_PL_OSD;

            // The configuration object goes in the slot right after the command, indexed as
            // NumberParameterCommande + 1. Other frames use NumberParameterData for their data
            // index.
            _rParam[NumberBase + IpdpEncoder.NumberParameterCommande + 1] = _input;
        }



        /// <summary>
        /// Asking to start tape derush
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_recorderIndex">Recorder index</param>
        /// <param name="_mode">Guardband mode</param>
        /// <param name="_guardband">Guardband in field</param>
        /// <param name="_maxDuration">Maximum duration for each shots</param>
        /// <param name="_tcIn">In TC</param>
        /// <param name="_tcOut">Out TC</param>
        /// <returns>ok or not ok</returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode StartAutomaticTapeDerush(
            UInt32 _MachineID,
            LogicSocketStaticType _ApplicationID,
            Byte _recorderIndex,
            TORBETOR.IPDirector.Logic.LogicXT.LogicDerushMode _mode,
            Int16 _guardband,
            Int16 _maxDuration,
            TimeCode _tcIn,
            TimeCode _tcOut,
            out UInt32 _Ticket
            )
        {
            // The tape-derush senders work differently: Return starts as NOT_OK, _Ticket is set to
            // 0 at the start, and only a successful enqueue changes them. An encoder failure is
            // therefore reported as NOT_OK, not as the encoder's own code.
            ReturnCode Return = ReturnCode.NOT_OK;
            _Ticket = 0;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The derush frame has no time-stamp option, so its command byte never carries bit
                // 7.
                this.MakeFrame_CMD_START_AUTOMATIC_DERUSH(out ObjectSend, _recorderIndex, _mode, _guardband, _maxDuration, _tcIn, _tcOut);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                // Queueing happens only when the encode result's code is OK.
                if ((ReturnCode)Result == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));
                    // The ticket is read from slot 1, where MakeFrame_CMD_START_AUTOMATIC_DERUSH
                    // stored GetNextTicket's value.
                    _Ticket = (UInt32)ObjectSend[1];
                    Return = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
                }
            }
            catch (Exception)
            {
            }

            // When an exception is caught, the initial NOT_OK and ticket 0 are returned unchanged.
            return (Return);
        }

        /// <summary>
        /// This frame uses nine fixed slots with literal indices: 0 protocol identifier, 1 ticket,
        /// 2 command, and 3 to 8 for recorder index, mode, guardband, maximum duration, TC in and
        /// TC out.
        /// </summary>
        private void MakeFrame_CMD_START_AUTOMATIC_DERUSH(out Object[] _rParam,
            Byte _recorderIndex,
            TORBETOR.IPDirector.Logic.LogicXT.LogicDerushMode _mode,
            Int16 _guardband,
            Int16 _maxDuration,
            TimeCode _tcIn,
            TimeCode _tcOut)
        {
            // The nine slots are three header slots plus six data values. There is no extended
            // part, because this frame takes no time stamp.
            _rParam = new Object[9];

            _rParam[0] = ProtocoleIdentifier;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (Byte)IpdpConstants.CIPD_CMD.CMD_START_AUTO_TAPE_DERUSH;
            _rParam[3] = _recorderIndex;
            // The mode is sent as a byte, which matches the byte DataReceived reads at this
            // position in the reply.
            _rParam[4] = (Byte)_mode;
            // Guardband and maximum duration are boxed as Int16, in that order.
            _rParam[5] = _guardband;
            _rParam[6] = _maxDuration;
            // The two time codes go last: in point first, then out point.
            _rParam[7] = _tcIn;
            _rParam[8] = _tcOut;
        }

        /// <summary>
        /// Asking to stop tape derush
        /// </summary>
        /// <param name="_MachineID">Machine Id</param>
        /// <param name="_ApplicationID">Application Id</param>
        /// <param name="_Ticket">ticket</param>
        /// <param name="_recorderIndex">Recorder index</param>
        /// <returns>ok or not ok</returns>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode StopAutomaticTapeDerush(
                UInt32 _MachineID,
            LogicSocketStaticType _ApplicationID,
            Byte _recorderIndex,
            out UInt32 _Ticket
            )
        {

            // Like the start request, this starts from NOT_OK and ticket 0, and only a successful
            // enqueue changes them. A caught exception leaves both values as they are.
            ReturnCode Return = ReturnCode.NOT_OK;
            _Ticket = 0;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The stop frame carries only the recorder index.
                this.MakeFrame_CMD_STOP_AUTOMATIC_DERUSH(out ObjectSend, _recorderIndex);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                if ((ReturnCode)Result == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));
                    // The ticket comes from slot 1 of the four-slot frame.
                    _Ticket = (UInt32)ObjectSend[1];
                    Return = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
                }
            }
            catch (Exception)
            {
            }

            return (Return);
        }



        /// <summary>
        /// This frame uses four fixed slots: protocol identifier, ticket, command and recorder
        /// index, with no time-stamp option.
        /// </summary>
        private void MakeFrame_CMD_STOP_AUTOMATIC_DERUSH(out Object[] _rParam,
            Byte _recorderIndex)
        {
            // The four slots are three header slots plus the recorder index.
            _rParam = new Object[4];

            _rParam[0] = ProtocoleIdentifier;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (Byte)IpdpConstants.CIPD_CMD.CMD_STOP_AUTO_TAPE_DERUSH;
            // The recorder index is boxed as a Byte, the same type DataReceived decodes for the
            // stop reply.
            _rParam[3] = _recorderIndex;
        }



        /// <summary>
        /// Queues a request for the automatic tape derush status of one recorder. It follows the
        /// same pattern as StopAutomaticTapeDerush, using command code 20.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode GetStatusAutomaticTapeDerush(
                UInt32 _MachineID,
            LogicSocketStaticType _ApplicationID,
            Byte _recorderIndex,
            out UInt32 _Ticket
            )
        {

            // Return starts as NOT_OK and the ticket as 0; only a successful enqueue sets OK and
            // the real ticket.
            ReturnCode Return = ReturnCode.NOT_OK;
            _Ticket = 0;
            Object[] ObjectSend = null;
            Byte[] BufferSend = null;

            try
            {
                // The status frame carries only the recorder index.
                this.MakeFrame_CMD_GET_STATUS_AUTOMATIC_DERUSH(out ObjectSend, _recorderIndex);

                ReturnCodeGeneric<Byte[]> Result = Encode(false, ObjectSend);
                if ((ReturnCode)Result == ReturnCode.OK)
                {
                    BufferSend = Result.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                              _MachineID,
                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                              BufferSend));
                    // The ticket comes from slot 1 of the frame built above.
                    _Ticket = (UInt32)ObjectSend[1];
                    Return = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
                }
            }
            catch (Exception)
            {
            }

            // If encoding fails or an exception is caught, NOT_OK is returned with ticket 0.
            return (Return);
        }



        /// <summary>
        /// This frame uses the same four fixed slots as the stop frame and differs only in its
        /// command code.
        /// </summary>
        private void MakeFrame_CMD_GET_STATUS_AUTOMATIC_DERUSH(out Object[] _rParam,
            Byte _recorderIndex)
        {
            // The four slots are three header slots plus the recorder index.
            _rParam = new Object[4];

            _rParam[0] = ProtocoleIdentifier;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (Byte)IpdpConstants.CIPD_CMD.CMD_GET_STATUS_AUTO_TAPE_DERUSH;
            // The recorder index goes last, matching the single byte DataReceived reads from the
            // status reply.
            _rParam[3] = _recorderIndex;
        }
    }
}
