using System;
using System.Runtime.CompilerServices;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace CAVSP
{
    /// <summary>
    ///  Runs CAVSP LSM management Command related routines
    /// </summary>
    [Serializable()]
    public class LsmManagementCommand : AVSPEncoder
    {
        /// <summary>
        /// Family number written first in every frame this class builds. The command codes below
        /// are only meaningful within this family.
        /// </summary>
        public const byte FAMILLE_NUM = 64;
        public const byte CMD_RQST_MANAGED_LSM = 0x01;
        public const byte CMD_ABORT_MANAGED_LSM = 0x02;
        public const byte CMD_MANAGING_MANAGED_LSM = 0x03;
        public const byte CMD_RQST_NOTIFY_LSM = 0x04;
        public const byte CMD_ABORT_NOTIFY_LSM = 0x05;
        public const byte CMD_QUIT_MANAGING_LSM = 0x06;

        private CAVSP m_CAVSP_Parent;

        /// <summary>
        /// Backing delegates for the public static events, so subscribers receive replies from
        /// every instance of this class, not only from the one they subscribed through.
        /// </summary>
        private static EventHandler Event_DataReceivedEvent = null;
        private static EventHandler Event_DataReceivedErrorEvent = null;

        public static event EventHandler Event_DataReceived
        {
            add
            {
                // Adding and removing handlers goes through s_ObjectLock, so subscriptions from
                // several threads do not lose each other.
                lock (s_ObjectLock)
                {
                    Event_DataReceivedEvent += value;
                }
            }
            remove
            {
                lock (s_ObjectLock)
                {
                    Event_DataReceivedEvent -= value;
                }
            }
        }
        public static event EventHandler Event_DataReceivedError
        {
            add
            {
                lock (s_ObjectLock)
                {
                    Event_DataReceivedErrorEvent += value;
                }
            }
            remove
            {
                lock (s_ObjectLock)
                {
                    Event_DataReceivedErrorEvent -= value;
                }
            }
        }

        /// <summary>
        /// Shared lock for the public event accessors. It is a static field initializer, so it is
        /// already set before any accessor can run.
        /// </summary>
        public static object s_ObjectLock = new object();

        /// <summary>
        ///  Event received from CAVSP class managing LSM
        /// </summary>
        /// <remarks>This event informs that data has been received from remote hosts.
        /// The event contain the CMsgInfo object and the decoded data.
        /// </remarks>
        private static event EventHandler eEvent_DataReceived
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                Event_DataReceivedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                Event_DataReceivedEvent -= value;
            }
        }
        private static event EventHandler eEvent_DataReceivedError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                Event_DataReceivedErrorEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                Event_DataReceivedErrorEvent -= value;
            }
        }

        /// <summary>
        /// Parameterized Constructor
        /// </summary>
        /// <param name="CAVSP_Parent">Parent object</param>
        /// <seealso cref="AVSPEncoder"/>
        /// <seealso cref="CMsgInfo"/>
        public LsmManagementCommand(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            // The parent supplies ticket numbers and the send queue for every command built here.
            this.m_CAVSP_Parent = CAVSP_Parent;
        }

        #region Reception operation
        /// <summary>
        ///  Reception Processing
        /// </summary>
        /// <param name="_CDataBufferIn">Datas received</param>
        /// <returns>
        ///    True if well decoded Datas received
        ///    False if problem on datas received
        /// </returns>
        /// <remarks>
        ///  This method receives and decodes CAVSP messages on reception, launches
        /// associated event.
        /// </remarks>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] oData = null;

            // With no handler on Event_DataReceived the frame is not decoded at all and counts as
            // handled, so the error event is not raised either, even for an unknown command.
            if (Event_DataReceivedEvent == null) return true;

            // All six commands of this family carry the same body, one Int16 value, so they share
            // a single decode call, and the handler tells them apart by the command code passed in
            // the event data.
            switch (_CDataBufferIn.Commande)
            {
                case CMD_RQST_MANAGED_LSM:
                case CMD_ABORT_MANAGED_LSM:
                case CMD_MANAGING_MANAGED_LSM:
                case CMD_RQST_NOTIFY_LSM:
                case CMD_ABORT_NOTIFY_LSM:
                case CMD_QUIT_MANAGING_LSM:
                    // The leading zero arguments and the flag are passed the same way for every
                    // command here. AVSP_Int16 selects the single Int16 body written by the
                    // MakeFrame methods.
                    Return = this.Decode(0, 0, 0,
                        true, _CDataBufferIn, out oData, AVSPEncoder.AVSP_Int16);
                    break;

                // Any other command code in this family is reported through
                // Event_DataReceivedError with UNKNOWN_REPLY_TYPE, and the method returns false.
                default:
                {
                    Return = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
                }
            }

            // Only a decode that returns OK reaches the data event. The event data holds a
            // CMsgInfo built from the sender, application, timestamp and ticket of the frame,
            // followed by the decoded values.
            EventHandler dataReceivedHandler = Event_DataReceivedEvent;
            if (dataReceivedHandler != null && Return == TorvoLinReturnCode.General.Default.OK)
            {
                dataReceivedHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande,
                    new object[] { new CMsgInfo(_CDataBufferIn.MachineID,
                                                _CDataBufferIn.ApplicationID,
                                                _CDataBufferIn.HasTimeStamp,
                                                _CDataBufferIn.TimeStampValue,
                                                _CDataBufferIn.Ticket), oData }));
                return true;
            }
            // On failure the decoded data is replaced by the return code alone, so error handlers
            // find the reason as the only element of the second entry.
            EventHandler dataReceivedErrorHandler = Event_DataReceivedErrorEvent;
            if (dataReceivedErrorHandler != null)
            {
                // The error event is optional. The method still returns false when no one listens
                // to it.
                oData = new object[] { Return };
                dataReceivedErrorHandler(this, new RenlaNix.CEventData(_CDataBufferIn.Commande,
                    new object[] { new CMsgInfo(_CDataBufferIn.MachineID,
                                                _CDataBufferIn.ApplicationID,
                                                _CDataBufferIn.HasTimeStamp,
                                                _CDataBufferIn.TimeStampValue,
                                                _CDataBufferIn.Ticket), oData }));
            }
            return false;
        }
        #endregion

        #region Sending operation
        /// <summary>
        ///  Sending Request Managed LSM Command
        /// </summary>
        /// <param name="_MachineID">Machine ID target</param>
        /// <param name="_ApplicationID">Application ID target</param>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method requests other CAVSP machine to manage LSM
        /// </remarks>
        public TorvoLinCode RequestManagedLsm(uint _MachineID, byte _ApplicationID, int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                // Building the frame draws a ticket, then Encode serializes it. Only an OK encode
                // is queued, so a failed encode sends nothing.
                MakeFrame_CMD_RQST_MANAGED_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed form: the frame is queued for one machine and application. The
                    // call returns once the frame is queued; a reply arrives later through
                    // DataReceived and carries the same ticket.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                               _ApplicationID,
                                                                               rBufferDeclaration));
                    // The ticket returned to the caller is the one placed in the frame, so a reply
                    // can be matched to this request.
                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                // When encoding fails, the ticket is set to 0 and the encoder's code is returned
                // unchanged.
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Request Managed LSM Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method broadcasts a request to other CAVSP machine to manage LSM
        /// </remarks>
        public TorvoLinCode BroadcastRequestManagedLsm(int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_RQST_MANAGED_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Broadcast form: the buffer is built without machine or application, so the
                    // frame is queued for every machine. The ticket is still unique to this call.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(rBufferDeclaration));

                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Request Managed LSM Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_rParam">Return Param</param>
        /// <remarks>
        /// This method creates the frame to be sent to the Server
        /// </remarks>
        private void MakeFrame_CMD_RQST_MANAGED_LSM(out object[] _rParam, int _LsmSerialNum)
        {
            // The frame layout is fixed: family number, ticket, command code, then the serial
            // number divided by 10 as an Int16. Each sender reads the ticket back from index 1 as
            // a UInt32, so neither its position nor its type may change.
            _rParam = new object[4]{
                (byte)FAMILLE_NUM,
                (UInt32)m_CAVSP_Parent.GetNextTicket(),
                (byte)CMD_RQST_MANAGED_LSM,
                (Int16)Convert.ToInt16(_LsmSerialNum / 10)
                };
        }

        /// <summary>
        ///  Sending Abort Managed LSM Command
        /// </summary>
        /// <param name="_MachineID">Machine ID target</param>
        /// <param name="_ApplicationID">Application ID target</param>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method requests other CAVSP machine to abort managed LSM
        /// </remarks>
        public TorvoLinCode AbortManagedLsm(uint _MachineID, byte _ApplicationID, int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_ABORT_MANAGED_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Frame queued for the given machine and application only.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                               _ApplicationID,
                                                                               rBufferDeclaration));
                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Abort Managed LSM Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method broadcasts an abort request to other CAVSP machine to manage LSM
        /// </remarks>
        public TorvoLinCode BroadcastAbortManagedLsm(int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_ABORT_MANAGED_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Broadcast form of the abort: queued without a target machine.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(rBufferDeclaration));

                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Abort Managed LSM Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_rParam">Return Param</param>
        /// <remarks>
        /// This method creates the frame to be sent to the Server
        /// </remarks>
        private void MakeFrame_CMD_ABORT_MANAGED_LSM(out object[] _rParam, int _LsmSerialNum)
        {
            // Same layout as the request frame; only the command code differs. The serial number
            // is sent divided by 10 as an Int16.
            _rParam = new object[4]{
                (byte)FAMILLE_NUM,
                (UInt32)m_CAVSP_Parent.GetNextTicket(),
                (byte)CMD_ABORT_MANAGED_LSM,
                (Int16)Convert.ToInt16(_LsmSerialNum / 10)
                };
        }

        /// <summary>
        ///  Sending Managing Managed LSM Command
        /// </summary>
        /// <param name="_MachineID">Machine ID target</param>
        /// <param name="_ApplicationID">Application ID target</param>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method indicates the LSM manager
        /// </remarks>
        public TorvoLinCode ManagingManagedLsm(uint _MachineID, byte _ApplicationID, int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_MANAGING_MANAGED_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Announces the manager to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                               _ApplicationID,
                                                                               rBufferDeclaration));
                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Managing Managed LSM Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method indicates the LSM manager.
        /// </remarks>
        public TorvoLinCode BroadcastManagingManagedLsm(int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_MANAGING_MANAGED_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Broadcast form of the managing announcement: queued without a target
                    // machine.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(rBufferDeclaration));

                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Managing Managed LSM Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_rParam">Return Param</param>
        /// <remarks>
        /// This method creates the frame to be sent to the Server
        /// </remarks>
        private void MakeFrame_CMD_MANAGING_MANAGED_LSM(out object[] _rParam, int _LsmSerialNum)
        {
            // Same layout as the request frame, with the managing command code. The serial number
            // is sent divided by 10 as an Int16.
            _rParam = new object[4]{
                (byte)FAMILLE_NUM,
                (UInt32)m_CAVSP_Parent.GetNextTicket(),
                (byte)CMD_MANAGING_MANAGED_LSM,
                (Int16)Convert.ToInt16(_LsmSerialNum / 10)
                };
        }

        /// <summary>
        ///  Sending Request Notify LSM Command
        /// </summary>
        /// <param name="_MachineID">Machine ID target</param>
        /// <param name="_ApplicationID">Application ID target</param>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method requests notification of LSM status
        /// </remarks>
        public TorvoLinCode RequestNotifyLsm(uint _MachineID, byte _ApplicationID, int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_RQST_NOTIFY_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Notification request queued for one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                               _ApplicationID,
                                                                               rBufferDeclaration));
                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Request Notify LSM Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method requests notification of LSM status
        /// </remarks>
        public TorvoLinCode BroadcastRequestNotifyLsm(int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_RQST_NOTIFY_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Broadcast form of the notification request: queued without a target machine.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(rBufferDeclaration));

                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Request Notify LSM Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_rParam">Return Param</param>
        /// <remarks>
        /// This method creates the frame to be sent to the Server
        /// </remarks>
        private void MakeFrame_CMD_RQST_NOTIFY_LSM(out object[] _rParam, int _LsmSerialNum)
        {
            // Same layout as the request frame, with the notify request command code. The serial
            // number is sent divided by 10 as an Int16.
            _rParam = new object[4]{
                (byte)FAMILLE_NUM,
                (UInt32)m_CAVSP_Parent.GetNextTicket(),
                (byte)CMD_RQST_NOTIFY_LSM,
                (Int16)Convert.ToInt16(_LsmSerialNum / 10)
                };
        }

        /// <summary>
        ///  Sending Abort Notify LSM Command
        /// </summary>
        /// <param name="_MachineID">Machine ID target</param>
        /// <param name="_ApplicationID">Application ID target</param>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method requests to abort notification of LSM status
        /// </remarks>
        public TorvoLinCode AbortNotifyLsm(uint _MachineID, byte _ApplicationID, int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_ABORT_NOTIFY_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Notification abort queued for one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                               _ApplicationID,
                                                                               rBufferDeclaration));
                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Abort Notify LSM Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method broadcasts a request to abort notification of LSM status
        /// </remarks>
        public TorvoLinCode BroadcastAbortNotifyLsm(int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_ABORT_NOTIFY_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Broadcast form of the notification abort: queued without a target machine.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(rBufferDeclaration));

                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Abort Notify LSM Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_rParam">Return Param</param>
        /// <remarks>
        /// This method creates the frame to be sent to the Server
        /// </remarks>
        private void MakeFrame_CMD_ABORT_NOTIFY_LSM(out object[] _rParam, int _LsmSerialNum)
        {
            // Same layout as the request frame, with the notify abort command code. The serial
            // number is sent divided by 10 as an Int16.
            _rParam = new object[4]{
                (byte)FAMILLE_NUM,
                (UInt32)m_CAVSP_Parent.GetNextTicket(),
                (byte)CMD_ABORT_NOTIFY_LSM,
                (Int16)Convert.ToInt16(_LsmSerialNum / 10)
                };
        }

        /// <summary>
        ///  Sending Quit Managing Command
        /// </summary>
        /// <param name="_MachineID">Machine ID target</param>
        /// <param name="_ApplicationID">Application ID target</param>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method requests to quit the Lsm Management
        /// </remarks>
        public TorvoLinCode QuitManaging(uint _MachineID, byte _ApplicationID, int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_QUIT_MANAGING_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Quit command queued for one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                                                                               _ApplicationID,
                                                                               rBufferDeclaration));
                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Quit Managing Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_Ticket">Ticket number (returned)</param>
        /// <returns>Request result</returns>
        /// <remarks>
        /// This method requests to quit the management of the specified LSM
        /// </remarks>
        public TorvoLinCode BroadcastQuitManaging(int _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinCode Return = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] rBufferDeclaration = null;

            try
            {
                MakeFrame_CMD_QUIT_MANAGING_LSM(out rParam, _LsmSerialNum);
                Return = this.Encode(true, rParam, out rBufferDeclaration);
                if (Return == TorvoLinReturnCode.General.Default.OK)
                {
                    // Broadcast form of the quit command: queued without a target machine.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(rBufferDeclaration));

                    _Ticket = (UInt32)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return Return;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        ///  Sending Quit Managing Command
        /// </summary>
        /// <param name="_LsmSerialNum">LSM serial num</param>
        /// <param name="_rParam">Return Param</param>
        /// <remarks>
        /// This method creates the frame to be sent to the Server
        /// </remarks>
        private void MakeFrame_CMD_QUIT_MANAGING_LSM(out object[] _rParam, int _LsmSerialNum)
        {
            // Same layout as the request frame, with the quit command code. The serial number is
            // sent divided by 10 as an Int16.
            _rParam = new object[4]{
                (byte)FAMILLE_NUM,
                (UInt32)m_CAVSP_Parent.GetNextTicket(),
                (byte)CMD_QUIT_MANAGING_LSM,
                (Int16)Convert.ToInt16(_LsmSerialNum / 10)
                };
        }

        #endregion
    }
}
