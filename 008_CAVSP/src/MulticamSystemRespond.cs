/*
 * Decodes incoming multicam system reply frames and raises events with the results, and builds,
 * encodes and queues outgoing reply frames of family 192. DataReceived switches on the buffer's
 * command code, decodes the payload with a list of value descriptors chosen for that command, then
 * raises Event_DataReceived with the decoded values or Event_DataReceivedError with the return
 * code. Each Reply method fills an object array through its private MakeFrame helper, passes it to
 * Encode, and on success enqueues the bytes on the parent CAVSP addressed by machine and
 * application ID. The event subscriber lists are static, so every instance shares them.
 */
using System;
using TorvoLinReturnCode;
using CIpRemoteCom;
using IpdDataObject;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using General = TorvoLinReturnCode.General;

namespace CAVSP {
    /// <summary>
    /// Description résumée de MulticamSystemRespond.
    /// </summary>
    [System.Serializable]
    public class MulticamSystemRespond : AVSPEncoder {
        #region  Constantes  
        /// <summary>
        /// Family number written into slot 0 of every frame built by the MakeFrame methods.
        /// </summary>
        public const byte FAMILLE_NUM = 192;

        /// <summary>
        /// Reply command codes; DataReceived matches them against the incoming Commande, and each
        /// MakeFrame method writes its own code into slot 2.
        /// </summary>
        public const  byte CMD_REPLY_STATUS_RQST_V1                 = 0x01;
        public const  byte CMD_REPLY_GET_CAPACITY_V1                = 0x02;
        public const  byte CMD_REPLY_GET_VERSION_V1                 = 0x03;
        public const  byte CMD_REPLY_GET_LOG_V1                     = 0x04;
        public const  byte CMD_REPLY_GET_TC_IN_V1                   = 0x05;
        public const  byte CMD_REPLY_GET_DELTA_TIMECODE_INFO_V1     = 0x06;
        public const  byte CMD_REPLY_GET_DELTA_TIMECODE2_INFO_V1    = 0x07;
        public const  byte CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1 = 0x08;
        public const  byte CMD_REPLY_GET_FIELD_TO_TC_V1             = 0x09;
        public const  byte CMD_REPLY_GET_TC_TO_FIELD_V1             = 0x0A;
        public const  byte CMD_REPLY_GET_MULTICAM_INFO_V1           = 0x0B;
        public const byte CMD_REPLY_GET_PL_OSD           = 0x0C;
        #endregion

        #region  Objet de synchronisation
        /// <summary>
        /// Guards only the add and remove accessors of both events; raising the events does not
        /// take this lock and reads the delegate into a local instead.
        /// </summary>
        public static object s_ObjectLock = new Object();
        #endregion

        #region  Membres
        /// <summary>
        /// Parent connection whose EnqueueData receives every encoded reply frame; the same object
        /// is also passed to the base constructor.
        /// </summary>
        private CAVSP m_CAVSP_Parent;
        #endregion

        #region  Events
        // Event    Reception des Réponses
        public static event System.EventHandler Event_DataReceived
        {
            // Subscriptions go through the static lock so that concurrent adds and removes on the
            // shared delegate do not lose each other's changes.
            add    { lock (s_ObjectLock) { eEvent_DataReceived += value; } }
            remove { lock (s_ObjectLock) { eEvent_DataReceived -= value; } }
        }
        // Event    Reception des Réponses Erreur
        public static event System.EventHandler Event_DataReceivedError
        {
            add    { lock (s_ObjectLock) { eEvent_DataReceivedError += value; } }
            remove { lock (s_ObjectLock) { eEvent_DataReceivedError -= value; } }
        }

        /// <summary>
        /// Static backing delegates: a handler subscribed once receives replies decoded by any
        /// instance, and stays subscribed until removed explicitly.
        /// </summary>
        static private event System.EventHandler eEvent_DataReceived;
        static private event System.EventHandler eEvent_DataReceivedError;
        #endregion

        #region  Méthodes publiques
        public MulticamSystemRespond(CAVSP CAVSP_Parent): base (CAVSP_Parent){
            m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// Returns true when nothing is subscribed or when decoding succeeded and the success event
        /// was raised; returns false after a decode failure, an unknown command, or a success
        /// handler that disappeared, whether or not an error subscriber exists.
        /// </summary>
        public bool DataReceived(CDataBufferIn _CDataBufferIn) {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ReturnCode = General.Default.OK;
            object[] _rParam = null;
            // Nothing to decode if no one has subscribed
            if(eEvent_DataReceived == null) {
                return true;
            }
            switch(_CDataBufferIn.Commande) {
            case (CMD_REPLY_STATUS_RQST_V1): 
                // The descriptors after _rParam follow the payload order that
                // MakeFrame_CMD_REPLY_STATUS_RQST_V1 writes: a TimeStamp, then a MulticamStatut.
                _ReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out    _rParam,AVSP_TimeStamp,AVSP_CMulticamStatut);
                break;
            case (CMD_REPLY_GET_CAPACITY_V1):
                // Unlike most cases, this call passes the buffer's own machine, application and
                // ticket values instead of zeros; the GET_IPDIRECTOR case below does the same.
                _ReturnCode = base.Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out    _rParam,AVSP_CMulticamCapacity);
                break;
            case (CMD_REPLY_GET_VERSION_V1):
                // Three bytes, matching the Revision, Major, Minor order used by
                // MakeFrame_CMD_REPLY_GET_VERSION_V1.
                _ReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out    _rParam, AVSP_byte, AVSP_byte, AVSP_byte);
                break;
            case (CMD_REPLY_GET_LOG_V1):
                // A single Int32, matching the int mask boxed by MakeFrame_CMD_REPLY_GET_LOG_V1.
                _ReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out    _rParam, AVSP_Int32);
                break;
            case (CMD_REPLY_GET_TC_IN_V1):
                _ReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out    _rParam, AVSP_TimeCode);
                break;
            case (CMD_REPLY_GET_DELTA_TIMECODE_INFO_V1):
            // Both delta timecode replies share one layout of two UInt32 values, so they fall
            // through to the same decode.
            case (CMD_REPLY_GET_DELTA_TIMECODE2_INFO_V1):
                _ReturnCode = Decode(0, 0, 0, false, _CDataBufferIn, out    _rParam, AVSP_UInt32, AVSP_UInt32);
                break;
            case (CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1):
                _ReturnCode = base.Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out    _rParam, AVSP_CIPDirectorZalneVels);
                break;
            case (CMD_REPLY_GET_FIELD_TO_TC_V1):
                // Only the ticket is taken from the buffer here; the seven values are byte,
                // UInt32, serial number, byte, UInt32, then two TimeCodes.
                _ReturnCode = Decode(0, 0, 
                    _CDataBufferIn.Ticket, false, _CDataBufferIn, out	 _rParam, AVSP_byte, AVSP_UInt32, AVSP_LsmSerialNum, AVSP_byte, AVSP_UInt32, AVSP_TimeCode, AVSP_TimeCode);
                break;
            case (CMD_REPLY_GET_TC_TO_FIELD_V1):
                // Shares its first four descriptors with the field-to-TC reply, then reads a
                // TimeCode, a byte and a UInt32.
                _ReturnCode = Decode(0, 0, 
                    _CDataBufferIn.Ticket, false, _CDataBufferIn, out	 _rParam, AVSP_byte, AVSP_UInt32, AVSP_LsmSerialNum, AVSP_byte, AVSP_TimeCode, AVSP_byte, AVSP_UInt32);
                break;
            case (CMD_REPLY_GET_MULTICAM_INFO_V1):
                _ReturnCode = base.Decode(0, 0, 0, false, _CDataBufferIn, out    _rParam, AVSP_MulticamInformation);

                break;
            case (CMD_REPLY_GET_PL_OSD):
                _ReturnCode = base.Decode(0, 0, 0, false, _CDataBufferIn, out    _rParam, AVSP_CInfoPLOSD);

                break;
            default:
                // An unrecognised command is not decoded; the code set here routes the frame to
                // the error event and makes the method return false.
                _ReturnCode =  TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                break;
            }
            // The subscriber check is repeated because a handler may unsubscribe between the early
            // check and this point; the delegate is read once into a local, so a removal racing
            // with this line cannot leave a null delegate.
            System.EventHandler _DataReceivedHandler = eEvent_DataReceived;
            if(_DataReceivedHandler != null && _ReturnCode == TorvoLinReturnCode.General.Default.OK) {
                // The event data carries the command code, a CMsgInfo rebuilt from the buffer
                // header (machine, application, timestamp flag and value, ticket) and the decoded
                // values.
                _DataReceivedHandler(this, new RenlaNix.CEventData(
                    _CDataBufferIn.Commande,
                    new CMsgInfo(_CDataBufferIn.MachineID,
                    _CDataBufferIn.ApplicationID,
                    _CDataBufferIn.HasTimeStamp,
                    _CDataBufferIn.TimeStampValue,
                    _CDataBufferIn.Ticket),
                    _rParam));

                return true;
            } else {
                // Also reached when the success handler was removed after the early check, in
                // which case the error event reports an OK code.
                System.EventHandler _DataReceivedErrorHandler = eEvent_DataReceivedError;
                if(_DataReceivedErrorHandler != null) {
                    // On error the event carries a single parameter, the return code, in place of
                    // the decoded values, so handlers must read _rParam[0] as a TorvoLinCode.
                    _rParam = new object[1];
                    _rParam[0] = _ReturnCode;
                    _DataReceivedErrorHandler(this, new RenlaNix.CEventData(
                        _CDataBufferIn.Commande,
                        new CMsgInfo(_CDataBufferIn.MachineID,
                        _CDataBufferIn.ApplicationID,
                        _CDataBufferIn.HasTimeStamp,
                        _CDataBufferIn.TimeStampValue,
                        _CDataBufferIn.Ticket), _rParam));
                }
            }
            // next Network Command 
            return false;
        }
        #endregion

        /// <summary>
        /// Every Reply method follows this pattern: build the frame, encode it, enqueue it only if
        /// Encode returned OK, and otherwise return Encode's code unchanged.
        /// </summary>
        public TorvoLinCode ReplySystemStatusRequest(UInt32 _MachineID, byte _ApplicationID, UInt32 _Ticket, TimeStamp _TimeStamp, MulticamStatut _MulticamStatut) {
            TorvoLinCode _ReturnCode = General.Default.OK;
            object[] _file = null;
            byte[] _byteFrame = null;

            try {    // On forme la trame pour l'envoyer
                // _MachineID and _ApplicationID are not written into the frame; they only address
                // the CDataBufferOut below.
                MakeFrame_CMD_REPLY_STATUS_RQST_V1(out _file, _Ticket, _TimeStamp, _MulticamStatut);

                _ReturnCode = Encode(false, _file, out _byteFrame);
                if (_ReturnCode == General.Default.OK) {
                    // Enqueuing happens only after a successful encode, so a failed encode never
                    // leaves a partial frame in the parent's queue.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _byteFrame));
                    return General.Default.OK;
                }
                else {
                    return _ReturnCode;
                }
            }
            catch (System.Exception) {
                // Any exception from building, encoding or enqueuing collapses into NOT_OK, so the
                // caller cannot tell which step failed.
                return General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Five slots: family, ticket and command code in the shared header positions, then the
        /// timestamp and status payload.
        /// </summary>
        private void MakeFrame_CMD_REPLY_STATUS_RQST_V1(out object[] _rParam, UInt32 _Ticket, TimeStamp _TimeStamp, MulticamStatut _MulticamStatut) {
            _rParam = new object[5];

            _rParam[0] = (byte)FAMILLE_NUM;
            _rParam[1] = (UInt32)_Ticket;

            _rParam[2] = (byte)CMD_REPLY_STATUS_RQST_V1;
            _rParam[3] = (TimeStamp)_TimeStamp;
            _rParam[4] = (MulticamStatut)_MulticamStatut;
        }

        public TorvoLinCode ReplyGetCapacity(UInt32 _MachineID, byte _ApplicationID, UInt32 _Ticket, MulticamCapacity _MulticamCapacity) {
            TorvoLinCode _ReturnCode = General.Default.OK;
            object[] _file = null;
            byte[] _byteFrame = null;

            try {    // On forme la trame pour l'envoyer
                MakeFrame_CMD_REPLY_GET_CAPACITY_V1(out _file, _Ticket, _MulticamCapacity);

                // Same encode-then-enqueue pattern as ReplySystemStatusRequest, with a capacity
                // payload.
                _ReturnCode = Encode(false, _file, out _byteFrame);
                if (_ReturnCode == General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _byteFrame));
                    return General.Default.OK;
                }
                else {
                    return _ReturnCode;
                }
            }
            catch (System.Exception) {
                return General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Four slots; the capacity object is the whole payload and pairs with the
        /// AVSP_CMulticamCapacity descriptor on the decode side.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_CAPACITY_V1(out object[] _rParam, UInt32 _Ticket, MulticamCapacity _MulticamCapacity) {
            _rParam = new object[4];

            _rParam[0] = (byte)FAMILLE_NUM;
            _rParam[1] = (UInt32)_Ticket;

            _rParam[2] = (byte)CMD_REPLY_GET_CAPACITY_V1;
            _rParam[3] = (MulticamCapacity)_MulticamCapacity;
        }

        public TorvoLinCode ReplyGetVersion(UInt32 _MachineID, byte _ApplicationID, UInt32 _Ticket, byte _Revision, byte _Major, byte _Minor) {
            TorvoLinCode _ReturnCode = General.Default.OK;
            object[] _file = null;
            byte[] _byteFrame = null;

            try {    // On forme la trame pour l'envoyer
                MakeFrame_CMD_REPLY_GET_VERSION_V1(out _file, _Ticket, _Revision, _Major, _Minor);

                // Same encode-then-enqueue pattern; the three version bytes travel in one frame.
                _ReturnCode = Encode(false, _file, out _byteFrame);
                if (_ReturnCode == General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _byteFrame));
                    return General.Default.OK;
                }
                else {
                    return _ReturnCode;
                }
            }
            catch (System.Exception) {
                return General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Six slots; the payload order Revision, Major, Minor must stay aligned with the three
        /// byte descriptors decoded for this command.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_VERSION_V1(out object[] _rParam, UInt32 _Ticket, byte _Revision, byte _Major, byte _Minor) {
            _rParam = new object[6];

            _rParam[0] = (byte)FAMILLE_NUM;
            _rParam[1] = (UInt32)_Ticket;

            _rParam[2] = (byte)CMD_REPLY_GET_VERSION_V1;
            _rParam[3] = _Revision;
            _rParam[4] = _Major;
            _rParam[5] = _Minor;
        }

        public TorvoLinCode ReplyGetLog(UInt32 _MachineID, byte _ApplicationID, UInt32 _Ticket, int _mask) {
            TorvoLinCode _ReturnCode = General.Default.OK;
            object[] _file = null;
            byte[] _byteFrame = null;

            try {    // On forme la trame pour l'envoyer
                MakeFrame_CMD_REPLY_GET_LOG_V1(out _file, _Ticket, _mask);

                // Same encode-then-enqueue pattern, with a log mask as the only payload.
                _ReturnCode = Encode(false, _file, out _byteFrame);
                if (_ReturnCode == General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _byteFrame));
                    return General.Default.OK;
                }
                else {
                    return _ReturnCode;
                }
            }
            catch (System.Exception) {
                return General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// The mask is stored as a boxed int, which lines up with the AVSP_Int32 descriptor used
        /// when this reply is decoded.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_LOG_V1(out object[] _rParam, UInt32 _Ticket, int _mask) {
            _rParam = new object[4];

            _rParam[0] = (byte)FAMILLE_NUM;
            _rParam[1] = (UInt32)_Ticket;

            _rParam[2] = (byte)CMD_REPLY_GET_LOG_V1;
            _rParam[3] = _mask;
        }

        public TorvoLinCode ReplyGetTcIn(UInt32 _MachineID, byte _ApplicationID, UInt32 _Ticket, TimeCode _TcIn) {
            TorvoLinCode _ReturnCode = General.Default.OK;
            object[] _file = null;
            byte[] _byteFrame = null;

            try {    // On forme la trame pour l'envoyer
                MakeFrame_CMD_REPLY_GET_TC_IN_V1(out _file, _Ticket, _TcIn);

                // Same encode-then-enqueue pattern, with a single timecode payload.
                _ReturnCode = Encode(false, _file, out _byteFrame);
                if (_ReturnCode == General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID, _byteFrame));
                    return General.Default.OK;
                }
                else {
                    return _ReturnCode;
                }
            }
            catch (System.Exception) {
                return General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Four slots; the TimeCode in slot 3 pairs with the AVSP_TimeCode descriptor that
        /// DataReceived uses for this command.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_TC_IN_V1(out object[] _rParam, UInt32 _Ticket, TimeCode _TcIn) {
            _rParam = new object[4];

            _rParam[0] = (byte)FAMILLE_NUM;
            _rParam[1] = (UInt32)_Ticket;

            _rParam[2] = (byte)CMD_REPLY_GET_TC_IN_V1;
            _rParam[3] = (TimeCode)_TcIn;
        }
    }
}
