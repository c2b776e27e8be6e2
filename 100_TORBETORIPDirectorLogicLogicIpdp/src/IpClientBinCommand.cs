/*
 * Turns binary-command traffic into events and frames. DataReceived decodes an incoming buffer by
 * its command number and raises either a data-received or an error event through the shared
 * IpClientBinCommandStatic listeners. PerformBinRules builds a five-element parameter array,
 * encodes it with the inherited encoder and queues the bytes on the parent for dispatch. The
 * parent supplies both the output queue and the ticket numbers, so it must be passed at
 * construction.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Encoder for the perform-bin-rules request and decoder for its replies, bound to one parent
    /// that owns the queue and ticket counter.
    /// </summary>
    [Serializable()]
    internal class IpClientBinCommand : IpdpEncoder, ILogicIpClientBinCommand
    {
        /// <summary>
        /// Handle to the parent level.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        /// <summary>
        /// API constructor.
        /// </summary>
        /// <param name="LogicIpdp_Parent">Reference to the parent.</param>
        public IpClientBinCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // Kept separately from the base so this class can enqueue frames and draw tickets
            // itself.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        /// <summary>
        /// Data received.
        /// </summary>
        /// <param name="_CDataBufferIn">The data received.</param>
        /// <returns>OK if the process is finished, else the event filtering mechanism will call this method again.</returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with a null value, so the default branch only needs to overwrite the
            // code.
            ReturnCodeGeneric<object[]> _ReturnCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] _ResultElem = null;

            // If no listeners then discard datas received
            if (LogicStaticInternal.Instance.IpClientBinCommandStatic.IsSomeoneListeningDataReceived() == false)
            {
                // Returning true marks the buffer as handled, so unheard data is dropped before
                // any decoding work.
                return true;
            }

            switch (_CDataBufferIn.Commande)
            {
                case 1:
                    // Command 1 is decoded against the type list Ipdp_byte then Ipdp_aint, and the
                    // decoded elements become the event payload.
                    _ReturnCode = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, new IpdpType[] { IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_aint });
                    _ResultElem = (object[])_ReturnCode.ReturnValue;
                    break;

                default:
                    // Any other command number leaves _ResultElem null and routes to the error
                    // event below.
                    _ReturnCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Listeners are checked again because the decode step runs between the first check and
            // here.
            if ((LogicStaticInternal.Instance.IpClientBinCommandStatic.IsSomeoneListeningDataReceived() == true) && (_ReturnCode == ReturnCode.OK))
            {
                LogicStaticInternal.Instance.IpClientBinCommandStatic.RaiseEventDataReceived(
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData(
                        _CDataBufferIn.Commande,
                        new object[]
                        {
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                                "LogicIpdp",
                                _CDataBufferIn.MachineID,
                                IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                _CDataBufferIn.HasTimeStamp,
                                FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                _CDataBufferIn.Ticket),
                            _ResultElem
                        }
                    ));
                return true;
            }

            if (LogicStaticInternal.Instance.IpClientBinCommandStatic.IsSomeoneListeningDataReceivedError() == true)
            {
                // The error payload carries the return code in place of decoded elements.
                _ResultElem = new object[] { _ReturnCode };
                LogicStaticInternal.Instance.IpClientBinCommandStatic.RaiseEventDataReceivedError(
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData(
                        _CDataBufferIn.Commande,
                        new object[]
                        {
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                                "LogicIpdp",
                                _CDataBufferIn.MachineID,
                                IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                _CDataBufferIn.HasTimeStamp,
                                FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                _CDataBufferIn.Ticket),
                            _ResultElem
                        }
                    ));
            }
            // Reached on any decode failure, with or without error listeners.
            return false;
        }

        public ReturnCode PerformBinRules(uint _MachineID, LogicSocketStaticType _ApplicationID, CIPRemoteConstants.PerformBinRulesEventElemType _Type, int[] _IDs, out uint _Ticket)
        {
            ReturnCode _CErrorStatus = ReturnCode.OK;
            object[] _rParam = null;
            byte[] _rOut = null;

            try
            {
                // The frame is filled in first, so the ticket exists before encoding.
                MakeFrame_CMD_PERFORM_BIN_RULES_V1(out _rParam, _Type, _IDs);
                ReturnCodeGeneric<byte[]> _ReturnCode = base.Encode(false, _rParam);

                // The generic result converts to a plain ReturnCode for the status test.
                _CErrorStatus = _ReturnCode;
                if (_CErrorStatus == ReturnCode.OK)
                {
                    _rOut = _ReturnCode.ReturnValue;

                    // Load the data in the right buffer for the dispatcher
                    m_LogicIpdp_Parent.EnqueueData(
                        InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp",
                            _MachineID,
                            IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                            _rOut));

                    // Store the ticket assigned for this frame
                    _Ticket = (uint)_rParam[1];

                    return ReturnCode.OK;
                }
                else
                {
                    // The out parameter must be assigned on every path, so failures report ticket
                    // 0.
                    _Ticket = 0;
                    return _CErrorStatus;
                }
            }
            catch (Exception)
            {
                // Any exception from framing, encoding or enqueueing is folded into NOT_OK with
                // ticket 0.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        private void MakeFrame_CMD_PERFORM_BIN_RULES_V1(out object[] _rParam, CIPRemoteConstants.PerformBinRulesEventElemType _Type, int[] _IDs)
        {
            // Frame layout by index: 0 command byte, 1 ticket, 2 a constant byte, 3 the event type
            // as a byte, 4 the ID array.
            _rParam = new object[5];

            _rParam[0] = (byte)76;
            // Each call consumes a new ticket from the parent, even if encoding later fails.
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (byte)1;
            // The type is narrowed to a byte, so only values 0 to 255 survive unchanged.
            _rParam[3] = (byte)_Type;
            _rParam[4] = _IDs;
        }
    }
}
