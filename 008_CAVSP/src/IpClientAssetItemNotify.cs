/*
 * Encodes and decodes one family of notification messages about asset items, source items and
 * related jobs. Every outgoing frame starts as an object array: slot 0 holds FAMILLE_NUM, slot 1 a
 * command byte and the later slots the payload. The inherited Encode turns that array into bytes,
 * and the parent CAVSP queues them through EnqueueData. Most notifications have two senders
 * sharing one private MakeFrame method, usually one addressed to a machine and application id and
 * one built with the byte-only CDataBufferOut. DataReceived runs the reverse path: it picks a
 * field-type list by command byte, calls the inherited Decode and raises one of two static events
 * shared by every instance.
 */
using System;
using System.Windows.Forms;
using CIpRemoteCom;
using RenlaNix;
using IpdDataObject;

namespace CAVSP
{
    /// <summary>
    /// IpClientAssetItemNotify
    /// </summary>
    [Serializable]
    public class IpClientAssetItemNotify : AVSPEncoder
    {
        #region Constantes
        /// <summary>
        /// Message AssetItemNotify
        /// </summary>
        public const byte FAMILLE_NUM = 0x90;
        /// <summary>
        /// Each command byte goes into slot 1 of an outgoing frame and is compared against
        /// CDataBufferIn.Commande in DataReceived. A new command needs a constant here, a MakeFrame
        /// method that writes it, and a DataReceived case whose field types follow that frame's
        /// slots from index 2 onward. Without the case, incoming frames with that byte are reported
        /// only as UNKNOWN_REPLY_TYPE.
        /// </summary>
        public const byte CMD_START_MANAGING_LSM_V1 = 1;
        /// <summary>
        /// Start and stop share one payload, a single LsmSerialNum, so DataReceived decodes both in
        /// the same case.
        /// </summary>
        public const byte CMD_STOP_MANAGING_LSM_V1 = 2;
        /// <summary>
        /// Most success commands here are followed by a failure command one higher: 3/4 through
        /// 13/14, and 16/17. The failure frames carry an IpNumOpDB and a ushort error code instead
        /// of item data. Creation, update, move and deletion failures also carry the Int32 asset
        /// item id.
        /// </summary>
        public const byte CMD_ASSETITEM_CREATED_V1 = 3;
        public const byte CMD_ASSETITEM_CREATION_FAILURE_V1 = 4;
        /// <summary>
        /// Updated (5) and MODIFY_TCIN (34) are framed with the same eight slots, so the command
        /// byte is the only thing that distinguishes them on the wire.
        /// </summary>
        public const byte CMD_ASSETITEM_UPDATED_V1 = 5;
        public const byte CMD_ASSETITEM_UPDATED_FAILURE_V1 = 6;
        public const byte CMD_ASSETITEM_MOVED_V1 = 7;
        public const byte CMD_ASSETITEM_MOVED_FAILURE_V1 = 8;
        /// <summary>
        /// A single-item deletion carries the most data of the family: ids, two Guids and the Clip
        /// itself.
        /// </summary>
        public const byte CMD_ASSETITEM_DELETED_V1 = 9;
        public const byte CMD_ASSETITEM_DELETION_FAILURE_V1 = 10;
        /// <summary>
        /// The two "all" commands (11 and 13) carry an LsmSerialNum and an IpNumOpDB rather than a
        /// single asset item id. DataReceived decodes them with one shared case.
        /// </summary>
        public const byte CMD_ASSETITEM_DELETED_ALL_V1 = 11;
        public const byte CMD_ASSETITEM_DELETED_ALL_FAILURE_V1 = 12;
        public const byte CMD_ASSETITEM_UPDATED_ALL_V1 = 13;
        public const byte CMD_ASSETITEM_UPDATED_ALL_FAILURE_V1 = 14;
        /// <summary>
        /// Refreshed (15) has no failure counterpart. Its payload layout, Int32 then IDLSMEx then
        /// Int32, is the same as that of THUMBNAILDONE (20).
        /// </summary>
        public const byte CMD_ASSETITEM_REFRESHED_V1 = 15;
        public const byte CMD_ASSETITEM_RESERVED_V1 = 16;
        public const byte CMD_ASSETITEM_RESERVATION_FAILURE_V1 = 17;
        public const byte CMD_THUMBNAILDONE_V1 = 20;
        /// <summary>
        /// The refresh grid payload mixes two Int32 values with a bool, decoded on arrival as
        /// AVSP_Boolean.
        /// </summary>
        public const byte CMD_REFRESHGRID_V1 = 21;
        /// <summary>
        /// COPYMOVE_UPDATED frames hold only the family and command bytes, so the command itself is
        /// the whole message.
        /// </summary>
        public const byte CMD_COPYMOVE_UPDATED_V1 = 22;
        /// <summary>
        /// The warning change and the status change (25) share their first two fields. The status
        /// change adds an online byte ahead of the 16-bit warning.
        /// </summary>
        public const byte CMD_SOURCEITEM_WARNING_CHANGED_V1 = 23;
        public const byte CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1 = 24;
        public const byte CMD_SOURCEITEM_STATUS_CHANGED_V1 = 25;
        /// <summary>
        /// Unlike its neighbours this constant has no _V1 suffix. Like COPYMOVE_UPDATED, its frame
        /// holds only family and command, and DataReceived decodes it with an empty field list.
        /// </summary>
        public const byte CMD_SOURCECONTROLER_UPDATE = 26;
        /// <summary>
        /// Source item created, updated and deleted (27 to 29) each carry only a source id and a
        /// source item id, and are decoded in one case.
        /// </summary>
        public const byte CMD_SOURCEITEM_CREATED_V1 = 27;
        public const byte CMD_SOURCEITEM_UPDATED_V1 = 28;
        public const byte CMD_SOURCEITEM_DELETED_V1 = 29;
        /// <summary>
        /// The asset updated frame is built by BroadcastAssetUpdated from a database lookup of
        /// every asset item under the asset, not from caller-supplied item data.
        /// </summary>
        public const byte CMD_ASSET_UPDATED_V1 = 30;
        /// <summary>
        /// Its payload puts a uint ticket before the loaded-channel information. DataReceived
        /// decodes the same order: AVSP_UInt32, then AVSP_ZalneVelLoaded.
        /// </summary>
        public const byte CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1 = 31;
        /// <summary>
        /// The short-restore frame ends with a DragDropItemType narrowed to one byte, decoded on
        /// arrival as AVSP_byte.
        /// </summary>
        public const byte CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1 = 32;
        public const byte CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1 = 33;
        /// <summary>
        /// Same payload layout and same DataReceived case as ASSETITEM_UPDATED (5). The command
        /// byte kept in the event data is the only way a subscriber can tell the two apart.
        /// </summary>
        public const byte CMD_ASSETITEM_MODIFY_TCIN_V1 = 34;
        #endregion

        #region Definition des evenements
        /// <summary>
        /// Private static backing delegates for the public events. Because they are static, every
        /// instance raises to the same subscribers, so a handler added through one instance
        /// receives messages decoded by any other instance.
        /// </summary>
        private static event EventHandler eEvent_DataReceived;
        /// <summary>
        /// Receives only failures: decode errors, unknown command bytes, and the rare case where
        /// the data subscriber vanished during decoding.
        /// </summary>
        private static event EventHandler eEvent_DataReceivedError;

        /// <summary>
        /// Data received message handler
        /// </summary>
        static public event EventHandler Event_DataReceived
        {
            // Subscribing and unsubscribing both take s_ObjectLock, so concurrent += and -= on the
            // shared static delegate cannot lose each other's updates. Raising the event does not
            // take the lock; it relies on copying the delegate into a local first.
            add { lock (s_ObjectLock) { eEvent_DataReceived += value; } }
            // Removing a handler that was never added leaves the delegate unchanged, as with any
            // C# event.
            remove { lock (s_ObjectLock) { eEvent_DataReceived -= value; } }
        }
        /// <summary>
        /// Data received error message handler
        /// </summary>
        static public event EventHandler Event_DataReceivedError
        {
            // Same locking as Event_DataReceived. Handlers of this event receive a one-element
            // array holding the failing return code instead of decoded fields.
            add { lock (s_ObjectLock) { eEvent_DataReceivedError += value; } }
            // Shares the same lock object as the data event, so subscription changes to both
            // events are serialized against each other.
            remove { lock (s_ObjectLock) { eEvent_DataReceivedError -= value; } }
        }
        #endregion

        #region Definition des variables locales.
        /// <summary>
        /// Object Parent 
        /// </summary>
        private CAVSP m_CAVSP_Parent;
        #endregion

        #region Constructeur/Destructeur
        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="CAVSP_Parent"> CAVSP_Parent </param>
        public IpClientAssetItemNotify(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            // The parent is kept here as well as passed to the base constructor, because every
            // sender in this class calls m_CAVSP_Parent.EnqueueData to hand over its encoded
            // bytes.
            this.m_CAVSP_Parent = CAVSP_Parent;
        } //IpClientAssetItemNotify
        #endregion

        #region Fonction DataReceived pour les messages entrant

        /// <summary>
        /// DataReceived
        /// </summary>
        /// <param name="_CDataBufferIn"></param>
        /// <returns></returns>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            // Starts as OK, but every switch branch overwrites it, either with Decode's result or
            // with UNKNOWN_REPLY_TYPE in the default branch.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            // Filled by Decode with one object per listed field type. On failure it is replaced by
            // a one-element array carrying the return code, so partial results never reach the
            // error subscriber.
            object[] robExtractResult = null;
            // With no data subscriber the frame is not decoded at all and the method returns true.
            // A malformed or unknown frame then goes unnoticed, and the error event is not raised
            // either.
            if (eEvent_DataReceived == null)
            {
                // True here only means "nothing to do"; it does not mean the frame was valid.
                return true;
            }

            // The command byte selects the list of field types. Each list must name the same
            // types, in the same order, as the slots from index 2 of the MakeFrame method that
            // builds that command, because the decoded array is handed on in that order.
            switch (_CDataBufferIn.Commande)
            {
                // Start and stop frames each hold one LsmSerialNum after the command byte, written
                // by MakeFrame_CMD_START_MANAGING_LSM_V1 and its stop twin.
                case CMD_START_MANAGING_LSM_V1:
                case CMD_STOP_MANAGING_LSM_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                        AVSP_LsmSerialNum);
                    break;
                // Seven fields, matching slots 2 to 8 of MakeFrame_CMD_ASSETITEM_DELETED_V1: item
                // id, IpNumOpDB, user id, asset id, item Guid, asset Guid, and the Clip, decoded
                // as AVSP_Clip_V2.
                case CMD_ASSETITEM_DELETED_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                            AVSPEncoder.AVSP_Int32, AVSPEncoder.AVSP_IpNumOpDB, AVSP_Int32,
                                        AVSPEncoder.AVSP_Int32, AVSPEncoder.AVSP_Guid, AVSPEncoder.AVSP_Guid,
                                        AVSPEncoder.AVSP_Clip_V2);
                    break;
                // Moved and reserved frames both hold item id, IpNumOpDB and asset id, the three
                // payload slots their MakeFrame methods write.
                case CMD_ASSETITEM_MOVED_V1:
                case CMD_ASSETITEM_RESERVED_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                            AVSP_Int32, AVSP_IpNumOpDB, AVSP_Int32);
                    break;
                // Six fields: item id, IpNumOpDB, the IDLSMEx infos, asset id, the
                // OperationAskedFrom value that the sender cast to byte, and the clip source item
                // id.
                case CMD_ASSETITEM_MODIFY_TCIN_V1:
                case CMD_ASSETITEM_UPDATED_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                        AVSPEncoder.AVSP_Int32, AVSP_IpNumOpDB, AVSP_IDLSMEx,
                                        AVSPEncoder.AVSP_Int32, AVSPEncoder.AVSP_byte, AVSPEncoder.AVSP_Int32);
                    break;
                // A single TargetJobProgressInfos object follows the command byte, as written by
                // MakeFrame_CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1.
                case CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                            AVSP_TargetJobProgressInfos);
                    break;
                // Eight fields mirror the ten-slot created frame: item id, IpNumOpDB, infos, user
                // id, asset id, operation byte, source clip item id and the CClipSummaryTrsfrt.
                // Both the direct and the broadcast created senders produce this layout.
                case CMD_ASSETITEM_CREATED_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                            AVSP_Int32, AVSP_IpNumOpDB, AVSP_IDLSMEx,
                                        AVSP_Int32, AVSP_Int32, AVSPEncoder.AVSP_byte,
                                        AVSPEncoder.AVSP_Int32, AVSP_CClipSummaryTrsfrt);
                    break;
                // Both "all" notifications decode to an LsmSerialNum followed by an IpNumOpDB.
                case CMD_ASSETITEM_DELETED_ALL_V1:
                case CMD_ASSETITEM_UPDATED_ALL_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                        AVSPEncoder.AVSP_LsmSerialNum, AVSPEncoder.AVSP_IpNumOpDB);
                    break;
                // Failures that concern no single item decode to the IpNumOpDB and the ushort
                // error code only; reservation failure is framed the same way.
                case CMD_ASSETITEM_DELETED_ALL_FAILURE_V1:
                case CMD_ASSETITEM_UPDATED_ALL_FAILURE_V1:
                case CMD_ASSETITEM_RESERVATION_FAILURE_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                        AVSPEncoder.AVSP_IpNumOpDB, AVSPEncoder.AVSP_UInt16);
                    break;
                // Single-item failures add the asset item id as a third field, after the error
                // code.
                case CMD_ASSETITEM_CREATION_FAILURE_V1:
                case CMD_ASSETITEM_UPDATED_FAILURE_V1:
                case CMD_ASSETITEM_MOVED_FAILURE_V1:
                case CMD_ASSETITEM_DELETION_FAILURE_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                        AVSPEncoder.AVSP_IpNumOpDB, AVSPEncoder.AVSP_UInt16, AVSPEncoder.AVSP_Int32);
                    break;
                // Refreshed and thumbnail frames decode to item id, IDLSMEx infos and asset id,
                // with no IpNumOpDB.
                case CMD_ASSETITEM_REFRESHED_V1:
                case CMD_THUMBNAILDONE_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                        AVSPEncoder.AVSP_Int32, AVSP_IDLSMEx, AVSPEncoder.AVSP_Int32);
                    break;
                // The asset item id, an Int32 serial number and the bool flag written by
                // MakeFrame_CMD_REFRESHGRID_V1, in that order.
                case CMD_REFRESHGRID_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                        AVSPEncoder.AVSP_Int32, AVSPEncoder.AVSP_Int32, AVSP_Boolean);
                    break;
                // No field types are listed because the frame holds only family and command.
                // Decode is still called so that its return code decides which event fires.
                case CMD_COPYMOVE_UPDATED_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult);
                    break;
                // Source id, source item id, the online status sent as one byte, and the warning
                // sent as a 16-bit value, matching the casts in
                // MakeFrame_CMD_SOURCEITEM_STATUS_CHANGED_V1.
                case CMD_SOURCEITEM_STATUS_CHANGED_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                    AVSPEncoder.AVSP_Int32, AVSPEncoder.AVSP_Int32,
                                        AVSPEncoder.AVSP_byte, AVSPEncoder.AVSP_Int16);
                    break;
                // The same fields as the status change, minus the online byte.
                case CMD_SOURCEITEM_WARNING_CHANGED_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                    AVSPEncoder.AVSP_Int32, AVSPEncoder.AVSP_Int32, AVSPEncoder.AVSP_Int16);
                    break;
                // As with COPYMOVE_UPDATED, only Decode's return code matters here.
                case CMD_SOURCECONTROLER_UPDATE:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult);
                    break;
                // Created, updated and deleted source item frames all carry just a source id and a
                // source item id.
                case CMD_SOURCEITEM_CREATED_V1:
                case CMD_SOURCEITEM_UPDATED_V1:
                case CMD_SOURCEITEM_DELETED_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                    AVSPEncoder.AVSP_Int32, AVSPEncoder.AVSP_Int32);
                    break;
                // The asset id, followed by the AssetUpdatedInfoList that BroadcastAssetUpdated
                // builds with one entry per asset item.
                case CMD_ASSET_UPDATED_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                    AVSPEncoder.AVSP_Int32, AVSP_AssetUpdatedList);
                    break;
                // Ticket first, then the loaded-channel info, in the order
                // MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1 writes them.
                case CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                    AVSPEncoder.AVSP_UInt32, AVSP_ZalneVelLoaded);
                    break;
                // Old element id, new asset item id, and the DragDropItemType sent as a byte.
                case CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                    AVSPEncoder.AVSP_Int32, AVSPEncoder.AVSP_Int32, AVSP_byte);
                    break;
                // A single Int32 is decoded for this command.
                case CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1:
                    enTorbetorCode = Decode(0, 0, 0, true, _CDataBufferIn, out robExtractResult,
                                    AVSPEncoder.AVSP_Int32);
                    break;
                // Any command byte not listed above, for example 0 or 35, skips Decode and is
                // reported only through the error event, carrying UNKNOWN_REPLY_TYPE.
                default:
                    enTorbetorCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }
            // The delegate is copied to a local before the null test. An unsubscribe on another
            // thread between the test and the call therefore cannot leave a null to invoke.
            EventHandler dataHandler = eEvent_DataReceived;
            // Re-checked because the subscriber seen at method entry may have been removed while
            // decoding ran.
            if ((dataHandler != null) &&
                        (enTorbetorCode == TorvoLinReturnCode.General.Default.OK))
            {
                // The event data carries the command byte, the sender's machine and application
                // ids, timestamp flag and value, the ticket from the incoming buffer, and the
                // decoded field array in the order of the list above.
                dataHandler(this, new CEventData(_CDataBufferIn.Commande, 
                                        new CMsgInfo(_CDataBufferIn.MachineID,
                                                        _CDataBufferIn.ApplicationID,
                                                        _CDataBufferIn.HasTimeStamp,
                                                        _CDataBufferIn.TimeStampValue,
                                                        _CDataBufferIn.Ticket),
                                                        robExtractResult));
                // True is returned only when decoding succeeded and a data subscriber was called.
                return true;
            }
            // Reached when decoding failed, when the command was unknown, or when the data handler
            // disappeared during decoding. In that last case the code passed on is still OK.
            EventHandler errorHandler = eEvent_DataReceivedError;
            if (errorHandler != null)
            {
                // Any partial decode result is discarded. Error subscribers always receive exactly
                // one element, the return code, and can switch on it.
                robExtractResult = new object[1] { enTorbetorCode };
                // The same sender details as the data event are passed, so an error can still be
                // traced to the machine, application and ticket that sent the frame.
                errorHandler(this, new CEventData(_CDataBufferIn.Commande, 
                                        new CMsgInfo(_CDataBufferIn.MachineID,
                                                        _CDataBufferIn.ApplicationID,
                                                        _CDataBufferIn.HasTimeStamp,
                                                        _CDataBufferIn.TimeStampValue,
                                                        _CDataBufferIn.Ticket),
                                                        robExtractResult));
            }
            // False is returned whenever the data event was not raised after the early check,
            // whether or not an error subscriber existed.
            return false;
        }//DataReceived
        #endregion
        #region Fonction panorama pour les messages sortant
        /// <summary>
        /// StartManagingLsm
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StartManagingLsm(uint _MachineID, byte _ApplicationID,
                                            LsmSerialNum _LsmSerialNum)
        {
            // Pattern shared by every sender below: build the slot array, Encode it, and queue the
            // bytes only on OK, otherwise returning Encode's code. Anything thrown inside the try
            // becomes NOT_OK, so this method does not let exceptions escape.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The payload must stay a single LsmSerialNum, because the start/stop case in
                // DataReceived decodes nothing else.
                MakeFrame_CMD_START_MANAGING_LSM_V1(out arParam, _LsmSerialNum);

                // Encode turns the slot array into the byte frame. Nothing is queued if it reports
                // anything other than OK.
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // The machine and application ids address the frame to one receiver.
                    // BroadcastStartManagingLsm builds the buffer from the bytes alone instead.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                // Encode's own code is returned unchanged, so callers can tell a framing failure
                // from an exception.
                return enTorbetorCode;
            }
            catch (Exception)
            {
                // Exceptions from framing, encoding or queueing are all reported as the same
                // NOT_OK code, and the exception itself is dropped.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//StartManagingLsm
        /// <summary>
        /// BroadcastStartManagingLsm
        /// </summary>
        /// <param name="_LsmSerialNum"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastStartManagingLsm(LsmSerialNum _LsmSerialNum)
        {
            // Identical to StartManagingLsm except that the queued CDataBufferOut is built from
            // the bytes alone, with no machine or application id.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same frame builder as the addressed variant, so receivers cannot tell from
                // the payload which sender produced it.
                MakeFrame_CMD_START_MANAGING_LSM_V1(out arParam,
                                                                _LsmSerialNum);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // The byte-only constructor is the one difference from StartManagingLsm.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastStartManagingLsm
        /// <summary>
        /// MakeFrame_CMD_START_MANAGING_LSM_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_LsmSerialNum"></param>
        private void MakeFrame_CMD_START_MANAGING_LSM_V1(out object[] _rParam,
                                        LsmSerialNum _LsmSerialNum)
        {
            // Three slots: family byte, command byte and the serial number.
            _rParam = new object[3];
            // Every MakeFrame method in this class writes FAMILLE_NUM in slot 0 and its own
            // command constant in slot 1.
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_START_MANAGING_LSM_V1;
            // The LsmSerialNum is stored as given; it is not copied or checked here.
            _rParam[2] = _LsmSerialNum;
        }//MakeFrame_CMD_START_MANAGING_LSM_V1

        /// <summary>
        /// StopManagingLsm
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode StopManagingLsm(uint _MachineID, byte _ApplicationID,
                                            LsmSerialNum _LsmSerialNum)
        {
            // Mirrors StartManagingLsm; only the command byte in the frame differs.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The stop frame is built by its own method, but its layout is identical to the
                // start frame.
                MakeFrame_CMD_STOP_MANAGING_LSM_V1(out arParam,
                                                                _LsmSerialNum);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed send: only the given machine and application receive this stop
                    // notice.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                // A non-OK Encode result leaves the queue untouched.
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//StopManagingLsm
        /// <summary>
        /// BroadcastStopManagingLsm
        /// </summary>
        /// <param name="_LsmSerialNum"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastStopManagingLsm(LsmSerialNum _LsmSerialNum)
        {
            // Byte-only counterpart of StopManagingLsm.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same builder as StopManagingLsm, so both variants put identical bytes on the
                // wire.
                MakeFrame_CMD_STOP_MANAGING_LSM_V1(out arParam,
                                                                _LsmSerialNum);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Built without machine or application id, like the other Broadcast senders
                    // that take no address.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastStopManagingLsm
        /// <summary>
        /// MakeFrame_CMD_STOP_MANAGING_LSM_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_LsmSerialNum"></param>
        private void MakeFrame_CMD_STOP_MANAGING_LSM_V1(out object[] _rParam,
                                        LsmSerialNum _LsmSerialNum)
        {
            // Same three-slot layout as the start frame, so both decode through one DataReceived
            // case.
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;
            // Only this constant distinguishes the stop frame from the start frame.
            _rParam[1] = CMD_STOP_MANAGING_LSM_V1;
            _rParam[2] = _LsmSerialNum;
        }//MakeFrame_CMD_STOP_MANAGING_LSM_V1

        /// <summary>
        /// AssetItemCreated
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_UserID"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemCreated(uint _MachineID, byte _ApplicationID,
                                            int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                            IDLSMEx _AssetItemInfos,
                                            int _UserID, int _AssetID)
        {
            // Follows the common send pattern, with a database lookup of the item's operation
            // origin added before framing.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;
            // These are initial values only. GetAssetItemInformation assigns both through its out
            // parameters before they are used.
            CIPRemoteConstants.OperationAskedFrom enOperationType = CIPRemoteConstants.OperationAskedFrom.UNSPECIFIED;
            // Sent in slot 8 of the frame as the source clip item id.
            int iSourceClipItemId = -1;

            try
            {
                // Looks up how the item's operation was requested and its source clip item id,
                // both of which go into the frame. An exception here aborts the send with NOT_OK
                // before anything is queued.
                AssetItem.GetAssetItemInformation(_AssetItemID, out enOperationType, out iSourceClipItemId);
                // Only the clip id is filled in for this addressed send. BroadcastAssetItemCreated
                // fills the summary from a database query instead, so receivers of this variant
                // get no other summary fields from this method.
                CClipSummaryTrsfrt pCClipInfo = new CClipSummaryTrsfrt();
                pCClipInfo.IPClipID.Value = _AssetItemID;
                // Passes eight payload values; their order must stay in step with the eight-field
                // CREATED case in DataReceived.
                MakeFrame_CMD_ASSETITEM_CREATED_V1(out arParam, _AssetItemID, _IPNumOpDB,
                                                                _AssetItemInfos, _UserID, _AssetID, enOperationType, iSourceClipItemId, pCClipInfo);

                // Encoding happens after the lookup, so a failed lookup never produces a
                // half-built frame.
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to the given machine and application only.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                // Encode's non-OK code is passed through unchanged.
                return enTorbetorCode;
            }
            catch (Exception)
            {
                // Both lookup and encoding failures end here as NOT_OK.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemCreated
        /// <summary>
        /// BroadcastAssetItemCreated
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_UserID"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemCreated(int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                            IDLSMEx _AssetItemInfos,
                                            int _UserID, int _AssetID)
        {
            // Unlike AssetItemCreated, this sender reads the item, asset and media rows itself to
            // fill a full clip summary before broadcasting.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;
            // Remains UNSPECIFIED when the query fails or finds no row.
            CIPRemoteConstants.OperationAskedFrom enOperationType = CIPRemoteConstants.OperationAskedFrom.UNSPECIFIED;

            // The database connection is owned by this method and released in the finally block,
            // even when a later step throws.
            CIpRemoteDb.CIpRemoteDb pCIpRemoteDb = null;
            // Set to null after the in-try close, so the finally block knows whether it still has
            // to close it.
            System.Data.SqlClient.SqlDataReader pSqlDataReaderResult = null;
            string sRequest = "";
            // Stays -1 when the query finds no row or the MediaItem.SourceItemID column is NULL.
            int iSourceClipItemId = -1;
            /* construction la requete */
            CClipSummaryTrsfrt pCClipInfo = new CClipSummaryTrsfrt();
            // The clip id is set before the query, so the frame still identifies the item if the
            // select fails or returns no row.
            pCClipInfo.IPClipID.Value = _AssetItemID;
            /* acces BD */
            try
            {
                // The name and the number 6 are passed to the CIpRemoteDb constructor as they
                // stand. Destroy must be called on the instance, and the finally block does so.
                pCIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("BroadcastAssetItemCreated", 6);

                // Joins AssetItem to its Asset and MediaItem rows and filters by the item id bound
                // to @1. The GetXxx calls below index by this column order, so any change to the
                // select list must renumber them.
                sRequest = "SELECT AssetItem.OperationAskedFrom,AssetItem.Name,AssetItem.SourceLouthID,AssetItem.Name, AssetItem.DisplayLsmKey, AssetItem.LsmID,AssetItem.Camera, AssetItem.LsmSerialNum, AssetItem.VideoFormat,AssetItem.VarID, AssetItem.ClipLouthID, Asset.VirtualDisplayLsmKey,Asset.VirtualLsmID,  Asset.VirtualCamera,  Asset.VirtualLsmSerialNum, MediaItem.SourceItemID  FROM AssetItem, Asset, MediaItem WHERE AssetItem.MediaItemID=MediaItem.ID AND AssetItem.AssetID=Asset.ID AND AssetItem.ID=@1";
                // If Select reports anything but OK, the frame is still built and sent, with
                // UNSPECIFIED operation, -1 source item and a summary holding only the clip id.
                if (pCIpRemoteDb.Select(ref pSqlDataReaderResult, sRequest, _AssetItemID) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only the first row is read. With no row, the values set before the query are
                    // sent.
                    if (pSqlDataReaderResult.Read() == true)
                    {
                        /* recupere le type d'operation */
                        enOperationType = (CIPRemoteConstants.OperationAskedFrom)pSqlDataReaderResult.GetByte(0);
                        // Column 0, OperationAskedFrom, is read without a null test, so a NULL
                        // there makes GetByte throw and the method returns NOT_OK without sending.
                        // Each later column is copied only when it is not NULL, leaving that
                        // summary field untouched otherwise.
                        if (!pSqlDataReaderResult.IsDBNull(1))
                            pCClipInfo.ClipName.Value = pSqlDataReaderResult.GetString(1);
                        // Column 2 is AssetItem.SourceLouthID, copied to SourceLouthID.
                        if (!pSqlDataReaderResult.IsDBNull(2))
                            pCClipInfo.SourceLouthID.Value = pSqlDataReaderResult.GetString(2);
                        // Column 3 selects AssetItem.Name again, so SourceName receives the same
                        // text as ClipName.
                        if (!pSqlDataReaderResult.IsDBNull(3))
                            pCClipInfo.SourceName.Value = pSqlDataReaderResult.GetString(3);
                        // The casts on the string columns change nothing; GetString already
                        // returns a string.
                        if (!pSqlDataReaderResult.IsDBNull(4))
                            pCClipInfo.DisplayLsmKey.Value = (string)pSqlDataReaderResult.GetString(4);

                        // LsmID and VirtualLsmID are read as 16-bit integers and the serial
                        // numbers as 32-bit ones. These getters do not convert, so the column
                        // types must match these calls or the read throws.
                        if (!pSqlDataReaderResult.IsDBNull(5))
                            pCClipInfo.LsmID.Value = (Int16)pSqlDataReaderResult.GetInt16(5);
                        if (!pSqlDataReaderResult.IsDBNull(6))
                            pCClipInfo.Camera.Value = (string)pSqlDataReaderResult.GetString(6);
                        if (!pSqlDataReaderResult.IsDBNull(7))
                            pCClipInfo.LsmSerialNum.Value = (Int32)pSqlDataReaderResult.GetInt32(7);
                        // VideoFormat is read as a single byte, the type the summary field stores.
                        if (!pSqlDataReaderResult.IsDBNull(8))
                            pCClipInfo.VideoFormat.Value = (byte)pSqlDataReaderResult.GetByte(8);
                        if (!pSqlDataReaderResult.IsDBNull(9))
                            pCClipInfo.VarID.Value = (string)pSqlDataReaderResult.GetString(9);
                        // Column 10 is AssetItem.ClipLouthID, stored in the summary's LouthID
                        // field.
                        if (!pSqlDataReaderResult.IsDBNull(10))
                            pCClipInfo.LouthID.Value = (string)pSqlDataReaderResult.GetString(10);
                        // Columns 11 to 14 come from the Asset row and fill the Virtual* fields of
                        // the summary, alongside the AssetItem values read above.
                        if (!pSqlDataReaderResult.IsDBNull(11))
                            pCClipInfo.VirtualDisplayLsmKey.Value = (string)pSqlDataReaderResult.GetString(11);
                        if (!pSqlDataReaderResult.IsDBNull(12))
                            pCClipInfo.VirtualLsmID.Value = (Int16)pSqlDataReaderResult.GetInt16(12);
                        if (!pSqlDataReaderResult.IsDBNull(13))
                            pCClipInfo.VirtualCamera.Value = (string)pSqlDataReaderResult.GetString(13);
                        if (!pSqlDataReaderResult.IsDBNull(14))
                            pCClipInfo.VirtualLsmSerialNum.Value = (Int32)pSqlDataReaderResult.GetInt32(14);

                        // Column 15 is MediaItem.SourceItemID, which becomes the source clip item
                        // id sent in slot 8.
                        if(!pSqlDataReaderResult.IsDBNull(15))
                            iSourceClipItemId = (int)pSqlDataReaderResult.GetInt32(15);
                    }
                    // Closing here, before encoding, frees the reader as soon as the values are
                    // copied. Nulling the variable stops the finally block from closing it a
                    // second time.
                    pSqlDataReaderResult.Close();
                    pSqlDataReaderResult = null;
                }
                // Same framing as AssetItemCreated, so receivers decode both variants with one
                // case; only the summary contents and the addressing differ.
                MakeFrame_CMD_ASSETITEM_CREATED_V1(out arParam, _AssetItemID, _IPNumOpDB,
                                                                _AssetItemInfos, _UserID, _AssetID, enOperationType, iSourceClipItemId, pCClipInfo);
                // Encoding happens after the reader is closed but while the connection still
                // exists; the connection is destroyed only in finally.
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer, with no machine or application id.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                // Any exception, including a NULL in column 0, is reported as NOT_OK. The finally
                // block still releases the database objects.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
            finally
            {
                // Cleanup failures are swallowed, so they cannot replace the code already being
                // returned from the try or catch block.
                try
                {
                    /* libere le select */
                    if (pSqlDataReaderResult != null)
                    {
                        // Runs only when an exception left the reader open before the close inside
                        // the try.
                        pSqlDataReaderResult.Close();
                        pSqlDataReaderResult = null;
                    }
                    if (pCIpRemoteDb != null)
                    {
                        // Destroy releases the connection created at the start. It runs on every
                        // path that got past that construction.
                        pCIpRemoteDb.Destroy();
                        pCIpRemoteDb = null;
                    }
                }
                catch (Exception) { }
            }
        }//BroadcastAssetItemCreated
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_CREATED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_UserID"></param>
        /// <param name="_AssetID"></param>
        private void MakeFrame_CMD_ASSETITEM_CREATED_V1(out object[] _rParam, int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                                            IDLSMEx _AssetItemInfos, int _UserID, int _AssetID, 
                                                            CIPRemoteConstants.OperationAskedFrom _OperationAskedFrom, 
                                                            int _ClipSourceItemID, CClipSummaryTrsfrt _CClipSummaryTrsfrt)
        {
            // Ten slots: family, command and eight payload values, in the order the CREATED case
            // in DataReceived decodes them.
            _rParam = new object[10];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_CREATED_V1;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _IPNumOpDB;
            // The caller's IDLSMEx object is stored by reference and encoded as it is at Encode
            // time.
            _rParam[4] = _AssetItemInfos;
            _rParam[5] = _UserID;
            _rParam[6] = _AssetID;
            // The enum is narrowed to a byte because the receiver decodes this slot as AVSP_byte.
            _rParam[7] = (byte)_OperationAskedFrom;
            // In BroadcastAssetItemCreated, -1 here means the query supplied no SourceItemID.
            _rParam[8] = _ClipSourceItemID;
            // The clip summary is always present in slot 9, even when only its IPClipID was set.
            _rParam[9] = _CClipSummaryTrsfrt;
        }//MakeFrame_CMD_ASSETITEM_CREATED_V1
        
        /// <summary>
        /// AssetItemCreationFailure
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_AssetItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemCreationFailure(uint _MachineID, byte _ApplicationID, 
                                            IpNumOpDB _IPNumOpDB, ushort _ErrCode, int _AssetItemID)
        {
            // Failure notice sent to one machine and application; there is no database access in
            // this path.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The failure frame carries the operation number, the error code and the item id,
                // matching the four-command failure case in DataReceived.
                MakeFrame_CMD_ASSETITEM_CREATION_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode,
                                                            _AssetItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed send: the requester alone is told about the failure.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                // Exceptions are reported as NOT_OK, like every other sender here.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemCreationFailure
        /// <summary>
        /// BroadcastAssetItemCreationFailure
        /// </summary>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_AssetItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemCreationFailure(IpNumOpDB _IPNumOpDB, ushort _ErrCode,
                                                                    int _AssetItemID)
        {
            // Byte-only counterpart of AssetItemCreationFailure; the frame is identical.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same builder, so an addressed and a broadcast failure produce the same
                // payload.
                MakeFrame_CMD_ASSETITEM_CREATION_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode,
                                                            _AssetItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued without a machine or application id.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemCreationFailure
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_CREATION_FAILURE_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_AssetItemID"></param>
        private void MakeFrame_CMD_ASSETITEM_CREATION_FAILURE_V1(out object[] _rParam, IpNumOpDB _IPNumOpDB, ushort _ErrCode,
                                                                    int _AssetItemID)
        {
            // Five slots. _ErrCode stays a ushort, so it matches the AVSP_UInt16 decode on the
            // receiving side.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_CREATION_FAILURE_V1;
            _rParam[2] = _IPNumOpDB;
            // The error code is passed through as given; no mapping from TorvoLin codes is done
            // here.
            _rParam[3] = _ErrCode;
            _rParam[4] = _AssetItemID;
        }//MakeFrame_CMD_ASSETITEM_CREATION_FAILURE_V1
        
        /// <summary>
        /// AssetItemUpdated
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemUpdated(uint _MachineID, byte _ApplicationID, int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                            IDLSMEx _AssetItemInfos, int _AssetID)
        {
            // Addressed update notice. Like AssetItemCreated, it looks up the item's operation
            // origin before framing.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;
            // Initial value only; GetAssetItemInformation assigns it.
            CIPRemoteConstants.OperationAskedFrom enOperationType = CIPRemoteConstants.OperationAskedFrom.UNSPECIFIED;
            int iSourceClipItemId = -1;
            try
            {
                // Fetched per call, so the frame reflects the item's stored operation origin at
                // the moment of sending.
                AssetItem.GetAssetItemInformation(_AssetItemID, out enOperationType, out iSourceClipItemId);
                
                // Six payload values: item id, IpNumOpDB, infos, asset id, operation origin and
                // source clip item id.
                MakeFrame_CMD_ASSETITEM_UPDATED_V1(out arParam, _AssetItemID, _IPNumOpDB,
                                                                _AssetItemInfos, _AssetID, enOperationType, iSourceClipItemId);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to the requesting machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                // A lookup exception aborts the send and returns NOT_OK.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemUpdated
        /// <summary>
        /// BroadcastAssetItemUpdated
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemUpdated(int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                            IDLSMEx _AssetItemInfos, int _AssetID)
        {
            // Broadcast counterpart of AssetItemUpdated. It performs the same lookup but does no
            // database query of its own, unlike BroadcastAssetItemCreated.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;
            CIPRemoteConstants.OperationAskedFrom enOperationType = CIPRemoteConstants.OperationAskedFrom.UNSPECIFIED;
            int iSourceClipItemId = -1;
            try
            {
                // The same lookup as the addressed variant, so both carry the same origin and
                // source item id for a given item.
                AssetItem.GetAssetItemInformation(_AssetItemID, out enOperationType, out iSourceClipItemId);

                // The frame is identical to the one AssetItemUpdated builds.
                MakeFrame_CMD_ASSETITEM_UPDATED_V1(out arParam, _AssetItemID, _IPNumOpDB,
                                                                _AssetItemInfos, _AssetID, enOperationType, iSourceClipItemId);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer for the broadcast.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemUpdated
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_UPDATED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        private void MakeFrame_CMD_ASSETITEM_UPDATED_V1(out object[] _rParam, int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                                            IDLSMEx _AssetItemInfos, int _AssetID,
                                                            CIPRemoteConstants.OperationAskedFrom _OperationAskedFrom, int _ClipSourceItemID)
        {
            // Eight slots. Unlike the CREATED frame there is no user id and no clip summary.
            _rParam = new object[8];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_UPDATED_V1;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _AssetItemInfos;
            _rParam[5] = _AssetID;
            // Narrowed to a byte to match the AVSP_byte decode.
            _rParam[6] = (byte)_OperationAskedFrom;
            // The source clip item id is sent as a plain Int32 and decoded as such.
            _rParam[7] = _ClipSourceItemID;
        }//MakeFrame_CMD_ASSETITEM_UPDATED_V1

        /// <summary>
        /// CMD_ASSETITEM_MODIFY_TCIN_V1
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemModifyTCIn(uint _MachineID, byte _ApplicationID, int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                            IDLSMEx _AssetItemInfos, int _AssetID)
        {
            // Addressed time-code-in change notice. Its frame differs from the update notice only
            // in the command byte.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;
            CIPRemoteConstants.OperationAskedFrom enOperationType = CIPRemoteConstants.OperationAskedFrom.UNSPECIFIED;
            int iSourceClipItemId = -1;
            try
            {
                // The same origin lookup as the update senders, so the receiving case can treat
                // both alike.
                AssetItem.GetAssetItemInformation(_AssetItemID, out enOperationType, out iSourceClipItemId);

                // Uses its own builder, but the layout equals MakeFrame_CMD_ASSETITEM_UPDATED_V1.
                MakeFrame_CMD_ASSETITEM_MODIFY_TCIN_V1(out arParam, _AssetItemID, _IPNumOpDB,
                                                                _AssetItemInfos, _AssetID, enOperationType, iSourceClipItemId);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemModifyTCIn
        /// <summary>
        /// BroadcastAssetItemModifyTCIn
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemModifyTCIn(int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                            IDLSMEx _AssetItemInfos, int _AssetID)
        {
            // Broadcast form of AssetItemModifyTCIn.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;
            CIPRemoteConstants.OperationAskedFrom enOperationType = CIPRemoteConstants.OperationAskedFrom.UNSPECIFIED;
            int iSourceClipItemId = -1;
            try
            {
                // Looks up the operation origin and source item id for the given item before
                // framing.
                AssetItem.GetAssetItemInformation(_AssetItemID, out enOperationType, out iSourceClipItemId);

                MakeFrame_CMD_ASSETITEM_MODIFY_TCIN_V1(out arParam, _AssetItemID, _IPNumOpDB,
                                                                _AssetItemInfos, _AssetID, enOperationType, iSourceClipItemId);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued without an address.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemModifyTCIn
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_MODIFY_TCIN_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        private void MakeFrame_CMD_ASSETITEM_MODIFY_TCIN_V1(out object[] _rParam, int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                                            IDLSMEx _AssetItemInfos, int _AssetID,
                                                            CIPRemoteConstants.OperationAskedFrom _OperationAskedFrom, int _ClipSourceItemID)
        {
            // Same eight-slot layout as the UPDATED frame; only slot 1 differs, which is why
            // DataReceived groups the two commands.
            _rParam = new object[8];
            _rParam[0] = FAMILLE_NUM;
            // The one slot that distinguishes this frame from an update.
            _rParam[1] = CMD_ASSETITEM_MODIFY_TCIN_V1;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _AssetItemInfos;
            _rParam[5] = _AssetID;
            _rParam[6] = (byte)_OperationAskedFrom;
            _rParam[7] = _ClipSourceItemID;
        }//MakeFrame_CMD_ASSETITEM_MODIFY_TCIN_V1

        /// <summary>
        /// AssetItemUpdateFailure
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_assetItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemUpdateFailure(uint _MachineID, byte _ApplicationID, 
                                            IpNumOpDB _IPNumOpDB, ushort _ErrCode, int _assetItemID)
        {
            // Addressed update-failure notice; no lookup is done.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Operation number, error code and item id, in the order the single-item failure
                // case decodes them.
                MakeFrame_CMD_ASSETITEM_UPDATED_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode,
                                                            _assetItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemUpdateFailure
        /// <summary>
        /// BroadcastAssetItemUpdateFailure
        /// </summary>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_assetItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemUpdateFailure(IpNumOpDB _IPNumOpDB, ushort _ErrCode,
                                                                    int _assetItemID)
        {
            // Broadcast counterpart of AssetItemUpdateFailure.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same builder and payload as the addressed variant.
                MakeFrame_CMD_ASSETITEM_UPDATED_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode,
                                                            _assetItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemUpdateFailure
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_UPDATED_FAILURE_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_assetItemID"></param>
        private void MakeFrame_CMD_ASSETITEM_UPDATED_FAILURE_V1(out object[] _rParam, IpNumOpDB _IPNumOpDB, ushort _ErrCode,
                                                                    int _assetItemID)
        {
            // Five slots, with the same layout as the creation, move and deletion failure frames.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_UPDATED_FAILURE_V1;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
            _rParam[4] = _assetItemID;
        }//MakeFrame_CMD_ASSETITEM_UPDATED_FAILURE_V1
        
        /// <summary>
        /// AssetItemMoved
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemMoved(uint _MachineID, byte _ApplicationID, int _AssetItemID,
                                                                IpNumOpDB _IPNumOpDB, int _AssetID)
        {
            // Addressed move notice carrying only ids, with no item details.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Item id, IpNumOpDB and asset id: the three fields DataReceived decodes for moved
                // and reserved frames.
                MakeFrame_CMD_ASSETITEM_MOVED_V1(out arParam, _AssetItemID, _IPNumOpDB, _AssetID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed send.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemMoved
        /// <summary>
        /// BroadcastAssetItemMoved
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemMoved(int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                                                    int _AssetID)
        {
            // Broadcast counterpart of AssetItemMoved.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same three-field frame as the addressed variant.
                MakeFrame_CMD_ASSETITEM_MOVED_V1(out arParam, _AssetItemID, _IPNumOpDB, _AssetID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemMoved
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_MOVED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetID"></param>
        private void MakeFrame_CMD_ASSETITEM_MOVED_V1(out object[] _rParam, int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                                                int _AssetID)
        {
            // Five slots, no IDLSMEx, the same layout as the RESERVED frame.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_MOVED_V1;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _AssetID;
        }//MakeFrame_CMD_ASSETITEM_MOVED_V1
        
        /// <summary>
        /// AssetItemMoveFailure
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_AssetItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemMoveFailure(uint _MachineID, byte _ApplicationID, 
                                                IpNumOpDB _IPNumOpDB, ushort _ErrCode, int _AssetItemID)
        {
            // Addressed move-failure notice.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;
            
            try
            {
                // Operation number, error code and item id, decoded by the shared single-item
                // failure case.
                MakeFrame_CMD_ASSETITEM_MOVED_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode,
                                                            _AssetItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemMoveFailure
        /// <summary>
        /// BroadcastAssetItemMoveFailure
        /// </summary>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_AssetItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemMoveFailure(IpNumOpDB _IPNumOpDB, ushort _ErrCode, int _AssetItemID)
        {
            // Broadcast counterpart of AssetItemMoveFailure.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same payload as the addressed variant.
                MakeFrame_CMD_ASSETITEM_MOVED_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode,
                                                            _AssetItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemMoveFailure
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_MOVED_FAILURE_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_AssetItemID"></param>
        private void MakeFrame_CMD_ASSETITEM_MOVED_FAILURE_V1(out object[] _rParam, IpNumOpDB _IPNumOpDB, ushort _ErrCode,
                                                                int _AssetItemID)
        {
            // Five slots: family, command, IpNumOpDB, ushort error code, item id.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_MOVED_FAILURE_V1;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
            _rParam[4] = _AssetItemID;
        }//MakeFrame_CMD_ASSETITEM_MOVED_FAILURE_V1
        
        /// <summary>
        /// AssetItemDeleted
        /// </summary>
        /// <param name="_machineID"></param>
        /// <param name="_applicationID"></param>
        /// <param name="_assetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_userID"></param>
        /// <param name="_assetID"></param>
        /// <param name="_assetItemGuid"></param>
        /// <param name="_assetGuid"></param>
        /// <param name="_Clip"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemDeleted(uint _machineID, byte _applicationID, int _assetItemID, 
                                                IpNumOpDB _IPNumOpDB, int _userID, int _assetID, System.Guid _assetItemGuid,
                                                System.Guid _assetGuid, Clip _Clip)
        {
            // Addressed deletion notice; it carries the Clip and both Guids, since the item itself
            // is gone.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The Clip's coding style is set on the caller's object before framing, so the
                // change remains after the method returns. A null _Clip throws here and the method
                // returns NOT_OK.
                _Clip.CodageStyle = IpdDataObject.CodageStyle.CODAGE_ASCII;
                // Seven payload values, in the order the DELETED case in DataReceived decodes
                // them.
                MakeFrame_CMD_ASSETITEM_DELETED_V1(out arParam, _assetItemID, _IPNumOpDB,
                                                        _userID, _assetID, _assetItemGuid,
                                                        _assetGuid, _Clip);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if(enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_machineID, _applicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                // Any exception, including a null Clip, is reported as NOT_OK.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemDeleted
        /// <summary>
        /// BroadCastAssetItemDeleted
        /// </summary>
        /// <param name="_assetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_userID"></param>
        /// <param name="_assetID"></param>
        /// <param name="_assetItemGuid"></param>
        /// <param name="_assetGuid"></param>
        /// <param name="_Clip"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastAssetItemDeleted(int _assetItemID, IpNumOpDB _IPNumOpDB, int _userID,
                                                int _assetID, System.Guid _assetItemGuid, System.Guid _assetGuid,
                                                Clip _Clip)
        {
            // Broadcast counterpart of AssetItemDeleted, with the same Clip handling.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Sets the same coding style on the caller's Clip as the addressed variant, so
                // both variants encode the Clip alike.
                _Clip.CodageStyle = IpdDataObject.CodageStyle.CODAGE_ASCII;
                // The same seven-value payload as the addressed send.
                MakeFrame_CMD_ASSETITEM_DELETED_V1(out arParam, _assetItemID, _IPNumOpDB,
                                                        _userID, _assetID, _assetItemGuid, 
                                                        _assetGuid, _Clip);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadCastAssetItemDeleted
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_DELETED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_assetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_userID"></param>
        /// <param name="_assetID"></param>
        /// <param name="_assetItemGuid"></param>
        /// <param name="_assetGuid"></param>
        /// <param name="_Clip"></param>
        private void MakeFrame_CMD_ASSETITEM_DELETED_V1(out object[] _rParam, int _assetItemID, IpNumOpDB _IPNumOpDB, int _userID, int _assetID,
                                                        System.Guid _assetItemGuid, System.Guid _assetGuid, Clip _Clip)
        {
            // Nine slots, the largest single-item frame apart from the created frame. The two Guid
            // slots follow the integer ids.
            _rParam = new object[9];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_DELETED_V1;
            _rParam[2] = _assetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _userID;
            _rParam[5] = _assetID;
            _rParam[6] = _assetItemGuid;
            _rParam[7] = _assetGuid;
            // The Clip is stored by reference, so the coding style set by the caller just before
            // is what Encode sees.
            _rParam[8] = _Clip;
        }//MakeFrame_CMD_ASSETITEM_DELETED_V1

        /// <summary>
        /// AssetItemDeletionFailure
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_AssetItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemDeletionFailure(uint _MachineID, byte _ApplicationID,
                                                IpNumOpDB _IPNumOpDB, ushort _ErrCode, int _AssetItemID)
        {
            // Addressed deletion-failure notice.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Operation number, error code and item id.
                MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode,
                                                            _AssetItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemDeletionFailure
        /// <summary>
        /// BroadcastAssetItemDeletionFailure
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_AssetItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemDeletionFailure(uint _MachineID, byte _ApplicationID,
                                                IpNumOpDB _IPNumOpDB, ushort _ErrCode, int _AssetItemID)
        {
            // This variant takes a machine and application id and queues the frame addressed to
            // them, exactly like AssetItemDeletionFailure.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same builder as the addressed variant.
                MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode,
                                                            _AssetItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Built with machine and application ids, like the addressed variant.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemDeletionFailure
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <param name="_AssetItemID"></param>
        private void MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_V1(out object[] _rParam, IpNumOpDB _IPNumOpDB, ushort _ErrCode,
                                                                    int _AssetItemID)
        {
            // Five slots, the common single-item failure layout.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_DELETION_FAILURE_V1;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
            _rParam[4] = _AssetItemID;
        }//MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_V1
        
        /// <summary>
        /// AssetItemDeleteAll
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemDeleteAll(uint _MachineID, byte _ApplicationID,
                                                LsmSerialNum _LsmSerialNum, IpNumOpDB _IPNumOpDB)
        {
            // Addressed notice that every asset item under a serial number was deleted.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // One notification covers every item under the given LsmSerialNum, so no item id
                // is sent.
                MakeFrame_CMD_ALL_ASSETITEM_DELETED_V1(out arParam, _LsmSerialNum, _IPNumOpDB);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemDeleteAll
        /// <summary>
        /// BroadcastAssetItemDeleteAll
        /// </summary>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemDeleteAll(LsmSerialNum _LsmSerialNum,
                                                                    IpNumOpDB _IPNumOpDB)
        {
            // Broadcast form of AssetItemDeleteAll.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same two-field payload as the addressed variant.
                MakeFrame_CMD_ALL_ASSETITEM_DELETED_V1(out arParam, _LsmSerialNum, _IPNumOpDB);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemDeleteAll
        /// <summary>
        /// MakeFrame_CMD_ALL_ASSETITEM_DELETED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_IPNumOpDB"></param>
        private void MakeFrame_CMD_ALL_ASSETITEM_DELETED_V1(out object[] _rParam, LsmSerialNum _LsmSerialNum,
                                                            IpNumOpDB _IPNumOpDB)
        {
            // Four slots: family, command, serial number and IpNumOpDB.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_DELETED_ALL_V1;
            _rParam[2] = _LsmSerialNum;
            _rParam[3] = _IPNumOpDB;
        }//MakeFrame_CMD_ALL_ASSETITEM_DELETED_V1
        
        /// <summary>
        /// AssetItemDeleteAllFailure
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemDeleteAllFailure(uint _MachineID, byte _ApplicationID, IpNumOpDB _IPNumOpDB,
                                                                ushort _ErrCode)
        {
            // Addressed failure notice for a delete-all operation.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Only the operation number and error code; no serial number is repeated in the
                // failure.
                MakeFrame_CMD_ALL_ASSETITEM_DELETED_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed send.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemDeleteAllFailure
        /// <summary>
        /// BroadcastAssetItemDeleteAllFailure
        /// </summary>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemDeleteAllFailure(IpNumOpDB _IPNumOpDB,
                                                                ushort _ErrCode)
        {
            // Broadcast counterpart of AssetItemDeleteAllFailure.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same payload as the addressed variant.
                MakeFrame_CMD_ALL_ASSETITEM_DELETED_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemDeleteAllFailure
        /// <summary>
        /// MakeFrame_CMD_ALL_ASSETITEM_DELETED_FAILURE_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        private void MakeFrame_CMD_ALL_ASSETITEM_DELETED_FAILURE_V1(out object[] _rParam, IpNumOpDB _IPNumOpDB, ushort _ErrCode)
        {
            // Four slots. There is no item id, since the failure concerns the whole serial number.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_DELETED_ALL_FAILURE_V1;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
        }//MakeFrame_CMD_ALL_ASSETITEM_DELETED_FAILURE_V1
        
        /// <summary>
        /// AssetItemUpdateAll
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemUpdateAll(uint _MachineID, byte _ApplicationID,
                                                LsmSerialNum _LsmSerialNum, IpNumOpDB _IPNumOpDB)
        {
            // Addressed notice that every asset item under a serial number was updated.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The serial number and operation number only; receivers decode it in the case
                // shared with delete-all.
                MakeFrame_CMD_ALL_ASSETITEM_UPDATED_V1(out arParam, _LsmSerialNum, _IPNumOpDB);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed send.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemUpdateAll
        /// <summary>
        /// BroadcastAssetItemUpdateAll
        /// </summary>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemUpdateAll(LsmSerialNum _LsmSerialNum,
                                                                    IpNumOpDB _IPNumOpDB)
        {
            // Broadcast form of AssetItemUpdateAll.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same builder as the addressed variant.
                MakeFrame_CMD_ALL_ASSETITEM_UPDATED_V1(out arParam, _LsmSerialNum, _IPNumOpDB);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemUpdateAll
        /// <summary>
        /// MakeFrame_CMD_ALL_ASSETITEM_UPDATED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_IPNumOpDB"></param>
        private void MakeFrame_CMD_ALL_ASSETITEM_UPDATED_V1(out object[] _rParam, LsmSerialNum _LsmSerialNum,
                                                            IpNumOpDB _IPNumOpDB)
        {
            // Same four-slot layout as the delete-all frame; only the command differs.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_UPDATED_ALL_V1;
            _rParam[2] = _LsmSerialNum;
            _rParam[3] = _IPNumOpDB;
        }//MakeFrame_CMD_ALL_ASSETITEM_UPDATED_V1

        /// <summary>
        /// AssetItemUpdateAllFailure
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemUpdateAllFailure(uint _MachineID, byte _ApplicationID, IpNumOpDB _IPNumOpDB,
                                                                ushort _ErrCode)
        {
            // Addressed failure notice for an update-all operation.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Operation number and error code, decoded with the other payloads that carry no
                // item id.
                MakeFrame_CMD_ALL_ASSETITEM_UPDATED_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed send.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemUpdateAllFailure
        /// <summary>
        /// BroadcastAssetItemUpdateAllFailure
        /// </summary>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemUpdateAllFailure(IpNumOpDB _IPNumOpDB,
                                                                ushort _ErrCode)
        {
            // Broadcast counterpart of AssetItemUpdateAllFailure.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same payload as the addressed variant.
                MakeFrame_CMD_ALL_ASSETITEM_UPDATED_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemUpdateAllFailure
        /// <summary>
        /// MakeFrame_CMD_ALL_ASSETITEM_UPDATED_FAILURE_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        private void MakeFrame_CMD_ALL_ASSETITEM_UPDATED_FAILURE_V1(out object[] _rParam, IpNumOpDB _IPNumOpDB, ushort _ErrCode)
        {
            // Four slots: family, command, IpNumOpDB, error code.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_UPDATED_ALL_FAILURE_V1;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
        }//MakeFrame_CMD_ALL_ASSETITEM_UPDATED_FAILURE_V1
        
        /// <summary>
        /// AssetItemRefreshed
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemRefreshed(uint _MachineID, byte _ApplicationID,
                                                int _AssetItemID, IDLSMEx _AssetItemInfos, int _AssetID)
        {
            // Addressed refresh notice; no operation number or lookup is involved.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {

                // No IpNumOpDB is sent for a refresh, unlike the created and updated frames.
                MakeFrame_CMD_ASSETITEM_REFRESHED_V1(out arParam, _AssetItemID,
                                                    _AssetItemInfos, _AssetID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemRefreshed
        /// <summary>
        /// BroadCastAssetItemRefreshed
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastAssetItemRefreshed(int _AssetItemID, IDLSMEx _AssetItemInfos,
                                                        int _AssetID)
        {
            // Broadcast counterpart of AssetItemRefreshed.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {

                // The same three-field payload as the addressed variant.
                MakeFrame_CMD_ASSETITEM_REFRESHED_V1(out arParam, _AssetItemID,
                                                    _AssetItemInfos, _AssetID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadCastAssetItemRefreshed
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_REFRESHED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        private void MakeFrame_CMD_ASSETITEM_REFRESHED_V1(out object[] _rParam, int _AssetItemID,
                                            IDLSMEx _AssetItemInfos, int _AssetID)
        {
            // Five slots: family, command, item id, IDLSMEx infos, asset id; the same shape as the
            // thumbnail frame.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_REFRESHED_V1;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _AssetItemInfos;
            _rParam[4] = _AssetID;
        }//MakeFrame_CMD_ASSETITEM_REFRESHED_V1
        
        /// <summary>
        /// AssetItemReserved
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemReserved(uint _MachineID, byte _ApplicationID,
                                                int _AssetItemID, IpNumOpDB _IPNumOpDB, int _AssetID)
        {
            // Addressed reservation notice.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Item id, IpNumOpDB and asset id, decoded in the case shared with moved frames.
                MakeFrame_CMD_ASSETITEM_RESERVED_V1(out arParam, _AssetItemID, _IPNumOpDB, _AssetID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed send.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemReserved
        /// <summary>
        /// BroadcastAssetItemReserved
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemReserved(uint _MachineID, byte _ApplicationID,
                                                        int _AssetItemID, IpNumOpDB _IPNumOpDB, int _AssetID)
        {
            // Like AssetItemReserved, this variant takes a machine and application id and queues
            // the frame addressed to them.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same builder and payload as AssetItemReserved.
                MakeFrame_CMD_ASSETITEM_RESERVED_V1(out arParam, _AssetItemID, _IPNumOpDB, _AssetID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Built with machine and application ids, so this send is addressed too.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemReserved
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_RESERVED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_AssetID"></param>
        private void MakeFrame_CMD_ASSETITEM_RESERVED_V1(out object[] _rParam, int _AssetItemID, IpNumOpDB _IPNumOpDB,
                                                        int _AssetID)
        {
            // Five slots, the same layout as the moved frame.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_RESERVED_V1;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _AssetID;
        }//MakeFrame_CMD_ASSETITEM_RESERVED_V1
        
        /// <summary>
        /// AssetItemReservationFailure
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemReservationFailure(uint _MachineID, byte _ApplicationID,
                                                IpNumOpDB _IPNumOpDB, ushort _ErrCode)
        {
            // Addressed reservation-failure notice.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;
            
            try
            {
                // Carries no item id; only the IpNumOpDB and the error code identify the failed
                // request.
                MakeFrame_CMD_ASSETITEM_RESERVATION_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed send.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemReservationFailure
        /// <summary>
        /// BroadcastAssetItemReservationFailure
        /// </summary>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemReservationFailure(IpNumOpDB _IPNumOpDB,
                                                        ushort _ErrCode)
        {
            // Broadcast counterpart of AssetItemReservationFailure.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same two-field payload as the addressed variant.
                MakeFrame_CMD_ASSETITEM_RESERVATION_FAILURE_V1(out arParam, _IPNumOpDB, _ErrCode);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemReservationFailure
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_RESERVATION_FAILURE_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_IPNumOpDB"></param>
        /// <param name="_ErrCode"></param>
        private void MakeFrame_CMD_ASSETITEM_RESERVATION_FAILURE_V1(out object[] _rParam, IpNumOpDB _IPNumOpDB, ushort _ErrCode)
        {
            // Four slots, framed like the "all" failure notices and decoded in the same case.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_RESERVATION_FAILURE_V1;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
        }//MakeFrame_CMD_ASSETITEM_RESERVATION_FAILURE_V1
        
        /// <summary>
        /// ThumbnailDone
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ThumbnailDone(uint _MachineID, byte _ApplicationID,
                                                int _AssetItemID, IDLSMEx _AssetItemInfos, int _AssetID)
        {
            // Addressed notice that an item's thumbnail is ready.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Item id, IDLSMEx infos and asset id, decoded in the case shared with refreshed
                // frames.
                MakeFrame_CMD_THUMBNAILDONE_V1(out arParam, _AssetItemID, _AssetItemInfos, _AssetID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed send.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//ThumbnailDone
        /// <summary>
        /// BroadCastThumbnailDone
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastThumbnailDone(int _AssetItemID,
                                                            IDLSMEx _AssetItemInfos, int _AssetID)
        {
            // Broadcast counterpart of ThumbnailDone.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same payload as the addressed variant.
                MakeFrame_CMD_THUMBNAILDONE_V1(out arParam, _AssetItemID, _AssetItemInfos, _AssetID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadCastThumbnailDone
        /// <summary>
        /// MakeFrame_CMD_THUMBNAILDONE_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_AssetItemInfos"></param>
        /// <param name="_AssetID"></param>
        private void MakeFrame_CMD_THUMBNAILDONE_V1(out object[] _rParam, int _AssetItemID,
                                                        IDLSMEx _AssetItemInfos, int _AssetID)
        {
            // Five slots, the same shape as the refreshed frame with a different command.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_THUMBNAILDONE_V1;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _AssetItemInfos;
            _rParam[4] = _AssetID;
        }//MakeFrame_CMD_THUMBNAILDONE_V1
        
        /// <summary>
        /// RefreshGrid
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_IsAClipUpdated"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RefreshGrid(byte _MachineID, byte _ApplicationID,
                                            int _AssetItemID, int _LsmSerialNum, bool _IsAClipUpdated)
        {
            // The machine id arrives as a byte here, narrower than the uint the other addressed
            // senders take.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The serial number is a plain int here rather than an LsmSerialNum, followed by
                // the update flag.
                MakeFrame_CMD_REFRESHGRID_V1(out arParam, _AssetItemID, _LsmSerialNum, _IsAClipUpdated);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to the given machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//RefreshGrid
        /// <summary>
        /// BroadCastRefreshGrid
        /// </summary>
        /// <param name="_AssetItemID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_IsAClipUpdated"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastRefreshGrid(int _AssetItemID, int _LsmSerialNum,
                                                        bool _IsAClipUpdated)
        {
            // Broadcast counterpart of RefreshGrid.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same three-field payload as the addressed variant.
                MakeFrame_CMD_REFRESHGRID_V1(out arParam, _AssetItemID,
                                                    _LsmSerialNum, _IsAClipUpdated);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadCastRefreshGrid
        /// <summary>
        /// MakeFrame_CMD_REFRESHGRID_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_AssetItemID"></param>
        /// <param name="_LsmSerialNum"></param>
        /// <param name="_IsAClipUpdated"></param>
        private void MakeFrame_CMD_REFRESHGRID_V1(out object[] _rParam, int _AssetItemID, int _LsmSerialNum,
                                            bool _IsAClipUpdated)
        {
            // Five slots. The bool goes last, matching the AVSP_Boolean decode.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_REFRESHGRID_V1;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _LsmSerialNum;
            _rParam[4] = _IsAClipUpdated;
        }//MakeFrame_CMD_REFRESHGRID_V1

        /// <summary>
        /// CMD_COPYMOVE_UPDATED_V1
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastCopyMoveUpdated()
        {
            // Broadcast-only notice with no payload and no addressed variant.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The frame holds only family and command.
                MakeFrame_CMD_COPYMOVE_UPDATED_V1(out arParam);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer; there are no fields to encode beyond the two header slots.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastCopyMoveUpdated
        /// <summary>
        /// MakeFrame_CMD_COPYMOVE_UPDATED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        private void MakeFrame_CMD_COPYMOVE_UPDATED_V1(out object[] _rParam)
        {
            // Two slots only, which DataReceived decodes with an empty field list.
            _rParam = new object[2];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_COPYMOVE_UPDATED_V1;
        }//MakeFrame_CMD_COPYMOVE_UPDATED_V1

        /// <summary>
        /// CMD_SOURCEITEM_STATUS_CHANGED_V1
        /// </summary>
        /// <param name="_SourceID"></param>
        /// <param name="_SourceItemID"></param>
        /// <param name="_online"></param>
        /// <param name="_SourceItemWarning"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastSourceItemStatusChanged(int _SourceID, int _SourceItemID,
            CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SourceItemWarning _SourceItemWarning)
        {
            // Broadcast-only notice of a source item's online status and warning.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The enums are converted to their wire widths inside the builder, not here.
                MakeFrame_CMD_SOURCEITEM_STATUS_CHANGED_V1(out arParam, _SourceID, _SourceItemID, _online, _SourceItemWarning);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastSourceItemStatusChanged
        /// <summary>
        /// MakeFrame_CMD_SOURCEITEM_STATUS_CHANGED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_SourceID"></param>
        /// <param name="_SourceItemID"></param>
        /// <param name="_online"></param>
        /// <param name="_SourceItemWarning"></param>
        private void MakeFrame_CMD_SOURCEITEM_STATUS_CHANGED_V1(out object[] _rParam, int _SourceID, int _SourceItemID,
            CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SourceItemWarning _SourceItemWarning)
        {
            // Six slots: family, command, source id, source item id, online byte and warning
            // value.
            _rParam = new object[6];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_SOURCEITEM_STATUS_CHANGED_V1;
            _rParam[2] = _SourceID;
            _rParam[3] = _SourceItemID;
            // Casting through int and then to byte keeps only the low eight bits in an unchecked
            // context, so an enum value of 300 would be sent as 44.
            _rParam[4] = (byte)(int)_online;
            // The short cast keeps the low 16 bits; the receiver decodes this slot as AVSP_Int16.
            _rParam[5] = (short)(int)_SourceItemWarning;
        }//MakeFrame_CMD_SOURCEITEM_STATUS_CHANGED_V1

        /// <summary>
        /// CMD_SOURCEITEM_WARNING_CHANGED_V1
        /// </summary>
        /// <param name="_SourceID"></param>
        /// <param name="_SourceItemID"></param>
        /// <param name="_SourceItemWarning"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastSourceItemWarningChanged(int _SourceID, int _SourceItemID,
            CIPRemoteConstants.SourceItemWarning _SourceItemWarning)
        {
            // Broadcast-only notice of a source item warning change.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Source id, source item id and the warning.
                MakeFrame_CMD_SOURCEITEM_WARNING_CHANGED_V1(out arParam, _SourceID, _SourceItemID, _SourceItemWarning);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastSourceItemWarningChanged
        /// <summary>
        /// MakeFrame_CMD_SOURCEITEM_WARNING_CHANGED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_SourceID"></param>
        /// <param name="_SourceItemID"></param>
        /// <param name="_SourceItemWarning"></param>
        private void MakeFrame_CMD_SOURCEITEM_WARNING_CHANGED_V1(out object[] _rParam, int _SourceID, int _SourceItemID,
            CIPRemoteConstants.SourceItemWarning _SourceItemWarning)
        {
            // Five slots; the same as the status frame without the online byte.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_SOURCEITEM_WARNING_CHANGED_V1;
            _rParam[2] = _SourceID;
            _rParam[3] = _SourceItemID;
            // Narrowed through int to a 16-bit value, matching the AVSP_Int16 decode.
            _rParam[4] = (short)(int)_SourceItemWarning;
        }//MakeFrame_CMD_SOURCEITEM_WARNING_CHANGED_V1

        /// <summary>
        /// CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1
        /// </summary>
        /// <param name="_TargetJobProgressInfos"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastXMLUnitJobProgressUpdated(TargetJobProgressInfos _TargetJobProgressInfos)
        {
            // Broadcast-only progress notice for a target job.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The progress object is framed whole as the only payload slot.
                MakeFrame_CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1(out arParam, _TargetJobProgressInfos);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastXMLUnitJobProgressUpdated
        /// <summary>
        /// MakeFrame_CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_TargetJobProgressInfos"></param>
        private void MakeFrame_CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1(out object[] _rParam, TargetJobProgressInfos _TargetJobProgressInfos)
        {
            // Three slots: family, command and the TargetJobProgressInfos object, stored by
            // reference.
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1;
            _rParam[2] = _TargetJobProgressInfos;
        }//MakeFrame_CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1

        /// <summary>
        /// CMD_SOURCECONTROLER_UPDATE
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SourceControlerUpdate(uint _MachineID, byte _ApplicationID)
        {
            // Addressed source-controller update notice with no payload.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Only the two header slots are framed.
                MakeFrame_CMD_SOURCECONTROLER_UPDATE(out arParam);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//SourceControlerUpdate
        /// <summary>
        /// BroadcastSourceControlerUpdate
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastSourceControlerUpdate()
        {
            // Broadcast counterpart of SourceControlerUpdate.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same header-only frame as the addressed variant.
                MakeFrame_CMD_SOURCECONTROLER_UPDATE(out arParam);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastSourceControlerUpdate
        /// <summary>
        /// MakeFrame_CMD_SOURCECONTROLER_UPDATE
        /// </summary>
        /// <param name="_rParam"></param>
        private void MakeFrame_CMD_SOURCECONTROLER_UPDATE(out object[] _rParam)
        {
            // Two slots, decoded on arrival with an empty field list.
            _rParam = new object[2];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_SOURCECONTROLER_UPDATE;
        }//MakeFrame_CMD_SOURCECONTROLER_UPDATE

        /// <summary>
        /// CMD_SOURCEITEM_CREATED_V1
        /// </summary>
        /// <param name="_SourceID"></param>
        /// <param name="_SourceItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastSourceItemCreated(int _SourceID, int _SourceItemID)
        {
            // Broadcast-only notice that a source item was created.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Source id and source item id, decoded in the case shared with updated and
                // deleted source items.
                MakeFrame_CMD_SOURCEITEM_CREATED_V1(out arParam, _SourceID, _SourceItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastSourceItemCreated
        /// <summary>
        /// MakeFrame_CMD_SOURCEITEM_CREATED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_SourceID"></param>
        /// <param name="_SourceItemID"></param>
        private void MakeFrame_CMD_SOURCEITEM_CREATED_V1(out object[] _rParam, int _SourceID, int _SourceItemID)
        {
            // Four slots: family, command, source id, source item id.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_SOURCEITEM_CREATED_V1;
            _rParam[2] = _SourceID;
            _rParam[3] = _SourceItemID;
        }//MakeFrame_CMD_SOURCEITEM_CREATED_V1

        /// <summary>
        /// CMD_SOURCEITEM_UPDATED_V1
        /// </summary>
        /// <param name="_SourceID"></param>
        /// <param name="_SourceItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastSourceItemUpdated(int _SourceID, int _SourceItemID)
        {
            // Broadcast-only notice that a source item was updated.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same two ids as the created notice.
                MakeFrame_CMD_SOURCEITEM_UPDATED_V1(out arParam, _SourceID, _SourceItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastSourceItemUpdated
        /// <summary>
        /// MakeFrame_CMD_SOURCEITEM_UPDATED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_SourceID"></param>
        /// <param name="_SourceItemID"></param>
        private void MakeFrame_CMD_SOURCEITEM_UPDATED_V1(out object[] _rParam, int _SourceID, int _SourceItemID)
        {
            // Four slots; only the command differs from the created frame.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_SOURCEITEM_UPDATED_V1;
            _rParam[2] = _SourceID;
            _rParam[3] = _SourceItemID;
        }//MakeFrame_CMD_SOURCEITEM_UPDATED_V1

        /// <summary>
        /// CMD_SOURCEITEM_DELETED_V1
        /// </summary>
        /// <param name="_SourceID"></param>
        /// <param name="_SourceItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastSourceItemDeleted(int _SourceID, int _SourceItemID)
        {
            // Broadcast-only notice that a source item was deleted.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same two ids as the created and updated notices.
                MakeFrame_CMD_SOURCEITEM_DELETED_V1(out arParam, _SourceID, _SourceItemID);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastSourceItemDeleted
        /// <summary>
        /// MakeFrame_CMD_SOURCEITEM_DELETED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_SourceID"></param>
        /// <param name="_SourceItemID"></param>
        private void MakeFrame_CMD_SOURCEITEM_DELETED_V1(out object[] _rParam, int _SourceID, int _SourceItemID)
        {
            // Four slots, matching the created and updated frames.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_SOURCEITEM_DELETED_V1;
            _rParam[2] = _SourceID;
            _rParam[3] = _SourceItemID;
        }//MakeFrame_CMD_SOURCEITEM_DELETED_V1

        /// <summary>
        /// CMD_ASSET_UPDATED_V1
        /// </summary>
        /// <param name="_AssetID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetUpdated(int _AssetID)
        {
            // Broadcast-only notice that gathers per-item details for every asset item of an asset
            // before sending.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;
            // Filled by Asset.sGetAssetItemIDs with the ids of the asset's items.
            System.Collections.Generic.List<int> arAssetItemID = null;
            // A new list is built for each call, with one AssetUpdatedInfo per item id.
            AssetUpdatedInfoList rUpdatedList = null;
            AssetUpdatedInfo rUpdatedInfo = null;
            // Reused across loop passes; each GetAssetItemInformation call overwrites it.
            int iSourceClipItemId = -1;
            CIPRemoteConstants.OperationAskedFrom enOperationType = CIPRemoteConstants.OperationAskedFrom.UNSPECIFIED;

            try
            {
                // When the id lookup reports false, nothing is sent and NOT_OK is returned. When
                // it succeeds with an empty list, a frame with an empty AssetUpdatedInfoList is
                // still sent. A null list with true makes the foreach throw, which ends as NOT_OK.
                if (Asset.sGetAssetItemIDs(_AssetID, out arAssetItemID) == true)
                {
                    rUpdatedList = new AssetUpdatedInfoList();
                    // Each item costs one GetAssetItemInformation call. For an asset with 3 items,
                    // 3 lookups run and 3 entries are added in the order the ids came back.
                    foreach (int temp in arAssetItemID)
                    {
                        // The two out variables are overwritten on every pass, so each entry gets
                        // its own item's values rather than a previous item's.
                        IpdDataObject.AssetItem.GetAssetItemInformation(temp, out enOperationType, out iSourceClipItemId);

                        rUpdatedInfo = new AssetUpdatedInfo();
                        rUpdatedInfo.AssetItemID.Value = temp;
                        rUpdatedInfo.OperationAskedFrom.Value = enOperationType;
                        rUpdatedInfo.ClipSourceItemID.Value = iSourceClipItemId;
                        // Entries are appended, so the list order follows the id order returned by
                        // sGetAssetItemIDs.
                        rUpdatedList.AssetUpdatedInfos.Add(rUpdatedInfo);
                    }

                    // Frames the asset id together with the whole list as one payload object.
                    MakeFrame_CMD_ASSET_UPDATED_V1(out arParam, _AssetID, rUpdatedList);

                    enTorbetorCode = Encode(true, arParam, out robDataToSend);
                    if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Byte-only buffer.
                        m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                        return TorvoLinReturnCode.General.Default.OK;
                    }
                    return enTorbetorCode;
                }
                // Reached only when the id lookup returned false.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
            catch (Exception)
            {
                // An exception in any lookup aborts the whole notice; no partial list is sent.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetUpdated
        /// <summary>
        /// MakeFrame_CMD_ASSET_UPDATED_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_AssetID"></param>
        /// <param name="_AssetUpdatedInfos"></param>
        private void MakeFrame_CMD_ASSET_UPDATED_V1(out object[] _rParam, int _AssetID, AssetUpdatedInfoList _AssetUpdatedInfos)
        {
            // Four slots: family, command, asset id and the list.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSET_UPDATED_V1;
            _rParam[2] = _AssetID;
            _rParam[3] = _AssetUpdatedInfos;
        }//MakeFrame_CMD_ASSET_UPDATED_V1

        /// <summary>
        /// CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_InfoLoadedChannels"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemDeletionFailureLoadedOnChannel(uint _MachineID, byte _ApplicationID,
            InfoLoadedChannels _InfoLoadedChannels, uint _Ticket)
        {
            // Addressed notice that an item could not be deleted because it is loaded on a
            // channel.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The ticket is framed together with the channel info.
                MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1(out arParam, _InfoLoadedChannels, _Ticket);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemDeletionFailureLoadedOnChannel

        /// <summary>
        /// BroadcastAssetItemDeletionFailureLoadedOnChannel
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_InfoLoadedChannels"></param>
        /// <param name="_Ticket"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemDeletionFailureLoadedOnChannel(uint _MachineID, 
            byte _ApplicationID, IpdDataObject.InfoLoadedChannels _InfoLoadedChannels, uint _Ticket)
        {
            // This variant also takes a machine and application id and queues the frame addressed
            // to them.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same builder and payload as the addressed variant.
                MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1(out arParam, _InfoLoadedChannels, _Ticket);

                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Built with machine and application ids, so this send is addressed.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemDeletionFailureLoadedOnChannel

        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <param name="_InfoLoadedChannels"></param>
        /// <param name="_Ticket"></param>
        private void MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1(out object[] _rParam,
            InfoLoadedChannels _InfoLoadedChannels, uint _Ticket)
        {
            // Four slots: family, command, ticket and channel info.
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1;
            // The ticket is written before the channel info, although the parameters come in the
            // opposite order; the decode expects ticket first.
            _rParam[2] = _Ticket;
            _rParam[3] = _InfoLoadedChannels;
        }//MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1

        /// <summary>
        /// CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AssetItemCreatedFromShortRestore(uint _MachineID, byte _ApplicationID, 
            int _OldElemID, int _NewAssetItemID, CIPRemoteConstants.DragDropItemType _elemTypeSource)
        {
            // Addressed notice linking an old element id to the asset item created from a short
            // restore.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Old element id, new item id and the element type.
                MakeFrame_CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1(out arParam, _OldElemID, _NewAssetItemID, _elemTypeSource);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Addressed to one machine and application.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//AssetItemCreatedFromShortRestore

        /// <summary>
        /// BroadcastAssetItemCreatedFromShortRestore
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemCreatedFromShortRestore(int _OldElemID, int _NewAssetItemID,
            CIPRemoteConstants.DragDropItemType _elemTypeSource)
        {
            // Broadcast counterpart of AssetItemCreatedFromShortRestore.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same three-field payload as the addressed variant.
                MakeFrame_CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1(out arParam, _OldElemID, _NewAssetItemID, _elemTypeSource);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Byte-only buffer.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemCreatedFromShortRestore
        
        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <returns></returns>
        private void MakeFrame_CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1(out object[] _rParam, int _OldElemID, int _NewAssetItemID,
            CIPRemoteConstants.DragDropItemType _elemTypeSource)
        {
            // Five slots: family, command, old element id, new item id and the type byte.
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1;
            _rParam[2] = _OldElemID;
            _rParam[3] = _NewAssetItemID;
            // The DragDropItemType is narrowed to one byte, matching the AVSP_byte decode.
            _rParam[4] = (byte)_elemTypeSource;
        }//MakeFrame_CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1

        /// <summary>
        /// CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1
        /// </summary>
        /// <param name="_MachineID"></param>
        /// <param name="_ApplicationID"></param>
        /// <param name="_NewAssetItemID"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemShortRestoreStartProgress(uint _MachineID, byte _ApplicationID, 
            int _NewAssetItemID)
        {
            // This overload takes a machine and application id and queues the frame addressed to
            // them.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // Only the new asset item id is passed to the builder.
                MakeFrame_CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1(out arParam, _NewAssetItemID);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Built with machine and application ids.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(_MachineID, _ApplicationID,
                                                                    robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemShortRestoreStartProgress

        /// <summary>
        /// BroadcastAssetItemShortRestoreStartProgress
        /// </summary>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastAssetItemShortRestoreStartProgress(int _NewAssetItemID)
        {
            // Byte-only overload of the method above, with the same frame builder.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode enTorbetorCode = TorvoLinReturnCode.General.Default.OK;
            object[] arParam = null;
            byte[] robDataToSend = null;

            try
            {
                // The same builder as the addressed overload, so both produce identical bytes.
                MakeFrame_CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1(out arParam, _NewAssetItemID);
                enTorbetorCode = Encode(true, arParam, out robDataToSend);
                if (enTorbetorCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued without machine or application id.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(robDataToSend));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return enTorbetorCode;
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }//BroadcastAssetItemShortRestoreStartProgress

        /// <summary>
        /// MakeFrame_CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1
        /// </summary>
        /// <param name="_rParam"></param>
        /// <returns></returns>
        private void MakeFrame_CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1(out object[] _rParam, 
            int _NewAssetItemID)
        {
            _rParam = new object[5];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1;
            _rParam[3] = _NewAssetItemID;
        }//MakeFrame_CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1
        #endregion

        #region Variables locales
        /// <summary>
        /// A public static lock guarding subscription to both static events. It is one object for
        /// every instance, and because it is public, other code can lock on it too. As a static
        /// field initializer, it is set before the class's members first use it.
        /// </summary>
        public static object s_ObjectLock = new object();
        #endregion
    }//IpClientAssetItemNotify
}
