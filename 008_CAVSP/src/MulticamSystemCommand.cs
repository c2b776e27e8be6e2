/*
 * Builds and sends the request frames of command family 32, and routes this family's replies to
 * static events. Each public request method has a MakeFrame_ helper fill an object array laid out
 * as family, ticket, command byte, an optional timestamp, then the command's own fields. The
 * inherited Encode turns that array into bytes, the parent queues them through EnqueueData, and
 * the ticket from slot 1 goes back to the caller. Most requests come in pairs, where the overload
 * without a timestamp passes null to the full one, and a few also register field selector bytes
 * with the parent under the same ticket. Incoming buffers reach DataReceived, which decodes a few
 * command numbers and raises Event_DataReceived or Event_DataReceivedError; both events are
 * static, so all instances share one subscriber list guarded by s_ObjectLock.
 */
using System;
using CIpRemoteCom;
using TorvoLinReturnCode;
using General = TorvoLinReturnCode.General;

namespace CAVSP
{
    /// <summary>
    /// 
    /// This class defines the encoding and decoding for all defined commands in 
    /// Multicam frame V1.
    /// <P>
    /// </summary>
    /// <param name="_rParam">
    /// This is the Output -- Object[] containing One-->
    /// the Message information to be sent
    /// 
    /// <TABLE>
    /// <TR>
    /// <TD>_rParam[0]</TD>
    /// <TD>Byte Family</TD>
    /// </TR>
    /// <TR>
    /// <TD>_rParam[1]</TD>
    /// <TD>uint Ticket</TD>
    /// </TR>
    /// <TR>
    /// <TD>_rParam[2]</TD>
    /// <TD>byte Command</TD>
    /// </TR>
    /// </TABLE>
    /// 
    /// </param>
    /// <param name="_rParam">This is the Output -- Object[] containing --> Message information to be sent</param>

    [Serializable]
    public class MulticamSystemCommand : AVSPEncoder
    {
        /// <summary>
        /// Lock taken by the add and remove accessors of both static events. It is public and
        /// static, so any other code that locks this object also blocks subscription changes for
        /// every instance of the class.
        /// </summary>
        public static Object s_ObjectLock = new Object();
        /// <summary>
        /// Family number written into slot 0 of every frame built here, and passed with every field
        /// selector registered with the parent.
        /// </summary>
        public const byte FAMILLE_NUM = 32;
        /// <summary>
        /// Command numbers written into slot 2 of each frame. All of them are below 128, so ORing
        /// in the timestamp flag 128 leaves the number intact in the low seven bits: for example, 3
        /// becomes 131 and 15 becomes 143.
        /// </summary>
        public const byte CMD_STATUS_RQST_V1 = 1;
        public const byte CMD_GET_CAPACITY_V1 = 2;
        public const byte CMD_GET_VERSION_V1 = 3;
        public const byte CMD_SET_LOG_ON_V1 = 4;

        /// <summary>
        /// DataReceived decodes replies to SET_LOG_ON and SET_LOG_OFF in the same case, with
        /// AVSP_Int32, so the two share one decoding path.
        /// </summary>
        public const byte CMD_SET_LOG_OFF_V1 = 5;
        public const byte CMD_GET_LOG_V1 = 6;
        public const byte CMD_SET_QUIT_V1 = 7;
        public const byte CMD_GET_TC_IN_V1 = 8;
        /// <summary>
        /// Commands 9 to 14 have request builders below but no case in DataReceived, so a reply
        /// that carries one of them takes the default branch there.
        /// </summary>
        public const byte CMD_GET_DELTA_TIMECODE_INFO_V1 = 9;
        public const byte CMD_GET_DELTA_TIMECODE2_INFO_V1 = 10;
        public const byte CMD_SET_IPDIRECTOR_ZALNEVEL_V1 = 11;
        public const byte CMD_GET_IPDIRECTOR_ZALNEVEL_V1 = 12;
        public const byte CMD_GET_FIELD_TO_TC_V1 = 13;
        public const byte CMD_GET_TC_TO_FIELD_V1 = 14;
        public const byte CMD_GET_MULTICAM_INFO_V1 = 15;
        /// <summary>
        /// These two are the only commands here built without a timestamp option. Their frames
        /// always have 3 and 4 slots respectively, and their command byte never carries the 128
        /// flag.
        /// </summary>
        public const byte CMD_GET_PL_OSD = 16;
        public const byte CMD_SET_PL_OSD = 17;

        /// <summary>
        /// Static event raised by DataReceived when a reply ends with an OK code. Add and remove
        /// are serialized on s_ObjectLock, so changes made from different threads do not overwrite
        /// one another's delegate combination.
        /// </summary>
        public static event System.EventHandler Event_DataReceived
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
        /// Static event raised by DataReceived when a reply gets any code other than OK. Its
        /// parameter array holds only that code, in element 0. Subscription goes through the same
        /// lock as Event_DataReceived.
        /// </summary>
        public static event System.EventHandler Event_DataReceivedError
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
        /// Backing delegates for the two public events. Because they are static, a handler added
        /// through any instance also receives the replies passed to every other instance.
        /// </summary>
        private static event System.EventHandler eEvent_DataReceived = null;
        private static event System.EventHandler eEvent_DataReceivedError = null;
        /// <summary>
        /// Parent used directly by every request method: GetNextTicket for the ticket slot,
        /// EnqueueData for the encoded bytes, and AddfieldSelectorCommandSend for selector
        /// registration.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        /// <summary>
        /// Stores the parent in the AVSPEncoder base and also in m_CAVSP_Parent, which the request
        /// builders and senders below use for tickets, queuing and selector registration.
        /// </summary>
        public MulticamSystemCommand(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }
        /// <summary>
        /// Decodes one reply of this family and reports it through the static events. Returns true
        /// when no data handler is subscribed or when the data event was raised. Returns false
        /// whenever the error path runs, whether or not an error handler exists.
        /// </summary>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            // Starts as OK, so replies accepted without decoding report success without further
            // work.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            // Stays null for replies that are accepted without decoding, and subscribers then
            // receive a null parameter array.
            Object[] oarrParam = null;

            // With no data subscriber the buffer is not decoded at all, and no error event is
            // raised, even for an unknown command byte.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Picks the decoding from the command byte. For example, a reply with command 2 is
            // decoded with AVSP_Int16, a reply with 4 or 5 with AVSP_Int32, and replies with 1, 3,
            // 6, 7, 8 and 15 are accepted as OK with no decoding.
            switch (_CDataBufferIn.Commande)
            {
                case CMD_SET_LOG_ON_V1:
                case CMD_SET_LOG_OFF_V1:
                    CRet = Decode(0, 0, 0, false, _CDataBufferIn, out oarrParam, AVSP_Int32);
                    break;
                case CMD_GET_CAPACITY_V1:
                    CRet = Decode(0, 0, 0, false, _CDataBufferIn, out oarrParam, AVSP_Int16);
                    break;
                case CMD_STATUS_RQST_V1:
                case CMD_GET_VERSION_V1:
                case CMD_GET_LOG_V1:
                case CMD_SET_QUIT_V1:
                case CMD_GET_TC_IN_V1:
                case CMD_GET_MULTICAM_INFO_V1:
                    // These replies carry no decoded payload here. Subscribers identify them by
                    // the command byte and the ticket in the event data.
                    CRet = General.Default.OK;
                    break;

                // Every command number not listed above ends here, including 9 to 14, 16 and 17,
                // and is then reported only through the error event.
                default:
                    CRet = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Copies the delegate into a local before the null check, so a handler removed on
            // another thread between the check and the call cannot cause a call through null.
            System.EventHandler dataHandler = eEvent_DataReceived;
            // The data event needs both a handler and an OK code. A failed Decode for command 2, 4
            // or 5, or an unknown command, falls through to the error branch instead.
            if (dataHandler != null && CRet == General.Default.OK)
            {
                // The event data holds the command byte, a CMsgInfo built from the buffer's
                // machine ID, application ID, timestamp flag, timestamp value and ticket, and then
                // the decoded parameters.
                dataHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID,
                                                                                              _CDataBufferIn.ApplicationID,
                                                                                              _CDataBufferIn.HasTimeStamp,
                                                                                              _CDataBufferIn.TimeStampValue,
                                                                                              _CDataBufferIn.Ticket),
                                                                                              oarrParam
                                     ));
                return true;
            }
            else
            {
                // Reads the error delegate into a local for the same reason as the data handler: a
                // concurrent remove cannot null it between the check and the call.
                System.EventHandler errorHandler = eEvent_DataReceivedError;
                if (errorHandler != null)

                {
                    // Discards any partly decoded parameters and sends a one-element array holding
                    // the return code, so error subscribers read the reason from element 0.
                    oarrParam = new Object[1];
                    oarrParam[0] = CRet;
                    errorHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID,
                                                                                              _CDataBufferIn.ApplicationID,
                                                                                              _CDataBufferIn.HasTimeStamp,
                                                                                              _CDataBufferIn.TimeStampValue,
                                                                                              _CDataBufferIn.Ticket),
                                                                                              oarrParam
                                                         ));
                }

            }
            // Reached on every error path, including when no error handler is subscribed.
            return false;
        }

        /// <summary>
        /// Overload without a timestamp. Passing null makes the builder produce the 3-slot array
        /// with the plain command byte 1.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SystemStatusRequest(UInt32 _MachineID, Byte _ApplicationID, out UInt32 _Ticket)
        {
            return SystemStatusRequest(_MachineID, _ApplicationID, null, out _Ticket);
        }

        /// <summary>
        /// Sends a status request; the same shape repeats in every request method below. It builds
        /// the array, encodes it, queues the bytes for the given machine and application, and
        /// returns the ticket from slot 1. If Encode fails, nothing is queued and the ticket is 0.
        /// Any exception thrown inside the try ends as NOT_OK with ticket 0.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SystemStatusRequest(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_STATUS_RQST_V1(out oarrParam, _TimeStamp);
                // Encode's code is kept in CRet so that a failure can be returned to the caller
                // unchanged.
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    // The frame is queued only after a successful encode, addressed by the machine
                    // and application IDs the caller passed.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    // Returns the same boxed ticket that went into the frame, so the caller can
                    // compare it with the Ticket carried in the CMsgInfo of a reply event.
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                // A failed encode reports ticket 0 together with Encode's own code.
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Fills the status request array. Without a timestamp it has 3 slots: family 32, a ticket,
        /// and command 1. With a timestamp it has 4: the command byte becomes 1 | 128 = 129 and
        /// slot 3 holds the timestamp object.
        /// </summary>
        private void MakeFrame_CMD_STATUS_RQST_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[4];
            }
            else
            {
                _rParam = new Object[3];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            // GetNextTicket is called once per build, and that value is both written into the
            // frame and later returned to the caller.
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_STATUS_RQST_V1;
            if (_TimeStamp != null)
            {
                // The command slot holds a boxed byte, so it is unboxed as Byte, ORed with 128
                // (which yields an int) and narrowed back with Convert.ToByte. The set bit
                // accompanies the timestamp placed in slot 3.
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
        }

        /// <summary>
        /// Overload without a timestamp for the capacity request. The 16-bit selector is sent in
        /// the frame and also registered with the parent.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetCapacity(UInt32 _MachineID, Byte _ApplicationID, Int16 _CapacitySelect, out UInt32 _Ticket)
        {
            return GetCapacity(_MachineID, _ApplicationID, null, _CapacitySelect, out _Ticket);
        }

        /// <summary>
        /// Sends a capacity request. After the frame is queued, it registers the selector's bytes
        /// with the parent under the same ticket. When Encode fails, neither the queuing nor the
        /// registration takes place.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetCapacity(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, Int16 _CapacitySelect, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;
            byte[] barrField;

            try
            {
                // generation de la trame
                MakeFrame_CMD_GET_CAPACITY_V1(out oarrParam, _TimeStamp, _CapacitySelect);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));

                    //send field selector to CIpcomparser
                    barrField = RenlaNix.CConvert.Converter.Int16ToByteArray(_CapacitySelect);
                    // Registers the selector bytes with the ticket from slot 1, the machine and
                    // application IDs, family 32 and an empty object array. It runs only after
                    // EnqueueData has returned, so an exception here still leaves the frame queued
                    // while the caller gets NOT_OK.
                    m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend((UInt32)oarrParam[1], barrField, _MachineID, _ApplicationID, FAMILLE_NUM, new Object[] { }));

                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;

                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Capacity request layout: 4 slots without a timestamp, [32, ticket, 2, select]; 5 slots
        /// with one, [32, ticket, 130, timestamp, select].
        /// </summary>
        private void MakeFrame_CMD_GET_CAPACITY_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, Int16 _CapacitySelect)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[5];
            }
            else
            {
                _rParam = new Object[4];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_CAPACITY_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                // Moving Index up by one shifts every payload slot behind the timestamp, so the
                // payload writes below keep the same offsets in both layouts.
                Index++;
            }
            // Lands in slot 3 without a timestamp and in slot 4 with one, which is the last slot
            // in either case.
            _rParam[Index + 3] = _CapacitySelect;
        }

        /// <summary>
        /// Overload without a timestamp for the version request. It has no payload beyond the
        /// common header.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetVersion(UInt32 _MachineID, Byte _ApplicationID, out UInt32 _Ticket)
        {
            return GetVersion(_MachineID, _ApplicationID, null, out _Ticket);
        }

        /// <summary>
        /// Sends a version request following the shared pattern. No field selector is registered
        /// for it.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetVersion(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_GET_VERSION_V1(out oarrParam, _TimeStamp);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Version request array, shaped like the status request: 3 slots with command 3, or 4
        /// slots with command 131 and the timestamp in slot 3.
        /// </summary>
        private void MakeFrame_CMD_GET_VERSION_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[4];
            }
            else
            {
                _rParam = new Object[3];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_VERSION_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
        }

        /// <summary>
        /// Overload without a timestamp. The mask is carried unchanged as an Int32 in the last
        /// slot.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLogOn(UInt32 _MachineID, Byte _ApplicationID, Int32 _mask, out UInt32 _Ticket)
        {
            return SetLogOn(_MachineID, _ApplicationID, null, _mask, out _Ticket);
        }

        /// <summary>
        /// Sends a log-on request following the shared pattern. No field selector is registered for
        /// the log commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLogOn(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, Int32 _mask, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_SET_LOG_ON_V1(out oarrParam, _TimeStamp, _mask);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Layout [32, ticket, 4, mask] without a timestamp, or [32, ticket, 132, timestamp, mask]
        /// with one.
        /// </summary>
        private void MakeFrame_CMD_SET_LOG_ON_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, Int32 _mask)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[5];
            }
            else
            {
                _rParam = new Object[4];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_SET_LOG_ON_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
            // The mask goes in last, at slot 3 or slot 4 depending on whether a timestamp was
            // inserted.
            _rParam[Index + 3] = _mask;
        }

        /// <summary>
        /// Overload without a timestamp for the log-off request. The mask is passed through
        /// unchanged.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLogOff(UInt32 _MachineID, Byte _ApplicationID, Int32 _mask, out UInt32 _Ticket)
        {
            return SetLogOff(_MachineID, _ApplicationID, null, _mask, out _Ticket);
        }

        /// <summary>
        /// Sends a log-off request following the shared pattern. Its reply is decoded in
        /// DataReceived by the same case as log-on.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetLogOff(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, Int32 _mask, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_SET_LOG_OFF_V1(out oarrParam, _TimeStamp, _mask);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same layout as log-on with command 5: [32, ticket, 5, mask], or [32, ticket, 133,
        /// timestamp, mask].
        /// </summary>
        private void MakeFrame_CMD_SET_LOG_OFF_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, Int32 _mask)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[5];
            }
            else
            {
                _rParam = new Object[4];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_SET_LOG_OFF_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
            _rParam[Index + 3] = _mask;
        }

        /// <summary>
        /// Overload without a timestamp for the log request.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetLog(UInt32 _MachineID, Byte _ApplicationID, out UInt32 _Ticket)
        {
            return GetLog(_MachineID, _ApplicationID, null, out _Ticket);
        }

        /// <summary>
        /// Sends a log request following the shared pattern. DataReceived accepts its reply without
        /// decoding.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetLog(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_GET_LOG_V1(out oarrParam, _TimeStamp);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Log request array: 3 slots with command 6, or 4 slots with command 134 and the
        /// timestamp.
        /// </summary>
        private void MakeFrame_CMD_GET_LOG_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[4];
            }
            else
            {
                _rParam = new Object[3];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_LOG_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
        }


        /// <summary>
        /// Overload without a timestamp for the quit request.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetQuit(UInt32 _MachineID, Byte _ApplicationID, out UInt32 _Ticket)
        {
            return SetQuit(_MachineID, _ApplicationID, null, out _Ticket);
        }

        /// <summary>
        /// Sends a quit request following the shared pattern. The reply is accepted without
        /// decoding, and subscribers get a null parameter array.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetQuit(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_SET_QUIT_V1(out oarrParam, _TimeStamp);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Quit request array: 3 slots with command 7, or 4 slots with command 135 and the
        /// timestamp.
        /// </summary>
        private void MakeFrame_CMD_SET_QUIT_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[4];
            }
            else
            {
                _rParam = new Object[3];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_SET_QUIT_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
        }

        /// <summary>
        /// Overload without a timestamp for the timecode-in request.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetTcIn(UInt32 _MachineID, Byte _ApplicationID, out UInt32 _Ticket)
        {
            return GetTcIn(_MachineID, _ApplicationID, null, out _Ticket);
        }

        /// <summary>
        /// Sends a timecode-in request following the shared pattern. Its reply is accepted without
        /// decoding.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetTcIn(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_CMD_GET_TC_IN_V1(out oarrParam, _TimeStamp);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Header-only array: 3 slots with command 8, or 4 slots with command 136 and the timestamp
        /// in slot 3.
        /// </summary>
        private void MakeFrame_CMD_CMD_GET_TC_IN_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[4];
            }
            else
            {
                _rParam = new Object[3];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_TC_IN_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
        }


        /// <summary>
        /// Overload without a timestamp. _RecNum is a single byte carried in the last slot.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetDeltaTimeCodeInfo(UInt32 _MachineID, Byte _ApplicationID, byte _RecNum, out UInt32 _Ticket)
        {
            return GetDeltaTimeCodeInfo(_MachineID, _ApplicationID, null, _RecNum, out _Ticket);
        }

        /// <summary>
        /// Sends a command 9 request following the shared pattern. A reply with command 9 takes the
        /// default branch in DataReceived.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetDeltaTimeCodeInfo(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, byte _RecNum, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_GET_DELTA_TIMECODE_INFO_V1(out oarrParam, _TimeStamp, _RecNum);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Layout [32, ticket, 9, recNum] without a timestamp, or [32, ticket, 137, timestamp,
        /// recNum] with one.
        /// </summary>
        private void MakeFrame_CMD_GET_DELTA_TIMECODE_INFO_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, byte _RecNum)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[5];
            }
            else
            {
                _rParam = new Object[4];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_DELTA_TIMECODE_INFO_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
            _rParam[Index + 3] = _RecNum;
        }

        /// <summary>
        /// Overload without a timestamp for command 10. It takes the same byte argument as
        /// GetDeltaTimeCodeInfo.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetDeltaTimeCodeInfo2(UInt32 _MachineID, Byte _ApplicationID, byte _RecNum, out UInt32 _Ticket)
        {
            return GetDeltaTimeCodeInfo2(_MachineID, _ApplicationID, null, _RecNum, out _Ticket);
        }

        /// <summary>
        /// Sends a command 10 request following the shared pattern. It differs from
        /// GetDeltaTimeCodeInfo only in the command number.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetDeltaTimeCodeInfo2(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, byte _RecNum, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_GET_DELTA_TIMECODE2_INFO_V1(out oarrParam, _TimeStamp, _RecNum);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Layout [32, ticket, 10, recNum], or [32, ticket, 138, timestamp, recNum] with a
        /// timestamp.
        /// </summary>
        private void MakeFrame_CMD_GET_DELTA_TIMECODE2_INFO_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, byte _RecNum)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[5];
            }
            else
            {
                _rParam = new Object[4];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_DELTA_TIMECODE2_INFO_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
            _rParam[Index + 3] = _RecNum;
        }

        /// <summary>
        /// Overload without a timestamp. The 16-bit selector and the value object are passed
        /// through unchanged.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetIPDirectorZalneVel(UInt32 _MachineID, Byte _ApplicationID, UInt16 _FieldSelectorZalneVel, IpdDataObject.IPDirectorZalneVel _CIPDirectorZalneVel, out UInt32 _Ticket)
        {
            return SetIPDirectorZalneVel(_MachineID, _ApplicationID, null, _FieldSelectorZalneVel, _CIPDirectorZalneVel, out _Ticket);
        }

        /// <summary>
        /// Sends the value object with its selector. A null _CIPDirectorZalneVel throws when the
        /// builder reads its FieldSelector, and the catch then returns NOT_OK with ticket 0 before
        /// anything is queued.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetIPDirectorZalneVel(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, UInt16 _FieldSelectorZalneVel, IpdDataObject.IPDirectorZalneVel _CIPDirectorZalneVel, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_SET_IPDIRECTOR_ZALNEVEL_V1(out oarrParam, _TimeStamp, _FieldSelectorZalneVel, _CIPDirectorZalneVel);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds 9 slots, or 10 with a timestamp. After the header come the UInt16 selector, then
        /// four FieldSelector entries read from index 3 down to 0, then the object itself. Without
        /// a timestamp, for example, FieldSelector[3] sits in slot 4 and FieldSelector[0] in slot
        /// 7.
        /// </summary>
        private void MakeFrame_CMD_SET_IPDIRECTOR_ZALNEVEL_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, UInt16 _FieldSelectorZalneVel, IpdDataObject.IPDirectorZalneVel _CIPDirectorZalneVel)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[10];
            }
            else
            {
                _rParam = new Object[9];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_SET_IPDIRECTOR_ZALNEVEL_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
            _rParam[Index + 3] = _FieldSelectorZalneVel;
            _rParam[Index + 4] = _CIPDirectorZalneVel.FieldSelector[3];
            _rParam[Index + 5] = _CIPDirectorZalneVel.FieldSelector[2];
            _rParam[Index + 6] = _CIPDirectorZalneVel.FieldSelector[1];
            _rParam[Index + 7] = _CIPDirectorZalneVel.FieldSelector[0];
            // The whole object takes the last slot, after its selector entries have been placed
            // one by one.
            _rParam[Index + 8] = _CIPDirectorZalneVel;
        }

        /// <summary>
        /// Overload without a timestamp. It takes a 16-bit selector and a 32-bit selector, which
        /// are both sent and registered.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetIPDirectorZalneVel(UInt32 _MachineID, Byte _ApplicationID, UInt16 _FieldSelectorZalneVel, UInt32 _FieldSelectorInfoField, out UInt32 _Ticket)
        {
            return GetIPDirectorZalneVel(_MachineID, _ApplicationID, null, _FieldSelectorZalneVel, _FieldSelectorInfoField, out _Ticket);
        }

        /// <summary>
        /// Sends a command 12 request and, once it is queued, registers a 6-byte field selector
        /// with the parent under the same ticket.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetIPDirectorZalneVel(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, UInt16 _FieldSelectorZalneVel, UInt32 _FieldSelectorInfoField, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;
            byte[] barrField1;
            byte[] barrField;

            try
            {
                // generation de la trame
                MakeFrame_CMD_GET_IPDIRECTOR_ZALNEVEL_V1(out oarrParam, _TimeStamp, _FieldSelectorZalneVel, _FieldSelectorInfoField);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));

                    //send field selector to CIpcomparser
                    barrField = new byte[6];
                    // Bytes 0–1 of the buffer get the converter output for the 16-bit selector,
                    // and bytes 2–5 get the output for the 32-bit selector. Array.Copy takes
                    // exactly 2 and then 4 bytes, so a shorter converter result throws and ends in
                    // the catch.
                    barrField1 = RenlaNix.CConvert.Converter.UInt16ToByteArray(_FieldSelectorZalneVel);
                    Array.Copy(barrField1, 0, barrField, 0, 2);
                    barrField1 = RenlaNix.CConvert.Converter.UInt32ToByteArray(_FieldSelectorInfoField);
                    Array.Copy(barrField1, 0, barrField, 2, 4);
                    // Registration follows the queuing and uses the ticket from slot 1, so it
                    // happens only for frames that encoded successfully.
                    m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend((UInt32)oarrParam[1], barrField, _MachineID, _ApplicationID, FAMILLE_NUM, new Object[] { }));

                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Layout [32, ticket, 12, selector16, selector32] with 5 slots, or 6 slots with the
        /// command byte 140 and the timestamp inserted at slot 3.
        /// </summary>
        private void MakeFrame_CMD_GET_IPDIRECTOR_ZALNEVEL_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, UInt16 _FieldSelectorZalneVel, UInt32 _FieldSelectorInfoField)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[6];
            }
            else
            {
                _rParam = new Object[5];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_IPDIRECTOR_ZALNEVEL_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
            _rParam[Index + 3] = _FieldSelectorZalneVel;
            _rParam[Index + 4] = _FieldSelectorInfoField;
        }

        /// <summary>
        /// Overload without a timestamp. It carries type, id, serial number object, camera and
        /// field number to the full method.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetFieldToTc(UInt32 _MachineID, Byte _ApplicationID, Byte _Type, UInt32 _Id, IpdDataObject.LsmSerialNum _LsmSerialNum, Byte _Camera, UInt32 _Field, out UInt32 _Ticket)
        {
            return GetFieldToTc(_MachineID, _ApplicationID, null, _Type, _Id, _LsmSerialNum, _Camera, _Field, out _Ticket);
        }

        /// <summary>
        /// Sends a command 13 request following the shared pattern. No field selector is
        /// registered.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetFieldToTc(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, Byte _Type, UInt32 _Id, IpdDataObject.LsmSerialNum _LsmSerialNum, Byte _Camera, UInt32 _Field, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_GET_FIELD_TO_TC_V1(out oarrParam, _TimeStamp, _Type, _Id, _LsmSerialNum, _Camera, _Field);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds 8 slots without a timestamp: the header, then type, id, serial number object,
        /// camera and field in slots 3 to 7. With a timestamp there are 9 slots and the command
        /// byte is 141.
        /// </summary>
        private void MakeFrame_CMD_GET_FIELD_TO_TC_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, Byte _Type, UInt32 _Id, IpdDataObject.LsmSerialNum _LsmSerialNum, Byte _Camera, UInt32 _Field)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[9];
            }
            else
            {
                _rParam = new Object[8];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_FIELD_TO_TC_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
            _rParam[Index + 3] = _Type;
            _rParam[Index + 4] = _Id;
            _rParam[Index + 5] = _LsmSerialNum;
            _rParam[Index + 6] = _Camera;
            _rParam[Index + 7] = _Field;
        }

        /// <summary>
        /// Overload without a timestamp. It takes a TimeCode object and a TC_PRIMARY value in place
        /// of a field number.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetTcToField(UInt32 _MachineID, Byte _ApplicationID, Byte _Type, UInt32 _Id, IpdDataObject.LsmSerialNum _LsmSerialNum, Byte _Camera, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TC_PRIMARY, out UInt32 _Ticket)
        {
            return GetTcToField(_MachineID, _ApplicationID, null, _Type, _Id, _LsmSerialNum, _Camera, _TC, _TC_PRIMARY, out _Ticket);
        }

        /// <summary>
        /// Sends a command 14 request following the shared pattern. Everything else matches
        /// GetFieldToTc except the last two payload items.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetTcToField(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, Byte _Type, UInt32 _Id, IpdDataObject.LsmSerialNum _LsmSerialNum, Byte _Camera, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TC, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TC_PRIMARY, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_GET_TC_TO_FIELD_V1(out oarrParam, _TimeStamp, _Type, _Id, _LsmSerialNum, _Camera, _TC, _TC_PRIMARY);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds 9 slots without a timestamp: the header, then type, id, serial number object,
        /// camera, timecode and TC_PRIMARY in slots 3 to 8. With a timestamp there are 10 slots and
        /// the command byte is 142.
        /// </summary>
        private void MakeFrame_CMD_GET_TC_TO_FIELD_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, Byte _Type, UInt32 _Id, IpdDataObject.LsmSerialNum _LsmSerialNum, Byte _Camera, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _Tc, RenlaNix.CIPRemoteConstants.TC_PRIMARY _TC_PRIMARY)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[10];
            }
            else
            {
                _rParam = new Object[9];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_TC_TO_FIELD_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
            _rParam[Index + 3] = _Type;
            _rParam[Index + 4] = _Id;
            _rParam[Index + 5] = _LsmSerialNum;
            _rParam[Index + 6] = _Camera;
            _rParam[Index + 7] = _Tc;
            // The enum value is stored boxed as its own enum type and is not converted to a number
            // here.
            _rParam[Index + 8] = _TC_PRIMARY;
        }

        /// <summary>
        /// Overload without a timestamp for the multicam information request.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetMulticamInformation(UInt32 _MachineID, Byte _ApplicationID, out UInt32 _Ticket)
        {
            return GetMulticamInformation(_MachineID, _ApplicationID, null, out _Ticket);
        }

        /// <summary>
        /// Sends a command 15 request following the shared pattern. DataReceived accepts the reply
        /// without decoding.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetMulticamInformation(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_GET_MULTICAM_INFO_V1(out oarrParam, _TimeStamp);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Header-only array: 3 slots with command 15, or 4 slots with command 143 and the
        /// timestamp.
        /// </summary>
        private void MakeFrame_CMD_GET_MULTICAM_INFO_V1(out Object[] _rParam, IpdDataObject.TimeStamp _TimeStamp)
        {
            int Index = 0;

            if (_TimeStamp != null)
            {
                _rParam = new Object[4];
            }
            else
            {
                _rParam = new Object[3];
            }
            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_MULTICAM_INFO_V1;
            if (_TimeStamp != null)
            {
                _rParam[Index + 2] = System.Convert.ToByte((Byte)_rParam[Index + 2] | 128);
                _rParam[Index + 3] = _TimeStamp;
                Index++;
            }
        }

        /// <summary>
        /// Has no timestamp variant. After queuing, it registers a zero-length selector with the
        /// parent under the ticket, so this request is recorded there as well.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetPLOSD(UInt32 _MachineID, Byte _ApplicationID, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;
            byte[] barrField;

            try
            {
                // generation de la trame
                MakeFrame_CMD_GET_PL_OSD(out oarrParam);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));

                    //send field selector to CIpcomparser
                    barrField = new byte[0];                    
                    m_CAVSP_Parent.AddfieldSelectorCommandSend(new CInfoFieldSelectorCommandSend((UInt32)oarrParam[1], barrField, _MachineID, _ApplicationID, FAMILLE_NUM, new Object[] { }));

                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Always 3 slots, [32, ticket, 16]. The command byte never gets the 128 flag here.
        /// </summary>
        private void MakeFrame_CMD_GET_PL_OSD(out Object[] _rParam)
        {
            int Index = 0;

            _rParam = new Object[3];            

            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_GET_PL_OSD;

        }

        /// <summary>
        /// Sends the configuration object in a single payload slot. It has no timestamp variant and
        /// registers no field selector.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetPLOSD(UInt32 _MachineID, Byte _ApplicationID, IpdDataObject.PLOSDConfig _input, out UInt32 _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CRet = General.Default.OK;
            Object[] oarrParam = null;
            Byte[] barrFrame = null;

            try
            {
                // generation de la trame
                MakeFrame_CMD_SET_PL_OSD(out oarrParam, _input);
                if ((CRet = Encode(false, oarrParam, out barrFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, barrFrame));
                    _Ticket = (UInt32)oarrParam[1];
                    return General.Default.OK;
                }
                _Ticket = 0;
                return CRet;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Always 4 slots, [32, ticket, 17, config]. The config reference is stored as given, even
        /// when it is null, and is left for Encode to handle.
        /// </summary>
        private void MakeFrame_CMD_SET_PL_OSD(out Object[] _rParam, IpdDataObject.PLOSDConfig _input)
        {
            int Index = 0;

            _rParam = new Object[4];

            // Ajout des champs communs
            _rParam[Index] = FAMILLE_NUM;
            _rParam[Index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[Index + 2] = CMD_SET_PL_OSD;
            _rParam[Index + 3] = _input;
        }
    }
}
