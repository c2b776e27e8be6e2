/*
 * Builds, encodes and decodes one message family of the protocol, identified by FAMILLE_NUM, for
 * VTR engine start and stop, job completion, next tape requests and VTR information notices. Each
 * public sender fills an object array through a MakeFrame helper (family byte, command byte, then
 * the fields), passes it to the inherited Encode, and on OK hands the bytes to the parent CAVSP
 * queue, either addressed to a machine and application pair or unaddressed for broadcast. Incoming
 * frames go through DataReceived, which picks a field layout from the command byte, decodes it and
 * raises the static DataReceived or DataReceivedError event. The events and the accept filter are
 * static, so every instance shares the same subscribers.
 */
using System;

namespace CAVSP
{
    /// <summary>
    /// Notifications exchanged with the VTR clients.
    /// </summary>
    /// 
    [Serializable()]
    public class IpClientVtrNotify : AVSPEncoder
    {
        /// <summary>
        /// Family number written first in every frame built here; the command codes below follow it
        /// in the second slot.
        /// </summary>
        public const Byte FAMILLE_NUM = 152;

        /// <summary>
        /// Command codes are compared after DataReceived masks the byte with 127, because bit 0x80
        /// flags a timestamp, so every code here must stay below 128.
        /// </summary>
        public const Byte CMD_JOB_FINISHED_V1 = 1;

        /// <summary>
        /// Static, so one lock covers the event subscriptions of every instance; only add and
        /// remove take it, while raising works on a local copy of the delegate.
        /// </summary>
        public static Object s_ObjectLock = new Object();

        public const Byte CMD_START_MANAGING_VTRENGINE_V1 = 2;

        public const Byte CMD_STOP_MANAGING_VTRENGINE_V1 = 3;

        public const Byte CMD_NOTIFY_INFO_V1 = 4;

        public const Byte CMD_ASK_NEXT_TAPE = 5;

        /// <summary>
        /// Filter for incoming notify info frames: DataReceived calls it with the machine ID read
        /// from the frame data and the mask 0xFF, and decodes the frame only when it returns true.
        /// </summary>
        public delegate bool Delegate_AcceptMsg_CMD_NOTIFY_INFO_V1(UInt32 _MachineID, Byte MaskVtr);

        //Accept notification
        public static event EventHandler Event_DataReceived
        {
            // Subscriptions are serialized on s_ObjectLock because the backing event is static and
            // may be changed from several threads.
            add { lock (s_ObjectLock) eEvent_DataReceived += value; }
            remove { lock (s_ObjectLock) eEvent_DataReceived -= value; }
        }

        /// <summary>
        /// Raised when a frame cannot be decoded or its command is unknown, carrying the failing
        /// return code instead of decoded fields.
        /// </summary>
        public static event EventHandler Event_DataReceivedError
        {
            add { lock (s_ObjectLock) eEvent_DataReceivedError += value; }
            remove { lock (s_ObjectLock) eEvent_DataReceivedError -= value; }
        }

        /// <summary>
        /// Backing fields for the accessors above; DataReceived tests eEvent_DataReceived for null
        /// before doing any decoding.
        /// </summary>
        private static event EventHandler eEvent_DataReceived;
        private static event EventHandler eEvent_DataReceivedError;

        /* Accept message custom */
        public static event Delegate_AcceptMsg_CMD_NOTIFY_INFO_V1 AcceptMsg_CMD_NOTIFY_INFO_V1;

        //
        // Référence de l'objet protocole de VTR
        //
        private CAVSP m_CAVSP_Parent;

        /// <summary>
        /// The parent is passed to the base encoder and kept here because every sender queues its
        /// encoded bytes through its EnqueueData.
        /// </summary>
        public IpClientVtrNotify(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// Decodes one incoming frame of this family and raises an event. Returns true when the
        /// frame was delivered or deliberately ignored, and false when decoding failed or the
        /// command was unknown, even if nobody listens for errors.
        /// </summary>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.NOT_OK;
            Object[] oParam = null;

            // Without a DataReceived subscriber the frame is dropped and reported as handled; the
            // error event is not raised either.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Masking clears the timestamp flag: a command byte of 0x84 (132) becomes 4 and
            // selects CMD_NOTIFY_INFO_V1.
            switch (_CDataBufferIn.Commande & 127)
            {
                case CMD_START_MANAGING_VTRENGINE_V1:
                case CMD_STOP_MANAGING_VTRENGINE_V1:
                    // Start and stop share one layout, a single UInt32, which is the routing
                    // number that both MakeFrame helpers put after the command.
                    ceTorvoLinCode = this.Decode(0, 0, 0, true, _CDataBufferIn, out oParam, AVSP_UInt32);
                    break;
                case CMD_NOTIFY_INFO_V1:

                    //Vérify Super Callback to AcceptMessage
                    Delegate_AcceptMsg_CMD_NOTIFY_INFO_V1 acceptHandler = AcceptMsg_CMD_NOTIFY_INFO_V1;
                    // Without an accept filter, notify info frames are never decoded and are
                    // dropped with true. With one, the machine ID is taken from the first four
                    // data bytes, so the data must hold at least four bytes.
                    if (acceptHandler != null)
                    {
                        //Get Machine ID from data
                        UInt32 MachineID = RenlaNix.CConvert.Converter.ByteArrayToUInt32(new byte[] { _CDataBufferIn.ByteData[0], _CDataBufferIn.ByteData[1], _CDataBufferIn.ByteData[2], _CDataBufferIn.ByteData[3] });

                        //Verify all VTR
                        if (acceptHandler.Invoke(MachineID, 0xFF) == true)
                        {
                            // Decoded as a byte followed by VTR infos, the same order in which
                            // MakeFrame_CMD_NOTIFY_INFO_V1 stores the mask and the info.
                            ceTorvoLinCode = this.Decode(0, 0, 0, false, _CDataBufferIn, out oParam, AVSP_byte, AVSP_VtrsInfo);
                        }
                        else
                        {
                            // A frame refused by the filter is dropped silently and counts as
                            // handled, so neither event is raised.
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }

                    break;
                    
                case CMD_JOB_FINISHED_V1:
                    // The field order byte, Int32, Int32, UInt32, Int32, byte mirrors
                    // MakeFrame_CMD_JOB_FINISHED_V1: status, job list, job item, ticket, clip, job
                    // type.
                    ceTorvoLinCode = this.Decode(0, 0, 0, false, _CDataBufferIn, out oParam, AVSP_byte, AVSP_Int32, AVSP_Int32, AVSP_UInt32, AVSP_Int32, AVSP_byte);
                    break;

                case CMD_ASK_NEXT_TAPE:
                    // Mirrors MakeFrame_CMD_ASK_NEXT_TAPE: job list, job item, ticket.
                    ceTorvoLinCode = this.Decode(0, 0, 0, false, _CDataBufferIn, out oParam, AVSP_Int32, AVSP_Int32, AVSP_UInt32);
                    break;

                default:
                    // An unknown command leaves this code set, so the frame falls through to the
                    // error event below.
                    ceTorvoLinCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            //Valid
            EventHandler dataHandler = eEvent_DataReceived;
            // The handler is copied to a local first so that an unsubscribe on another thread
            // between the null test and the call cannot null it. The event data carries the
            // unmasked command, so the 0x80 flag is still visible to subscribers, followed by the
            // message info and the decoded fields.
            if (dataHandler != null && ceTorvoLinCode == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
            {
                dataHandler(this, new RenlaNix.CEventData((int)_CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), oParam }));
                return true;
            }

            //Erreur
            EventHandler errorHandler = eEvent_DataReceivedError;
            if (errorHandler != null)
            {
                // The decoded fields are replaced by the return code alone, so error subscribers
                // find it in the same slot where decoded fields would be.
                oParam = new object[] { ceTorvoLinCode };
                errorHandler(this, new RenlaNix.CEventData((int)_CDataBufferIn.Commande, new object[] { new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), oParam }));
            }

            // Reached for every failed or unknown frame, whether or not an error handler ran.
            return false;
        }

        #region MachineID:xxx ApplicationID:yy

        #region CMD_START_MANAGING_VTRENGINE_V1

        /// <summary>
        /// Demande a la machine machineID,applicationID de demarrer la gestion du moteur VTR
        /// </summary>
        /// <param name="machineID"></param>
        /// <param name="applicationID"></param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StartManagingVtrEngine(UInt32 _MachineID, byte _ApplicationID, UInt32 _RoutageMachNum)
        {
            // Sends CMD_START_MANAGING_VTRENGINE_V1 to one machine and application. OK only means
            // the bytes were queued on the parent, not that they were delivered. An Encode failure
            // code is passed back unchanged, and any exception becomes NOT_OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.OK;

            //
            //Param en local
            Object[] oLocalParam = null;
            Byte[] lArrayOfByte = null;
            try
            {

                MakeFrame_CMD_START_MANAGING_VTRENGINE_V1(out oLocalParam, _RoutageMachNum);
                if ((ceTorvoLinCode = Encode(true, oLocalParam, out lArrayOfByte)) == TorvoLinReturnCode.General.Default.OK)
                {

                    // The frame is only queued here; sending is left to the parent CAVSP.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, lArrayOfByte));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ceTorvoLinCode;
                }

            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }

        #endregion

        #endregion

        #region Broadcast

        #region CMD_START_MANAGING_VTRENGINE_V1

        /// <summary>
        /// Same frame as StartManagingVtrEngine, queued in a buffer built without a machine or
        /// application ID.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastStartManagingVtrEngine(UInt32 _RoutageMachNum)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            //
            // Param en local
            Object[] oLocalParam = null;
            Byte[] lArrayOfByte = null;
            try
            {

                MakeFrame_CMD_START_MANAGING_VTRENGINE_V1(out oLocalParam, _RoutageMachNum);
                if ((ceTorvoLinCode = Encode(true, oLocalParam, out lArrayOfByte)) == TorvoLinReturnCode.General.Default.OK)
                {

                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(lArrayOfByte));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ceTorvoLinCode;
                }

            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }






        #endregion

        #endregion

        #region Private

        #region Frame CMD_START_MANAGING_VTRENGINE_V1
        /// <summary>
        /// Three slots: family, command, routing number. The order must match the single UInt32
        /// that DataReceived decodes for this command.
        /// </summary>
        private void MakeFrame_CMD_START_MANAGING_VTRENGINE_V1(out Object[] _rParam, UInt32 _RoutageMachNum)
        {
            _rParam = new object[3];
            _rParam[0] = IpClientVtrNotify.FAMILLE_NUM;
            _rParam[1] = IpClientVtrNotify.CMD_START_MANAGING_VTRENGINE_V1;
            _rParam[2] = _RoutageMachNum;
        }
        #endregion

        #region CMD_STOP_MANAGING_VTRENGINE_V1

        /// <summary>
        /// Same flow as StartManagingVtrEngine, with command code 3 in the frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopManagingVtrEngine(UInt32 _MachineID, byte _ApplicationID, UInt32 _RoutageMachNum)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.OK;

            //
            //Param en local
            Object[] oLocalParam = null;
            Byte[] lArrayOfByte = null;

            try
            {

                MakeFrame_CMD_STOP_MANAGING_VTRENGINE_V1(out oLocalParam, _RoutageMachNum);
                if ((ceTorvoLinCode = Encode(true, oLocalParam, out lArrayOfByte)) == TorvoLinReturnCode.General.Default.OK)
                {

                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, lArrayOfByte));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ceTorvoLinCode;
                }

            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }

        }




        #endregion

        #endregion

        #region Broadcast

        /// <summary>
        /// Unaddressed counterpart of StopManagingVtrEngine, with the same return codes.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastStopManagingVtrEngine(UInt32 _RoutageMachNum)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            //
            // Param en local
            Object[] oLocalParam = null;
            Byte[] lArrayOfByte = null;

            try
            {

                MakeFrame_CMD_STOP_MANAGING_VTRENGINE_V1(out oLocalParam, _RoutageMachNum);
                if ((ceTorvoLinCode = Encode(true, oLocalParam, out lArrayOfByte)) == TorvoLinReturnCode.General.Default.OK)
                {

                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(lArrayOfByte));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ceTorvoLinCode;
                }

            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }




        #endregion

        #region Private

        #region Frame CMD_STOP_MANAGING_VTRENGINE_V1
        /// <summary>
        /// Same layout as the start frame; only the command code differs, which is how the receiver
        /// tells the two apart.
        /// </summary>
        private void MakeFrame_CMD_STOP_MANAGING_VTRENGINE_V1(out Object[] _rParam, UInt32 _RoutageMachNum)
        {
            _rParam = new object[3];
            _rParam[0] = IpClientVtrNotify.FAMILLE_NUM;
            _rParam[1] = IpClientVtrNotify.CMD_STOP_MANAGING_VTRENGINE_V1;
            _rParam[2] = _RoutageMachNum;
        }
        #endregion

        #endregion

        #region MachineID:xxx ApplicationID:yy

        #region CMD_JOB_FINISHED_V1

        /// <summary>
        /// Notifie le statut d'un Job a la machine machineID,applicationID
        /// </summary>
        /// <param name="machineID"></param>
        /// <param name="applicationID"></param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode JobFinished(UInt32 machineID, byte applicationID, RenlaNix.CIPRemoteConstants.VtrBatchStatus status, int jobListId, int jobItemId, UInt32 ticket, int clipID, SonyProtocol.JobType _JobType)
        {
            // Queues a job completion notice for one machine and application. The result follows
            // the same rules as the other senders: Encode's code, OK once queued, or NOT_OK on any
            // exception.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.OK;

            //
            //Param en local
            Object[] oLocalParam = null;
            Byte[] lArrayOfByte = null;

            try
            {

                MakeFrame_CMD_JOB_FINISHED_V1(out oLocalParam, status, jobListId, jobItemId, ticket, clipID, _JobType);
                if ((ceTorvoLinCode = Encode(true, oLocalParam, out lArrayOfByte)) == TorvoLinReturnCode.General.Default.OK)
                {

                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(machineID, applicationID, lArrayOfByte));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ceTorvoLinCode;
                }

            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        #endregion

        #endregion

        #region Broadcast

        #region CMD_JOB_FINISHED_V1

        /// <summary>
        /// Notifie toutes les machines du statut d'un job
        /// </summary>
        /// <param name="status"></param>
        /// <param name="jobListId"></param>
        /// <param name="jobItemId"></param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastJobFinished(RenlaNix.CIPRemoteConstants.VtrBatchStatus status, int jobListId, int jobItemId, UInt32 ticket, int clipID, SonyProtocol.JobType _JobType)
        {
            // Unaddressed counterpart of JobFinished, building the same frame.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            //
            // Param en local
            Object[] oLocalParam = null;
            Byte[] lArrayOfByte = null;

            try
            {

                MakeFrame_CMD_JOB_FINISHED_V1(out oLocalParam, status, jobListId, jobItemId, ticket, clipID, _JobType);
                if ((ceTorvoLinCode = Encode(true, oLocalParam, out lArrayOfByte)) == TorvoLinReturnCode.General.Default.OK)
                {

                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(lArrayOfByte));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ceTorvoLinCode;
                }

            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }






        #endregion

        #endregion

        #region Private
        #region Frame CMD_JOB_FINISHED_V1

        private void MakeFrame_CMD_JOB_FINISHED_V1(out Object[] rParam, RenlaNix.CIPRemoteConstants.VtrBatchStatus status, int jobListId, int jobItemId, UInt32 ticket, int clipID, SonyProtocol.JobType _JobType)
        {
            // Status and job type are cast to byte so each takes one byte, as DataReceived
            // expects, so their values must fit in a byte. The three Int32 values and the UInt32
            // ticket keep their own types, since the encoder works from the boxed value types.
            rParam = new Object[8];
            rParam[0] = FAMILLE_NUM;
            rParam[1] = CMD_JOB_FINISHED_V1;

            rParam[2] = (byte)status;
            rParam[3] = jobListId;
            rParam[4] = jobItemId;
            rParam[5] = ticket;

            rParam[6] = clipID;
            rParam[7] = (byte)_JobType;
        }
        #endregion

        #endregion

        #region MachineID:xxx ApplicationID:yy

        #region CMD_ASK_NEXT_TAPE

        /// <summary>
        /// Demande la cassette suivante a la machine machineID,applicationID
        /// </summary>
        /// <param name="machineID"></param>
        /// <param name="applicationID"></param>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AskNextTape(UInt32 machineID, byte applicationID, int jobListId, int jobItemId, UInt32 ticket)
        {
            // Queues a next tape request for one machine and application. The result is Encode's
            // code, OK once queued, or NOT_OK on any exception.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.OK;

            //
            //Param en local
            Object[] oLocalParam = null;
            Byte[] lArrayOfByte = null;

            try
            {

                MakeFrame_CMD_ASK_NEXT_TAPE(out oLocalParam, jobListId, jobItemId, ticket);


                if ((ceTorvoLinCode = Encode(true, oLocalParam, out lArrayOfByte)) == TorvoLinReturnCode.General.Default.OK)
                {

                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(machineID, applicationID, lArrayOfByte));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ceTorvoLinCode;
                }

            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        #endregion

        #endregion

        #region Broadcast

        #region CMD_ASK_NEXT_TAPE

        /// <summary>
        /// Unaddressed counterpart of AskNextTape.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAskNextTape(int jobListId, int jobItemId, UInt32 ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            //
            // Param en local
            Object[] oLocalParam = null;
            Byte[] lArrayOfByte = null;

            try
            {

                MakeFrame_CMD_ASK_NEXT_TAPE(out oLocalParam, jobListId, jobItemId, ticket);
                if ((ceTorvoLinCode = Encode(true, oLocalParam, out lArrayOfByte)) == TorvoLinReturnCode.General.Default.OK)
                {

                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(lArrayOfByte));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ceTorvoLinCode;
                }

            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }






        #endregion

        #endregion

        #region Private

        #region Frame CMD_ASK_NEXT_TAPE

        private void MakeFrame_CMD_ASK_NEXT_TAPE(out Object[] rParam, int jobListId, int jobItemId, UInt32 ticket)
        {
            // Five slots: family, command, job list, job item, ticket, in the order decoded for
            // CMD_ASK_NEXT_TAPE.
            rParam = new Object[5];
            rParam[0] = FAMILLE_NUM;
            rParam[1] = CMD_ASK_NEXT_TAPE;

            rParam[2] = jobListId;
            rParam[3] = jobItemId;
            rParam[4] = ticket;
        }
        #endregion

        #endregion

        #region MachineID:xxx ApplicationID:yy

        #region CMD_NOTIFY_INFO_V1

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyInfoReply(UInt32 machineID, byte applicationId, byte maskVTR, IpdDataObject.VtrInfos infoPlay)
        {
            // Passing a null timestamp yields the four-slot frame, with the plain command byte 4.
            return NotifyInfoReply(machineID, applicationId, null, maskVTR, infoPlay);
        }


        /// <summary>
        /// Envoi une reponse de notification pour la machine machineID,applicationID
        /// </summary>  
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode NotifyInfoReply(UInt32 machineID, byte applicationId, IpdDataObject.TimeStamp timeStamp, byte maskVTR, IpdDataObject.VtrInfos infoPlay)
        {
            // Unlike the other senders, this one calls Encode with false, so the same flag must be
            // kept if the frame is changed.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.OK;

            //
            //Param en local
            Object[] oLocalParam = null;
            Byte[] lArrayOfByte = null;

            try
            {

                MakeFrame_CMD_NOTIFY_INFO_V1(out oLocalParam, timeStamp, maskVTR, infoPlay);
                if ((ceTorvoLinCode = Encode(false, oLocalParam, out lArrayOfByte)) == TorvoLinReturnCode.General.Default.OK)
                {

                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(machineID, applicationId, lArrayOfByte));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ceTorvoLinCode;
                }

            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
           
        }


        #endregion

        #endregion

        #region Broadcast

        #region CMD_NOTIFY_INFO_V1

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastInfoReply(byte maskVTR, IpdDataObject.VtrInfos infoPlay)
        {
            // Null timestamp, so the broadcast frame has no timestamp and no 0x80 flag.
            return BroadCastInfoReply(null, maskVTR, infoPlay);
        }


        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastInfoReply(IpdDataObject.TimeStamp timeStamp, byte maskVTR, IpdDataObject.VtrInfos infoPlay)
        {
            // Unaddressed counterpart of NotifyInfoReply, with the same Encode flag and return
            // codes.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ceTorvoLinCode = TorvoLinReturnCode.General.Default.OK;
            //
            // Param en local
            Object[] oLocalParam = null;
            Byte[] lArrayOfByte = null;

            try
            {

                MakeFrame_CMD_NOTIFY_INFO_V1(out oLocalParam, timeStamp, maskVTR, infoPlay);

                if ((ceTorvoLinCode = Encode(false, oLocalParam, out lArrayOfByte)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(lArrayOfByte));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ceTorvoLinCode;
                }


            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
          

        }






        #endregion

        #endregion

        #region Private
        #region Frame CMD_NOTIFY_INFO_V1

        /// <summary>
        /// Builds the notify info frame with an optional timestamp. Without it the slots are
        /// family, command 4, mask, info. With it they are family, command 132, timestamp, mask,
        /// info. The index i shifts the last two fields by one when a timestamp is present.
        /// </summary>
        private void MakeFrame_CMD_NOTIFY_INFO_V1(out Object[] _rParam, IpdDataObject.TimeStamp timeStamp, byte maskVTR, IpdDataObject.VtrInfos infoPlay)
        {
            // nbr final d'elements de la reponse
            int i = 0;

            // si heure/date presente dans la reponse
            if (timeStamp != null)
            {
                // One extra slot is reserved for the timestamp.
                _rParam = new object[5];
            }
            else
            {
                _rParam = new object[4];
            }

            _rParam[i] = FAMILLE_NUM;
            _rParam[i + 1] = CMD_NOTIFY_INFO_V1;

            // ajout si present
            if (timeStamp != null)
            {
                // Sets bit 0x80 on the command: 4 | 0x80 = 132. The receiver masks with 127 to get
                // 4 back and can still see the flag in the raw command.
                _rParam[i + 1] = Convert.ToByte((byte)_rParam[i + 1] | 0x80);
                // The timestamp takes slot 2, and incrementing i moves the mask and info from
                // slots 2 and 3 to slots 3 and 4.
                _rParam[i + 2] = timeStamp;
                i++;
            }

            // The mask is the byte and the info the VtrsInfo that DataReceived decodes for this
            // command.
            _rParam[i + 2] = maskVTR;
            _rParam[i + 3] = infoPlay;
        }
        #endregion
        #endregion

    }
}
