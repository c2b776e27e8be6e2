/*
 * Decodes incoming recorder reply frames of family 197 and builds outgoing ones, using the encoder
 * and decoder it inherits. On receipt, DataReceived picks a decode layout from the command byte
 * and calls Decode with the AVSP_ values for that reply. It then raises either the success event
 * with the decoded objects or the error event with only the return code. Each Reply method fills a
 * parameter array through its MakeFrame helper, encodes it and queues the bytes on the parent
 * CAVSP given to the constructor. Both events are static, so every instance raises them to the
 * same subscribers, and s_ObjectLock serialises subscribe and unsubscribe.
 */
using System;

// Project library
using RenlaNix;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using CIpRemoteCom;
using CIpRemoteDb;
using IpdDataObject;
using General = TorvoLinReturnCode.General;


namespace CAVSP
{
    /// <see cref="AVSPEncoder"/>
    [Serializable()]
    public class MulticamRecRespond : AVSPEncoder
    {
        #region Constants

        /// <summary>
        /// Code de la famille
        /// </summary>
        public const byte FAMILLE_NUM = 197;

        #region V1

        /// <summary>
        /// Command codes within family 197. DataReceived switches on these values and the MakeFrame
        /// helpers write them into slot 2, so sending and receiving use the same numbering.
        /// </summary>
        public const byte CMD_REPLY_GET_INFO_REC_V1				= 1;
        public const byte CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1	= 2;
        public const byte CMD_REPLY_GET_EVENT_REC_V1			= 3;

        #endregion V1

       
        #endregion Constants


        #region Events

        /// <summary>
        /// Evenemet AVSP Récep Respond OK
        /// </summary>
        private static event EventHandler eEvent_DataReceived;

        /// <summary>
        /// Explicit accessors take s_ObjectLock, so concurrent subscribe and unsubscribe calls on
        /// the shared static delegate do not lose handlers.
        /// </summary>
        public static event EventHandler Event_DataReceived
        {
            add
            {
                lock (s_ObjectLock) { eEvent_DataReceived += value; }
            }

            remove
            {
                lock (s_ObjectLock) { eEvent_DataReceived -= value; }
            }
        }


        /// <summary>
        /// Evenemet AVSP Recep Respond FAILURE
        /// </summary>
        private static event EventHandler eEvent_DataReceivedError;

        /// <summary>
        /// Raised by DataReceived only when decoding fails or the command is unknown, and only if
        /// the success event also has at least one subscriber.
        /// </summary>
        public static event EventHandler Event_DataReceivedError
        {
            add
            {
                lock (s_ObjectLock) { eEvent_DataReceivedError += value; }
            }

            remove
            {
                lock (s_ObjectLock) { eEvent_DataReceivedError -= value; }
            }
        }


        #endregion Events


        /// <summary>
        /// Every Reply method queues its frame here. If it is null, EnqueueData throws, the catch
        /// swallows the exception, and the method returns NOT_OK.
        /// </summary>
        private CAVSP m_CAVSP_Parent = null;


        /// <summary>
        /// The parent is passed to the base encoder and also kept in the field, because the Reply
        /// methods need it to queue output.
        /// </summary>
        public MulticamRecRespond(CAVSP CAVSP_Parent) : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }
        /// <summary>
        /// Returns true either when nothing is subscribed to the success event, in which case the
        /// frame is not decoded at all, or when decoding succeeded and the event was raised.
        /// Otherwise it returns false. Because of the early return, subscribers to the error event
        /// alone never hear anything.
        /// </summary>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            // Each branch of the switch overwrites this value, so the OK it starts with never
            // reaches the final test.
            TorvoLinCode eCode = General.Default.OK;
            object[] oData = null;

            // Pas d'evenement abonné
            if (eEvent_DataReceived == null)
                return true;

            switch (_CDataBufferIn.Commande)
            {
                case CMD_REPLY_GET_INFO_REC_V1:
                    // Machine, application and ticket come from the received buffer. The decoded
                    // values come back in oData in the order the trailing AVSP_ values are listed.
                    eCode = Decode(_CDataBufferIn.MachineID,
                                _CDataBufferIn.ApplicationID,
                                _CDataBufferIn.Ticket,
                                false,
                                _CDataBufferIn,
                                out oData,
                                AVSP_TimeStamp,
                                AVSP_CInfoRecorders, AVSP_LsmSerialNum);
                    break;

                case CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1:
                    // Same header handling as the info reply, with a time stamp followed by the
                    // audio output levels.
                    eCode = Decode(_CDataBufferIn.MachineID,
                                _CDataBufferIn.ApplicationID,
                                _CDataBufferIn.Ticket,
                                false,
                                _CDataBufferIn,
                                out oData,
                                AVSP_TimeStamp,
                                AVSP_RecorderAudioOutputLevels);
                    break;

                case CMD_REPLY_GET_EVENT_REC_V1:
                    // Unlike the other two replies, zeros are passed for machine, application and
                    // ticket, and there is no time stamp. This matches the four-slot frame that
                    // MakeFrame_CMD_REPLY_GET_EVENT_REC_V1 builds.
                    eCode = Decode(0,
                                0,
                                0,
                                false,
                                _CDataBufferIn,
                                out oData,
                                AVSP_CRecEvent);
                    break;

                 default:
                    // For a command byte of 4, for example, oData stays null and the code is not
                    // OK, so the error path below is taken.
                    eCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Copying the delegate to a local means an unsubscribe on another thread between the
            // test and the call cannot make the call hit null.
            EventHandler hDataReceived = eEvent_DataReceived;
            if (hDataReceived != null && eCode == General.Default.OK)
            {
                // Routing and time stamp details come from the buffer itself, not from what Decode
                // returned, so they are filled in even for the event reply, which was decoded with
                // zeros.
                hDataReceived(this, new CEventData(_CDataBufferIn.Commande,
                                                        new CMsgInfo(_CDataBufferIn.MachineID,
                                                                    _CDataBufferIn.ApplicationID,
                                                                    _CDataBufferIn.HasTimeStamp,
                                                                    _CDataBufferIn.TimeStampValue,
                                                                    _CDataBufferIn.Ticket),
                                                                    oData));
                return true;
            }
                

            // On failure, the event data holds one element, the TorvoLinCode. Any decoded data is
            // dropped, so handlers must not expect the decoded payload here.
            EventHandler hDataReceivedError = eEvent_DataReceivedError;
            // With no error subscriber, the caller learns of the failure only from the false
            // return.
            if (hDataReceivedError != null)
            {
                oData = new object[1];
                oData[0] = eCode;

                hDataReceivedError(this, new CEventData(_CDataBufferIn.Commande,
                                                            new CMsgInfo(_CDataBufferIn.MachineID,
                                                                        _CDataBufferIn.ApplicationID,
                                                                        _CDataBufferIn.HasTimeStamp,
                                                                        _CDataBufferIn.TimeStampValue,
                                                                        _CDataBufferIn.Ticket),
                                                                        oData));
            }

            return false;
        }

        /// *******************************************
        /// Envoie le frame REPLAY INFO  vers client AVSP
        /// *******************************************
        public TorvoLinCode ReplyGetInfoRec(uint _MachineID, byte _ApplicationID,
                                        uint _Ticket,
                                        TimeStamp _TimeStamp,
                                        InfoRecorders _InfoRecorders)
        {
            // Shared pattern of the three Reply methods: build the parameter array, encode it, and
            // queue the frame only on success. Encode's code is returned when encoding fails, and
            // NOT_OK when anything throws.
            TorvoLinCode eReturnCode = General.Default.OK;

            object[] oParam = null;
            byte[] bArrayAVSPFrame = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_INFO_REC_V1(out oParam,
                                                _Ticket,
                                                _TimeStamp,
                                                _InfoRecorders);

                // Assigning inside the test keeps Encode's failing code so it can be returned, and
                // nothing is queued unless encoding returned OK.
                if ((eReturnCode = Encode(false, oParam, out bArrayAVSPFrame)) == General.Default.OK)
                {
                  // Machine and application IDs only address the outgoing buffer and are not part
                  // of the encoded parameters. The ticket travels inside the frame.
                  m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                               _ApplicationID,
                                                                bArrayAVSPFrame));
                  return General.Default.OK;
                }
                else
                    return eReturnCode;
            }
            catch (Exception)
            {
                return General.Default.NOT_OK;
            }
        }


        /// <summary>
        /// Slot layout is family, ticket, command, time stamp, then recorder info. The first three
        /// slots are the same in every MakeFrame helper, and only the payload slots differ.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_INFO_REC_V1(
                                    out object[] _rParam,
                                    uint _Ticket, 
                                    TimeStamp _TimeStamp,
                                    InfoRecorders _InfoRecorders)
        {
            _rParam = new object[5];

            _rParam[0] = FAMILLE_NUM; 
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_INFO_REC_V1;
            _rParam[3] = _TimeStamp;
            _rParam[4] = _InfoRecorders;
        }

        /// *******************************************
        /// Envoie le frame REPLAY GET AUDIO OUTPUT LEVEL  vers client AVSP
        /// *******************************************
        public TorvoLinCode ReplyGetAudioOutputLevel(uint _MachineID, byte _ApplicationID,
                                        uint _Ticket,
                                        TimeStamp _TimeStamp,
                                        RecorderAudioOutputLevels _AudioOutputLevels)
        {
            // Same encode-then-queue flow as ReplyGetInfoRec, for the audio output level reply.
            TorvoLinCode eReturnCode = General.Default.OK;

            object[] oParam = null;
            byte[] bArrayAVSPFrame = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1(out oParam,
                                                _Ticket,
                                                _TimeStamp,
                                                _AudioOutputLevels);

                // A failing Encode code is returned unchanged, and no frame is queued.
                if ((eReturnCode = Encode(false, oParam, out bArrayAVSPFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                                  _ApplicationID,
                                                                  bArrayAVSPFrame));
                    return General.Default.OK;
                }
                else
                    return eReturnCode;
            }
            catch (Exception)
            {
                return General.Default.NOT_OK;
            }
        }


        private void MakeFrame_CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1(
                                    out object[] _rParam,
                                    uint _Ticket,
                                    TimeStamp _TimeStamp,
                                    RecorderAudioOutputLevels _AudioOutputLevels)
        {
            // Five slots, with the audio levels taking the payload position that recorder info
            // uses in the info reply.
            _rParam = new object[5];

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1;
            _rParam[3] = _TimeStamp;
            _rParam[4] = _AudioOutputLevels;
        }

        /// *******************************************
        /// Envoie le frame REPLAY GET EVENT REC  vers client AVSP
        /// *******************************************
        public TorvoLinCode ReplyGetEventRec(uint _MachineID, byte _ApplicationID,
                                        uint _Ticket,
                                        RecEvent _RecEvent)
        {
            // Same flow as the other Reply methods, but the caller supplies no time stamp.
            TorvoLinCode eReturnCode = General.Default.OK;

            object[] oParam = null;
            byte[] bArrayAVSPFrame = null;

            try
            {
                MakeFrame_CMD_REPLY_GET_EVENT_REC_V1(out oParam,
                                                _Ticket,
                                                _RecEvent);

                // Only a successfully encoded frame reaches the parent's queue.
                if ((eReturnCode = Encode(false, oParam, out bArrayAVSPFrame)) == General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID,
                                                                  _ApplicationID,
                                                                  bArrayAVSPFrame));
                    return General.Default.OK;
                }
                else
                    return eReturnCode;
            }
            catch (Exception)
            {
                return General.Default.NOT_OK;
            }
        }


        private void MakeFrame_CMD_REPLY_GET_EVENT_REC_V1(
                                    out object[] _rParam,
                                    uint _Ticket,
                                    RecEvent _RecEvent)
        {
            // Only four slots, because this reply carries no time stamp. This is consistent with
            // DataReceived decoding the event reply with AVSP_CRecEvent alone.
            _rParam = new object[4];

            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = _Ticket;
            _rParam[2] = CMD_REPLY_GET_EVENT_REC_V1;
            _rParam[3] = _RecEvent;
        }

        /// <summary>
        /// Object utilisé pour verrouiller l'access aux evenements
        /// </summary>
        public static object s_ObjectLock = new object();
    }
}
