/*
 * Builds, encodes and queues outgoing request frames that share the leading byte 146, and decodes
 * incoming replies into events. On the sending side, each public method fills an object array
 * through a private MakeFrame helper and passes it to the inherited Encode. On success it hands
 * the bytes to the parent's EnqueueData, either addressed to one machine and application or, for
 * the Broadcast variants, with no destination. On the receiving side, DataReceived decodes the
 * reply according to its command number. It then raises a data or an error event through the
 * shared static IpClientRegistrationNotifyStatic object.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    internal class IpClientRegistrationNotify : IpdpEncoder, ILogicIpClientRegistrationNotify
    {
        /// <summary>
        /// Same parent object that the constructor passes to the base encoder; every send method
        /// uses it only to queue the encoded buffer.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent = null;

        #region Constructor
        public IpClientRegistrationNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
        #endregion

        #region DataReceived

        /// <summary>
        /// Returns true when no data listener is registered or when the data event was raised.
        /// Returns false when decoding failed or the command is unknown, whether or not an error
        /// event could be raised.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> Return = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] Param = null;

            #region Check somebody is waiting for this data else leave
            // Leaving before the switch skips decoding entirely, so replies with no subscriber are
            // neither checked nor reported as errors.
            if (LogicStaticInternal.Instance.IpClientRegistrationNotifyStatic.IsSomeoneListeningDataReceived() == false)
            {
                return true;
            }
            #endregion

            switch (_CDataBufferIn.Commande)
            {
                #region Reply Notification

                // Commands 1 and 2 carry a single byte, so Param becomes a one-element array, for
                // example { (byte)5 }.
                case 1:
                case 2:
                {
                    Return = Decode(0, 0, 0, true, _CDataBufferIn, Ipdp_byte);
                    Param = Return.ReturnValue;
                    break;
                }
                // Command 4 decodes as uint, uint, byte, byte. This is the same type order as the
                // payload built by MakeFrame_CMD_ASK_KEEP_ASKING_INFOPLAY, so Param has four
                // elements.
                case 4:
                {
                    Return = Decode(0, 0, 0, true, _CDataBufferIn, Ipdp_UInt32, Ipdp_UInt32, Ipdp_byte, Ipdp_byte);
                    Param = Return.ReturnValue;
                    break;
                }
                #endregion

                default:
                {
                    // Param stays null here, and the non-OK code sends control to the error branch
                    // below.
                    Return.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
                }
            }

            // The listener check is made again after decoding. If decoding succeeded but the data
            // listener is no longer registered, control falls to the error branch with an OK code.
            if ((LogicStaticInternal.Instance.IpClientRegistrationNotifyStatic.IsSomeoneListeningDataReceived())
                && (ReturnCode)Return == ReturnCode.OK)
            {
                // The event data carries the raw command number, a message-info object built from
                // the incoming buffer's machine, application, timestamp and ticket, and the
                // decoded values.
                LogicStaticInternal.Instance.IpClientRegistrationNotifyStatic.RaiseEventDataReceived(this,
                                                  FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                      LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                                                      Param));
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientRegistrationNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // The error event's payload is a one-element array holding the whole decode
                // result, so a subscriber can read the return code from it.
                Param = new object[] { Return };
                LogicStaticInternal.Instance.IpClientRegistrationNotifyStatic.RaiseEventDataReceivedError(this,
                                                  FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                      LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                                                      Param));
            }

            // Also reached when no error listener is registered; in that case the failure produces
            // no event at all.
            return false;
        }
        #endregion

        #region Ask Notification

        /// <summary>
        /// Sends the frame [146, 1, mask] to one machine and application. OK means the buffer was
        /// queued, not that it was delivered.
        /// </summary>
        public ReturnCode AskForNotification(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Mask)
        {
            ReturnCode Ret = ReturnCode.OK;
            object[]   Param = null;
            byte[] Buffer = null;

            try
            {
                // Make frame - Ask Notification
                MakeFrame_CMD_ASK_NOTIFICATION_V1(out Param, _Mask);

                // Encoding...
                ReturnCodeGeneric<byte[]> Return = Encode(true, Param);
                // Only the return code of the encode result is kept for the test; the bytes are
                // read from Return itself.
                Ret = Return;

                if (Ret == ReturnCode.OK)
                {
                    Buffer = Return.ReturnValue;
                    // The application identifier is converted to the socket type that the outgoing
                    // buffer expects before the buffer is built.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Buffer));
                    return ReturnCode.OK;
                }
                else
                    return Ret;

            }
            catch (Exception)
            {
                // Any exception from building, encoding or queuing is reported only as NOT_OK, and
                // its details are discarded.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the same frame as AskForNotification, but queues a buffer created without a
        /// machine or application identifier.
        /// </summary>
        public ReturnCode BroadcastAskForNotification(byte _Mask)
        {
            ReturnCode Ret = ReturnCode.OK;
            object[]   Param = null;
            byte[] Buffer = null;

            try
            {
                // Make frame - Ask Notification
                MakeFrame_CMD_ASK_NOTIFICATION_V1(out Param, _Mask);

                // Encoding...
                ReturnCodeGeneric<byte[]> Return = Encode(true, Param);
                Ret = Return;

                if (Ret == ReturnCode.OK)
                {
                    Buffer = Return.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", Buffer));
                    return ReturnCode.OK;
                }
                else
                    return Ret;

            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Fills a three-element array: element 0 is 146, element 1 is 1, and element 2 is the
        /// caller's mask. For example, mask 0x03 gives { 146, 1, 0x03 }, which Encode turns into
        /// bytes in that order.
        /// </summary>
        private void MakeFrame_CMD_ASK_NOTIFICATION_V1(out object[] _rParam, byte _Mask)
        {
            _rParam = new object[3];

            _rParam[0] = (byte)146;
            _rParam[1] = (byte)1;

            _rParam[2] = _Mask;
        }

        #endregion

        #region Ask DeNotification

        /// <summary>
        /// Identical in flow to AskForNotification; only the frame helper differs, putting 2 in
        /// element 1 instead of 1.
        /// </summary>
        public ReturnCode AskForDeNotification(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Mask)
        {
            ReturnCode Ret = ReturnCode.OK;
            object[] Param = null;
            byte[] Buffer = null;

            try
            {
                // Make frame - Ask DeNotification
                MakeFrame_CMD_ASK_DENOTIFICATION_V1(out Param, _Mask);

                // Encoding...
                ReturnCodeGeneric<byte[]> Return = Encode(true, Param);
                Ret = Return;

                if (Ret == ReturnCode.OK)
                {
                    Buffer = Return.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Buffer));
                    return ReturnCode.OK;
                }
                else
                    return Ret;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of AskForDeNotification, queued without a destination machine or
        /// application.
        /// </summary>
        public ReturnCode BroadcastAskForDeNotification(byte _Mask)
        {
            ReturnCode Ret = ReturnCode.OK;
            object[] Param = null;
            byte[] Buffer = null;

            try
            {
                // Make frame - Ask DeNotification
                MakeFrame_CMD_ASK_DENOTIFICATION_V1(out Param, _Mask);

                // Encoding...
                ReturnCodeGeneric<byte[]> Return = Encode(true, Param);
                Ret = Return;

                if (Ret == ReturnCode.OK)
                {
                    Buffer = Return.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", Buffer));
                    return ReturnCode.OK;
                }
                else
                    return Ret;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Produces { 146, 2, mask }. It differs from the notification frame only in element 1.
        /// </summary>
        private void MakeFrame_CMD_ASK_DENOTIFICATION_V1(out object[] _rParam, byte _Mask)
        {
            _rParam = new object[3];

            _rParam[0] = (byte)146;
            _rParam[1] = (byte)2;

            _rParam[2] = _Mask;
        }

        #endregion

        #region Send DeNotification

        /// <summary>
        /// Takes the machine identifier as a byte and widens it to uint when building the buffer,
        /// so only identifiers 0 to 255 can be addressed here.
        /// </summary>
        public ReturnCode SendDeNotification(byte _MachineID, LogicSocketStaticType _ApplicationID)
        {
            ReturnCode Ret = ReturnCode.OK;
            object[] Param = null;
            byte[] Buffer = null;

            try
            {
                // Make frame - Send DeNotification
                MakeFrame_CMD_SEND_DENOTIFICATION_V1(out Param);

                // Encoding...
                ReturnCodeGeneric<byte[]> Return = Encode(true, Param);
                Ret = Return;

                if (Ret == ReturnCode.OK)
                {
                    Buffer = Return.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", (uint)_MachineID, ConvertSocketStaticType(_ApplicationID), Buffer));
                    return ReturnCode.OK;
                }
                else
                    return Ret;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of SendDeNotification; it takes no arguments because the frame has no
        /// payload.
        /// </summary>
        public ReturnCode BroadcastSendDeNotification()
        {
            ReturnCode Ret = ReturnCode.OK;
            object[] Param = null;
            byte[] Buffer = null;

            try
            {
                // Make frame - Send DeNotification
                MakeFrame_CMD_SEND_DENOTIFICATION_V1(out Param);

                // Encoding...
                ReturnCodeGeneric<byte[]> Return = Encode(true, Param);
                Ret = Return;

                if (Ret == ReturnCode.OK)
                {
                    Buffer = Return.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", Buffer));
                    return ReturnCode.OK;
                }
                else
                    return Ret;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// A two-element array { 146, 3 } with no mask or other payload after the leading pair.
        /// </summary>
        private void MakeFrame_CMD_SEND_DENOTIFICATION_V1(out object[] _rParam)
        {
            _rParam = new object[2];

            _rParam[0] = (byte)146;
            _rParam[1] = (byte)3;
        }

        #endregion

        #region Keep asking infoplay

        /// <summary>
        /// _MachineID and _ApplicationID choose where the frame is sent. _LsmMachineID,
        /// _PasserelleMachineID and the two masks travel inside the frame as its payload. This
        /// request has no broadcast form.
        /// </summary>
        public ReturnCode AskForKeepAskingInfoplay(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                   uint _LsmMachineID, uint _PasserelleMachineID,
                                                   byte _MaskPlay, byte _MaskRec)
        {
            ReturnCode Ret = ReturnCode.OK;
            object[] Param = null;
            byte[] Buffer = null;

            try
            {
                // Make frame - Ask Keep asking infoplay notification
                MakeFrame_CMD_ASK_KEEP_ASKING_INFOPLAY(out Param, _LsmMachineID, _PasserelleMachineID, _MaskPlay, _MaskRec);

                // Encoding...
                ReturnCodeGeneric<byte[]> Return = Encode(true, Param);
                Ret = Return;

                if (Ret == ReturnCode.OK)
                {
                    Buffer = Return.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), Buffer));
                    return ReturnCode.OK;
                }
                else
                    return Ret;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The parameter named _MachineID here receives the caller's _LsmMachineID. The array order
        /// is 146, 4, that identifier, _PasserelleMachineID, _MaskPlay, _MaskRec. The two uints
        /// come before the two bytes, matching the type order that DataReceived decodes for command
        /// 4.
        /// </summary>
        private void MakeFrame_CMD_ASK_KEEP_ASKING_INFOPLAY(out object[] _rParam, uint _MachineID, uint _PasserelleMachineID, byte _MaskPlay, byte _MaskRec)
        {
            _rParam = new object[6];
            
            _rParam[0] = (byte)146;
            _rParam[1] = (byte)4;

            _rParam[2] = _MachineID;
            _rParam[3] = _PasserelleMachineID;

            _rParam[4] = _MaskPlay;
            _rParam[5] = _MaskRec;
        }

        #endregion
    }
}
