/*
 * Builds and queues requests of one multicam network command family, and turns incoming replies of
 * that family into events for the client layer. Each send method fills an object array with the
 * family code, a new ticket from the parent, a sub-command code and any argument, encodes it with
 * the inherited Encode, and enqueues the bytes on the parent addressed to the given machine and
 * application. The ticket goes back through _Ticket; every failure path sets it to 0 instead.
 * DataReceived works the other way: it reads the sub-command of a received buffer, decodes the
 * payload that sub-command carries and raises a data event, or an error event if decoding fails.
 * Only getInfoNet also registers its request, with the field selector, on the parent.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    class MulticamNetCommand : IpdpEncoder, ILogicMulticamNetCommand
    {
        // Family and command codes (values as in the older CAVSP part 008).
        internal static class Ipdp_Command
        {
            /// <summary>
            /// The first constant is written into slot 0 of every request; the others are
            /// sub-command codes written into slot 2 and matched against the received Commande byte
            /// in DataReceived.
            /// </summary>
            internal const byte Ipdp_MulticamNetCommand = 41, Ipdp_currentStatus = 1, Ipdp_ListMachine = 2, Ipdp_getNextListMachine = 3,
                Ipdp_stopNotifyNet = 4, Ipdp_changeNetworkMode = 5, Ipdp_SDTIcmdUser = 6;
        }

        internal static class MulticamNetInfoFieldSelector
        {
            /// <summary>
            /// getInfoNet rejects a selector equal to this value with IPDP_ERROR_NO_FIELD_SELECTOR.
            /// </summary>
            internal const byte NONE = 0;
        }

        internal static class MulticamSDTIcmdUser
        {
            /// <summary>
            /// Fixed length of the user command field: sendSDTICmdUser pads shorter strings to it,
            /// and DataReceived decodes a field of the same length.
            /// </summary>
            internal const int MAX_SIZE_OF_CMD_USER = 51;
        }

        /// <summary>
        /// Kept beside the base class copy because the send methods need the parent for tickets,
        /// the send queue and the field selector registry.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        public MulticamNetCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent) :
            base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no value; the no-payload commands keep eventParam null, so their
            // event carries no parameters.
            ReturnCodeGeneric<object[]> rcvVal = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            Object[] eventParam = null;

            // Send an event to the Client layer if a client in listening
            // Sinon sortie direct
            ILogicMulticamNetCommandStatic logicEvent = LogicStaticInternal.Instance.MulticamNetCommandStatic;
            // With no data listener nothing is decoded and the buffer is reported as handled by
            // returning true.
            if (!logicEvent.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            // Only the sub-command byte is inspected here; it picks the payload layout to decode.
            byte commandType = _CDataBufferIn.Commande;

            switch (commandType)
            {
                // Both replies carry a single byte, decoded into a one-element array.
                case (byte)Ipdp_Command.Ipdp_currentStatus:
                case (byte)Ipdp_Command.Ipdp_changeNetworkMode:
                    rcvVal = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, new IpdpType[] { IpdpEncoder.Ipdp_byte });
                    eventParam = rcvVal.ReturnValue;
                    break;
                // These replies are only acknowledgements, so no payload is read.
                case (byte)Ipdp_Command.Ipdp_ListMachine:
                case (byte)Ipdp_Command.Ipdp_getNextListMachine:
                case (byte)Ipdp_Command.Ipdp_stopNotifyNet:
                    rcvVal.ReturnCode = ReturnCode.OK;
                    break;
                // Payload is a serial number followed by a fixed 51-character field.
                case (byte)Ipdp_Command.Ipdp_SDTIcmdUser:
                    rcvVal = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, new IpdpType[] { IpdpEncoder.Ipdp_LsmSerialNum, new IpdpType(IpdpEncoderType.Ipdp_achar, MulticamSDTIcmdUser.MAX_SIZE_OF_CMD_USER) });
                    eventParam = rcvVal.ReturnValue;
                    break;
                // An unknown sub-command becomes an error code and therefore goes to the error
                // path below.
                default:
                    rcvVal.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The data event needs both a listener and an OK code; if either fails, even with an
            // OK code, control falls through to the error path.
            if (logicEvent.IsSomeoneListeningDataReceived() && (ReturnCode)rcvVal == ReturnCode.OK)
            {
                logicEvent.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                        "LogicIpdp",
                        _CDataBufferIn.MachineID,
                        ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                        _CDataBufferIn.HasTimeStamp,
                        FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                        _CDataBufferIn.Ticket
                        ), eventParam));
                // True is returned only once the data event has been raised.
                return true;
            }
            if (logicEvent.IsSomeoneListeningDataReceivedError())
            {
                // Error listeners get the whole result object instead of decoded values, so they
                // can read its return code.
                eventParam = new Object[] { rcvVal };
                logicEvent.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                        "LogicIpdp",
                        _CDataBufferIn.MachineID,
                        ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                        _CDataBufferIn.HasTimeStamp,
                        FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                        _CDataBufferIn.Ticket
                        ), eventParam));
            }
            // False whenever the data event was not raised, whether or not an error listener was
            // told.
            return false;
        }

        /// <summary>
        /// Asks a machine for its current status restricted to _fieldSelector, and records the
        /// request so the reply can be linked to the selector through the ticket.
        /// </summary>
        public ReturnCode getInfoNet(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _fieldSelector, out uint _Ticket)
        {
            ReturnCode result = ReturnCode.OK;
            byte[] buffer = null;
            Object[] dataLogic = new Object[4];
            try
            {
                // The selector is checked before GetNextTicket, so a rejected call uses up no
                // ticket.
                if(_fieldSelector != (byte)MulticamNetInfoFieldSelector.NONE)
                {
                    dataLogic[0] = (byte)Ipdp_Command.Ipdp_MulticamNetCommand;
                    dataLogic[1] = m_LogicIpdp_Parent.GetNextTicket();
                    dataLogic[2] = (byte)Ipdp_Command.Ipdp_currentStatus;
                    dataLogic[3] = _fieldSelector;
                    // Layout is family, ticket, sub-command, selector; Encode reports failure
                    // through its return code instead of throwing.
                    ReturnCodeGeneric<byte[]> encodeResult = Encode(false, dataLogic);
                    // The generic result converts implicitly to its ReturnCode, which is what is
                    // tested next.
                    result = encodeResult;
                    if (result == ReturnCode.OK)
                    {
                        buffer = encodeResult.ReturnValue;

                        m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                        // The registration uses the same ticket that was encoded into the request.
                        m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)dataLogic[1], _fieldSelector, _MachineID, _ApplicationID, (byte)Ipdp_Command.Ipdp_MulticamNetCommand));
                        _Ticket = (uint)dataLogic[1];
                        return ReturnCode.OK;
                    }
                    else
                    {
                        _Ticket = 0;
                        return result;
                    }    
                }
                else
                {
                    _Ticket = 0;
                    return ReturnCode.IPDP_ERROR_NO_FIELD_SELECTOR;
                }
            }
            catch (Exception)
            {
                // Any exception, including one from encoding or enqueueing, ends with ticket 0 and
                // NOT_OK.
                _Ticket = 0;
                result = ReturnCode.NOT_OK;
            }
            return result;
        }

        /// <summary>
        /// Requests the machine list: a three-element request with no argument, built and queued
        /// like the other send methods.
        /// </summary>
        public ReturnCode getListMachine(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            ReturnCode result = ReturnCode.OK;
            byte[] buffer = null;
            Object[] dataLogic = new Object[3];
            try
            {
                dataLogic[0] = (byte)Ipdp_Command.Ipdp_MulticamNetCommand;
                dataLogic[1] = m_LogicIpdp_Parent.GetNextTicket();
                dataLogic[2] = (byte)Ipdp_Command.Ipdp_ListMachine;
                ReturnCodeGeneric<byte[]> encodeResult = Encode(false, dataLogic);
                result = encodeResult;
                if (result == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    _Ticket = (uint)dataLogic[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return result;
                }   
            }
            catch (Exception)
            {
                _Ticket = 0;
                result = ReturnCode.NOT_OK;
            }
            return result;
        }

        /// <summary>
        /// Same three-element shape as getListMachine; only the sub-command code differs.
        /// </summary>
        public ReturnCode getNextListMachine(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            ReturnCode result = ReturnCode.OK;
            byte[] buffer = null;
            Object[] dataLogic = new Object[3];
            try
            {
                dataLogic[0] = (byte)Ipdp_Command.Ipdp_MulticamNetCommand;
                dataLogic[1] = m_LogicIpdp_Parent.GetNextTicket();
                dataLogic[2] = (byte)Ipdp_Command.Ipdp_getNextListMachine;
                ReturnCodeGeneric<byte[]> encodeResult = Encode(false, dataLogic);
                result = encodeResult;
                if (result == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    _Ticket = (uint)dataLogic[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return result;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                result = ReturnCode.NOT_OK;
            }
            return result;
        }

        /// <summary>
        /// Sends the stop notification sub-command; same three-element shape, with no argument and
        /// no registration.
        /// </summary>
        public ReturnCode stopNotifyNet(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            ReturnCode result = ReturnCode.OK;
            byte[] buffer = null;
            Object[] dataLogic = new Object[3];
            try
            {
                dataLogic[0] = (byte)Ipdp_Command.Ipdp_MulticamNetCommand;
                dataLogic[1] = m_LogicIpdp_Parent.GetNextTicket();
                dataLogic[2] = (byte)Ipdp_Command.Ipdp_stopNotifyNet;
                ReturnCodeGeneric<byte[]> encodeResult = Encode(false, dataLogic);
                result = encodeResult;
                if (result == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    _Ticket = (uint)dataLogic[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return result;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                result = ReturnCode.NOT_OK;
            }
            return result;
        }

        /// <summary>
        /// Requests a network mode change; the mode byte becomes the fourth element of the request.
        /// </summary>
        public ReturnCode changeNetworkMode(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _networkMode, out uint _Ticket)
        {
            ReturnCode result = ReturnCode.OK;
            byte[] buffer = null;
            Object[] dataLogic = new Object[4];
            try
            {
                // Only modes 1 and 2 are accepted; for example 0 or 3 returns IPDP_BAD_PARAMETER
                // before any ticket is taken.
                if (_networkMode == 1 || _networkMode == 2)
                {
                    dataLogic[0] = (byte)Ipdp_Command.Ipdp_MulticamNetCommand;
                    dataLogic[1] = m_LogicIpdp_Parent.GetNextTicket();
                    dataLogic[2] = (byte)Ipdp_Command.Ipdp_changeNetworkMode;
                    dataLogic[3] = _networkMode;
                    ReturnCodeGeneric<byte[]> encodeResult = Encode(false, dataLogic);
                    result = encodeResult;
                    if (result == ReturnCode.OK)
                    {
                        buffer = encodeResult.ReturnValue;

                        m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                        _Ticket = (uint)dataLogic[1];
                        return ReturnCode.OK;
                    }
                    else
                    {
                        _Ticket = 0;
                        return result;
                    }
                }
                else
                {
                    // Rejected modes send nothing, and the ticket is 0.
                    _Ticket = 0;
                    return ReturnCode.IPDP_BAD_PARAMETER;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                result = ReturnCode.NOT_OK;
            }
            return result;
        }

        /// <summary>
        /// Sends a user command string to the destination identified by _multicamDestSerialNum, as
        /// a fixed-length character field after the serial number.
        /// </summary>
        public ReturnCode sendSDTICmdUser(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _multicamDestSerialNum, String _cmdUser, out uint _Ticket)
        {
            ReturnCode result = ReturnCode.OK;
            byte[] buffer = null;
            Object[] dataLogic = new Object[5];
            try
            {
                // A string of exactly 51 characters is accepted; a null string throws here, and
                // the catch turns that into NOT_OK.
                if(_cmdUser.Length <= MulticamSDTIcmdUser.MAX_SIZE_OF_CMD_USER)
                {
                    char[] tempStr = _cmdUser.ToCharArray();
                    // The array always has the full field length: for "RESET", 5 characters are
                    // copied into slots 0 to 4 and the other 46 stay '\0'.
                    char[] strReadyForSend = new char[MulticamSDTIcmdUser.MAX_SIZE_OF_CMD_USER];
                    Array.Copy(tempStr, 0, strReadyForSend, 0, tempStr.Length);
                    dataLogic[0] = (byte)Ipdp_Command.Ipdp_MulticamNetCommand;
                    dataLogic[1] = m_LogicIpdp_Parent.GetNextTicket();
                    dataLogic[2] = (byte)Ipdp_Command.Ipdp_SDTIcmdUser;
                    // The serial number object is passed as it is and written by the encoder.
                    dataLogic[3] = _multicamDestSerialNum;
                    dataLogic[4] = strReadyForSend;
                    ReturnCodeGeneric<byte[]> encodeResult = Encode(false, dataLogic);
                    result = encodeResult;
                    if (result == ReturnCode.OK)
                    {
                        buffer = encodeResult.ReturnValue;

                        m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                        _Ticket = (uint)dataLogic[1];
                        return ReturnCode.OK;
                    }
                    else
                    {
                        _Ticket = 0;
                        return result;
                    }
                }
                else
                {
                    // An over-long command sends nothing and returns IPDP_BAD_PARAMETER with
                    // ticket 0.
                    _Ticket = 0;
                    return ReturnCode.IPDP_BAD_PARAMETER;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                result = ReturnCode.NOT_OK;
            }
            return result;
        }
    }
}
