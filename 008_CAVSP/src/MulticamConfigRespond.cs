/*
 * Handles message family 199 of the AVSP protocol in both directions. Incoming replies are decoded
 * according to their command byte and passed to static event subscribers. Outgoing replies are
 * built as four-element parameter arrays, encoded into a frame and queued on the parent CAVSP. The
 * two events and their lock are static, so every instance feeds the same subscriber lists. Each
 * send runs in a fixed order: the MakeFrame builder, then Encode, then EnqueueData, and the
 * enqueue happens only when Encode returns OK.
 */
#region Using Directives

using System;

using TorvoLinReturnCode;
using CIpRemoteCom;
using CIpRemoteDb;
using RenlaNix;
using IpdDataObject;

#endregion Using Directives

namespace CAVSP
{
    /// <summary>
    /// Any number of instances can exist, but they share one set of subscribers, because the events
    /// are static. A handler added once receives replies decoded by every instance.
    /// </summary>
    [Serializable]
    public class MulticamConfigRespond : AVSPEncoder
    {
        #region Public Constants

        /// <summary>
        /// Written as element 0 of every outgoing parameter array, so each frame built here carries
        /// this family number.
        /// </summary>
        public const byte FAMILLE_NUM = 199;

        #region Commandes

        // commandes -------

        public const byte CMD_REPLY_GET_MULTICAM_CONFIG_V1 = 0x01;
        /// <summary>
        /// Each command constant is also a case label in the DataReceived switch, so two commands
        /// with the same value would not compile. Each one is also written as element 2 of the
        /// matching outgoing array.
        /// </summary>
        public const byte CMD_REPLY_GET_CONFIG_AV4_V1 = 0x02;
        public const byte CMD_REPLY_GET_SETUP_LSM_V1 = 0x03;
        /// <summary>
        /// This command's payload is a single uint: it is decoded with AVSP_UInt32, and
        /// ReplyGetMulticamActiveConfig boxes a uint for it.
        /// </summary>
        public const byte CMD_REPLY_GET_MULTICAM_ACTIVE_CONFIG_V1 = 0x04;
        public const byte CMD_REPLY_GET_MULTICAM_CONFIG_LIST_V1 = 0x05;
        #endregion Commandes

        #endregion Public Constants

        /// <summary>
        /// Guards only the add and remove accessors below; the events are raised without it.
        /// Because the field is public, outside code that locks it also blocks subscribing.
        /// </summary>
        public static object s_ObjectLock = new object();

        #region System Event

        // System (Event) --------------------------------------------------
        private static event EventHandler eEvent_DataReceived;
        /// <summary>
        /// These are the backing delegates behind the public events. DataReceived copies them into
        /// locals before invoking them.
        /// </summary>
        private static event EventHandler eEvent_DataReceivedError;

        /// <summary>
        /// Adding a handler reads the delegate, combines it and writes it back. Doing that under
        /// the lock keeps two threads subscribing at once from overwriting each other and dropping
        /// a handler.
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
        /// Error subscribers receive the failing return code instead of decoded data. Their
        /// handlers run only after a success subscriber has been found at entry to DataReceived.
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

        #endregion System Event

        /// <summary>
        /// The same parent passed to the base constructor; the Reply methods use it only to enqueue
        /// encoded frames.
        /// </summary>
        CAVSP m_CAVSP_Parent;

        #region Constructor

        /// <summary>
        /// The parent is stored before any Reply method can run, so EnqueueData always has a
        /// target.
        /// </summary>
        public MulticamConfigRespond(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        #endregion Constructor

        #region Public Method

        /// <summary>
        /// Returns true when nothing is subscribed to Event_DataReceived, or after a successful
        /// decode has been delivered. Returns false after an unknown command or a failed decode,
        /// whether or not an error subscriber exists.
        /// </summary>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;

            // This check looks only at the success event. With only error handlers subscribed,
            // nothing is decoded and even unknown commands go unreported.
            if (null == eEvent_DataReceived)         // No subscriber
            {
                return true;
            }

            #region DECODE COMMANDES

            // Each case decodes with the same header fields and differs only in the last argument,
            // which selects the payload type. The decoded values come back in rParam.
            switch (_CDataBufferIn.Commande)
            {
                //---- CMD_REPLY_GET_MULTICAM_CONFIG_V1 ----------------------------------------------------------
                case CMD_REPLY_GET_MULTICAM_CONFIG_V1:
                    // For example, a buffer whose Commande is 0x01 is decoded with
                    // AVSP_ConfigMulticam. The return code then decides which event fires.
                    enTorvoLinCode =
                    Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out rParam,
                    AVSP_ConfigMulticam);
                    break;

                //---- CMD_REPLY_GET_CONFIG_AV4_V1 ----------------------------------------------------------
                case CMD_REPLY_GET_CONFIG_AV4_V1:
                    enTorvoLinCode =
                    Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out rParam,
                    AVSP_Config_AV4);
                    break;

                //---- CMD_REPLY_GET_SETUP_LSM_V1 ----------------------------------------------------------
                case CMD_REPLY_GET_SETUP_LSM_V1:
                    enTorvoLinCode =
                    Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out rParam,
                    AVSP_SetupLSM);
                    break;

                //---- CMD_REPLY_GET_MULTICAM_ACTIVE_CONFIG_V1 ----------------------------------------------------------
                case CMD_REPLY_GET_MULTICAM_ACTIVE_CONFIG_V1:
                    enTorvoLinCode =
                    Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out rParam,
                    AVSP_UInt32);
                    break;

                //---- CMD_REPLY_GET_MULTICAM_CONFIG_LIST_V1 ----------------------------------------------------------
                case CMD_REPLY_GET_MULTICAM_CONFIG_LIST_V1:
                    enTorvoLinCode =
                    Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out rParam,
                    AVSP_XTServerConfigList);
                    break;

                //---- UNKNOWN_REPLY_TYPE ----------------------------------------------------------
                default:
                    // rParam stays null here, and the non-OK code routes the call to the error
                    // branch below.
                    enTorvoLinCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }// switch

            #endregion DECODE COMMANDES

            #region EVENT DATA RECEIVED
            // The delegates are copied into locals, so a handler removed on another thread between
            // the test and the call cannot leave a null delegate to invoke.
            EventHandler dataReceived = eEvent_DataReceived;
            EventHandler dataReceivedError = eEvent_DataReceivedError;
            // The OK test and the null test must both pass. If the last success handler is removed
            // after the entry check, an OK decode falls through to the error branch and carries OK
            // as its code.
            if ((dataReceived != null) && (enTorvoLinCode == TorvoLinReturnCode.General.Default.OK))
            {
                // The event carries the command as an int, a CMsgInfo copied from the buffer
                // header (machine, application, timestamp flag and value, ticket) and the decoded
                // parameters.
                dataReceived(this, new CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket),
                                                        rParam));

                return true;
            }
            else if (dataReceivedError != null)
            {
                // Any decoded values are replaced, so error handlers always find the return code
                // at index 0 of a one-element array.
                rParam = new object[1];
                rParam[0] = enTorvoLinCode;

                dataReceivedError(this, new CEventData((int)_CDataBufferIn.Commande, new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket),
                                                             rParam));
            }

            // Reached after the error event fires, or when no error subscriber exists. In both
            // cases the caller learns only that delivery failed.
            return false;
            #endregion EVENT DATA RECEIVED
        }// DataReceived

        /*---------------------------------------------------------------------------*\
       | ReplyGetMulticamConfig                                                    |
       |---------------------------------------------------------------------------|
       | "***: Information"                                                        |
       | MachineID             : uint32         <=                                 |
       | ApplicationID         : uint8          =>                                 |
       | Ticket                : uint32         <=                                 |
       | ConfigMulticam      : ConfigMulticam <=                                 |
       \*---------------------------------------------------------------------------*/
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetMulticamConfig(uint _MachineID, byte _ApplicationID, uint _Ticket, ConfigMulticam _ConfigMulticam)
        {
            // Builds the parameter array, encodes it and queues the frame for the given machine
            // and application. The result is OK only if Encode succeeded and the frame was queued.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] frame = null;

            try
            {
                // Produces the array [199, ticket, 0x01, config] consumed by Encode.
                MakeFrame_CMD_REPLY_GET_MULTICAM_CONFIG_V1(
                    out rParam,
                    _Ticket,
                    _ConfigMulticam
                );

                // The false flag is the same value DataReceived passes to Decode for every
                // command.
                enTorvoLinCode = Encode(false, rParam, out frame);

                if (enTorvoLinCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Nothing is queued unless encoding succeeded, so a failed encode sends no
                    // partial frame.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, frame));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // Encode's own code is passed back unchanged, so callers can tell an encode
                    // failure from an exception.
                    return enTorvoLinCode;
                }
            }
            catch (Exception)
            {
                // Any exception from building, encoding or enqueueing is reduced to NOT_OK, and
                // its details are discarded.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Fixed layout shared by every builder in this class: index 0 is the family, 1 the ticket,
        /// 2 the command byte, 3 the payload. The payload object is stored as given.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_MULTICAM_CONFIG_V1(
            out object[] _rParam,
            uint _Ticket,
            ConfigMulticam _ConfigMulticam
        )
        {
            //***** Param  *****
            _rParam = new object[4];

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_MULTICAM_CONFIG_V1;
            _rParam[3] = _ConfigMulticam;
        }

        /*---------------------------------------------------------------------------*\
       | ReplyGetConfigAV4                                                         |
       |---------------------------------------------------------------------------|
       | "***: Information"                                                        |
       | MachineID             : uint32         <=                                 |
       | ApplicationID         : uint8          =>                                 |
       | Ticket                : uint32         <=                                 |
       | ConfigAV4      : Config_AV4 <=                                 |
       \*---------------------------------------------------------------------------*/
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetConfigAV4(uint _MachineID, byte _ApplicationID, uint _Ticket, Config_AV4 _ConfigAV4)
        {
            // Same send sequence as ReplyGetMulticamConfig, but with an AV4 configuration payload
            // under command 0x02.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] frame = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_CONFIG_AV4_V1(
                    out rParam,
                    _Ticket,
                    _ConfigAV4
                );

                // On a non-OK result the frame is not queued and that code is returned.
                enTorvoLinCode = Encode(false, rParam, out frame);

                if (enTorvoLinCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // The destination comes from the machine and application arguments, not from
                    // the ticket inside the frame.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, frame));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return enTorvoLinCode;
                }
            }
            catch (Exception)
            {
                // Exceptions from any step, including EnqueueData, become NOT_OK.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Produces [199, ticket, 0x02, ConfigAV4], the outgoing counterpart of the decode path
        /// that uses AVSP_Config_AV4.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_CONFIG_AV4_V1(
            out object[] _rParam,
            uint _Ticket,
            Config_AV4 _ConfigAV4
        )
        {
            //***** Param  *****
            _rParam = new object[4];

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_CONFIG_AV4_V1;
            _rParam[3] = _ConfigAV4;
        }

        /*---------------------------------------------------------------------------*\
       | ReplyGetSetupLSM                                                          |
       |---------------------------------------------------------------------------|
       | "***: Information"                                                        |
       | MachineID             : uint32         <=                                 |
       | ApplicationID         : uint8          =>                                 |
       | Ticket                : uint32         <=                                 |
       | SetupLSM      : SetupLSM <=                                 |
       \*---------------------------------------------------------------------------*/

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetSetupLSM(uint _MachineID, byte _ApplicationID, uint _Ticket, SetupLSM _SetupLSM)
        {
            // Same send sequence, carrying a SetupLSM payload under command 0x03.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] frame = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_SETUP_LSM_V1(
                    out rParam,
                    _Ticket,
                    _SetupLSM
                );

                // Encode alone decides success; the array built above is never checked here.
                enTorvoLinCode = Encode(false, rParam, out frame);

                if (enTorvoLinCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued only after an OK encode; otherwise Encode's code is returned below.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, frame));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return enTorvoLinCode;
                }
            }
            catch (Exception)
            {
                // Exceptions from any step become NOT_OK without further detail.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Produces [199, ticket, 0x03, SetupLSM], which mirrors the AVSP_SetupLSM decode case.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_SETUP_LSM_V1(
            out object[] _rParam,
            uint _Ticket,
            SetupLSM _SetupLSM
        )
        {
            //***** Param  *****
            _rParam = new object[4];

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_SETUP_LSM_V1;
            _rParam[3] = _SetupLSM;
        }

        /*---------------------------------------------------------------------------*\
       | ReplyGetMulticamConfigList                                                |
       |---------------------------------------------------------------------------|
       | "***: Information"                                                        |
       | MachineID             : uint32         <=                                 |
       | ApplicationID         : uint8          =>                                 |
       | Ticket                : uint32         <=                                 |
       | XtServerConfigList      : XtServerConfigList <=                                 |
       \*---------------------------------------------------------------------------*/
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetMulticamConfigList(uint _MachineID, byte _ApplicationID, uint _Ticket, XtServerConfigList _XtServerConfigList)
        {
            // Same send sequence, carrying an XtServerConfigList under command 0x05.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] frame = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_MULTICAM_CONFIG_LIST_V1(
                    out rParam,
                    _Ticket,
                    _XtServerConfigList
                );

                // A non-OK code skips the enqueue and is returned as is.
                enTorvoLinCode = Encode(false, rParam, out frame);

                if (enTorvoLinCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // The frame goes to the parent's outgoing queue for the given machine and
                    // application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, frame));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return enTorvoLinCode;
                }
            }
            catch (Exception)
            {
                // Exceptions from any step become NOT_OK.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Produces [199, ticket, 0x05, list], which mirrors the AVSP_XTServerConfigList decode
        /// case.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_MULTICAM_CONFIG_LIST_V1(
            out object[] _rParam,
            uint _Ticket,
            XtServerConfigList _XtServerConfigList
        )
        {
            //***** Param  *****
            _rParam = new object[4];

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_MULTICAM_CONFIG_LIST_V1;
            _rParam[3] = _XtServerConfigList;
        }

        /*---------------------------------------------------------------------------*\
       | ReplyGetMulticamActiveConfig                                              |
       |---------------------------------------------------------------------------|
       | "***: Information"                                                        |
       | MachineID             : uint32         <=                                 |
       | ApplicationID         : uint8          =>                                 |
       | Ticket                : uint32         <=                                 |
       | _ActiveConfig      : uint32 <=                                 |
       \*---------------------------------------------------------------------------*/
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetMulticamActiveConfig(uint _MachineID, byte _ApplicationID, uint _Ticket, uint _activeConfig)
        {
            // Same send sequence, carrying a single uint identifying the active configuration
            // under command 0x04.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] frame = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_MULTICAM_ACTIVE_CONFIG_V1(
                    out rParam,
                    _Ticket,
                    _activeConfig
                );

                // A non-OK code skips the enqueue and is returned as is.
                enTorvoLinCode = Encode(false, rParam, out frame);

                if (enTorvoLinCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only an OK encode reaches the parent's queue.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, frame));

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return enTorvoLinCode;
                }
            }
            catch (Exception)
            {
                // Exceptions from any step become NOT_OK.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Produces [199, ticket, 0x04, activeConfig], the outgoing counterpart of the AVSP_UInt32
        /// decode case.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_MULTICAM_ACTIVE_CONFIG_V1(
            out object[] _rParam,
            uint _Ticket,
            uint _activeConfig
        )
        {
            //***** Param  *****
            _rParam = new object[4];

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_MULTICAM_ACTIVE_CONFIG_V1;
            // The uint is boxed when stored in the object array, so element 3 holds a boxed uint
            // rather than a reference payload.
            _rParam[3] = _activeConfig;
        }


        #endregion Public Method

    }// End

}// End CAVSP
