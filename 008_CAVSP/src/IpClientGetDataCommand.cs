/*
 * Builds and sends data-query requests for command family FAMILLE_NUM (0x44) through a parent
 * CAVSP, and decodes the matching replies into static events. Each public Get* method has a plain
 * overload that forwards a null TimeStamp. The full overload has a private MakeFrame_* method lay
 * out an object array of family, ticket, command code, optional timestamp and parameters, then
 * passes it to the inherited Encode. On success it queues the bytes on the parent and, for most
 * commands, registers the ticket with a small identifier byte array. Incoming replies go through
 * DataReceived, which picks the field types by command code and raises Event_DataReceived or
 * Event_DataReceivedError. Both events are static, so every instance shares their subscribers
 * under s_ObjectLock.
 */
using General = TorvoLinReturnCode.General;
namespace CAVSP
{
    using TorvoLinReturnCode;
    using TorvoLinReturnCode.TorvoLinReturnDefinition;
    using CIpRemoteCom;
    using RenlaNix;
    using IpdDataObject;
    using System;

    /// <summary>
    /// Request sender and reply decoder for family 0x44; outgoing frames and incoming decoding both
    /// go through the AVSPEncoder base.
    /// </summary>
    [Serializable]
    public class IpClientGetDataCommand : AVSPEncoder
    {
        /// <summary>
        /// Family byte placed at index 0 of every frame and passed as the family of each
        /// field-selector record.
        /// </summary>
        public const byte FAMILLE_NUM = 0x44;
        /// <summary>
        /// Command codes sit at index 2 of a frame; when a timestamp is sent, 0x80 is added, so
        /// code 1 goes out as 0x81. DataReceived matches replies against the same values, 0x01 to
        /// 0x09.
        /// </summary>
        public const byte CMD_GET_INFO_PLAY_V1 = 1;
        public const byte CMD_GET_INFO_REC_V1 = 2;
        public const byte CMD_GET_TC_IN_V1 = 3;
        public const byte CMD_GET_MULTICAM_CONFIG_V1 = 4;
        public const byte CMD_GET_CAPACITY_V1 = 5;
        public const byte CMD_GET_INFO_TIME_LINE_V1 = 6;
        public const byte CMD_GET_IPDIRECTOR_ZALNEVEL_V1 = 7;
        public const byte CMD_GET_GPI_IN_INFO_V1 = 8;
        public const byte CMD_GET_GPI_OUT_INFO_V1 = 9;
        /// <summary>
        /// Parent protocol object, set once by the constructor, which supplies tickets, the
        /// outgoing queue and the field-selector registry used by every request method.
        /// </summary>
        private CAVSP m_CAVSP_Parent;
        /// <summary>
        /// Lock shared by all instances; it serializes subscription changes to both static events,
        /// and being public it can be taken by outside code too.
        /// </summary>
        public static Object s_ObjectLock = new Object();
        /// <summary>
        /// Static backing delegate for successful replies; DataReceived reads it directly to decide
        /// whether to decode at all.
        /// </summary>
        private static event EventHandler eEvent_DataReceived;
        /// <summary>
        /// Custom accessors so that add and remove take s_ObjectLock, because the delegate is
        /// static and may be changed from several threads.
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
            add
            {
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

        /// <summary>
        /// Static backing delegate for replies that failed to decode or had an unknown command
        /// code.
        /// </summary>
        private static event EventHandler eEvent_DataReceivedError;
        /// <summary>
        /// Same locking pattern as Event_DataReceived, applied to the error delegate.
        /// </summary>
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
        /// Passes the parent to the encoder base and keeps its own reference for tickets, queueing
        /// and field-selector registration.
        /// </summary>
        public IpClientGetDataCommand(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
        {
            this.m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// Decodes one incoming reply and publishes it. Returns true when there is no data
        /// subscriber, or after raising the data event; returns false when decoding failed or the
        /// code was unknown, whether or not an error subscriber exists.
        /// </summary>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            // Starts at OK; each switch branch overwrites it with the Decode status or with
            // UNKNOWN_REPLY_TYPE.
            TorvoLinCode eSC = General.Default.OK;
            Object[] oResult = null;
            // With no data subscriber the reply is not decoded at all, and the error event is not
            // raised even if it has subscribers.
            if (eEvent_DataReceived == null)
            {
                return true;
            }
            // Each case gives Decode the ordered list of field types expected in that reply; the
            // leading arguments are identical in every case.
            switch (_CDataBufferIn.Commande)
            {
                case 0x01:
                    // Play info reply: three single-byte fields.
                    eSC = this.Decode(0, 0, 0, false, _CDataBufferIn, out oResult, new AVSPType[] { AVSPEncoder.AVSP_byte, AVSPEncoder.AVSP_byte, AVSPEncoder.AVSP_byte });
                    break;

                case 0x02:
                    // Record info reply: a UInt16 followed by two bytes, three values in oResult.
                    eSC = this.Decode(0, 0, 0, false, _CDataBufferIn, out oResult, new AVSPType[] { AVSPEncoder.AVSP_UInt16, AVSPEncoder.AVSP_byte, AVSPEncoder.AVSP_byte });
                    break;

                case 0x04:
                    // Multicam config reply: an Int16 followed by a byte.
                    eSC = this.Decode(0, 0, 0, false, _CDataBufferIn, out oResult, new AVSPType[] { AVSPEncoder.AVSP_Int16, AVSPEncoder.AVSP_byte });
                    break;

                case 0x03:
                    // TC-in reply: a single byte.
                    eSC = this.Decode(0, 0, 0, false, _CDataBufferIn, out oResult, new AVSPType[] { AVSPEncoder.AVSP_byte });
                    break;

                case 0x05:
                    // Capacity reply has the same shape as the multicam one, an Int16 then a byte.
                    eSC = this.Decode(0, 0, 0, false, _CDataBufferIn, out oResult, new AVSPType[] { AVSPEncoder.AVSP_Int16, AVSPEncoder.AVSP_byte });
                    break;

                case 0x06:
                    // Timeline info reply: a single byte.
                    eSC = this.Decode(0, 0, 0, false, _CDataBufferIn, out oResult, new AVSPType[] { AVSPEncoder.AVSP_byte });
                    break;

                case 0x07:
                    // Reply for code 0x07: two UInt16 fields then a byte.
                    eSC = this.Decode(0, 0, 0, false, _CDataBufferIn, out oResult, new AVSPType[] { AVSPEncoder.AVSP_UInt16, AVSPEncoder.AVSP_UInt16, AVSPEncoder.AVSP_byte });
                    break;

                case 0x08:
                    // GPI-in and GPI-out replies share the same two-byte layout.
                    eSC = this.Decode(0, 0, 0, false, _CDataBufferIn, out oResult, new AVSPType[] { AVSPEncoder.AVSP_byte, AVSPEncoder.AVSP_byte });
                    break;

                case 0x09:
                    eSC = this.Decode(0, 0, 0, false, _CDataBufferIn, out oResult, new AVSPType[] { AVSPEncoder.AVSP_byte, AVSPEncoder.AVSP_byte });
                    break;

                default:
                    // Any code outside 0x01 to 0x09 is reported as an unknown reply type and
                    // routed to the error event.
                    eSC = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }
            // Copying the delegate to a local means an unsubscribe on another thread after the
            // null test cannot leave the call going to null.
            EventHandler hDataReceived = eEvent_DataReceived;
            // The data event fires only when decoding returned OK; any other status falls through
            // to the error path.
            if ((hDataReceived != null) && (eSC == General.Default.OK))
            {
                // Event payload is the command code as int plus an array of two items: a CMsgInfo
                // built from the reply header (machine, application, timestamp flag and value,
                // ticket) and the decoded values.
                hDataReceived(this, new RenlaNix.CEventData((int) _CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), oResult }));
                return true;
            }
            // Error path, reached on a decode failure, an unknown code or a data delegate that has
            // become null since the check at the top.
            EventHandler hDataReceivedError = eEvent_DataReceivedError;
            if (hDataReceivedError != null)
            {
                // Replaces the decoded values with a one-element array holding the status code, so
                // error subscribers get the same two-item payload shape with the code in place of
                // data.
                oResult = new Object[] { eSC };
                hDataReceivedError(this, new RenlaNix.CEventData((int) _CDataBufferIn.Commande, new Object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), oResult }));
            }
            // False signals to the caller that the reply was not delivered as data.
            return false;
        }

        #region CMD_GET_INFO_PLAY
        /// <summary>
        /// Forwards a null TimeStamp, which makes the frame the five-element form with the plain
        /// command code 1.
        /// </summary>
        public TorvoLinCode GetInfoPlay(uint _MachineID, byte _ApplicationID, byte _maskPlayer, byte _Machine, out uint _Ticket)
        {
            return this.GetInfoPlay(_MachineID, _ApplicationID, null, _maskPlayer, _Machine, out _Ticket);
        }

        /// <summary>
        /// Sends a play-info request to the given machine and application and returns its ticket.
        /// Returns OK with the ticket, the Encode status with ticket 0, or NOT_OK with ticket 0 if
        /// anything throws.
        /// </summary>
        public TorvoLinCode GetInfoPlay(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, byte _maskPlayer, byte _Machine,
                                    out uint _Ticket)
        {
            TorvoLinCode eSC = General.Default.OK;
            Object[] oMessage = null;
            byte[] bCodedData = null;
            byte[] bTabIdentifie = null;

            try
            {
                // The frame must be built first because it draws the ticket from the parent; that
                // ticket, at oMessage[1], is what gets registered and returned.
                MakeFrame_CMD_GET_INFO_PLAY_V1(out oMessage, _TimeStamp, _maskPlayer, _Machine);
                // The false flag is passed unchanged to the inherited Encode in every request
                // method here.
                eSC = this.Encode(false, oMessage, out bCodedData);
                if (eSC == General.Default.OK)
                {
                    // The frame is only queued on the parent here, not sent synchronously.
                    this.m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bCodedData));
                    // Identifier is nine bytes with only the first set to the player mask; for
                    // example a mask of 0x05 gives 05 followed by eight zero bytes.
                    bTabIdentifie = new byte[9];
                    bTabIdentifie[0] = _maskPlayer;
                    // Registers the ticket with its identifier bytes, target and family on the
                    // parent. The unboxing cast succeeds only if GetNextTicket yields a uint,
                    // since a boxed value must be unboxed to its exact type.
                    this.m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(
                                                                        (uint) oMessage[1],
                                                                        bTabIdentifie,
                                                                        _MachineID,
                                                                        _ApplicationID,
                                                                        FAMILLE_NUM));
                    _Ticket = (uint) oMessage[1];
                    return General.Default.OK;
                }
                else
                {
                    // On an Encode failure nothing is queued or registered, and the caller gets
                    // the encoder's status.
                    _Ticket = 0;
                    return eSC;
                }
            }
            catch (Exception)
            {
                // Any exception in building, encoding, queueing or registering is reduced to
                // NOT_OK with ticket 0.
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Lays out the play-info frame. Without a timestamp it is [0x44, ticket, 1, mask,
        /// machine], five elements; with one it is [0x44, ticket, 0x81, timestamp, mask, machine],
        /// six elements.
        /// </summary>
        private void MakeFrame_CMD_GET_INFO_PLAY_V1(out Object[] _rParam,
                                                    TimeStamp _TimeStamp,
                                                    byte _maskPlayer,
                                                    byte _Machine)
        {
            // Shifts the parameter slots by one when a timestamp occupies index 3.
            int iCommandOffset = 0;

            // The array length must match the number of slots filled below, or the later writes
            // would go out of range.
            if (_TimeStamp != null)
                _rParam = new Object[6];
            else
                _rParam = new Object[5];

            _rParam[iCommandOffset + 0] = (byte) FAMILLE_NUM;
            _rParam[iCommandOffset + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[iCommandOffset + 2] = (byte) CMD_GET_INFO_PLAY_V1;

            if (_TimeStamp != null)
            {
                // Adds 0x80 to the command byte to mark a timestamped frame; the sum is computed
                // as int, and Convert.ToByte would throw for any code above 0x7F, while codes 1 to
                // 9 give 0x81 to 0x89.
                _rParam[iCommandOffset + 2] = Convert.ToByte(((byte) _rParam[iCommandOffset + 2]) + 0x80);
                _rParam[iCommandOffset + 3] = _TimeStamp; // TimeStamp
                // From here on every parameter index is one higher, for example the mask moves
                // from index 3 to 4.
                iCommandOffset = iCommandOffset + 1;
            }

            _rParam[iCommandOffset + 3] = _maskPlayer;
            _rParam[iCommandOffset + 4] = _Machine;
        }
        #endregion

        #region CMD_GET_INFO_REC
        /// <summary>
        /// Forwards a null TimeStamp, producing the six-element record-info frame.
        /// </summary>
        public TorvoLinCode GetInfoRec(uint _MachineID, byte _ApplicationID, ushort _maskRecorder, byte _mask,
                                   byte _Machine, out uint _Ticket)
        {
            return this.GetInfoRec(_MachineID, _ApplicationID, null, _maskRecorder, _mask, _Machine, out _Ticket);
        }

        /// <summary>
        /// Sends a record-info request; the status and ticket results follow the same rules as
        /// GetInfoPlay.
        /// </summary>
        public TorvoLinCode GetInfoRec(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, ushort _maskRecorder,
                                   byte _mask, byte _Machine,
                                   out uint _Ticket)
        {
            TorvoLinCode eSC = General.Default.OK;
            Object[] oMessage = null;
            byte[] bCodedData = null;
            byte[] bTabIdentifie1 = null;
            byte[] bTabIdentifie2 = null;

            try
            {
                MakeFrame_CMD_GET_INFO_REC_V1(out oMessage, _TimeStamp, _maskRecorder, _mask, _Machine);
                eSC = this.Encode(false, oMessage, out bCodedData);
                if (eSC == General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bCodedData));
                    // Identifier is three bytes: the two bytes of the recorder mask in the order
                    // UInt16ToByteArray returns them, then the extra mask byte.
                    bTabIdentifie1 = CConvert.Converter.UInt16ToByteArray(_maskRecorder);
                    bTabIdentifie2 = new byte[3];
                    // Copies exactly two bytes, so the converter's array must hold at least two
                    // elements.
                    Array.Copy(bTabIdentifie1, 0, bTabIdentifie2, 0, 2);
                    bTabIdentifie2[2] = _mask;
                    this.m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(
                                                                        (uint) oMessage[1],
                                                                        bTabIdentifie2,
                                                                        _MachineID,
                                                                        _ApplicationID,
                                                                        FAMILLE_NUM));
                    _Ticket = (uint) oMessage[1];
                    return General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eSC;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Record-info frame: [0x44, ticket, 2, recorderMask, mask, machine], or seven elements
        /// with 0x82 and the timestamp at index 3.
        /// </summary>
        private void MakeFrame_CMD_GET_INFO_REC_V1(out Object[] _rParam,
                                                   TimeStamp _TimeStamp,
                                                   ushort _maskRecorder,
                                                   byte _mask,
                                                   byte _Machine)
        {
            int iCommandOffset = 0;

            if (_TimeStamp != null)
                _rParam = new Object[7];
            else
                _rParam = new Object[6];

            _rParam[iCommandOffset + 0] = (byte) FAMILLE_NUM;
            _rParam[iCommandOffset + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[iCommandOffset + 2] = (byte) CMD_GET_INFO_REC_V1;

            if (_TimeStamp != null)
            {
                _rParam[iCommandOffset + 2] = Convert.ToByte(((byte) _rParam[iCommandOffset + 2]) + 0x80);
                _rParam[iCommandOffset + 3] = _TimeStamp; // TimeStamp
                iCommandOffset = iCommandOffset + 1;
            }

            // Stored as a short with the same bit pattern, so 0xFFFF becomes -1 in the frame.
            _rParam[iCommandOffset + 3] = (short) _maskRecorder;
            _rParam[iCommandOffset + 4] = _mask;
            _rParam[iCommandOffset + 5] = _Machine;
        }
        #endregion

        #region CMD_GET_TC_IN
        /// <summary>
        /// Forwards a null TimeStamp, producing the four-element TC-in frame.
        /// </summary>
        public TorvoLinCode GetTcIn(uint _MachineID, byte _ApplicationID, byte _Machine, out uint _Ticket)
        {
            return this.GetTcIn(_MachineID, _ApplicationID, null, _Machine, out _Ticket);
        }

        /// <summary>
        /// Sends a TC-in request. Unlike the masked commands, no field-selector record is
        /// registered for its ticket.
        /// </summary>
        public TorvoLinCode GetTcIn(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, byte _Machine,
                                out uint _Ticket)
        {
            TorvoLinCode eSC = General.Default.OK;
            Object[] oMessage = null;
            byte[] bCodedData = null;

            try
            {
                MakeFrame_CMD_CMD_GET_TC_IN_V1(out oMessage, _TimeStamp, _Machine);
                eSC = this.Encode(false, oMessage, out bCodedData);
                if (eSC == General.Default.OK)
                {
                    // Only queued; the ticket is still returned so the caller can match the reply.
                    this.m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bCodedData));
                    _Ticket = (uint) oMessage[1];
                    return General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eSC;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// TC-in frame: [0x44, ticket, 3, machine], or [0x44, ticket, 0x83, timestamp, machine].
        /// </summary>
        private void MakeFrame_CMD_CMD_GET_TC_IN_V1(out Object[] _rParam,
                                                    TimeStamp _TimeStamp,
                                                    byte _Machine)
        {
            int iCommandOffset = 0;

            if (_TimeStamp != null)
                _rParam = new Object[5];
            else
                _rParam = new Object[4];

            _rParam[iCommandOffset + 0] = (byte) FAMILLE_NUM;
            _rParam[iCommandOffset + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[iCommandOffset + 2] = (byte) CMD_GET_TC_IN_V1;

            if (_TimeStamp != null)
            {
                _rParam[iCommandOffset + 2] = Convert.ToByte(((byte) _rParam[iCommandOffset + 2]) + 0x80);
                _rParam[iCommandOffset + 3] = _TimeStamp; // TimeStamp
                iCommandOffset = iCommandOffset + 1;
            }

            _rParam[iCommandOffset + 3] = _Machine;
        }
        #endregion

        #region CMD_GET_MULTICAM_CONFIG
        /// <summary>
        /// Forwards a null TimeStamp, producing the five-element multicam frame.
        /// </summary>
        public TorvoLinCode GetMulticamConfig(uint _MachineID, byte _ApplicationID, short _mask, byte _Machine,
                                          out uint _Ticket)
        {
            return this.GetMulticamConfig(_MachineID, _ApplicationID, null, _mask, _Machine, out _Ticket);
        }

        /// <summary>
        /// Sends a multicam-config request and registers a two-byte identifier built from the mask.
        /// </summary>
        public TorvoLinCode GetMulticamConfig(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, short _mask,
                                          byte _Machine, out uint _Ticket)
        {
            TorvoLinCode eSC = General.Default.OK;
            Object[] oMessage = null;
            byte[] bCodedData = null;
            byte[] bTabIdentifie1 = null;
            byte[] bTabIdentifie2 = null;

            try
            {
                MakeFrame_CMD_GET_MULTICAM_CONFIG_V1(out oMessage, _TimeStamp, _mask, _Machine);
                eSC = this.Encode(false, oMessage, out bCodedData);
                if (eSC == General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bCodedData));
                    // Takes the first two bytes of the converter's output for the mask into a
                    // fresh two-byte array.
                    bTabIdentifie1 = CConvert.Converter.Int16ToByteArray(_mask);
                    bTabIdentifie2 = new byte[2];
                    Array.Copy(bTabIdentifie1, 0, bTabIdentifie2, 0, 2);
                    this.m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(
                                                                        (uint) oMessage[1],
                                                                        bTabIdentifie2,
                                                                        _MachineID,
                                                                        _ApplicationID,
                                                                        FAMILLE_NUM));
                    _Ticket = (uint) oMessage[1];
                    return General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eSC;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Multicam frame: [0x44, ticket, 4, mask, machine], with the mask kept as a short; a
        /// timestamp adds one slot and sets the code to 0x84.
        /// </summary>
        private void MakeFrame_CMD_GET_MULTICAM_CONFIG_V1(out Object[] _rParam,
                                                          TimeStamp _TimeStamp,
                                                          short _mask,
                                                          byte _Machine)
        {
            int iCommandOffset = 0;

            if (_TimeStamp != null)
                _rParam = new Object[6];
            else
                _rParam = new Object[5];

            _rParam[iCommandOffset + 0] = (byte) FAMILLE_NUM;
            _rParam[iCommandOffset + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[iCommandOffset + 2] = (byte) CMD_GET_MULTICAM_CONFIG_V1;

            if (_TimeStamp != null)
            {
                _rParam[iCommandOffset + 2] = Convert.ToByte(((byte) _rParam[iCommandOffset + 2]) + 0x80);
                _rParam[iCommandOffset + 3] = _TimeStamp; // TimeStamp
                iCommandOffset = iCommandOffset + 1;
            }

            _rParam[iCommandOffset + 3] = _mask;
            _rParam[iCommandOffset + 4] = _Machine;
        }
        #endregion

        #region CMD_GET_CAPACITY
        /// <summary>
        /// Forwards a null TimeStamp, producing the five-element capacity frame.
        /// </summary>
        public TorvoLinCode GetCapacity(uint _MachineID, byte _ApplicationID, short _CapacitySelect, byte _Machine,
                                    out uint _Ticket)
        {
            return this.GetCapacity(_MachineID, _ApplicationID, null, _CapacitySelect, _Machine, out _Ticket);
        }

        /// <summary>
        /// Sends a capacity request; its identifier is the converter's byte array for the selector,
        /// used as returned with no copy or trimming.
        /// </summary>
        public TorvoLinCode GetCapacity(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, short _CapacitySelect,
                                    byte _Machine, out uint _Ticket)
        {
            TorvoLinCode eSC = General.Default.OK;
            Object[] oMessage = null;
            byte[] bCodedData = null;
            byte[] bTabIdentifie = null;

            try
            {
                MakeFrame_CMD_GET_CAPACITY_V1(out oMessage, _TimeStamp, _CapacitySelect, _Machine);
                eSC = this.Encode(false, oMessage, out bCodedData);
                if (eSC == General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bCodedData));
                    bTabIdentifie = CConvert.Converter.Int16ToByteArray(_CapacitySelect);
                    this.m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(
                                                                        (uint) oMessage[1],
                                                                        bTabIdentifie,
                                                                        _MachineID,
                                                                        _ApplicationID,
                                                                        FAMILLE_NUM));
                    _Ticket = (uint) oMessage[1];
                    return General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eSC;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Capacity frame: [0x44, ticket, 5, selector, machine], or six elements with 0x85 and the
        /// timestamp.
        /// </summary>
        private void MakeFrame_CMD_GET_CAPACITY_V1(out Object[] _rParam,
                                                   TimeStamp _TimeStamp,
                                                   short _CapacitySelect,
                                                   byte _Machine)
        {
            int iCommandOffset = 0;

            if (_TimeStamp != null)
                _rParam = new Object[6];
            else
                _rParam = new Object[5];

            _rParam[iCommandOffset + 0] = (byte) FAMILLE_NUM;
            _rParam[iCommandOffset + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[iCommandOffset + 2] = (byte) CMD_GET_CAPACITY_V1;

            if (_TimeStamp != null)
            {
                _rParam[iCommandOffset + 2] = Convert.ToByte(((byte) _rParam[iCommandOffset + 2]) + 0x80);
                _rParam[iCommandOffset + 3] = _TimeStamp; // TimeStamp
                iCommandOffset = iCommandOffset + 1;
            }

            _rParam[iCommandOffset + 3] = _CapacitySelect;
            _rParam[iCommandOffset + 4] = _Machine;
        }
        #endregion

        #region CMD_GET_INFO_TIME_LINE
        /// <summary>
        /// Forwards a null TimeStamp, producing the four-element timeline frame.
        /// </summary>
        public TorvoLinCode GetInfoTimeLine(uint _MachineID, byte _ApplicationID, byte _Machine, out uint _Ticket)
        {
            return this.GetInfoTimeLine(_MachineID, _ApplicationID, null, _Machine, out _Ticket);
        }

        /// <summary>
        /// Sends a timeline-info request; as with TC-in, the ticket is returned but no
        /// field-selector record is kept.
        /// </summary>
        public TorvoLinCode GetInfoTimeLine(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, byte _Machine,
                                        out uint _Ticket)
        {
            TorvoLinCode eSC = General.Default.OK;
            Object[] oMessage = null;
            byte[] bCodedData = null;

            try
            {
                MakeFrame_CMD_GET_INFO_TIME_LINE_V1(out oMessage, _TimeStamp, _Machine);
                eSC = this.Encode(false, oMessage, out bCodedData);
                if (eSC == General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bCodedData));
                    _Ticket = (uint) oMessage[1];
                    return General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eSC;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Timeline frame: [0x44, ticket, 6, machine], or [0x44, ticket, 0x86, timestamp, machine].
        /// </summary>
        private void MakeFrame_CMD_GET_INFO_TIME_LINE_V1(out Object[] _rParam,
                                                         TimeStamp _TimeStamp,
                                                         byte _Machine)
        {
            int iCommandOffset = 0;

            if (_TimeStamp != null)
                _rParam = new Object[5];
            else
                _rParam = new Object[4];

            _rParam[iCommandOffset + 0] = (byte) FAMILLE_NUM;
            _rParam[iCommandOffset + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[iCommandOffset + 2] = (byte) CMD_GET_INFO_TIME_LINE_V1;

            if (_TimeStamp != null)
            {
                _rParam[iCommandOffset + 2] = Convert.ToByte(((byte) _rParam[iCommandOffset + 2]) + 0x80);
                _rParam[iCommandOffset + 3] = _TimeStamp; // TimeStamp
                iCommandOffset = iCommandOffset + 1;
            }

            _rParam[iCommandOffset + 3] = _Machine;
        }
        #endregion

        #region CMD_GET_IPDIRECTOR_ZALNEVEL
        /// <summary>
        /// Forwards a null TimeStamp, producing the ten-element frame for code 7.
        /// </summary>
        public TorvoLinCode GetIPDirectorZalneVel(uint _MachineID, byte _ApplicationID, ushort _FieldSelectorZalneVel,
                                                 uint _FieldSelectorInfoField, byte _Machine, out uint _Ticket)
        {
            return this.GetIPDirectorZalneVel(_MachineID, _ApplicationID, null, _FieldSelectorZalneVel,
                                                 _FieldSelectorInfoField, _Machine, out _Ticket);
        }

        /// <summary>
        /// Sends a code-7 request carrying a 16-bit and a 32-bit field selector, and registers a
        /// six-byte identifier built from both.
        /// </summary>
        public TorvoLinCode GetIPDirectorZalneVel(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp,
                                                 ushort _FieldSelectorZalneVel,
                                                 uint _FieldSelectorInfoField, byte _Machine, out uint _Ticket)
        {
            TorvoLinCode eSC = General.Default.OK;
            Object[] oMessage = null;
            byte[] bCodedData = null;
            byte[] bTabIdentifie1 = null;
            byte[] bTabIdentifie2 = null;

            try
            {
                MakeFrame_CMD_GET_IPDIRECTOR_ZALNEVEL_V1(out oMessage,
                                                             _TimeStamp,
                                                             _FieldSelectorZalneVel,
                                                             _FieldSelectorInfoField,
                                                             _Machine);
                eSC = this.Encode(false, oMessage, out bCodedData);
                if (eSC == General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bCodedData));
                    // Identifier layout is six bytes: indices 0 to 1 hold the 16-bit selector and
                    // 2 to 5 the 32-bit selector, each in the converter's own byte order.
                    bTabIdentifie2 = new byte[6];
                    bTabIdentifie1 = CConvert.Converter.UInt16ToByteArray(_FieldSelectorZalneVel);
                    Array.Copy(bTabIdentifie1, 0, bTabIdentifie2, 0, 2);
                    bTabIdentifie1 = CConvert.Converter.UInt32ToByteArray(_FieldSelectorInfoField);
                    Array.Copy(bTabIdentifie1, 0, bTabIdentifie2, 2, 4);
                    this.m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(
                                                                        (uint) oMessage[1],
                                                                        bTabIdentifie2,
                                                                        _MachineID,
                                                                        _ApplicationID,
                                                                        FAMILLE_NUM));
                    _Ticket = (uint) oMessage[1];
                    return General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eSC;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the code-7 frame with each selector split into single bytes: without a timestamp,
        /// indices 3 to 4 hold the 16-bit selector, 5 to 8 the 32-bit one and 9 the machine, ten
        /// elements in all.
        /// </summary>
        private void MakeFrame_CMD_GET_IPDIRECTOR_ZALNEVEL_V1(out Object[] _rParam,
                                                                  TimeStamp _TimeStamp,
                                                                  ushort _FieldSelectorZalneVel,
                                                                  uint _FieldSelectorInfoField,
                                                                  byte _Machine)
        {
            int iCommandOffset = 0;
            // Scratch array reused for both converter results.
            byte[] bTabIdentifie = null;

            if (_TimeStamp != null)
                _rParam = new Object[11];
            else
                _rParam = new Object[10];

            _rParam[iCommandOffset + 0] = (byte) FAMILLE_NUM;
            _rParam[iCommandOffset + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[iCommandOffset + 2] = (byte) CMD_GET_IPDIRECTOR_ZALNEVEL_V1;

            if (_TimeStamp != null)
            {
                _rParam[iCommandOffset + 2] = Convert.ToByte(((byte) _rParam[iCommandOffset + 2]) + 0x80);
                _rParam[iCommandOffset + 3] = _TimeStamp; // TimeStamp
                iCommandOffset = iCommandOffset + 1;
            }

            bTabIdentifie = CConvert.Converter.UInt16ToByteArray(_FieldSelectorZalneVel);
            // Bytes are written in reverse of the converter's array order, the opposite of the
            // identifier built in GetIPDirectorZalneVel.
            _rParam[iCommandOffset + 3] = bTabIdentifie[1];
            _rParam[iCommandOffset + 4] = bTabIdentifie[0];
            bTabIdentifie = CConvert.Converter.UInt32ToByteArray(_FieldSelectorInfoField);
            // Same reversal for the four bytes of the 32-bit selector: array index 3 first, index
            // 0 last.
            _rParam[iCommandOffset + 5] = bTabIdentifie[3];
            _rParam[iCommandOffset + 6] = bTabIdentifie[2];
            _rParam[iCommandOffset + 7] = bTabIdentifie[1];
            _rParam[iCommandOffset + 8] = bTabIdentifie[0];
            _rParam[iCommandOffset + 9] = _Machine;
        }
        #endregion

        #region CMD_GET_GPI_IN_INFO
        /// <summary>
        /// Forwards a null TimeStamp, producing the five-element GPI-in frame.
        /// </summary>
        public TorvoLinCode GetGpiInfoIn(uint _MachineID, byte _ApplicationID, byte _MaskGpi, byte _Machine, out uint _Ticket)
        {
            return this.GetGpiInfoIn(_MachineID, _ApplicationID, null, _MaskGpi, _Machine, out _Ticket);
        }

        /// <summary>
        /// Sends a GPI-in request and registers a one-byte identifier holding the GPI mask.
        /// </summary>
        public TorvoLinCode GetGpiInfoIn(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, byte _MaskGpi,
                                     byte _Machine,
                                     out uint _Ticket)
        {
            TorvoLinCode eSC = General.Default.OK;
            Object[] oMessage = null;
            byte[] bCodedData = null;
            byte[] bTabIdentifie = null;

            try
            {
                MakeFrame_CMD_GET_GPI_IN_INFO_V1(out oMessage, _TimeStamp, _MaskGpi, _Machine);
                eSC = this.Encode(false, oMessage, out bCodedData);
                if (eSC == General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bCodedData));
                    bTabIdentifie = new byte[1];
                    bTabIdentifie[0] = _MaskGpi;
                    this.m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(
                                                                        (uint) oMessage[1],
                                                                        bTabIdentifie,
                                                                        _MachineID,
                                                                        _ApplicationID,
                                                                        FAMILLE_NUM));
                    _Ticket = (uint) oMessage[1];
                    return General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eSC;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// GPI-in frame: [0x44, ticket, 8, mask, machine], or six elements with 0x88 and the
        /// timestamp.
        /// </summary>
        private void MakeFrame_CMD_GET_GPI_IN_INFO_V1(out Object[] _rParam,
                                                      TimeStamp _TimeStamp,
                                                      byte _MaskGpi,
                                                      byte _Machine)
        {
            int iCommandOffset = 0;

            if (_TimeStamp != null)
                _rParam = new Object[6];
            else
                _rParam = new Object[5];

            _rParam[iCommandOffset + 0] = (byte) FAMILLE_NUM;
            _rParam[iCommandOffset + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[iCommandOffset + 2] = (byte) CMD_GET_GPI_IN_INFO_V1;

            if (_TimeStamp != null)
            {
                _rParam[iCommandOffset + 2] = Convert.ToByte(((byte) _rParam[iCommandOffset + 2]) + 0x80);
                _rParam[iCommandOffset + 3] = _TimeStamp; // TimeStamp
                iCommandOffset = iCommandOffset + 1;
            }

            _rParam[iCommandOffset + 3] = _MaskGpi;
            _rParam[iCommandOffset + 4] = _Machine;
        }
        #endregion

        #region CMD_GET_GPI_OUT_INFO
        /// <summary>
        /// Forwards a null TimeStamp, producing the five-element GPI-out frame.
        /// </summary>
        public TorvoLinCode GetGpiInfoOut(uint _MachineID, byte _ApplicationID, byte _MaskGpi, byte _Machine,
                                      out uint _Ticket)
        {
            return this.GetGpiInfoOut(_MachineID, _ApplicationID, null, _MaskGpi, _Machine, out _Ticket);
        }

        /// <summary>
        /// Sends a GPI-out request; it is identical to GetGpiInfoIn except for the command code
        /// placed in the frame.
        /// </summary>
        public TorvoLinCode GetGpiInfoOut(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, byte _MaskGpi,
                                      byte _Machine,
                                      out uint _Ticket)
        {
            TorvoLinCode eSC = General.Default.OK;
            Object[] oMessage = null;
            byte[] bCodedData = null;
            byte[] bTabIdentifie = null;

            try
            {
                MakeFrame_CMD_GET_GPI_OUT_INFO_V1(out oMessage, _TimeStamp, _MaskGpi, _Machine);
                eSC = this.Encode(false, oMessage, out bCodedData);
                if (eSC == General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, bCodedData));
                    // The single-byte identifier does not show the direction; only the ticket ties
                    // the record to this GPI-out request.
                    bTabIdentifie = new byte[1];
                    bTabIdentifie[0] = _MaskGpi;
                    this.m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend(
                                                                        (uint) oMessage[1],
                                                                        bTabIdentifie,
                                                                        _MachineID,
                                                                        _ApplicationID,
                                                                        FAMILLE_NUM));
                    _Ticket = (uint) oMessage[1];
                    return General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eSC;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// GPI-out frame: [0x44, ticket, 9, mask, machine], or six elements with 0x89 and the
        /// timestamp at index 3.
        /// </summary>
        private void MakeFrame_CMD_GET_GPI_OUT_INFO_V1(out Object[] _rParam,
                                                       TimeStamp _TimeStamp,
                                                       byte _MaskGpi,
                                                       byte _Machine)
        {
            int iCommandOffset = 0;

            if (_TimeStamp != null)
                _rParam = new Object[6];
            else
                _rParam = new Object[5];

            _rParam[iCommandOffset + 0] = (byte) FAMILLE_NUM;
            _rParam[iCommandOffset + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[iCommandOffset + 2] = (byte) CMD_GET_GPI_OUT_INFO_V1;

            if (_TimeStamp != null)
            {
                _rParam[iCommandOffset + 2] = Convert.ToByte(((byte) _rParam[iCommandOffset + 2]) + 0x80);
                _rParam[iCommandOffset + 3] = _TimeStamp; // TimeStamp
                iCommandOffset = iCommandOffset + 1;
            }

            _rParam[iCommandOffset + 3] = _MaskGpi;
            _rParam[iCommandOffset + 4] = _Machine;
        }
        #endregion
    }
}
