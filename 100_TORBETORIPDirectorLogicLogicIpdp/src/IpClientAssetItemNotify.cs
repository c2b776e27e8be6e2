/*
 * Encodes and decodes asset-item and source-item notification frames for the LogicIpdp layer. On
 * the outbound side, most public methods build an object array through a matching MakeFrame
 * method. In that array, slot 0 is the byte 144, slot 1 is the command number and the payload
 * follows. The inherited Encode turns the array into bytes, which go to the parent's EnqueueData
 * either addressed to one machine and application or unaddressed. On the inbound side,
 * DataReceived picks a field-descriptor list by the buffer's command byte, decodes the payload and
 * raises DataReceived or DataReceivedError on the shared IpClientAssetItemNotifyStatic object. The
 * only instance state is the parent reference used for queuing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Encode, Decode, the Ipdp_* field descriptors and ConvertSocketStaticType all come from
    /// IpdpEncoder. For most commands, the descriptor list that DataReceived passes to Decode
    /// names, slot for slot, the objects the matching MakeFrame method places after the two header
    /// bytes. A field added, removed or reordered on one side needs the same change on the other,
    /// or the frame is read with the wrong types.
    /// </summary>
    [Serializable]
    internal class IpClientAssetItemNotify : IpdpEncoder, ILogicIpClientAssetItemNotify
    {
        #region Command IDs

        /// <summary>
        /// These command numbers are compared with the incoming buffer's Commande in DataReceived.
        /// The MakeFrame methods write the same numbers into slot 1 as literal bytes instead of
        /// using these constants. If a constant is renumbered, the literal in its MakeFrame method
        /// must be changed too, or sent frames land in a different decoder case. No constant here
        /// takes the values 18 or 19.
        /// </summary>
        private const byte CMD_START_MANAGING_LSM = 1;
        private const byte CMD_STOP_MANAGING_LSM = 2;
        private const byte CMD_ASSETITEM_CREATED = 3;
        private const byte CMD_ASSETITEM_CREATION_FAILURE = 4;
        private const byte CMD_ASSETITEM_UPDATED = 5;
        private const byte CMD_ASSETITEM_UPDATED_FAILURE = 6;
        private const byte CMD_ASSETITEM_MOVED = 7;
        private const byte CMD_ASSETITEM_MOVE_FAILURE = 8;
        private const byte CMD_ASSETITEM_DELETED = 9;
        private const byte CMD_ASSETITEM_DELETION_FAILURE = 10;
        /// <summary>
        /// The "ALL" commands 11 to 14 concern bulk operations. Their frames carry no asset-item
        /// id: the success frames carry an LSM serial number instead, and the failure frames carry
        /// only IpNumOpDB and an error code.
        /// </summary>
        private const byte CMD_ALL_ASSETITEM_DELETED = 11;
        private const byte CMD_ALL_ASSETITEM_DELETE_FAILURE = 12;
        private const byte CMD_ALL_ASSETITEM_UPDATED = 13;
        private const byte CMD_ALL_ASSETITEM_UPDATE_FAILURE = 14;
        private const byte CMD_ASSETITEM_REFRESHED = 15;
        private const byte CMD_ASSETITEM_RESERVED = 16;
        private const byte CMD_ASSETITEM_RESERVATION_FAILURE = 17;
        /// <summary>
        /// This command has no payload at all. Its frame holds only the two header bytes, and its
        /// decoder case passes Decode no field descriptors.
        /// </summary>
        private const byte CMD_THUMBNAILDONE = 20;
        private const byte CMD_REFRESHGRID = 21;
        private const byte CMD_COPYMOVE_UPDATED = 22;
        private const byte CMD_SOURCEITEM_WARNING_CHANGED = 23;
        private const byte CMD_XMLUNIT_JOB_PROGRESS_UPDATED = 24;
        private const byte CMD_SOURCEITEM_STATUS_CHANGED = 25;
        private const byte CMD_SOURCECONTROLER_UPDATE = 26;
        private const byte CMD_SOURCEITEM_CREATED = 27;
        private const byte CMD_SOURCEITEM_UPDATED = 28;
        private const byte CMD_SOURCEITEM_DELETED = 29;
        private const byte CMD_ASSET_UPDATED = 30;
        /// <summary>
        /// Its payload starts with a ticket of its own. That ticket is separate from the ticket
        /// property of the incoming buffer, which DataReceived copies into the message info for
        /// every frame.
        /// </summary>
        private const byte CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL = 31;
        private const byte CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE = 32;
        private const byte CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS = 33;
        private const byte CMD_ASSETITEM_MODIFY_TC_IN = 34;
        private const byte CMD_LOUTHID_FROM_POOL_GOING_LOW = 35;
        private const byte CMD_ASSETITEM_LINKED = 36;
        private const byte CMD_ASSETITEM_LIGHT_MAKED_REAL = 37;
        private const byte CMD_ASSETID_CHANGED_FOR_ASSETITEM = 38;

        #endregion Command IDs

        #region Constructor

        /// <summary>
        /// This is the parent given to the constructor. Each send method passes its encoded bytes
        /// to this object's EnqueueData, and only when Encode returned OK. Nothing in this class
        /// reassigns the field after construction.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        /// <summary>
        /// The parent is handed to the IpdpEncoder base and also kept in m_LogicIpdp_Parent,
        /// because the send methods call EnqueueData on that field directly.
        /// </summary>
        public IpClientAssetItemNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #endregion Constructor

        #region DataReceived

        /// <summary>
        /// Decodes one inbound frame and forwards it to listeners. It returns true when nobody
        /// listens for DataReceived, in which case nothing is decoded and no error event is raised,
        /// or when decoding succeeded and DataReceived was raised. It returns false for an unknown
        /// command, a decode failure, or a DataReceived listener that disappeared between the two
        /// checks. In those false cases DataReceivedError is raised only if someone is subscribed
        /// to it.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // The result starts as OK with a null value. Only the default branch changes it
            // without calling Decode, by overwriting its code; each other branch replaces it with
            // the result of Decode.
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<object[]> lResultDecode = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] lParamValue = null;

            // Checking for listeners before the switch means a frame with no DataReceived
            // subscriber costs no decoding work. Error listeners are not told about such frames
            // either, even if the command would be unknown.
            if (!LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.IsSomeoneListeningDataReceived())
            {
                // If no one is listening, just return TRUE
                return true;
            }

            #region Analyze Decoding Parameter
            // Each case gives Decode the descriptors expected after the header, in wire order;
            // commands that share a layout share a case. The four leading arguments are the same
            // in every case here, and lParamValue receives the decoded values in the same order as
            // the descriptors.
            switch (_CDataBufferIn.Commande)
            {
                // Start and stop frames have the same layout: one LSM serial number, which the
                // start and stop MakeFrame methods place at index 2. Listeners tell the two apart
                // only by the command byte in the event data.
                case CMD_START_MANAGING_LSM:
                case CMD_STOP_MANAGING_LSM:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // The seven fields are asset-item id, IpNumOpDB, user id, asset id, asset-item
                // Guid, asset Guid and a clip read with the Clip_V2 descriptor. This is the order
                // MakeFrame_CMD_ASSETITEM_DELETED_V1 writes them, so the two Guids must stay in
                // this order on both sides.
                case CMD_ASSETITEM_DELETED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_IpNumOpDB, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Guid, IpdpEncoder.Ipdp_Guid, IpdpEncoder.Ipdp_Clip_V2);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // Moved and reserved frames both carry asset-item id, IpNumOpDB and asset id, the
                // three values their MakeFrame methods write after the header.
                case CMD_ASSETITEM_MOVED:
                case CMD_ASSETITEM_RESERVED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_IpNumOpDB, IpdpEncoder.Ipdp_Int32);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // Updated and TC-in frames share a six-field layout. The byte is the
                // OperationAskedFrom value and the final Int32 is the clip source item id, both
                // obtained through GetAssetItemInformation on the send side.
                case CMD_ASSETITEM_UPDATED:
                case CMD_ASSETITEM_MODIFY_TC_IN:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_IpNumOpDB, IpdpEncoder.Ipdp_IDLSMEx, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_Int32);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // The frame has one composite field, decoded by the TargetJobProgressInfos
                // descriptor and sent unchanged by MakeFrame_CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1.
                case CMD_XMLUNIT_JOB_PROGRESS_UPDATED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_TargetJobProgressInfos);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // This eight-field layout extends the updated layout in two ways. A user id comes
                // between the item infos and the asset id, and the clip summary object comes last,
                // after the byte and the clip source item id that the send side copied out of that
                // same summary.
                case CMD_ASSETITEM_CREATED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_IpNumOpDB, IpdpEncoder.Ipdp_IDLSMEx, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_CClipSummaryTrsfrt);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // Bulk delete and bulk update frames carry an LSM serial number followed by
                // IpNumOpDB. They have no per-item fields.
                case CMD_ALL_ASSETITEM_DELETED:
                case CMD_ALL_ASSETITEM_UPDATED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_LsmSerialNum, IpdpEncoder.Ipdp_IpNumOpDB);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // Bulk failure frames and the reservation failure frame carry only IpNumOpDB and a
                // UInt16 error code, so no item id reaches the listener for these commands.
                case CMD_ALL_ASSETITEM_DELETE_FAILURE:
                case CMD_ALL_ASSETITEM_UPDATE_FAILURE:
                case CMD_ASSETITEM_RESERVATION_FAILURE:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_IpNumOpDB, IpdpEncoder.Ipdp_UInt16);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // Per-item failure frames put the asset-item id after the error code. This is the
                // reverse of the success frames, which start with the id.
                case CMD_ASSETITEM_CREATION_FAILURE:
                case CMD_ASSETITEM_UPDATED_FAILURE:
                case CMD_ASSETITEM_MOVE_FAILURE:
                case CMD_ASSETITEM_DELETION_FAILURE:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_IpNumOpDB, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_Int32);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // Refreshed and thumbnail-done frames have no IpNumOpDB. Their fields are
                // asset-item id, IDLSMEx infos and asset id.
                case CMD_ASSETITEM_REFRESHED:
                case CMD_THUMBNAILDONE:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_IDLSMEx, IpdpEncoder.Ipdp_Int32);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // The middle Int32 is the LSM serial number. The send side casts it from uint to
                // int so that it fits this signed slot, and listeners receive it as an int.
                case CMD_REFRESHGRID:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Boolean);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // This is a header-only frame, so Decode is given no field descriptors and
                // lParamValue holds no payload values.
                case CMD_COPYMOVE_UPDATED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // The fields are source id, source item id, the online status as a byte and the
                // warning as an Int16. These are the widths
                // MakeFrame_CMD_SOURCEITEM_STATUS_CHANGED_V1 casts its enum arguments to.
                case CMD_SOURCEITEM_STATUS_CHANGED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_Int16);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // This is the status-changed layout without the online byte: source id, source
                // item id and an Int16 warning.
                case CMD_SOURCEITEM_WARNING_CHANGED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int16);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // This is a header-only frame, like the copy/move and pool-going-low frames.
                case CMD_SOURCECONTROLER_UPDATE:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // Source item create, update and delete frames share the source id plus source
                // item id layout, so all three decode in one case.
                case CMD_SOURCEITEM_CREATED:
                case CMD_SOURCEITEM_UPDATED:
                case CMD_SOURCEITEM_DELETED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // The fields are the asset id, the updated-info list, then five strings: name,
                // source name, var id, tape id and storage. The send side replaces null strings
                // with empty strings, so the listener never receives null there.
                case CMD_ASSET_UPDATED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_AssetUpdatedList, IpdpEncoder.Ipdp_String, IpdpEncoder.Ipdp_String, IpdpEncoder.Ipdp_String, IpdpEncoder.Ipdp_String, IpdpEncoder.Ipdp_String);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // A ticket field followed by the loaded-channel info. The ticket decoded here is
                // payload, distinct from the buffer's own Ticket that goes into the message info.
                case CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_ZalneVelLoaded);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // The fields are the old element id, the new asset-item id, and the element type
                // narrowed to a byte.
                case CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_byte);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // The payload is decoded as one Int32.
                case CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // The fields are the asset-item id followed by the linked flag as a Boolean.
                case CMD_ASSETITEM_LINKED:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Boolean);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // This is a header-only frame; the command byte alone carries the notice.
                case CMD_LOUTHID_FROM_POOL_GOING_LOW:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // The only field is the asset-item id.
                case CMD_ASSETITEM_LIGHT_MAKED_REAL:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // The fields are old asset id, new asset id and asset-item id, in that order. Both
                // sides use three Int32 values, so swapping the first two at a call site would
                // pass decoding unnoticed and invert the change.
                case CMD_ASSETID_CHANGED_FOR_ASSETITEM:
                    {
                        lResultDecode = Decode(0, 0, 0, true, _CDataBufferIn, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32);
                        lParamValue = lResultDecode.ReturnValue;
                    }
                    break;

                // For an unknown command, Decode is not called and lParamValue stays null. The
                // code becomes IPDP_UNKNOWN_REPLY_TYPE, which sends control to the error branch
                // below; for example, command 18 ends here and the method returns false.
                default:
                    lResultDecode.ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }
            #endregion Analyze Decoding Parameter

            #region Call Callback function
            // The listener check is repeated after decoding. If the last DataReceived subscriber
            // went away while the frame was being decoded, control takes the else branch and the
            // method returns false even though decoding was OK. For example, command 9 decoded OK
            // with a subscriber present raises DataReceived with seven values and returns true.
            if (LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.IsSomeoneListeningDataReceived() && (ReturnCode)lResultDecode == ReturnCode.OK)
            {
                // The event data holds the command byte and a message info. The message info is
                // built from the buffer's machine id, its application id converted by
                // ConvertSocketStaticType, its timestamp flag and value, and its ticket. The
                // decoded values follow in wire order.
                LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), lParamValue));
                return true;
            }
            else
            {
                if (LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.IsSomeoneListeningDataReceivedError())
                {
                    // Error listeners receive a one-element array holding the whole decode result.
                    // They read its ReturnCode, for example IPDP_UNKNOWN_REPLY_TYPE, rather than
                    // any decoded fields.
                    lParamValue = new object[] { lResultDecode };
                    LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), lParamValue));
                }
                // False is returned whether or not an error listener existed, so the caller's
                // result does not depend on who subscribed to errors.
                return false;
            }

            #endregion Call Callback function
        }

        #endregion DataReceived

        #region Command CMD_START_MANAGING_LSM
        /// <summary>
        /// Sends to one machine and application. It returns OK once the bytes have been handed to
        /// EnqueueData, Encode's own code when encoding fails, and NOT_OK for any exception raised
        /// while framing, encoding or queuing. OK therefore says nothing about delivery.
        /// </summary>
        public ReturnCode StartManagingLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                // The frame must be built before Encode runs, because Encode reads lParam, which
                // this call fills through its out parameter.
                this.MakeFrame_CMD_START_MANAGING_LSM_V1(out lParam, _LsmSerialNum);

                // Encode's generic result converts implicitly to a ReturnCode on the next line.
                // ReturnValue is read only after that code has been checked as OK.
                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    // The addressed out-buffer overload takes the machine id and the converted
                    // application id. The unaddressed sends in this class use the two-argument
                    // overload without them.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    // A non-OK encode result is returned unchanged, not mapped to NOT_OK, so
                    // callers can tell an encoding failure from an exception.
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the same frame as StartManagingLsm but queues it through the two-argument
        /// out-buffer overload, without a machine or application id.
        /// </summary>
        public ReturnCode BroadcastStartManagingLsm(IDALsmSerialNum _LsmSerialNum)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_START_MANAGING_LSM_V1(out lParam, _LsmSerialNum);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_START_MANAGING_LSM

        #region MakeFrame_CMD_START_MANAGING_LSM

        /// <summary>
        /// The frame has three slots: the byte 144, command 1, and the serial number object placed
        /// as is. A null serial number is not checked here and is left to Encode.
        /// </summary>
        private void MakeFrame_CMD_START_MANAGING_LSM_V1(out object[] _rParam, IDALsmSerialNum _LsmSerialNum)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)1;
            _rParam[2] = _LsmSerialNum;
        }

        #endregion MakeFrame_CMD_START_MANAGING_LSM

        #region Command CMD_STOP_MANAGING_LSM
        /// <summary>
        /// Sends the stop frame to one machine; otherwise the same as StartManagingLsm, with the
        /// same return codes and exception handling.
        /// </summary>
        public ReturnCode StopManagingLsm(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_STOP_MANAGING_LSM_V1(out lParam, _LsmSerialNum);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed stop notice; it differs from BroadcastStartManagingLsm only in the frame
        /// it builds.
        /// </summary>
        public ReturnCode BroadcastStopManagingLsm(IDALsmSerialNum _LsmSerialNum)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_STOP_MANAGING_LSM_V1(out lParam, _LsmSerialNum);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_STOP_MANAGING_LSM

        #region MakeFrame_CMD_STOP_MANAGING_LSM

        /// <summary>
        /// This frame differs from the start frame only by the 2 in slot 1. A receiver tells start
        /// from stop by the command byte alone, which is why DataReceived decodes both in one case.
        /// </summary>
        private void MakeFrame_CMD_STOP_MANAGING_LSM_V1(out object[] _rParam, IDALsmSerialNum _LsmSerialNum)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)2;
            _rParam[2] = _LsmSerialNum;
        }

        #endregion MakeFrame_CMD_STOP_MANAGING_LSM

        #region Command CMD_ASSETITEM_CREATED
        /// <summary>
        /// Queues to the single machine and application given. Any exception raised by the
        /// data-access lookup, by Encode or by queuing ends in NOT_OK.
        /// </summary>
        public ReturnCode AssetItemCreated(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _UserID, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            CIPRemoteConstants.OperationAskedFrom lOperationAskedFrom = CIPRemoteConstants.OperationAskedFrom.APPLICATION;
            int lClipSourceItemID = (int)-1;

            try
            {
                DAStatic.Instance.AssetItemStatic.GetAssetItemInformation(_AssetItemID, out lOperationAskedFrom, out lClipSourceItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Takes OperationAskedFrom and the clip source item id from a clip summary fetched for the
        /// asset item, and also sends that summary as the final slot. The updated path gets the
        /// same two values from GetAssetItemInformation instead. A failed or empty summary lookup
        /// ends the method before any framing.
        /// </summary>
        public ReturnCode BroadcastAssetItemCreated(int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _UserID, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                // The summary is looked up by asset-item id alone. The other arguments pass
                // straight through to the frame.
                ReturnCodeGeneric<IDAClipSummaryTrsfrt> lResultGetClipSummaryTrsfrt = DAStatic.Instance.AssetItemStatic.GetClipSummaryTrsfrt(_AssetItemID);
                // There are two exits here. A non-OK lookup returns its own code. An OK lookup
                // whose value is null also returns the lookup's code, which is then OK, with
                // nothing queued.
                if ((ReturnCode)lResultGetClipSummaryTrsfrt != ReturnCode.OK || lResultGetClipSummaryTrsfrt.ReturnValue == null)
                {
                    return (ReturnCode)lResultGetClipSummaryTrsfrt;
                }

                IDAClipSummaryTrsfrt pIDAClipSummaryTrsfrt = lResultGetClipSummaryTrsfrt.ReturnValue;

                // The summary is known to be non-null at this point, which MakeFrame relies on
                // because it reads ClipSourceItemID and OperationAskedFrom from it.
                this.MakeFrame_CMD_ASSETITEM_CREATED_V1(out lParam, _AssetItemID, _IPNumOpDB, _AssetItemInfos, _UserID, _AssetID, pIDAClipSummaryTrsfrt);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    // The unaddressed overload is used, so the notice carries no target machine or
                    // application.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_CREATED

        #region MakeFrame_CMD_ASSETITEM_CREATED

        /// <summary>
        /// The frame has ten slots. ClipSourceItemID is tested for null: if it is null, -1 is
        /// written, otherwise its Value cast to int. For example, a summary with ClipSourceItemID
        /// 42 gives 42 in slot 8, and one with none gives -1.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_CREATED_V1(out object[] _rParam, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _UserID, int _AssetID, IDAClipSummaryTrsfrt _CClipSummaryTrsfrt)
        {
            int lClipSourceItemID = (int)-1;
            if (_CClipSummaryTrsfrt.ClipSourceItemID != null)
            {
                lClipSourceItemID = (int)_CClipSummaryTrsfrt.ClipSourceItemID.Value;
            }

            _rParam = new object[10];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)3;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _AssetItemInfos;
            _rParam[5] = _UserID;
            _rParam[6] = _AssetID;
            // OperationAskedFrom is narrowed to a byte so that it fits the byte descriptor the
            // CREATED decoder case expects at this position.
            _rParam[7] = (byte)_CClipSummaryTrsfrt.OperationAskedFrom;
            _rParam[8] = lClipSourceItemID;
            // The full summary goes in the last slot, after the two values already copied out of
            // it, so a receiver has both the flattened fields and the object.
            _rParam[9] = _CClipSummaryTrsfrt;
        }

        #endregion MakeFrame_CMD_ASSETITEM_CREATED

        #region Command CMD_ASSETITEM_CREATION_FAILURE
        /// <summary>
        /// Sends the failure notice to one machine. There is no data-access lookup here, so only
        /// framing, Encode or queuing can fail, ending in Encode's code or NOT_OK.
        /// </summary>
        public ReturnCode AssetItemCreationFailure(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _AssetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_CREATION_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode, _AssetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the same creation-failure frame as AssetItemCreationFailure but queues it
        /// unaddressed.
        /// </summary>
        public ReturnCode BroadcastAssetItemCreationFailure(IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _AssetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_CREATION_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode, _AssetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_CREATION_FAILURE

        #region MakeFrame_CMD_ASSETITEM_CREATION_FAILURE

        /// <summary>
        /// The frame has five slots: the header, IpNumOpDB, the UInt16 error code and the
        /// asset-item id. Failure frames put IpNumOpDB before the item id, the reverse of the
        /// success frames.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_CREATION_FAILURE_V1(out object[] _rParam, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _AssetItemID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)4;
            _rParam[2] = _IPNumOpDB;
            // The error code stays a UInt16, the type the decoder's UInt16 descriptor reads at
            // this position, so widening the parameter would need a change on the decode side too.
            _rParam[3] = _ErrCode;
            _rParam[4] = _AssetItemID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_CREATION_FAILURE

        #region Command CMD_ASSETITEM_UPDATED
        /// <summary>
        /// Looks up OperationAskedFrom and the clip source item id for the item through
        /// GetAssetItemInformation, then frames them with the caller's values and queues the frame
        /// for one machine. An exception from the lookup ends in NOT_OK with nothing queued.
        /// </summary>
        public ReturnCode AssetItemUpdated(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            CIPRemoteConstants.OperationAskedFrom lOperationAskedFrom = CIPRemoteConstants.OperationAskedFrom.APPLICATION;
            int lClipSourceItemID = (int)-1;

            try
            {
                // The two out values fill slots 6 and 7 of the frame. The asset-item id is the
                // only input the lookup uses.
                DAStatic.Instance.AssetItemStatic.GetAssetItemInformation(_AssetItemID, out lOperationAskedFrom, out lClipSourceItemID);

                // MakeFrame must run after the lookup, because it takes the looked-up values as
                // arguments.
                this.MakeFrame_CMD_ASSETITEM_UPDATED_V1(out lParam, _AssetItemID, _IPNumOpDB, _AssetItemInfos, _AssetID, lOperationAskedFrom, lClipSourceItemID);
                
                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Performs the same lookup as AssetItemUpdated, then queues the frame unaddressed. The
        /// lookup runs once per call, so repeated broadcasts for one item query the data layer each
        /// time.
        /// </summary>
        public ReturnCode BroadcastAssetItemUpdated(int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            CIPRemoteConstants.OperationAskedFrom lOperationAskedFrom = CIPRemoteConstants.OperationAskedFrom.APPLICATION;
            int lClipSourceItemID = (int)-1;

            try
            {
                // Only the asset-item id drives this lookup. The caller's asset id and infos go
                // straight into the frame without being checked against it.
                DAStatic.Instance.AssetItemStatic.GetAssetItemInformation(_AssetItemID, out lOperationAskedFrom, out lClipSourceItemID);

                this.MakeFrame_CMD_ASSETITEM_UPDATED_V1(out lParam, _AssetItemID, _IPNumOpDB, _AssetItemInfos, _AssetID, lOperationAskedFrom, lClipSourceItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_UPDATED

        #region MakeFrame_CMD_ASSETITEM_UPDATED

        /// <summary>
        /// The frame has eight slots and the same layout as the TC-in frame except for command 5 in
        /// slot 1. DataReceived relies on that shared layout to decode both commands in one case.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_UPDATED_V1(out object[] _rParam, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _AssetID, CIPRemoteConstants.OperationAskedFrom _OperationAskedFrom, int _ClipSourceItemID)
        {
            _rParam = new object[8];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)5;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _AssetItemInfos;
            _rParam[5] = _AssetID;
            // The OperationAskedFrom enum is narrowed to a byte to fit the decoder's byte
            // descriptor, and the clip source item id follows as an int.
            _rParam[6] = (byte)_OperationAskedFrom;
            _rParam[7] = _ClipSourceItemID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_UPDATED

        #region Command CMD_ASSETITEM_MODIFY_TC_IN

        /// <summary>
        /// Same flow as AssetItemUpdated, including the GetAssetItemInformation lookup, but with
        /// command 34 so that listeners can tell a TC-in change from a general update.
        /// </summary>
        public ReturnCode AssetItemModifyTCIn(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            CIPRemoteConstants.OperationAskedFrom lOperationAskedFrom = CIPRemoteConstants.OperationAskedFrom.APPLICATION;
            int lClipSourceItemID = (int)-1;

            try
            {
                // This lookup feeds the same two frame slots as on the update path,
                // OperationAskedFrom and the clip source item id.
                DAStatic.Instance.AssetItemStatic.GetAssetItemInformation(_AssetItemID, out lOperationAskedFrom, out lClipSourceItemID);

                this.MakeFrame_CMD_ASSETITEM_MODIFY_TCIN_V1(out lParam, _AssetItemID, _IPNumOpDB, _AssetItemInfos, _AssetID, lOperationAskedFrom, lClipSourceItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast form of the TC-in notice. It performs the same lookup, then queues the frame
        /// through the unaddressed overload.
        /// </summary>
        public ReturnCode BroadcastAssetItemModifyTCIn(int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            CIPRemoteConstants.OperationAskedFrom lOperationAskedFrom = CIPRemoteConstants.OperationAskedFrom.APPLICATION;
            int lClipSourceItemID = (int)-1;

            try
            {
                DAStatic.Instance.AssetItemStatic.GetAssetItemInformation(_AssetItemID, out lOperationAskedFrom, out lClipSourceItemID);

                this.MakeFrame_CMD_ASSETITEM_MODIFY_TCIN_V1(out lParam, _AssetItemID, _IPNumOpDB, _AssetItemInfos, _AssetID, lOperationAskedFrom, lClipSourceItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        #endregion Command CMD_ASSETITEM_MODIFY_TC_IN

        #region MakeFrame_CMD_ASSETITEM_MODIFY_TCIN

        /// <summary>
        /// Slot for slot this is the updated frame with command 34 in slot 1. A layout change to
        /// one of the two frames must be made to the other as well, since they share a decoder
        /// case.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_MODIFY_TCIN_V1(out object[] _rParam, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, IDAIDLSMEx _AssetItemInfos, int _AssetID, CIPRemoteConstants.OperationAskedFrom _OperationAskedFrom, int _ClipSourceItemID)
        {
            _rParam = new object[8];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)34;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _AssetItemInfos;
            _rParam[5] = _AssetID;
            _rParam[6] = (byte)_OperationAskedFrom;
            _rParam[7] = _ClipSourceItemID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_MODIFY_TCIN

        #region Command CMD_ASSETITEM_UPDATED_FAILURE

        /// <summary>
        /// Sends an update failure to one machine. The error code and item id are passed through
        /// without checks.
        /// </summary>
        public ReturnCode AssetItemUpdateFailure(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _assetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_UPDATED_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode, _assetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed counterpart of AssetItemUpdateFailure, with the same frame and the same
        /// return codes.
        /// </summary>
        public ReturnCode BroadcastAssetItemUpdateFailure(IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _assetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_UPDATED_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode, _assetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_UPDATED_FAILURE

        #region MakeFrame_CMD_ASSETITEM_UPDATED_FAILURE

        /// <summary>
        /// The frame has five slots in failure order: IpNumOpDB, the UInt16 error code, then the
        /// asset-item id. Only command 6 distinguishes it from the other per-item failure frames.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_UPDATED_FAILURE_V1(out object[] _rParam, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _assetItemID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)6;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
            _rParam[4] = _assetItemID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_UPDATED_FAILURE

        #region Command CMD_ASSETITEM_MOVED
        /// <summary>
        /// Sends the move notice to one machine. There is no data-access lookup; the three values
        /// go straight into the frame.
        /// </summary>
        public ReturnCode AssetItemMoved(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_MOVED_V1(out lParam, _AssetItemID, _IPNumOpDB, _AssetID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Sends the same moved frame unaddressed.
        /// </summary>
        public ReturnCode BroadcastAssetItemMoved(int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_MOVED_V1(out lParam, _AssetItemID, _IPNumOpDB, _AssetID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_MOVED

        #region MakeFrame_CMD_ASSETITEM_MOVED

        /// <summary>
        /// The frame has five slots in success order: asset-item id, IpNumOpDB, asset id. It shares
        /// its layout with the reserved frame, which uses command 16.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_MOVED_V1(out object[] _rParam, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, int _AssetID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)7;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _AssetID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_MOVED

        #region Command CMD_ASSETITEM_MOVE_FAILURE
        /// <summary>
        /// Sends a move failure to one machine, with the same framing and return-code rules as the
        /// other failure senders.
        /// </summary>
        public ReturnCode AssetItemMoveFailure(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _AssetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_MOVED_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode, _AssetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed counterpart of AssetItemMoveFailure.
        /// </summary>
        public ReturnCode BroadcastAssetItemMoveFailure(IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _AssetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_MOVED_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode, _AssetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_MOVE_FAILURE

        #region MakeFrame_CMD_ASSETITEM_MOVED_FAILURE

        /// <summary>
        /// The frame has five slots: IpNumOpDB, the UInt16 error code and the asset-item id, with
        /// command 8.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_MOVED_FAILURE_V1(out object[] _rParam, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _AssetItemID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)8;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
            _rParam[4] = _AssetItemID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_MOVED_FAILURE

        #region Command CMD_ASSETITEM_DELETED
        /// <summary>
        /// Sends a deletion notice to one machine. The notice carries the numeric ids and the Guids
        /// for both the asset item and the asset, plus the deleted clip, so a receiver can match it
        /// by either form of id.
        /// </summary>
        public ReturnCode AssetItemDeleted(uint _machineID, LogicSocketStaticType _applicationID, int _assetItemID, IDAIpNumOpDB _IPNumOpDB, int _userID, int _assetID, Guid _assetItemGuid, Guid _assetGuid, IDAClip _clip)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                // CodageStyle is set on the caller's clip object itself before framing, so the
                // caller sees the new value after the call. A null _clip throws here, is caught
                // below, and yields NOT_OK with nothing queued.
                _clip.CodageStyle = DACodageStyle.AVSYSTEM_UDP;

                this.MakeFrame_CMD_ASSETITEM_DELETED_V1(out lParam, _assetItemID, _IPNumOpDB, _userID, _assetID, _assetItemGuid, _assetGuid, _clip);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _machineID, ConvertSocketStaticType(_applicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed counterpart of AssetItemDeleted. It also sets the clip's CodageStyle
        /// first, so it modifies the passed clip in the same way.
        /// </summary>
        public ReturnCode BroadCastAssetItemDeleted(int _assetItemID, IDAIpNumOpDB _IPNumOpDB, int _userID, int _assetID, Guid _assetItemGuid, Guid _assetGuid, IDAClip _clip)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                _clip.CodageStyle = DACodageStyle.AVSYSTEM_UDP;

                this.MakeFrame_CMD_ASSETITEM_DELETED_V1(out lParam, _assetItemID, _IPNumOpDB, _userID, _assetID, _assetItemGuid, _assetGuid, _clip);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_DELETED

        #region MakeFrame_CMD_ASSETITEM_DELETED

        /// <summary>
        /// The frame has nine slots. The asset-item Guid comes before the asset Guid, matching the
        /// two Guid descriptors in the same order. Because both have the same type, swapping them
        /// at a call site is not detected.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_DELETED_V1(out object[] _rParam, int _assetItemID, IDAIpNumOpDB _IPNumOpDB, int _userID, int _assetID, Guid _assetItemGuid, Guid _assetGuid, IDAClip _clip)
        {
            _rParam = new object[9];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)9;
            _rParam[2] = _assetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _userID;
            _rParam[5] = _assetID;
            _rParam[6] = _assetItemGuid;
            _rParam[7] = _assetGuid;
            _rParam[8] = _clip;
        }

        #endregion MakeFrame_CMD_ASSETITEM_DELETED

        #region Command CMD_ASSETITEM_DELETION_FAILURE
        /// <summary>
        /// Sends a deletion failure to one machine through the addressed overload. Any exception
        /// maps to NOT_OK.
        /// </summary>
        public ReturnCode AssetItemDeletionFailure(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _AssetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode, _AssetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode BroadcastAssetItemDeletionFailure(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _AssetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode, _AssetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_DELETION_FAILURE

        #region MakeFrame_CMD_ASSETITEM_DELETION_FAILURE

        /// <summary>
        /// The frame has five slots: IpNumOpDB, the UInt16 error code and the asset-item id, with
        /// command 10.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_V1(out object[] _rParam, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode, int _AssetItemID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)10;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
            _rParam[4] = _AssetItemID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_DELETION_FAILURE

        #region Command CMD_ALL_ASSETITEM_DELETED
        /// <summary>
        /// Sends a bulk delete notice to one machine, scoped by LSM serial number rather than by
        /// asset item.
        /// </summary>
        public ReturnCode AssetItemDeleteAll(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, IDAIpNumOpDB _IPNumOpDB)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ALL_ASSETITEM_DELETED_V1(out lParam, _LsmSerialNum, _IPNumOpDB);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed bulk delete notice. It carries the same serial number and IpNumOpDB as
        /// AssetItemDeleteAll.
        /// </summary>
        public ReturnCode BroadcastAssetItemDeleteAll(IDALsmSerialNum _LsmSerialNum, IDAIpNumOpDB _IPNumOpDB)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ALL_ASSETITEM_DELETED_V1(out lParam, _LsmSerialNum, _IPNumOpDB);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        #endregion Command CMD_ALL_ASSETITEM_DELETED

        #region MakeFrame_CMD_ALL_ASSETITEM_DELETED

        /// <summary>
        /// The frame has four slots: the header, the serial number object and IpNumOpDB. It shares
        /// its layout with the bulk update frame, which uses command 13.
        /// </summary>
        private void MakeFrame_CMD_ALL_ASSETITEM_DELETED_V1(out object[] _rParam, IDALsmSerialNum _LsmSerialNum, IDAIpNumOpDB _IPNumOpDB)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)11;
            _rParam[2] = _LsmSerialNum;
            _rParam[3] = _IPNumOpDB;
        }

        #endregion MakeFrame_CMD_ALL_ASSETITEM_DELETED

        #region Command CMD_ALL_ASSETITEM_DELETE_FAILURE
        /// <summary>
        /// Sends the bulk delete failure to one machine. There is no item or serial number in this
        /// frame, only the operation reference and the error code.
        /// </summary>
        public ReturnCode AssetItemDeleteAllFailure(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ALL_ASSETITEM_DELETED_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed counterpart of AssetItemDeleteAllFailure.
        /// </summary>
        public ReturnCode BroadcastAssetItemDeleteAllFailure(IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ALL_ASSETITEM_DELETED_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ALL_ASSETITEM_DELETION_FAILURE

        #region MakeFrame_CMD_ALL_ASSETITEM_DELETED_FAILURE

        /// <summary>
        /// The frame has four slots: IpNumOpDB and the UInt16 error code after the header. Unlike
        /// the per-item failure frames, it has no asset-item id.
        /// </summary>
        private void MakeFrame_CMD_ALL_ASSETITEM_DELETED_FAILURE_V1(out object[] _rParam, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)12;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
        }

        #endregion MakeFrame_CMD_ALL_ASSETITEM_DELETED_FAILURE

        #region Command CMD_ALL_ASSETITEM_UPDATED
        /// <summary>
        /// Sends a bulk update notice to one machine for the given LSM serial number.
        /// </summary>
        public ReturnCode AssetItemUpdateAll(uint _MachineID, LogicSocketStaticType _ApplicationID, IDALsmSerialNum _LsmSerialNum, IDAIpNumOpDB _IPNumOpDB)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ALL_ASSETITEM_UPDATED_V1(out lParam, _LsmSerialNum, _IPNumOpDB);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed bulk update notice.
        /// </summary>
        public ReturnCode BroadcastAssetItemUpdateAll(IDALsmSerialNum _LsmSerialNum, IDAIpNumOpDB _IPNumOpDB)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ALL_ASSETITEM_UPDATED_V1(out lParam, _LsmSerialNum, _IPNumOpDB);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ALL_ASSETITEM_UPDATED

        #region MakeFrame_CMD_ALL_ASSETITEM_UPDATED

        /// <summary>
        /// The frame has the same four-slot layout as the bulk delete frame; only command 13 in
        /// slot 1 differs.
        /// </summary>
        private void MakeFrame_CMD_ALL_ASSETITEM_UPDATED_V1(out object[] _rParam, IDALsmSerialNum _LsmSerialNum, IDAIpNumOpDB _IPNumOpDB)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)13;
            _rParam[2] = _LsmSerialNum;
            _rParam[3] = _IPNumOpDB;
        }

        #endregion MakeFrame_CMD_ALL_ASSETITEM_UPDATED

        #region Command CMD_ALL_ASSETITEM_UPDATE_FAILURE
        /// <summary>
        /// Sends the bulk update failure to one machine.
        /// </summary>
        public ReturnCode AssetItemUpdateAllFailure(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ALL_ASSETITEM_UPDATED_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed counterpart of AssetItemUpdateAllFailure.
        /// </summary>
        public ReturnCode BroadcastAssetItemUpdateAllFailure(IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ALL_ASSETITEM_UPDATED_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ALL_ASSETITEM_UPDATE_FAILURE

        #region MakeFrame_CMD_ALL_ASSETITEM_UPDATED_FAILURE

        /// <summary>
        /// The frame has four slots: IpNumOpDB and the UInt16 error code, with command 14.
        /// </summary>
        private void MakeFrame_CMD_ALL_ASSETITEM_UPDATED_FAILURE_V1(out object[] _rParam, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)14;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
        }

        #endregion MakeFrame_CMD_ALL_ASSETITEM_UPDATED_FAILURE

        #region Command CMD_ASSETITEM_REFRESHED

        /// <summary>
        /// Sends a refresh notice to one machine. No IpNumOpDB is sent, so the notice cannot be
        /// tied to a database operation.
        /// </summary>
        public ReturnCode AssetItemRefreshed(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID, IDAIDLSMEx _AssetItemInfos, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_REFRESHED_V1(out lParam, _AssetItemID, _AssetItemInfos, _AssetID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed refresh notice, with the same three values.
        /// </summary>
        public ReturnCode BroadCastAssetItemRefreshed(int _AssetItemID, IDAIDLSMEx _AssetItemInfos, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_REFRESHED_V1(out lParam, _AssetItemID, _AssetItemInfos, _AssetID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_REFRESHED

        #region MakeFrame_CMD_ASSETITEM_REFRESHED

        /// <summary>
        /// The frame has five slots: asset-item id, IDLSMEx infos and asset id. Its layout is
        /// identical to the thumbnail-done frame, which uses command 20.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_REFRESHED_V1(out object[] _rParam, int _AssetItemID, IDAIDLSMEx _AssetItemInfos, int _AssetID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)15;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _AssetItemInfos;
            _rParam[4] = _AssetID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_REFRESHED

        #region Command CMD_ASSETITEM_RESERVED

        /// <summary>
        /// Sends a reservation notice to one machine, with the same values as the moved notice but
        /// command 16.
        /// </summary>
        public ReturnCode AssetItemReserved(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_RESERVED_V1(out lParam, _AssetItemID, _IPNumOpDB, _AssetID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode BroadcastAssetItemReserved(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_RESERVED_V1(out lParam, _AssetItemID, _IPNumOpDB, _AssetID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_RESERVED

        #region MakeFrame_CMD_ASSETITEM_RESERVED

        /// <summary>
        /// The frame has five slots in success order: asset-item id, IpNumOpDB, asset id.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_RESERVED_V1(out object[] _rParam, int _AssetItemID, IDAIpNumOpDB _IPNumOpDB, int _AssetID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)16;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _IPNumOpDB;
            _rParam[4] = _AssetID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_RESERVED

        #region Command CMD_ASSETITEM_RESERVATION_FAILURE
        /// <summary>
        /// Sends a reservation failure to one machine. The frame has no asset-item id.
        /// </summary>
        public ReturnCode AssetItemReservationFailure(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_RESERVATION_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed counterpart of AssetItemReservationFailure.
        /// </summary>
        public ReturnCode BroadcastAssetItemReservationFailure(IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_RESERVATION_FAILURE_V1(out lParam, _IPNumOpDB, _ErrCode);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_RESERVATION_FAILURE

        #region MakeFrame_CMD_ASSETITEM_RESERVATION_FAILURE

        /// <summary>
        /// The frame has four slots: IpNumOpDB and the UInt16 error code, with command 17. It
        /// decodes in the same case as the two bulk failure frames.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_RESERVATION_FAILURE_V1(out object[] _rParam, IDAIpNumOpDB _IPNumOpDB, UInt16 _ErrCode)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)17;
            _rParam[2] = _IPNumOpDB;
            _rParam[3] = _ErrCode;
        }

        #endregion MakeFrame_CMD_ASSETITEM_RESERVATION_FAILURE

        #region Command CMD_THUMBNAILDONE
        /// <summary>
        /// Sends a thumbnail-done notice to one machine, with the same values and flow as
        /// AssetItemRefreshed.
        /// </summary>
        public ReturnCode ThumbnailDone(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID, IDAIDLSMEx _AssetItemInfos, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_THUMBNAILDONE_V1(out lParam, _AssetItemID, _AssetItemInfos, _AssetID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed thumbnail-done notice.
        /// </summary>
        public ReturnCode BroadCastThumbnailDone(int _AssetItemID, IDAIDLSMEx _AssetItemInfos, int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_THUMBNAILDONE_V1(out lParam, _AssetItemID, _AssetItemInfos, _AssetID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_THUMBNAILDONE

        #region MakeFrame_CMD_THUMBNAILDONE

        /// <summary>
        /// The frame has five slots with the refreshed layout; command 20 is the only difference.
        /// </summary>
        private void MakeFrame_CMD_THUMBNAILDONE_V1(out object[] _rParam, int _AssetItemID, IDAIDLSMEx _AssetItemInfos, int _AssetID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)20;
            _rParam[2] = _AssetItemID;
            _rParam[3] = _AssetItemInfos;
            _rParam[4] = _AssetID;
        }

        #endregion MakeFrame_CMD_THUMBNAILDONE

        #region Command CMD_REFRESHGRID
        /// <summary>
        /// The machine id arrives as a byte and is widened to uint for the out-buffer, so a machine
        /// id of 12 is passed on as 12. The LSM serial number is a uint here, unlike the serial
        /// number objects used by the other methods.
        /// </summary>
        public ReturnCode RefreshGrid(byte _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID, uint _LsmSerialNum, bool _IsAClipUpdated)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_REFRESHGRID_V1(out lParam, _AssetItemID, _LsmSerialNum, _IsAClipUpdated);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", (uint)_MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed grid refresh, with the same serial number conversion as RefreshGrid.
        /// </summary>
        public ReturnCode BroadCastRefreshGrid(int _AssetItemID, uint _LsmSerialNum, bool _IsAClipUpdated)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_REFRESHGRID_V1(out lParam, _AssetItemID, _LsmSerialNum, _IsAClipUpdated);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        #endregion Command CMD_REFRESHGRID

        #region MakeFrame_CMD_REFRESHGRID

        /// <summary>
        /// The frame has five slots: asset-item id, the serial number as int, and the clip-updated
        /// flag.
        /// </summary>
        private void MakeFrame_CMD_REFRESHGRID_V1(out object[] _rParam, int _AssetItemID, uint _LsmSerialNum, bool _IsAClipUpdated)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)21;
            _rParam[2] = _AssetItemID;
            // The serial number is cast to int to fit the decoder's Int32 descriptor. In the
            // default unchecked context, a value above int.MaxValue wraps: for example, 3000000000
            // is sent as -1294967296.
            _rParam[3] = (int)_LsmSerialNum;
            _rParam[4] = _IsAClipUpdated;
        }

        #endregion MakeFrame_CMD_REFRESHGRID

        #region Command CMD_ASSETITEM_LIGHT_MAKED_REAL

        /// <summary>
        /// An addressed-only notice carrying just the asset-item id; this class has no unaddressed
        /// form of it.
        /// </summary>
        public ReturnCode AssetItemLightMakedReal(uint _MachineID, LogicSocketStaticType _ApplicationID, int _AssetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_LIGHT_MAKED_REAL_V1(out lParam, _AssetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        #endregion Command CMD_ASSETITEM_LIGHT_MAKED_REAL

        #region MakeFrame_CMD_ASSETITEM_LIGHT_MAKED_REAL

        /// <summary>
        /// The frame has three slots: the header and the asset-item id, with command 37.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_LIGHT_MAKED_REAL_V1(out object[] _rParam, int _AssetItemID)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)37;
            _rParam[2] = _AssetItemID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_LIGHT_MAKED_REAL

        #region Command CMD_COPYMOVE_UPDATED
        /// <summary>
        /// A header-only broadcast. With no payload, only Encode or queuing can return a non-OK
        /// result or throw.
        /// </summary>
        public ReturnCode BroadcastCopyMoveUpdated()
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_COPYMOVE_UPDATED_V1(out lParam);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_COPYMOVE_UPDATED

        #region MakeFrame_CMD_COPYMOVE_UPDATED

        /// <summary>
        /// The frame has two slots, the byte 144 and command 22, and nothing after them.
        /// </summary>
        private void MakeFrame_CMD_COPYMOVE_UPDATED_V1(out object[] _rParam)
        {
            _rParam = new object[2];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)22;
        }

        #endregion MakeFrame_CMD_COPYMOVE_UPDATED

        #region Command CMD_SOURCEITEM_STATUS_CHANGED
        /// <summary>
        /// Broadcasts a source item's online status and warning. There is no addressed form in this
        /// class.
        /// </summary>
        public ReturnCode BroadcastSourceItemStatusChanged(int _SourceID, int _SourceItemID, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SourceItemWarning _SourceItemWarning)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_SOURCEITEM_STATUS_CHANGED_V1(out lParam, _SourceID, _SourceItemID, _online, _SourceItemWarning);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_SOURCEITEM_STATUS_CHANGED

        #region MakeFrame_CMD_SOURCEITEM_STATUS_CHANGED

        /// <summary>
        /// The frame has six slots. The two enums are narrowed to the widths the decoder reads, so
        /// a change to either enum's values must still fit those widths.
        /// </summary>
        private void MakeFrame_CMD_SOURCEITEM_STATUS_CHANGED_V1(out object[] _rParam, int _SourceID, int _SourceItemID, CIPRemoteConstants.OnlineStatus _online, CIPRemoteConstants.SourceItemWarning _SourceItemWarning)
        {
            _rParam = new object[6];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)25;
            _rParam[2] = _SourceID;
            _rParam[3] = _SourceItemID;
            // The online status becomes a byte and the warning an Int16, matching the byte and
            // Int16 descriptors in the STATUS_CHANGED decoder case.
            _rParam[4] = (byte)_online;
            _rParam[5] = (Int16)_SourceItemWarning;
        }

        #endregion MakeFrame_CMD_SOURCEITEM_STATUS_CHANGED

        #region Command CMD_SOURCEITEM_WARNING_CHANGED
        /// <summary>
        /// Broadcasts only a warning change, without an online status.
        /// </summary>
        public ReturnCode BroadcastSourceItemWarningChanged(int _SourceID, int _SourceItemID, CIPRemoteConstants.SourceItemWarning _SourceItemWarning)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_SOURCEITEM_WARNING_CHANGED_V1(out lParam, _SourceID, _SourceItemID, _SourceItemWarning);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_SOURCEITEM_WARNING_CHANGED

        #region MakeFrame_CMD_SOURCEITEM_WARNING_CHANGED

        /// <summary>
        /// The frame has five slots: source id, source item id and the warning narrowed to Int16,
        /// with command 23.
        /// </summary>
        private void MakeFrame_CMD_SOURCEITEM_WARNING_CHANGED_V1(out object[] _rParam, int _SourceID, int _SourceItemID, CIPRemoteConstants.SourceItemWarning _SourceItemWarning)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)23;
            _rParam[2] = _SourceID;
            _rParam[3] = _SourceItemID;
            _rParam[4] = (Int16)_SourceItemWarning;
        }

        #endregion MakeFrame_CMD_SOURCEITEM_WARNING_CHANGED

        #region Command CMD_XMLUNIT_JOB_PROGRESS_UPDATED
        /// <summary>
        /// Broadcasts job progress for a target. The progress object is framed unchanged.
        /// </summary>
        public ReturnCode BroadcastXMLUnitJobProgressUpdated(IDATargetJobProgressInfos _TargetJobProgressInfos)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1(out lParam, _TargetJobProgressInfos);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_XMLUNIT_JOB_PROGRESS_UPDATED

        #region MakeFrame_CMD_XMLUNIT_JOB_PROGRESS_UPDATED

        /// <summary>
        /// The frame has three slots: the header and the progress object, which the decoder reads
        /// with the TargetJobProgressInfos descriptor.
        /// </summary>
        private void MakeFrame_CMD_XMLUNIT_JOB_PROGRESS_UPDATED_V1(out object[] _rParam, IDATargetJobProgressInfos _TargetJobProgressInfos)
        {
            _rParam = new object[3];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)24;
            _rParam[2] = _TargetJobProgressInfos;
        }

        #endregion MakeFrame_CMD_XMLUNIT_JOB_PROGRESS_UPDATED

        #region Command CMD_SOURCECONTROLER_UPDATE
        /// <summary>
        /// Sends the header-only source controller update to one machine.
        /// </summary>
        public ReturnCode SourceControlerUpdate(uint _MachineID, LogicSocketStaticType _ApplicationID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_SOURCECONTROLER_UPDATE(out lParam);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// The unaddressed form of the source controller update, with the same two-byte frame.
        /// </summary>
        public ReturnCode BroadcastSourceControlerUpdate()
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_SOURCECONTROLER_UPDATE(out lParam);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_SOURCECONTROLER_UPDATE

        #region MakeFrame_CMD_SOURCECONTROLER_UPDATE

        /// <summary>
        /// The frame has two slots: the byte 144 and command 26.
        /// </summary>
        private void MakeFrame_CMD_SOURCECONTROLER_UPDATE(out object[] _rParam)
        {
            _rParam = new object[2];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)26;
        }

        #endregion MakeFrame_CMD_SOURCECONTROLER_UPDATE

        #region Command CMD_SOURCEITEM_CREATED
        /// <summary>
        /// Broadcasts the creation of a source item, identified by source id and source item id.
        /// </summary>
        public ReturnCode BroadcastSourceItemCreated(int _SourceID, int _SourceItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_SOURCEITEM_CREATED_V1(out lParam, _SourceID, _SourceItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_SOURCEITEM_CREATED

        #region MakeFrame_CMD_SOURCEITEM_CREATED

        /// <summary>
        /// The frame has four slots: source id then source item id, with command 27.
        /// </summary>
        private void MakeFrame_CMD_SOURCEITEM_CREATED_V1(out object[] _rParam, int _SourceID, int _SourceItemID)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)27;
            _rParam[2] = _SourceID;
            _rParam[3] = _SourceItemID;
        }

        #endregion MakeFrame_CMD_SOURCEITEM_CREATED

        #region Command CMD_SOURCEITEM_UPDATED
        /// <summary>
        /// Broadcasts an update to a source item, with the same two ids as the created notice.
        /// </summary>
        public ReturnCode BroadcastSourceItemUpdated(int _SourceID, int _SourceItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_SOURCEITEM_UPDATED_V1(out lParam, _SourceID, _SourceItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_SOURCEITEM_UPDATED

        #region MakeFrame_CMD_SOURCEITEM_UPDATED

        /// <summary>
        /// The frame has four slots and the created layout; command 28 tells it apart.
        /// </summary>
        private void MakeFrame_CMD_SOURCEITEM_UPDATED_V1(out object[] _rParam, int _SourceID, int _SourceItemID)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)28;
            _rParam[2] = _SourceID;
            _rParam[3] = _SourceItemID;
        }

        #endregion MakeFrame_CMD_SOURCEITEM_UPDATED

        #region Command CMD_SOURCEITEM_DELETED
        /// <summary>
        /// Broadcasts the deletion of a source item.
        /// </summary>
        public ReturnCode BroadcastSourceItemDeleted(int _SourceID, int _SourceItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_SOURCEITEM_DELETED_V1(out lParam, _SourceID, _SourceItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_SOURCEITEM_DELETED

        #region MakeFrame_CMD_SOURCEITEM_DELETED

        /// <summary>
        /// The frame has the same layout as the created and updated frames; only slot 1 (27, 28 or
        /// 29) tells the three apart.
        /// </summary>
        private void MakeFrame_CMD_SOURCEITEM_DELETED_V1(out object[] _rParam, int _SourceID, int _SourceItemID)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)29;
            _rParam[2] = _SourceID;
            _rParam[3] = _SourceItemID;
        }

        #endregion MakeFrame_CMD_SOURCEITEM_DELETED

        #region Command CMD_ASSET_UPDATED
        /// <summary>
        /// Builds a per-item summary of every asset item under the asset, plus five descriptive
        /// strings from the first auto-complete entry for the asset, and broadcasts them in one
        /// frame. If the asset-item id lookup reports failure, NOT_OK is returned and nothing is
        /// queued.
        /// </summary>
        public ReturnCode BroadcastAssetUpdated(int _AssetID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                List<int> lAssetItemIDs;
                // The lookup returns a bool rather than a ReturnCode, and the ids come back
                // through the out list. A false result skips to the NOT_OK branch.
                if (DAStatic.Instance.AssetStatic.sGetAssetItemIDs(_AssetID, out lAssetItemIDs))
                {
                    // One list collects the summaries of all items. For an asset whose item lookup
                    // succeeds with no ids, the list stays empty and is still sent.
                    IDAAssetUpdatedInfoList lAssetUpdatedInfoList = DAFactory.Instance.CreateIDAAssetUpdatedInfoList("BroadcastAssetUpdated");

                    // One lookup per item. For example, an asset with items 11 and 12 produces two
                    // summaries, in the order the ids were returned.
                    foreach (int lAssetItemID in lAssetItemIDs)
                    {
                        CIPRemoteConstants.OperationAskedFrom lOperationAskedFrom = CIPRemoteConstants.OperationAskedFrom.APPLICATION;
                        int lClipSourceItemID = -1;
                        // Each item's OperationAskedFrom and clip source item id come from the
                        // same lookup the update paths use. An exception here aborts the whole
                        // broadcast with NOT_OK.
                        DAStatic.Instance.AssetItemStatic.GetAssetItemInformation(lAssetItemID, out lOperationAskedFrom, out lClipSourceItemID);

                        IDAAssetUpdatedInfo lUpdatedInfo = DAFactory.Instance.CreateIDAAssetUpdatedInfo("BroadcastAssetUpdated");
                        // The three values are written through the Value members of the summary's
                        // fields, one summary per asset-item id.
                        lUpdatedInfo.AssetItemID.Value = lAssetItemID;
                        lUpdatedInfo.OperationAskedFrom.Value = lOperationAskedFrom;
                        lUpdatedInfo.ClipSourceItemID.Value = lClipSourceItemID;

                        lAssetUpdatedInfoList.AssetUpdatedInfos.Add(lUpdatedInfo);
                    }

                    // The five strings start as null and stay null when no auto-complete data is
                    // found. The frame method turns those nulls into empty strings.
                    string lName = null, lSourceName = null, lVarID = null, lTapeID = null, lStorage = null;
                    // The auto-complete query runs only when at least one item summary exists. An
                    // asset with no items is broadcast with five empty strings.
                    if (lAssetUpdatedInfoList.AssetUpdatedInfos.Count > 0)
                    {
                        // The asset id is passed as a nullable int. Only an OK result with a
                        // non-null list is used.
                        ReturnCodeGeneric<List<IDAAutoCompleteAsset>> lResultAutoCompleteValues = DAStatic.Instance.AssetStatic.GetAutoCompleteValues((int?)_AssetID);
                        if ((ReturnCode)lResultAutoCompleteValues == ReturnCode.OK && lResultAutoCompleteValues.ReturnValue != null)
                        {
                            // Only the first entry is used. An empty list gives null from
                            // FirstOrDefault, so the strings stay null.
                            IDAAutoCompleteAsset lAutoCompleteAsset = lResultAutoCompleteValues.ReturnValue.FirstOrDefault();
                            if (lAutoCompleteAsset != null)
                            {
                                lName = lAutoCompleteAsset.Name;
                                lSourceName = lAutoCompleteAsset.SourceName;
                                lVarID = lAutoCompleteAsset.VarID;
                                lTapeID = lAutoCompleteAsset.TapeID;
                                lStorage = lAutoCompleteAsset.Storage;
                            }
                        }
                    }

                    // The frame is built even when the summary list is empty, so listeners can
                    // receive an asset update with no items.
                    this.MakeFrame_CMD_ASSET_UPDATED_V1(out lParam, _AssetID, lAssetUpdatedInfoList, lName, lSourceName, lVarID, lTapeID, lStorage);
                    ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                    lRetCode = lResultEncode;
                    if (lRetCode == ReturnCode.OK)
                    {
                        lDataToSend = lResultEncode.ReturnValue;
                        m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                        return ReturnCode.OK;
                    }
                    else
                    {
                        return lRetCode;
                    }
                }
                else
                {
                    // This branch is reached only when sGetAssetItemIDs returns false. An
                    // exception anywhere above also yields NOT_OK, through the catch below.
                    return ReturnCode.NOT_OK;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSET_UPDATED

        #region MakeFrame_CMD_ASSET_UPDATED

        /// <summary>
        /// The frame has nine slots: asset id, the summary list, then name, source name, var id,
        /// tape id and storage. This is the string order the ASSET_UPDATED decoder case reads.
        /// </summary>
        private void MakeFrame_CMD_ASSET_UPDATED_V1(out object[] _rParam, int _AssetID, IDAAssetUpdatedInfoList _AssetUpdatedInfos,
            string _Name, string _SourceName, string _VarID, string _TapeID, string _Storage)
        {
            _rParam = new object[9];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)30;
            _rParam[2] = _AssetID;
            _rParam[3] = _AssetUpdatedInfos;
            // Each string falls back to string.Empty when null, so the encoder never receives a
            // null string. For example, a missing tape id is sent as an empty string.
            _rParam[4] = _Name ?? string.Empty;
            _rParam[5] = _SourceName ?? string.Empty;
            _rParam[6] = _VarID ?? string.Empty;
            _rParam[7] = _TapeID ?? string.Empty;
            _rParam[8] = _Storage ?? string.Empty;
        }

        #endregion MakeFrame_CMD_ASSET_UPDATED

        #region Command CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL
        /// <summary>
        /// Sends to one machine a deletion failure caused by the item being loaded on channels. The
        /// caller supplies the ticket that goes into the payload.
        /// </summary>
        public ReturnCode AssetItemDeletionFailureLoadedOnChannel(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAInfoLoadedChannels _InfoLoadedChannels, uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1(out lParam, _InfoLoadedChannels, _Ticket);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode BroadcastAssetItemDeletionFailureLoadedOnChannel(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAInfoLoadedChannels _InfoLoadedChannels, uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1(out lParam, _InfoLoadedChannels, _Ticket);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL

        #region MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL

        /// <summary>
        /// The ticket is placed before the channel info, matching the decoder order Ipdp_UInt32
        /// then Ipdp_ZalneVelLoaded.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL_V1(out object[] _rParam, IDAInfoLoadedChannels _InfoLoadedChannels, uint _Ticket)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)31;
            _rParam[2] = (uint)_Ticket;
            _rParam[3] = _InfoLoadedChannels;
        }

        #endregion MakeFrame_CMD_ASSETITEM_DELETION_FAILURE_LOADED_ON_CHANNEL

        #region Command CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE

        /// <summary>
        /// Sends to one machine the notice that an element was restored as a new asset item. Both
        /// the old element id and the new item id are sent, so a receiver can replace one with the
        /// other.
        /// </summary>
        public ReturnCode AssetItemCreatedFromShortRestore(uint _MachineID, LogicSocketStaticType _ApplicationID, int _OldElemID, int _NewAssetItemID, CIPRemoteConstants.DragDropItemType _elemTypeSource)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1(out lParam, _OldElemID, _NewAssetItemID, _elemTypeSource);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The unaddressed form of the short-restore creation notice.
        /// </summary>
        public ReturnCode BroadcastAssetItemCreatedFromShortRestore(int _OldElemID, int _NewAssetItemID, CIPRemoteConstants.DragDropItemType _elemTypeSource)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1(out lParam, _OldElemID, _NewAssetItemID, _elemTypeSource);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE

        #region MakeFrame_CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE

        /// <summary>
        /// The frame has five slots: old element id, new asset-item id and the source element type.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE_V1(out object[] _rParam, int _OldElemID, int _NewAssetItemID, CIPRemoteConstants.DragDropItemType _elemTypeSource)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)32;
            _rParam[2] = _OldElemID;
            _rParam[3] = _NewAssetItemID;
            // The DragDropItemType enum is narrowed to a byte to fit the decoder's byte
            // descriptor, so its values must stay within a byte.
            _rParam[4] = (byte)_elemTypeSource;
        }

        #endregion MakeFrame_CMD_ASSETITEM_CREATE_FROM_SHORT_RESTORE

        #region Command CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS

        public ReturnCode BroadcastAssetItemShortRestoreStartProgress(uint _MachineID, LogicSocketStaticType _ApplicationID, int _NewAssetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1(out lParam, _NewAssetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// The unaddressed form of the short-restore progress start, carrying only the new
        /// asset-item id.
        /// </summary>
        public ReturnCode BroadcastAssetItemShortRestoreStartProgress(int _NewAssetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1(out lParam, _NewAssetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS

        #region MakeFrame_CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS

        private void MakeFrame_CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS_V1(out object[] _rParam, int _NewAssetItemID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)33;
            _rParam[3] = _NewAssetItemID;
        }

        #endregion MakeFrame_CMD_ASSETITEM_SHORT_RESTORE_START_PROGRESS

        #region Command CMD_LOUTHID_FROM_POOL_GOING_LOW

        /// <summary>
        /// Sends the header-only pool-going-low notice to one machine. This class has no
        /// unaddressed form of it.
        /// </summary>
        public ReturnCode LouthIDFromPoolGoingLow(uint _MachineID, LogicSocketStaticType _ApplicationID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_LOUTHID_FROM_POOL_GOING_LOW_V1(out lParam);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_LOUTHID_FROM_POOL_GOING_LOW

        #region MakeFrame_CMD_LOUTHID_FROM_POOL_GOING_LOW

        /// <summary>
        /// The frame has two slots, the byte 144 and command 35, with no payload.
        /// </summary>
        private void MakeFrame_CMD_LOUTHID_FROM_POOL_GOING_LOW_V1(out object[] _rParam)
        {
            _rParam = new object[2];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)35;
        }

        #endregion MakeFrame_CMD_LOUTHID_FROM_POOL_GOING_LOW
		
		#region Command CMD_ASSETITEM_LINKED
        /// <summary>
        /// Broadcasts whether an asset item is linked. The flag is sent as a Boolean.
        /// </summary>
        public ReturnCode BroadcastAssetItemLinked(int _assetItemID, bool _linked)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETITEM_LINKED_V1(out lParam, _assetItemID, _linked);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETITEM_LINKED

        #region MakeFrame_CMD_ASSETITEM_LINKED

        /// <summary>
        /// The frame has four slots: the asset-item id then the linked flag, matching the Int32 and
        /// Boolean descriptors in the LINKED decoder case.
        /// </summary>
        private void MakeFrame_CMD_ASSETITEM_LINKED_V1(out object[] _rParam, int _assetItemID, bool _linked)
        {
            _rParam = new object[4];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)36;
            _rParam[2] = _assetItemID;
            _rParam[3] = _linked;
        }

        #endregion MakeFrame_CMD_ASSETITEM_LINKED
		
		#region Command CMD_ASSETID_CHANGED_FOR_ASSETITEM
        /// <summary>
        /// Broadcasts that an asset item moved from one asset id to another. All three ids are
        /// ints, so callers must keep the old-new order.
        /// </summary>
        public ReturnCode BroadcastAssetIDChangedForAssetItem(int _OldAssetID, int _NewAssetID, int _AssetItemID)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lParam = null;
            byte[] lDataToSend = null;

            try
            {
                this.MakeFrame_CMD_ASSETID_CHANGED_FOR_ASSETITEM_V1(out lParam, _OldAssetID, _NewAssetID, _AssetItemID);

                ReturnCodeGeneric<byte[]> lResultEncode = Encode(true, lParam);
                lRetCode = lResultEncode;
                if (lRetCode == ReturnCode.OK)
                {
                    lDataToSend = lResultEncode.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", lDataToSend));
                    return ReturnCode.OK;
                }
                else
                {
                    return lRetCode;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion Command CMD_ASSETID_CHANGED_FOR_ASSETITEM

        #region MakeFrame_CMD_ASSETID_CHANGED_FOR_ASSETITEM

        /// <summary>
        /// The frame has five slots: old asset id, new asset id and asset-item id, with command 38.
        /// </summary>
        private void MakeFrame_CMD_ASSETID_CHANGED_FOR_ASSETITEM_V1(out object[] _rParam, int _OldAssetID, int _NewAssetID, int _AssetItemID)
        {
            _rParam = new object[5];
            _rParam[0] = (byte)144;
            _rParam[1] = (byte)38;
            _rParam[2] = _OldAssetID;
            _rParam[3] = _NewAssetID;
            _rParam[4] = _AssetItemID;
        }

        #endregion MakeFrame_CMD_ASSETID_CHANGED_FOR_ASSETITEM
    }
}
