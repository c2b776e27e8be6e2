using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// The class turns each get-data request into a parameter frame, encodes it and queues it on
	/// the parent. It keeps the request's field selector under the same ticket, and decodes the
	/// replies in DataReceived.
	/// </summary>
	[Serializable()]
	internal class IpClientGetDataCommand : IpdpEncoder, ILogicIpClientGetDataCommand
	{
    #region Variables
        /// <summary>
        /// This is the same object passed to the base constructor. It supplies the tickets, the
        /// outgoing queue and the field selector register.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent = null;
    #endregion
    #region Constructor
        public IpClientGetDataCommand(
            ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(
                LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
    #endregion
    #region Function
        /// <summary>
        /// Notify layer that some data from stack receive.
        /// </summary>
        /// <param name="_CDataBufferIn">Datas.</param>
        /// <returns>Return False if datas couldn't be processed. Returns True otherwise.</returns>
        /// <remarks>
        /// This function is called when IP Director replies to a get-data query.<br />
        /// - _rParams[0] = logic message info {typeof(ILogicMsgInfo)}.<br />
        /// - _rParams[1] = decoded values {typeof(object[])}, or the decode result on error.<br />
        /// </remarks>
        public bool DataReceived(
            IInfraDataBufferIn _CDataBufferIn)
        {
            // This starts as OK with no values, so a known reply only changes it through Decode.
            // An unknown command byte only changes the return code.
            ReturnCodeGeneric<object[]> l_ResultDecode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] l_rParam = null;

            // When nobody listens for successful replies, the buffer is not decoded and true is
            // returned. The reply is then dropped even if an error listener is registered.
            if (!LogicStaticInternal.Instance.IpClientGetDataCommandStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }
            // The command byte selects the reply layout. Each case passes the expected field
            // types, in order, to Decode. A change in the frame of a reply must be mirrored here,
            // or the values shift.
            switch (_CDataBufferIn.Commande)
            {
                // This is the reply to CMD_GET_INFO_PLAY: three bytes.
                case 0x01:
                    l_ResultDecode = this.Decode(
                        0,
                        (InfraSocketStaticType)0,
                        0,
                        false,
                        _CDataBufferIn,
                        Ipdp_byte,
                        Ipdp_byte,
                        Ipdp_byte);
                    l_rParam = l_ResultDecode.ReturnValue;
                    break;

                // This is the reply to CMD_GET_INFO_REC: a UInt16 followed by two bytes.
                case 0x02:
                    l_ResultDecode = this.Decode(
                        0,
                        (InfraSocketStaticType)0,
                        0,
                        false,
                        _CDataBufferIn,
                        Ipdp_UInt16,
                        Ipdp_byte,
                        Ipdp_byte);
                    l_rParam = l_ResultDecode.ReturnValue;
                    break;

                // This is the reply to CMD_GET_TC_IN: one byte.
                case 0x03:
                    l_ResultDecode = this.Decode(
                        0,
                        (InfraSocketStaticType)0,
                        0,
                        false,
                        _CDataBufferIn,
                        Ipdp_byte);
                    l_rParam = l_ResultDecode.ReturnValue;
                    break;

                // This is the reply to CMD_GET_CAPACITY: an Int16 followed by one byte.
                case 0x05:
                    l_ResultDecode = this.Decode(
                        0,
                        (InfraSocketStaticType)0,
                        0,
                        false,
                        _CDataBufferIn,
                        Ipdp_Int16,
                        Ipdp_byte);
                    l_rParam = l_ResultDecode.ReturnValue;
                    break;

                // This is the reply to CMD_GET_INFO_TIME_LINE: one byte.
                case 0x06:
                    l_ResultDecode = this.Decode(
                        0,
                        (InfraSocketStaticType)0,
                        0,
                        false,
                        _CDataBufferIn,
                        Ipdp_byte);
                    l_rParam = l_ResultDecode.ReturnValue;
                    break;

                // This is the reply to CMD_GET_IPDIRECTOR_ZALNEVEL: two UInt16 values followed
                // by one byte.
                case 0x07:
                    l_ResultDecode = this.Decode(
                        0,
                        (InfraSocketStaticType)0,
                        0,
                        false,
                        _CDataBufferIn,
                        Ipdp_UInt16,
                        Ipdp_UInt16,
                        Ipdp_byte);
                    l_rParam = l_ResultDecode.ReturnValue;
                    break;

                // This is the reply to CMD_GET_GPI_IN_INFO: two bytes.
                case 0x08:
                    l_ResultDecode = this.Decode(
                        0,
                        (InfraSocketStaticType)0,
                        0,
                        false,
                        _CDataBufferIn,
                        Ipdp_byte,
                        Ipdp_byte);
                    l_rParam = l_ResultDecode.ReturnValue;
                    break;
                // This is the reply to CMD_GET_GPI_OUT_INFO: two bytes, the same layout as 0x08.
                case 0x09:
                    l_ResultDecode = this.Decode(
                        0,
                        (InfraSocketStaticType)0,
                        0,
                        false,
                        _CDataBufferIn,
                        Ipdp_byte,
                        Ipdp_byte);
                    l_rParam = l_ResultDecode.ReturnValue;
                    break;
                // Any other command byte, including 0x04, is reported as IPDP_UNKNOWN_REPLY_TYPE.
                // l_rParam stays null, so only the error path can run.
                default:
                    l_ResultDecode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }
            // The success event needs both a listener and an OK decode. Its parameters are the
            // decoded values, in the order given to Decode.
            if (LogicStaticInternal.Instance.IpClientGetDataCommandStatic.IsSomeoneListeningDataReceived()
                && (ReturnCode)l_ResultDecode == ReturnCode.OK)
            {
                // The message info carries the sender, port type, timestamp flag and value, and
                // the ticket from the reply. A listener can match it with the ticket returned by
                // the Get method.
                LogicStaticInternal.Instance.IpClientGetDataCommandStatic.RaiseEventDataReceived(
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData(
                        _CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                            "LogicIpdp",
                            _CDataBufferIn.MachineID,
                            ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                            _CDataBufferIn.HasTimeStamp,
                            FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                            _CDataBufferIn.Ticket),
                        l_rParam));
                // True is returned only when a success event was raised.
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientGetDataCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // On error the payload is replaced by a one-element array that holds the whole
                // decode result, so listeners can read its return code.
                l_rParam = new object[1];
                l_rParam[0] = l_ResultDecode;
                LogicStaticInternal.Instance.IpClientGetDataCommandStatic.RaiseEventDataReceivedError(
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData(
                        _CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                            "LogicIpdp",
                            _CDataBufferIn.MachineID,
                            ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                            _CDataBufferIn.HasTimeStamp,
                            FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                            _CDataBufferIn.Ticket),
                        l_rParam));
            }
            // False covers both a raised error event and a failure with no error listener.
            return false;
        }

        /// <summary>
        /// Get IP Director Info Play from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_maskPlayer">Bit mask of player ID.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_INFO_PLAY =0x01. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetInfoPlay(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            byte _maskPlayer,
            byte _Machine,
            out uint _Ticket)
        {
            // This overload forwards a null timestamp, so the frame is built without the timestamp
            // slot and the 0x80 flag.
            return GetInfoPlay(
                _MachineID,
                _ApplicationID,
                null, // TimeStamp
                _maskPlayer,
                _Machine,
                out _Ticket);
        }

        /// <summary>
        /// Get IP Director Info Play from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_TimeStamp">Timestamp.</param>
        /// <param name="_maskPlayer">Bit mask of player ID.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_INFO_PLAY =0x01. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetInfoPlay(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            byte _maskPlayer,
            byte _Machine,
            out uint _Ticket)
        {
            // This send sequence is the same in every timestamped Get method: build the frame,
            // encode it, queue it, register the field selector, then return the ticket. _Ticket is
            // 0 on every failure path.
            ReturnCode l_ResultCode = ReturnCode.OK;
            object[] l_rParam = null;
            byte[] l_ResultEncode = null;
            byte[] l_FieldSelector = null;

            try
            {
                // The frame is built first because the ticket is taken inside it, from
                // GetNextTicket. Each call uses a new ticket, even if encoding later fails.
                this.MakeFrame_CMD_GET_INFO_PLAY_V1(
                        out l_rParam,
                        _TimeStamp,
                        _maskPlayer,
                        _Machine);


                // The ReturnCodeGeneric result converts to a ReturnCode. Only OK goes on to the
                // queue, and any other code is returned unchanged with ticket 0.
                ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = this.Encode(
                    false,
                    l_rParam);
                l_ResultCode = l_ReturnCodeGeneric;
                if (l_ResultCode == ReturnCode.OK)
                {
                    l_ResultEncode = l_ReturnCodeGeneric.ReturnValue;

                    // The data is queued before the field selector is registered. If a later step
                    // throws, the frame is still queued, yet the caller gets NOT_OK and ticket 0.
                    m_LogicIpdp_Parent.EnqueueData(
                        InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp",
                            _MachineID,
                            ConvertSocketStaticType(_ApplicationID),
                            l_ResultEncode)
                        );
                    // The selector array is 9 bytes long, but only the player mask is set. The
                    // other 8 bytes stay 0.
                    l_FieldSelector = new byte[9];
                    l_FieldSelector[0] = _maskPlayer;

                    // The selector is stored under the frame's ticket, with the destination and
                    // the leading byte 0x44 of the frame. This lets the reply for that ticket be
                    // related to what was asked.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(
                        new InfoFieldSelectorCommandSend(
                            (uint)l_rParam[1],
                            l_FieldSelector,
                            _MachineID,
                            _ApplicationID,
                            0x44));

                    // l_rParam[1] holds the boxed ticket from GetNextTicket. The unboxing cast to
                    // uint throws unless it was boxed as a uint, and the catch below then reports
                    // NOT_OK.
                    _Ticket = (uint)l_rParam[1];

                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ResultCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame CMD_GET_INFO_PLAY V1.
        /// </summary>
        private void MakeFrame_CMD_GET_INFO_PLAY_V1(
                out object[] _rParam,
                ILogicTimeStamp _TimeStamp,
                byte _maskPlayer,
                byte _Machine)
        {
            // i moves the fields after the command byte one slot to the right when a timestamp is
            // inserted. The frame layout is the leading byte 0x44, then the ticket, the command
            // byte, the optional timestamp and the command fields.
            Int32 i = 0;

            // The array size must match the number of slots written below. Here that is 5 without
            // a timestamp and 6 with one.
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[i] = ((byte)0x44);
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i + 2] = ((byte)0x01);
            if (_TimeStamp != null)
            {
                // Setting bit 0x80 in the command byte marks a timestamped frame. For example,
                // 0x01 becomes 0x81 and 0x09 becomes 0x89.
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 0x80);
                _rParam[i + 3] = _TimeStamp;
                // After this increment the fields land at 4 and 5 instead of 3 and 4. An example
                // without a timestamp is {0x44, ticket, 0x01, mask, machine}. The same frame with
                // one is {0x44, ticket, 0x81, ts, mask, machine}.
                i++;
            }
            _rParam[i + 3] = _maskPlayer;
            _rParam[i + 4] = _Machine;
        }

        /// <summary>
        /// Get IP Director Info Rec from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_maskRecorder">Bit mask of recorder ID.</param>
        /// <param name="_mask">Mask for Parameters wanted.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_INFO_REC =0x02. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetInfoRec(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            UInt16 _maskRecorder,
            byte _mask,
            byte _Machine,
            out uint _Ticket)
        {
            // This overload forwards a null timestamp, which gives a 6-slot frame.
            return GetInfoRec(
                _MachineID, _ApplicationID, 
                null,
                _maskRecorder,
                _mask,
                _Machine,
                out _Ticket);
        }

        /// <summary>
        /// Get IP Director Info Rec from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_TimeStamp">Timestamp.</param>
        /// <param name="_maskRecorder">Bit mask of recorder ID.</param>
        /// <param name="_mask">Mask for Parameters wanted.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_INFO_REC =0x02. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetInfoRec(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            UInt16 _maskRecorder,
            byte _mask,
            byte _Machine,
            out uint _Ticket)
        {
            ReturnCode l_ResultCode = ReturnCode.OK;
            object[] l_rParam = null;
            byte[] l_ResultEncode = null;
            byte[] l_FieldSelector = null;
            // This holds the two bytes returned by UInt16Extend.IPD_ToByteArray, copied into the
            // first two bytes of the 3-byte selector.
            byte[] l_FieldSelector2 = null;

            try
            {
                this.MakeFrame_CMD_GET_INFO_REC_V1(
                        out l_rParam,
                        _TimeStamp,
                        _maskRecorder,
                        _mask,
                        _Machine);

                ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = this.Encode(
                    false, 
                    l_rParam);
                l_ResultCode = l_ReturnCodeGeneric;
                if (l_ResultCode == ReturnCode.OK)
                {
                    l_ResultEncode = l_ReturnCodeGeneric.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                        InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp",
                            _MachineID,
                            ConvertSocketStaticType(_ApplicationID),
                            l_ResultEncode)
                        );
                    // The selector is the recorder mask bytes, in the order returned by
                    // IPD_ToByteArray, followed by _mask. For example, mask bytes {a, b} and _mask
                    // m give {a, b, m}.
                    l_FieldSelector2 = UInt16Extend.IPD_ToByteArray(_maskRecorder);
                    l_FieldSelector = new byte[3];
                    Array.Copy(l_FieldSelector2, 0, l_FieldSelector, 0, 2);
                    l_FieldSelector[2] = _mask;

                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(
                        new InfoFieldSelectorCommandSend(
                            (uint)l_rParam[1],
                            l_FieldSelector,
                            _MachineID,
                            _ApplicationID,
                            0x44));

                    _Ticket = (uint)l_rParam[1];

                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ResultCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame CMD_GET_INFO_REC V1.
        /// </summary>
        private void MakeFrame_CMD_GET_INFO_REC_V1(
                out object[] _rParam,
                ILogicTimeStamp _TimeStamp,
                UInt16 _maskRecorder,
                byte _mask,
                byte _Machine)
        {
            Int32 i = 0;

            // The frame has 6 slots, or 7 with a timestamp: 0x44, ticket, command, [timestamp],
            // recorder mask, parameter mask, machine.
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[i] = ((byte)0x44);
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i + 2] = ((byte)0x02);
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 0x80);
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // The recorder mask is stored as an Int16, so values above 0x7FFF become negative. The
            // bit pattern is unchanged.
            _rParam[i + 3] = ((Int16)_maskRecorder);
            _rParam[i + 4] = _mask;
            _rParam[i + 5] = _Machine;
        }

        /// <summary>
        /// Get IP Director Info Tc IN from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_Machine">Bit mask of machine ID.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_TC_IN =0x03. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetTcIn(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            byte _Machine,
            out uint _Ticket)
        {
            // This overload forwards a null timestamp, which gives a 4-slot frame.
            return GetTcIn(
                _MachineID,
                _ApplicationID,
                null,
                _Machine,
                out _Ticket);
        }

        /// <summary>
        /// Get IP Director Info Tc IN from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_TimeStamp">Timestamp.</param>
        /// <param name="_Machine">Bit mask of machine ID.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_TC_IN =0x03. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetTcIn(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            byte _Machine,
            out uint _Ticket)
        {
            ReturnCode l_ResultCode = ReturnCode.OK;
            object[] l_rParam = null;
            byte[] l_ResultEncode = null;

            try
            {
                // No field selector is registered for this command. Only the frame is queued, and
                // the ticket is returned.
                this.MakeFrame_CMD_CMD_GET_TC_IN_V1(
                        out l_rParam,
                        _TimeStamp,
                        _Machine);

                ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = this.Encode(
                    false, 
                    l_rParam);
                l_ResultCode = l_ReturnCodeGeneric;
                if (l_ResultCode == ReturnCode.OK)
                {
                    l_ResultEncode = l_ReturnCodeGeneric.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                        InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp",
                            _MachineID,
                            ConvertSocketStaticType(_ApplicationID),
                            l_ResultEncode)
                        );
                    _Ticket = (uint)l_rParam[1];

                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ResultCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame CMD_GET_TC_IN V1.
        /// </summary>
        private void MakeFrame_CMD_CMD_GET_TC_IN_V1(
                out object[] _rParam,
                ILogicTimeStamp _TimeStamp,
                byte _Machine)
        {
            Int32 i = 0;

            // The frame has 4 slots, or 5 with a timestamp: 0x44, ticket, command 0x03 or 0x83,
            // [timestamp], machine.
            if (_TimeStamp != null)
            {
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }
            _rParam[i] = ((byte)0x44);
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i + 2] = ((byte)0x03);
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 0x80);
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            _rParam[i + 3] = _Machine;
        }

        /// <summary>
        /// Get IP Director Capacity from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_CapacitySelect">Mask of capacities you want.</param>
        /// <param name="_Machine">Bit mask of machine ID.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_CAPACITY =0x05. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetCapacity(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            Int16 _CapacitySelect,
            byte _Machine,
            out uint _Ticket)
        {
            // This overload forwards a null timestamp, which gives a 5-slot frame.
            return GetCapacity(
                _MachineID,
                _ApplicationID,
                null,
                _CapacitySelect,
                _Machine,
                out _Ticket);
        }

        /// <summary>
        /// Get IP Director Capacity from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_TimeStamp">Timestamp.</param>
        /// <param name="_CapacitySelect">Mask of capacities you want.</param>
        /// <param name="_Machine">Bit mask of machine ID.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_CAPACITY =0x05. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetCapacity(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            Int16 _CapacitySelect,
            byte _Machine,
            out uint _Ticket)
        {
            ReturnCode l_ResultCode = ReturnCode.OK;
            object[] l_rParam = null;
            byte[] l_ResultEncode = null;
            byte[] l_FieldSelector = null;

            try
            {
                this.MakeFrame_CMD_GET_CAPACITY_V1(
                        out l_rParam,
                        _TimeStamp,
                        _CapacitySelect,
                        _Machine);

                ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = this.Encode(
                    false,
                    l_rParam);
                l_ResultCode = l_ReturnCodeGeneric;
                if (l_ResultCode == ReturnCode.OK)
                {
                    l_ResultEncode = l_ReturnCodeGeneric.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                        InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp",
                            _MachineID,
                            ConvertSocketStaticType(_ApplicationID),
                            l_ResultEncode)
                    );

                    // The selector is the two bytes of the capacity mask, in the order returned by
                    // Int16Extend.IPD_ToByteArray.
                    l_FieldSelector = Int16Extend.IPD_ToByteArray(_CapacitySelect);

                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(
                        new InfoFieldSelectorCommandSend(
                            (uint)l_rParam[1],
                            l_FieldSelector,
                            _MachineID,
                            _ApplicationID,
                            0x44));

                    _Ticket = (uint)l_rParam[1];

                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ResultCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame CMD_GET_CAPACITY V1.
        /// </summary>
        private void MakeFrame_CMD_GET_CAPACITY_V1(
                out object[] _rParam,
                ILogicTimeStamp _TimeStamp,
                Int16 _CapacitySelect,
                byte _Machine)
        {
            Int32 i = 0;

            // The frame has 5 slots, or 6 with a timestamp: 0x44, ticket, command 0x05 or 0x85,
            // [timestamp], capacity mask as Int16, machine.
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[i] = ((byte)0x44);
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i + 2] = ((byte)0x05);
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 0x80);
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            _rParam[i + 3] = _CapacitySelect;
            _rParam[i + 4] = _Machine;
        }

      /// <summary>
        /// Get IP Director Info TimeLine from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_INFO_TIME_LINE =0x06. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetInfoTimeLine(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            byte _Machine,
            out uint _Ticket)
        {
            // This overload forwards a null timestamp, which gives a 4-slot frame.
            return GetInfoTimeLine(
                _MachineID,
                _ApplicationID,
                null,
                _Machine,
                out _Ticket);
        }

        /// <summary>
        /// Get IP Director Info TimeLine from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_TimeStamp">Timestamp.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_INFO_TIME_LINE =0x06. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetInfoTimeLine(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            byte _Machine,
            out uint _Ticket)
        {
            ReturnCode l_ResultCode = ReturnCode.OK;
            object[] l_rParam = null;
            byte[] l_ResultEncode = null;

            try
            {
                // As with GetTcIn, no field selector is registered for this command.
                this.MakeFrame_CMD_GET_INFO_TIME_LINE_V1(
                        out l_rParam,
                        _TimeStamp,
                        _Machine);

                ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = this.Encode(
                    false,
                    l_rParam);
                l_ResultCode = l_ReturnCodeGeneric;
                if (l_ResultCode == ReturnCode.OK)
                {
                    l_ResultEncode = l_ReturnCodeGeneric.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                        InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp",
                            _MachineID,
                            ConvertSocketStaticType(_ApplicationID),
                            l_ResultEncode)
                        );
                    _Ticket = (uint)l_rParam[1];

                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ResultCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame CMD_GET_INFO_TIME_LINE V1.
        /// </summary>
        private void MakeFrame_CMD_GET_INFO_TIME_LINE_V1(
                out object[] _rParam,
                ILogicTimeStamp _TimeStamp,
                byte _Machine)
        {
            Int32 i = 0;

            // The frame has 4 slots, or 5 with a timestamp: 0x44, ticket, command 0x06 or 0x86,
            // [timestamp], machine.
            if (_TimeStamp != null)
            {
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }
            _rParam[i] = ((byte)0x44);
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i + 2] = ((byte)0x06);
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 0x80);
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            _rParam[i + 3] = _Machine;
        }

        /// <summary>
        /// Get IP Director information channel from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_FieldSelectorZalneVel">Mask of free field.</param>
        /// <param name="_FieldSelectorInfoField">Mask of free info field.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_IPDIRECTOR_ZALNEVEL =0x07. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetIPDirectorZalneVel(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            UInt16 _FieldSelectorZalneVel,
            UInt32 _FieldSelectorInfoField,
            byte _Machine,
            out uint _Ticket)
        {
            // This overload forwards a null timestamp, which gives a 10-slot frame.
            return GetIPDirectorZalneVel(
                _MachineID,
                _ApplicationID,
                null,
                _FieldSelectorZalneVel,
                _FieldSelectorInfoField,
                _Machine,
                out _Ticket);
        }

        /// <summary>
        /// Get IP Director information channel from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_TimeStamp">Timestamp.</param>
        /// <param name="_FieldSelectorZalneVel">Mask of free field.</param>
        /// <param name="_FieldSelectorInfoField">Mask of free info field.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_IPDIRECTOR_ZALNEVEL =0x07. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetIPDirectorZalneVel(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            UInt16 _FieldSelectorZalneVel,
            UInt32 _FieldSelectorInfoField,
            byte _Machine,
            out uint _Ticket)
        {
            ReturnCode l_ResultCode = ReturnCode.OK;
            object[] l_rParam = null;
            byte[] l_ResultEncode = null;
            byte[] l_FieldSelector = null;
            byte[] l_FieldToByteArray = null;

            try
            {
                this.MakeFrame_CMD_GET_IPDIRECTOR_ZALNEVEL_V1(
                        out l_rParam,
                        _TimeStamp,
                        _FieldSelectorZalneVel,
                        _FieldSelectorInfoField,
                        _Machine);

                 ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = this.Encode(
                    false,
                    l_rParam);
                l_ResultCode = l_ReturnCodeGeneric;
                if (l_ResultCode == ReturnCode.OK)
                {
                    l_ResultEncode = l_ReturnCodeGeneric.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                        InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp",
                            _MachineID,
                            ConvertSocketStaticType(_ApplicationID),
                            l_ResultEncode)
                        );
                    // The selector is meant to hold the 2 channel-mask bytes followed by the 4
                    // info-field bytes, at offsets 0 and 2.
                    l_FieldSelector = new byte[6];
                    l_FieldToByteArray = UInt16Extend.IPD_ToByteArray(_FieldSelectorZalneVel);
                    Array.Copy(l_FieldToByteArray, 0, l_FieldSelector, 0, 2);
                    l_FieldToByteArray = UInt32Extend.IPD_ToByteArray(_FieldSelectorInfoField);
                    // The second copy writes 4 bytes starting at offset 2, which needs a
                    // destination of at least 6 bytes. Array.Copy throws ArgumentException
                    // otherwise, and the catch turns that into NOT_OK with ticket 0 after the
                    // frame has been queued.
                    Array.Copy(l_FieldToByteArray, 0, l_FieldSelector, 2, 4);

                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(
                        new InfoFieldSelectorCommandSend(
                            (uint)l_rParam[1],
                            l_FieldSelector,
                            _MachineID,
                            _ApplicationID,
                            0x44));

                    _Ticket = (uint)l_rParam[1];

                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ResultCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame CMD_GET_IPDIRECTOR_ZALNEVEL V1.
        /// </summary>
        private void MakeFrame_CMD_GET_IPDIRECTOR_ZALNEVEL_V1(
                out object[] _rParam,
                ILogicTimeStamp _TimeStamp,
                UInt16 _FieldSelectorZalneVel,
                UInt32 _FieldSelectorInfoField,
                byte _Machine)
        {
            Int32 i = 0;

            // The frame has 10 slots, or 11 with a timestamp: 0x44, ticket, command, [timestamp],
            // 2 channel-mask bytes, 4 info-field bytes, machine. The masks are sent as single
            // bytes, not as 16- and 32-bit values.
            if (_TimeStamp != null)
            {
                _rParam = new object[11];
            }
            else
            {
                _rParam = new object[10];
            }
            _rParam[i] = ((byte)0x44);
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i + 2] = ((byte)0x07);
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 0x80);
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            // Both masks are written in the reverse of the byte order that IPD_ToByteArray
            // returns. For a returned {b0, b1}, the frame gets b1 then b0. For {b0, b1, b2, b3},
            // it gets b3, b2, b1, b0.
            Byte[] l_FieldSelectorZalneVelToByteArray = UInt16Extend.IPD_ToByteArray(_FieldSelectorZalneVel);
            _rParam[i + 3] = l_FieldSelectorZalneVelToByteArray[1];
            _rParam[i + 4] = l_FieldSelectorZalneVelToByteArray[0];
            Byte[] l_FieldSelectorInfoFieldToByteArray = UInt32Extend.IPD_ToByteArray(_FieldSelectorInfoField);
            _rParam[i + 5] = l_FieldSelectorInfoFieldToByteArray[3];
            _rParam[i + 6] = l_FieldSelectorInfoFieldToByteArray[2];
            _rParam[i + 7] = l_FieldSelectorInfoFieldToByteArray[1];
            _rParam[i + 8] = l_FieldSelectorInfoFieldToByteArray[0];
            _rParam[i + 9] = _Machine;
        }

        /// <summary>
        /// Get IP Director GpiInfo In from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_MaskGpi">Mask of Gpi In.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_GPI_IN_INFO =0x08. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetGpiInfoIn(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            byte _MaskGpi,
            byte _Machine,
            out uint _Ticket)
        {
            // This overload forwards a null timestamp, which gives a 5-slot frame.
            return GetGpiInfoIn(
                _MachineID,
                _ApplicationID,
                null,
                _MaskGpi,
                _Machine,
                out _Ticket);
        }

        /// <summary>
        /// Get IP Director GpiInfo In from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_TimeStamp">Timestamp.</param>
        /// <param name="_MaskGpi">Mask of Gpi In.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_GPI_IN_INFO =0x08. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetGpiInfoIn(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            byte _MaskGpi,
            byte _Machine,
            out uint _Ticket)
        {
            ReturnCode l_ResultCode = ReturnCode.OK;
            object[] l_rParam = null;
            byte[] l_ResultEncode = null;
            byte[] l_FieldSelector = null;

            try
            {
                this.MakeFrame_CMD_GET_GPI_IN_INFO_V1(
                        out l_rParam,
                        _TimeStamp,
                        _MaskGpi,
                        _Machine);

                ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = this.Encode(
                    false,
                    l_rParam);
                l_ResultCode = l_ReturnCodeGeneric;
                if (l_ResultCode == ReturnCode.OK)
                {
                    l_ResultEncode = l_ReturnCodeGeneric.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                        InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp",
                            _MachineID,
                            ConvertSocketStaticType(_ApplicationID),
                            l_ResultEncode)
                        );

                    // The selector is just the one-byte GPI mask.
                    l_FieldSelector = new byte[1];
                    l_FieldSelector[0] = _MaskGpi;

                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(
                        new InfoFieldSelectorCommandSend(
                            (uint)l_rParam[1],
                            l_FieldSelector,
                            _MachineID,
                            _ApplicationID,
                            0x44));

                    _Ticket = (uint)l_rParam[1];

                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ResultCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame CMD_GET_GPI_IN_INFO V1.
        /// </summary>
        private void MakeFrame_CMD_GET_GPI_IN_INFO_V1(
                out object[] _rParam,
                ILogicTimeStamp _TimeStamp,
                byte _MaskGpi,
                byte _Machine)
        {
            Int32 i = 0;

            // The frame has 5 slots, or 6 with a timestamp: 0x44, ticket, command 0x08 or 0x88,
            // [timestamp], GPI mask, machine.
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[i] = ((byte)0x44);
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i + 2] = ((byte)0x08);
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 0x80);
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            _rParam[i + 3] = _MaskGpi;
            _rParam[i + 4] = _Machine;
        }

        /// <summary>
        /// Get IP Director GpiInfo Out from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_MaskGpi">Mask of Gpi Out.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_GPI_OUT_INFO =0x09. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetGpiInfoOut(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            byte _MaskGpi,
            byte _Machine,
            out uint _Ticket)
        {
            // This overload forwards a null timestamp, which gives a 5-slot frame.
            return GetGpiInfoOut(
                _MachineID,
                _ApplicationID,
                null,
                _MaskGpi,
                _Machine,
                out _Ticket);
        }

        /// <summary>
        /// Get IP Director GpiInfo Out from IP Director.
        /// </summary>
        /// <param name="_MachineID">Destination IP</param>
        /// <param name="_ApplicationID">Destination Port enum type</param>
        /// <param name="_TimeStamp">Timestamp.</param>
        /// <param name="_MaskGpi">Mask of Gpi Out.</param>
        /// <param name="_Machine">Machine state.</param>
        /// <param name="_Ticket">Ticket.</param>
        /// <returns>
        /// OK: Query send successful.<br />
        /// NOT_OK: Could not be sent.<br />
        /// </returns>
        /// <remarks>
        /// This function send to IP Director a query CMD_GET_GPI_OUT_INFO =0x09. When the reply arrives
        /// the function DataReceived is called.<br />
        /// </remarks>
        public ReturnCode GetGpiInfoOut(
            uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            byte _MaskGpi,
            byte _Machine,
            out uint _Ticket)
        {
            ReturnCode l_ResultCode = ReturnCode.OK;
            object[] l_rParam = null;
            byte[] l_ResultEncode = null;
            byte[] l_FieldSelector = null;

            try
            {
                this.MakeFrame_CMD_GET_GPI_OUT_INFO_V1(
                        out l_rParam,
                        _TimeStamp,
                        _MaskGpi,
                        _Machine);

               ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = this.Encode(
                    false,
                    l_rParam);
                l_ResultCode = l_ReturnCodeGeneric;
                if (l_ResultCode == ReturnCode.OK)
                {
                    l_ResultEncode = l_ReturnCodeGeneric.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(
                        InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp",
                            _MachineID,
                            ConvertSocketStaticType(_ApplicationID),
                            l_ResultEncode)
                        );

                    // The selector is just the one-byte GPI mask, as for the GPI-in query.
                    l_FieldSelector = new byte[1];
                    l_FieldSelector[0] = _MaskGpi;

                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(
                        new InfoFieldSelectorCommandSend(
                            (uint)l_rParam[1],
                            l_FieldSelector,
                            _MachineID,
                            _ApplicationID,
                            0x44));

                    _Ticket = (uint)l_rParam[1];

                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ResultCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// MakeFrame CMD_GET_GPI_OUT_INFO V1.
        /// </summary>
        private void MakeFrame_CMD_GET_GPI_OUT_INFO_V1(
                out object[] _rParam,
                ILogicTimeStamp _TimeStamp,
                byte _MaskGpi,
                byte _Machine)
        {
            Int32 i = 0;

            // The frame has 5 slots, or 6 with a timestamp: 0x44, ticket, command 0x09 or 0x89,
            // [timestamp], GPI mask, machine.
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[i] = ((byte)0x44);
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[i + 2] = ((byte)0x09);
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | 0x80);
                _rParam[i + 3] = _TimeStamp;
                i++;
            }
            _rParam[i + 3] = _MaskGpi;
            _rParam[i + 4] = _Machine;
        }
        #endregion
    }
}
