using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// This class is serializable and holds its parent as a field, so serializing it also pulls in
    /// the parent.
    /// </summary>
    [Serializable]
    class LsmManagementCommand : IpdpEncoder, ILogicLsmManagementCommand
    {
        //= Fields =======================================================================

        private const string cInfoFieldEvt = "LogicIpdp";

        /// <summary>
        /// Every outgoing frame in this class carries this frame type.
        /// </summary>
        private const byte Cst_IpdpCodeOpCode_OrderProcessing = 64;
        /// <summary>
        /// Zero is the ticket returned to callers whenever a command is not sent. It is also the
        /// ticket passed to Decode for received frames.
        /// </summary>
        private const uint IpdpCst_TicketEmptyValue = 0;

        /// <summary>
        /// These indexes fix where each value sits in the parameter array given to Encode. Every
        /// MakeFrame method, and the ticket read-back after encoding, depend on this layout.
        /// </summary>
        private const int array_Index_FrameType = 0;
        private const int array_Index_Ticket = 1;
        private const int array_Index_Cmd = 2;
        private const int array_Index_Data = 3;

        /// <summary>
        /// The command codes are written into outgoing frames and matched again in DataReceived.
        /// Changing one value affects both directions.
        /// </summary>
        private const byte Cst_IpdpCMD_RQST_MANAGED_LSM = 1;
        private const byte Cst_IpdpCMD_ABORT_MANAGED_LSM = 2;
        private const byte Cst_IpdpCMD_MANAGING_MANAGED_LSM = 3;
        private const byte Cst_IpdpCMD_RQST_NOTIFY_LSM = 4;
        private const byte Cst_IpdpCMD_ABORT_NOTIFY_LSM = 5;
        private const byte Cst_IpdpCMD_QUIT_MANAGING_LSM = 6;

        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        //= Constructor ==================================================================


        public LsmManagementCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // The parent is kept separately from the base class so that tickets and the outgoing
            // queue come from the same owner.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        //= Functions ====================================================================

        //== Used by Thread LogicIpdpStatic methodes manage Logique Ipdp read receive message ====		
        #region used by Thread ProcessMsgInReadDataQueue ...........

        /// <summary>
        /// fonction appelé par le thread LogicIpdp pour qu'il décode les données du buffer
        /// pour en extraire les valeurs par paramètres
        /// </summary>
        /// <param name="_CDataBufferIn"></param>
        /// <returns></returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            //Init uint ID  and Msg type and status
            ReturnCodeGeneric<object[]> rq = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);

            //Variables buffer IN
            object[] _rParam = null;

            //On vérifie si quelqu'un écoute
            if (!LogicStaticInternal.Instance.LsmManagementCommandStatic.IsSomeoneListeningDataReceived())
                return true;

            // Dispatch is on the command byte, not on the frame type. The same six values that the
            // MakeFrame methods write into the command slot are accepted here. Any other value
            // becomes IPDP_UNKNOWN_REPLY_TYPE and is reported only through the error event.
            switch (_CDataBufferIn.Commande)
            {
                case Cst_IpdpCMD_RQST_MANAGED_LSM:
                case Cst_IpdpCMD_ABORT_MANAGED_LSM:
                case Cst_IpdpCMD_MANAGING_MANAGED_LSM:
                // Replies to notify requests and their aborts are decoded and raised through the
                // same data event as the managed commands.
                case Cst_IpdpCMD_RQST_NOTIFY_LSM:
                case Cst_IpdpCMD_ABORT_NOTIFY_LSM:
                case Cst_IpdpCMD_QUIT_MANAGING_LSM:
                    // All six commands decode the same way: the empty ticket and Ipdp_Int16
                    // describe a single Int16 payload. This matches the single Int16 slot that
                    // every MakeFrame method fills.
                    rq = Decode(0, InfraSocketStaticType.Undefined, IpdpCst_TicketEmptyValue, true, _CDataBufferIn, Ipdp_Int16);
                    // The decoded values are forwarded only if the decode status is OK. Otherwise
                    // they are replaced by the error wrapper below.
                    _rParam = rq.ReturnValue;
                    break;
                default:
                    // An unknown command is not decoded at all, so no parameters are produced for
                    // it.
                    rq.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The listener check is made again before raising the data event. A successful decode
            // with no data listener falls through to the error branch.
            if ((LogicStaticInternal.Instance.LsmManagementCommandStatic.IsSomeoneListeningDataReceived()) && (ReturnCode)rq == ReturnCode.OK)
            {
                // The event carries the command byte, the sender's machine, application and time
                // stamp, and the ticket from the received frame. Listeners can match that ticket
                // to the one returned when the command was sent.
                LogicStaticInternal.Instance.LsmManagementCommandStatic.RaiseEventDataReceived(
                    this,
                    FactoryPrivate.Instance.CreateILogicEventData(
                        _CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo(cInfoFieldEvt, _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                        _rParam)
                        );
                // True here means the decoded values were handed to the data listeners.
                return true;
            }
            else if (LogicStaticInternal.Instance.LsmManagementCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // The error event receives the whole ReturnCodeGeneric as its only parameter, so
                // listeners can read the failing code from it.
                _rParam = new object[1];
                _rParam[0] = rq;
                // The error event carries the same message information as the data event, so
                // failures can be traced back to the sending machine.
                LogicStaticInternal.Instance.LsmManagementCommandStatic.RaiseEventDataReceivedError(
                this,
                FactoryPrivate.Instance.CreateILogicEventData(
                    _CDataBufferIn.Commande,
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo(cInfoFieldEvt, _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket),
                    _rParam));
            }

            // False is returned both for an error that was reported and for one that nobody heard.
            return false;
        }

        #endregion

        #region Managed LSM Commands

        /// <summary>
        /// Send a RequestManagedLsm command.
        /// </summary>
        /// <param name="_MachineID">The destination machine to which the command will be sent.</param>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode RequestManagedLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket)
        {
            // The status starts as OK but is always overwritten by the encode result before it is
            // used.
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_RQST_MANAGED_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                // The implicit conversion takes the status out of the generic result. The encoded
                // bytes are used only when that status is OK.
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _MachineID, ConvertSocketStaticType(_ApplicationID), _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                // Encoding failed: nothing is queued, the caller gets the empty ticket, and the
                // encoder's own status is passed through.
                _Ticket = IpdpCst_TicketEmptyValue;
                return _rReturnCode;
            }
            catch (Exception)
            {
                // Any exception, including the Int16 overflow on a large serial number, becomes
                // NOT_OK with the empty ticket. Nothing is queued in that case.
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Send a BroadcastRequestManagedLsm command.
        /// </summary>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode BroadcastRequestManagedLsm(uint _LsmSerialNum, out uint _Ticket)
        {
            // The broadcast methods return the same way as the targeted ones. Only how the out
            // buffer is addressed differs.
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_RQST_MANAGED_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;
                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _rBuffer));
                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                return _rReturnCode;

            }
            catch (Exception)
            {
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Method fill _rParam for IPDP CMD_RQST_MANAGED_LSM Frame.
        /// </summary>
        /// <param name="_rParam">Function parameter tab filled.</param>
        private void MakeFrame_CMD_RQST_MANAGED_LSM(out object[] _rParam, uint _LsmSerialNum)
        {
            // The frame is four objects in a fixed order: frame type, ticket, command, then data.
            // The array size comes from array_Index_Data, so the data slot must stay last.
            _rParam = new object[array_Index_Data + 1];
            _rParam[array_Index_FrameType] = Cst_IpdpCodeOpCode_OrderProcessing;
            // A new ticket is drawn every time a frame is built, before encoding is attempted. If
            // Encode then fails, that ticket is used up even though the caller receives the empty
            // ticket.
            _rParam[array_Index_Ticket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[array_Index_Cmd] = (byte)Cst_IpdpCMD_RQST_MANAGED_LSM; //CMD_RQST_MANAGED_LSM
            // The serial number is divided by ten with integer division, so the remainder is
            // dropped. For example, 1234 and 1239 both become 123. Convert.ToInt16 throws
            // OverflowException when the quotient is above 32767, which happens from 327680
            // upward. The caller catches that exception and reports it as NOT_OK with the empty
            // ticket.
            _rParam[array_Index_Data] = Convert.ToInt16(_LsmSerialNum / 10);
        }

        /// <summary>
        /// Send a AbortManagedLsm command.
        /// </summary>
        /// <param name="_MachineID">The destination machine to which the command will be sent.</param>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode AbortManagedLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket)
        {
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_ABORT_MANAGED_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _MachineID, ConvertSocketStaticType(_ApplicationID), _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                return _rReturnCode;
            }
            catch (Exception)
            {
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Send a BroadcastAbortManagedLsm command.
        /// </summary>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode BroadcastAbortManagedLsm(uint _LsmSerialNum, out uint _Ticket)
        {
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_ABORT_MANAGED_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                // The broadcast abort returns the same status and empty ticket on failure as the
                // targeted abort.
                return _rReturnCode;
            }
            catch (Exception)
            {
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }}

        /// <summary>
        /// Method fill _rParam for IPDP CMD_ABORT_MANAGED_LSM Frame.
        /// </summary>
        /// <param name="_rParam">Function parameter tab filled.</param>
        private void MakeFrame_CMD_ABORT_MANAGED_LSM(out object[] _rParam, uint _LsmSerialNum)
        {
            // The frame layout is shared by all six commands. Only the command slot changes.
            _rParam = new object[array_Index_Data + 1];
            _rParam[array_Index_FrameType] = Cst_IpdpCodeOpCode_OrderProcessing;
            _rParam[array_Index_Ticket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[array_Index_Cmd] = (byte)Cst_IpdpCMD_ABORT_MANAGED_LSM; //CMD_ABORT_MANAGED_LSM
            // The serial is divided by ten and narrowed to Int16 in the same way as in the request
            // frame. Serials that differ only in their last digit produce the same payload.
            _rParam[array_Index_Data] = Convert.ToInt16(_LsmSerialNum / 10);

        }

        /// <summary>
        /// Send a ManagingManagedLsm command.
        /// </summary>
        /// <param name="_MachineID">The destination machine to which the command will be sent.</param>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode ManagingManagedLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket)
        {
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_MANAGING_MANAGED_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _MachineID, ConvertSocketStaticType(_ApplicationID), _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                return _rReturnCode;
            }
            catch (Exception)
            {
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }}

        /// <summary>
        /// Send a BroadcastManagingManagedLsm command.
        /// </summary>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode BroadcastManagingManagedLsm(uint _LsmSerialNum, out uint _Ticket)
        {
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_MANAGING_MANAGED_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                // A broadcast that fails to encode queues nothing, so no server receives a partial
                // command.
                return _rReturnCode;
            }
            catch (Exception)
            {
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Method fill _rParam for IPDP CMD_MANAGING_MANAGED_LSM Frame.
        /// </summary>
        /// <param name="_rParam">Function parameter tab filled.</param>
        private void MakeFrame_CMD_MANAGING_MANAGED_LSM(out object[] _rParam, uint _LsmSerialNum)
        {
            // The managing frame has the same four-slot layout as the request frame.
            _rParam = new object[array_Index_Data + 1];
            _rParam[array_Index_FrameType] = Cst_IpdpCodeOpCode_OrderProcessing;
            _rParam[array_Index_Ticket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[array_Index_Cmd] = (byte)Cst_IpdpCMD_MANAGING_MANAGED_LSM; //CMD_MANAGING_MANAGED_LSM
            // The payload is the serial divided by ten as an Int16. It overflows from 327680
            // upward, and the calling method turns that into NOT_OK.
            _rParam[array_Index_Data] = Convert.ToInt16(_LsmSerialNum / 10);
        }

        /// <summary>
        /// Send a RequestNotifyLsm command.
        /// </summary>
        /// <param name="_MachineID">The destination machine to which the command will be sent.</param>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode RequestNotifyLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket)
        {
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_RQST_NOTIFY_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _MachineID, ConvertSocketStaticType(_ApplicationID), _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                return _rReturnCode;
            }
            catch (Exception)
            {
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Send a BroadcastRequestNotifyLsm command.
        /// </summary>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode BroadcastRequestNotifyLsm(uint _LsmSerialNum, out uint _Ticket)
        {
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_RQST_NOTIFY_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                // For the notify broadcast, the ticket is valid only when OK is returned. In every
                // other case it is the empty value.
                return _rReturnCode;
            }
            catch (Exception)
            {
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Method fill _rParam for IPDP CMD_RQST_NOTIFY_LSM Frame.
        /// </summary>
        /// <param name="_rParam">Function parameter tab filled.</param>
        private void MakeFrame_CMD_RQST_NOTIFY_LSM(out object[] _rParam, uint _LsmSerialNum)
        {
            // The notify request frame has the same four-slot layout.
            _rParam = new object[array_Index_Data + 1];
            _rParam[array_Index_FrameType] = Cst_IpdpCodeOpCode_OrderProcessing;
            _rParam[array_Index_Ticket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[array_Index_Cmd] = (byte)Cst_IpdpCMD_RQST_NOTIFY_LSM; //CMD_RQST_NOTIFY_LSM
            // The notify frames use the same one-Int16 payload as the managed frames. Only the
            // command byte tells them apart.
            _rParam[array_Index_Data] = Convert.ToInt16(_LsmSerialNum / 10);
        }

        /// <summary>
        /// Send a AbortNotifyLsm command.
        /// </summary>
        /// <param name="_MachineID">The destination machine to which the command will be sent.</param>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode AbortNotifyLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket)
        {
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_ABORT_NOTIFY_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _MachineID, ConvertSocketStaticType(_ApplicationID), _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                return _rReturnCode;
            }
            catch (Exception)
            {
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Send a BroadcastAbortNotifyLsm command.
        /// </summary>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode BroadcastAbortNotifyLsm(uint _LsmSerialNum, out uint _Ticket)
        {
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_ABORT_NOTIFY_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                // The abort-notify broadcast follows the same rule: a non-OK status always comes
                // with the empty ticket.
                return _rReturnCode;
            }
            catch (Exception)
            {
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Method fill _rParam for IPDP CMD_ABORT_NOTIFY_LSM Frame.
        /// </summary>
        /// <param name="_rParam">Function parameter tab filled.</param>
        private void MakeFrame_CMD_ABORT_NOTIFY_LSM(out object[] _rParam, uint _LsmSerialNum)
        {
            // The abort-notify frame has the same four-slot layout.
            _rParam = new object[array_Index_Data + 1];
            _rParam[array_Index_FrameType] = Cst_IpdpCodeOpCode_OrderProcessing;
            _rParam[array_Index_Ticket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[array_Index_Cmd] = (byte)Cst_IpdpCMD_ABORT_NOTIFY_LSM; //CMD_ABORT_NOTIFY_LSM
            // Same payload rule: for example, 45678 becomes 4567.
            _rParam[array_Index_Data] = Convert.ToInt16(_LsmSerialNum / 10);
        }

        /// <summary>
        /// Send a QuitManaging command.
        /// </summary>
        /// <param name="_MachineID">The destination machine to which the command will be sent.</param>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode QuitManaging(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum, out uint _Ticket)
        {
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_QUIT_MANAGING_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _MachineID, ConvertSocketStaticType(_ApplicationID), _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                return _rReturnCode;
            }
            catch (Exception)
            {
                // An exception while building or queuing a quit frame leaves the caller with
                // NOT_OK and no usable ticket.
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Send a BroadcastQuitManaging command.
        /// </summary>
        /// <param name="_LsmSerialNum">The LSM serial number.</param>
        /// <param name="_Ticket">The transaction number associated with this call.</param>
        /// <returns>ReturnCode for the Function.</returns>
        public ReturnCode BroadcastQuitManaging(uint _LsmSerialNum, out uint _Ticket)
        {
            ReturnCode _rReturnCode = ReturnCode.OK; //Return status
            object[] _rParam = null;    //Values to encode in the function
            byte[] _rBuffer = null; //Encode buffer

            try
            {
                // create paramater in the right order
                MakeFrame_CMD_QUIT_MANAGING_LSM(out _rParam, _LsmSerialNum);

                // encode the IPDP frame
                ReturnCodeGeneric<byte[]> rq = Encode(true, _rParam);
                _rReturnCode = rq;
                if (_rReturnCode == ReturnCode.OK)
                {
                    _rBuffer = rq.ReturnValue;

                    // send data to the antenna 
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(cInfoFieldEvt, _rBuffer));

                    // return the ticket
                    _Ticket = (uint)_rParam[array_Index_Ticket];
                    return ReturnCode.OK;
                }

                _Ticket = IpdpCst_TicketEmptyValue;
                // The quit broadcast also reports failure with the encoder's status and the empty
                // ticket.
                return _rReturnCode;
            }
            catch (Exception)
            {
                _Ticket = IpdpCst_TicketEmptyValue;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Method fill _rParam for IPDP CMD_QUIT_MANAGING_LSM Frame.
        /// </summary>
        /// <param name="_rParam">Function parameter tab filled.</param>
        private void MakeFrame_CMD_QUIT_MANAGING_LSM(out object[] _rParam, uint _LsmSerialNum)
        {
            // The quit frame has the same four-slot layout.
            _rParam = new object[array_Index_Data + 1];
            _rParam[array_Index_FrameType] = Cst_IpdpCodeOpCode_OrderProcessing;
            _rParam[array_Index_Ticket] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[array_Index_Cmd] = (byte)Cst_IpdpCMD_QUIT_MANAGING_LSM; //CMD_QUIT_MANAGING_LSM
            // The quit frame carries the serial payload exactly like the other five commands.
            // Receivers tell it apart only by the command byte 6.
            _rParam[array_Index_Data] = Convert.ToInt16(_LsmSerialNum / 10);
        }

        #endregion
    }
}
