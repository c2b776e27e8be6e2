/*
 * Turns incoming network buffers into logic-layer events and builds the outgoing notification
 * frames that go the other way. DataReceived switches on the buffer's command number. For most
 * commands it reads the leading ID straight from the bytes, asks the static notifier whether
 * listeners accept the message, and only then runs the base class's Decode with a list of field
 * decoders. It finishes by raising a DataReceived or DataReceivedError event. The senders come in
 * pairs, a BroadCast form and a Notify form. Each calls a private MakeFrame method that fills an
 * object array, encodes it through the base class, and queues the bytes on the parent passed to
 * the constructor.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
   //================================================================
    /// <summary>
    /// It receives messages from network and calls the "Logic" objects to treat these informations..
    /// </summary>
	[Serializable]
    internal class IpClientGetDataNotify : IpdpEncoder, ILogicIpClientGetDataNotify
    {
        //Variable in
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent = null;

        //==============================================
        public IpClientGetDataNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            // Kept alongside the base-class copy because every sender below queues its encoded
            // bytes through this reference's EnqueueData, so it must not be null when a send runs.
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
       
        //================================================================
        /// <summary>
        /// "Link" between the Infra layer and the other logic layers, dispatch message from network.
        /// </summary>
        public Boolean DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as NOT_OK with no payload. Any path that never reaches a Decode call
            // therefore ends in the error branch at the bottom, unless it returns early. The
            // default case for unknown commands is one such path.
            ReturnCodeGeneric<Object[]> ReturnObject = new ReturnCodeGeneric<Object[]>(ReturnCode.NOT_OK, null);
            // Receives the decoded field values for the success event, or is replaced by a
            // one-item array holding the failed result for the error event.
            Object[] _ReceivedBuffer = null;

            // With no general DataReceived listener, nothing is decoded and nothing is raised. The
            // method returns true, the same value as a handled message, so the caller sees no
            // failure.
            if (!LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningDataReceived())
                return true;

            // The command number picks the decoder list. It matches slot 1 written by the
            // MakeFrame methods below, for example 1 for the play info frame and 16 for the
            // multicam config frame. Most cases follow one pattern: listener check, peek at the
            // ID, accept event, Decode. Any refusal returns true without decoding.
            switch (_CDataBufferIn.Commande)
            {
                // Play info, built by MakeFrame_CMD_NOTIFY_INFO_PLAY_V1 as machine ID, field
                // selector, then the players object.
                case 1:
                    // When no one subscribes to this specific acceptance event, the message is
                    // dropped with a true result before any bytes are read.
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1())
                    {
                        // Reads the first four bytes at OffsetForDecode by hand so the accept
                        // event can see the machine ID before the full decode runs. With
                        // OffsetForDecode = 10, bytes 10 to 13 form the ID. The unary plus in the
                        // index has no effect.
                        UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});



                        // Reads the single byte at OffsetForDecode + 5, skipping the byte at + 4.
                        // With OffsetForDecode = 10, the mask comes from byte 15.
                        Byte MaskPlay = _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 4 + 1];

                        // The object carries the machine ID and play mask to the accept event, so
                        // a listener can decide on these two values without a full decode.
                        ILogicMachineIdMaskPlay _LogicMachineIdMaskPlay = LogicFactoryInternal.Instance.CreateILogicMachineIdMaskPlay("DataReceived");
                        _LogicMachineIdMaskPlay._MachineID = _MachineID;
                        _LogicMachineIdMaskPlay.MaskPlay = MaskPlay;

				        // A false answer from the accept event drops the message and returns true,
				        // so no DataReceived or error event follows.
				        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1(this, _LogicMachineIdMaskPlay))
                        {
                            // Decode fills the result in the order of the decoders: the UInt32
                            // read by hand above, then the field selector, then the players. The
                            // result becomes the payload of the DataReceived event.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_InfoFieldSelector, Ipdp_InfoPlayers);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
						else
							 return true;
                    }
					else
                        return true;
                    // Leaving the switch here sends the Decode result to the event dispatch at the
                    // end of the method.
                    break;
                // Record info, built by MakeFrame_CMD_NOTIFY_INFO_REC_V1 with the same slot layout
                // as play info but a recorders object.
                case 2:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_REC_V1())
                    {
                        UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});

                        // The record mask is two bytes, at OffsetForDecode + 5 and + 6, again
                        // skipping + 4. With OffsetForDecode = 10, bytes 15 and 16 are passed to
                        // IPD_ToUInt16.
                        UInt16 MaskRec = ByteArray4Extend.IPD_ToUInt16(new byte[2] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 4 + 1], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 4 + 2]});


                        // Carries the ID and the 16-bit record mask to the accept event, just as
                        // the play case does with its one-byte mask.
                        ILogicMachineIdMaskRec _LogicMachineIdMaskRec = LogicFactoryInternal.Instance.CreateILogicMachineIdMaskRec("DataReceived");
                        _LogicMachineIdMaskRec._MachineID = _MachineID;
                        _LogicMachineIdMaskRec.MaskRec = MaskRec;


                        // Only an accepting listener lets the recorders be decoded; otherwise the
                        // message ends here with true.
                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_INFO_REC_V1(this, _LogicMachineIdMaskRec))
                        {
                            // The decoders mirror the frame layout: a UInt32 ID, the field
                            // selector, then the recorders object.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_InfoFieldSelector, Ipdp_InfoRecorders);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
                        else
                            return true;

                    }
                    else
                        return true;
                    break;

                // Multicam config, built by MakeFrame_CMD_NOTIFY_MULTICAM_CONFIG_V2 from four
                // slots with no field selector, which is why the decoder list below has only two
                // entries.
                case 16:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2())
                    {
                        UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});

                        // The accept event here receives the bare machine ID rather than a wrapper
                        // object, because this frame has no mask to pass along.
                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2(this, _MachineID))
                        {
                            // Decodes the UInt32 ID and then the IP config notification.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_ConfigNotify_IP);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
                        else
                            return true;
                    }
                    else
                        return true;
                    break;
                // Timecode-in notification, matching the four-slot frame from
                // MakeFrame_CMD_NOTIFY_TC_IN_V1.
                case 3:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_TC_IN_V1())
                    {
                        UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});

                        // Refusal by the accept event returns true without decoding the timecode.
                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_TC_IN_V1(this, _MachineID))
                        {
                            // Decodes the ID and a single timecode value, with no field selector.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_TimeCode);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
                        else
                            return true;
                    }
                    else
                        return true;
                    break;

                
                // Capacity notification, matching the five-slot frame from
                // MakeFrame_CMD_NOTIFY_CAPACITY_V1.
                case 5:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_CAPACITY_V1())
                    {
                        UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});

                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_CAPACITY_V1(this, _MachineID))
                        {
                            // Decodes in frame order: the ID, the field selector, then the
                            // multicam capacity object.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_InfoFieldSelector, Ipdp_CIDAMulticamCapacity);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
                        else
                            return true;
                    }
                    else
                        return true;
                    break;


                // Timeline info, matching the five-slot frame from
                // MakeFrame_CMD_NOTIFY_INFO_TIME_LINE_V1.
                case 6:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1())
                    {
                    UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});

                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1(this, _MachineID))
                        {
                            // Decodes the ID, the field selector and the timeline info, in the
                            // order the frame was built.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_InfoFieldSelector, Ipdp_CInfoTimeLine);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
                        else
                            return true;
                    }
                    else
                        return true;
                    break;
                // Matches the five-slot frame from MakeFrame_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1,
                // with the field selector in slot 3.
                case 7:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1())
                    {
                        UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});

                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1(this, _MachineID))
                        {
                            // Decodes the ID, the field selector, then the
                            // Ipdp_CIPDirectorZalneVels payload.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_InfoFieldSelector, Ipdp_CIPDirectorZalneVels);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
                        else
                            return true;
                    }
                    else
                        return true;
                    break;
                // Command 4 is handled by returning true at once: nothing is decoded and no event
                // is raised, not even DataReceivedError.
                case 4:
                    return true;
                // Matches the frame from MakeFrame_CMD_NOTIFY_GPI_IN_INFO_CHANGED_V1. This case
                // has no acceptance check and no hand-read ID, so every such message is decoded.
                case 18:
                    {
                        // Uses the same decoder list as command 8 because both frames hold an ID,
                        // a field selector and a GPI-ins object.
                        ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_InfoFieldSelector, Ipdp_CInfoGPIIns);
                        _ReceivedBuffer = ReturnObject.ReturnValue;
                    }
                    break;
                // GPI input info, matching the frame from MakeFrame_CMD_NOTIFY_GPI_IN_INFO_V1.
                case 8:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1())
                    {
                        UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});

                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1(this, _MachineID))
                        {
                            // Decodes the ID, the field selector and the GPI-ins object.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_InfoFieldSelector, Ipdp_CInfoGPIIns);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
                        else
                            return true;
                    }
                    else
                        return true;
                    break;
                // GPI output info, matching the frame from MakeFrame_CMD_NOTIFY_GPI_OUT_INFO_V1.
                case 9:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1())
                    {
                        UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});


                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1(this, _MachineID))
                        {
                            // Same layout as GPI input, with the outputs decoder in the last
                            // position.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_InfoFieldSelector, Ipdp_CInfoGPIOuts);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
                        else
                            return true;
                    }
                    else
                        return true;
                    break;
                // Encoder status frames lead with a signed source item instead of a machine ID,
                // matching the Int32 that MakeFrame_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 puts in
                // slot 2.
                case 10:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1())
                    {
                        // IPD_ToInt32 is used here, not the UInt32 form, so a leading value with
                        // the top bit set reaches the accept event as a negative number.
                        Int32 _SourceItem = ByteArray4Extend.IPD_ToInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});


                        // The accept event is given the source item. A false answer drops the
                        // message and returns true.
                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1(this, _SourceItem))
                        {
                            // The first decoder is Ipdp_Int32, to match the signed source item,
                            // followed by the encoder status.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_Int32, Ipdp_Cdm2EncoderStatus);
							_ReceivedBuffer = ReturnObject.ReturnValue;
                        }
						else
							return true;
                    }
				else
                    return true;
                break;
            // Server status, matching the four-slot frame from
            // MakeFrame_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1.
            case 11:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1())
                    {
                        // Reads the same four bytes as the other cases, written without the unary
                        // plus. It is decoded as signed.
                        Int32 _SourceItem = ByteArray4Extend.IPD_ToInt32(new byte[4] { _CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode + 3]});


                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1(this, _SourceItem))
                        {
                            // Decodes the signed source item, then the server status object.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_Int32, Ipdp_Cdm2ServerStatus);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
						else
							return true;
                    }
					else
                        return true;
                    break;

			
			// Record status, matching the four-slot frame from
			// MakeFrame_CMD_NOTIFY_OC_REC_STATUS_V01, which holds a signed source item ID and the
			// status.
			case 17:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1())
                    {
                        Int32 _SourceItem = ByteArray4Extend.IPD_ToInt32(new byte[4] { _CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[_CDataBufferIn.OffsetForDecode + 3]});


                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1(this, _SourceItem))
                        {
                            // Decodes the Int32 source item, then the record status with
                            // Ipdp_OCRecStatus.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_Int32, Ipdp_OCRecStatus);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
						else
							return true;
                    }
					else
                        return true;
                    break;
                // Multicam information, matching the four-slot frame from
                // MakeFrame_CMD_NOTIFY_MULTICAM_INFORMATION_V1.
                case 12:
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1())
                    {
                        UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});

                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1(this, _MachineID))
                        {
                            // Decodes the ID and the multicam information object, with no field
                            // selector.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_MulticamInformation);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
                        else
                            return true;
                    }
                    else
                        return true;
                    break;
                // Matches the LTC frame from MakeFrame_CMD_NOTIFY_LTC_V1. Like command 18, it is
                // decoded with no acceptance check.
                case 14:
                    {
                        // The decoders follow the LTC frame: the UInt32 machine to listen to, the
                        // flag byte produced by Convert.ToByte, then the array of network names.
                        ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32, Ipdp_byte, Ipdp_aString);
                        _ReceivedBuffer = ReturnObject.ReturnValue;
                    }
					break;
				// Matches the three-slot frame from MakeFrame_CMD_IS_ALIVE_V1, whose only payload
				// is a machine ID.
				case 15:
                    
                    if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_TC_IN_V1())
                    {

                        UInt32 _MachineID = ByteArray4Extend.IPD_ToUInt32(new byte[4] { _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 0], 
                        _CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 1],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 2],_CDataBufferIn.ByteData[+_CDataBufferIn.OffsetForDecode + 3]});


                        if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_TC_IN_V1(this, _MachineID))
                        {
                            // Only one UInt32 is decoded, because the is-alive frame carries
                            // nothing after the ID.
                            ReturnObject = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_UInt32);
                            _ReceivedBuffer = ReturnObject.ReturnValue;
                        }
						else
							return true;
                    }
                    else
                        return true;
                    break;
                // An unknown command decodes nothing. The code set here is not OK, so the message
                // goes to the error branch below.
                default:
                    // This code is what DataReceivedError listeners receive for unknown commands,
                    // inside the one-item array built below.
                    ReturnObject.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
		        }

            // Both conditions are needed. The explicit cast reads the code held in ReturnObject,
            // and only an OK decode with a DataReceived listener is reported as a success. Every
            // other outcome that reaches this point falls to the error branch.
            if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningDataReceived() && (ReturnCode)ReturnObject == ReturnCode.OK)
            {
                // The event data pairs the command number with a two-item array. Item 0 is a
                // message info built from the buffer's machine ID, converted application ID,
                // timestamp flag and value, and ticket. Item 1 is the decoded field array.
                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, new object[2]{LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),_CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),_CDataBufferIn.Ticket), _ReceivedBuffer}));
                return true;
            }
            else
                if (LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.IsSomeoneListeningDataReceivedError())
                {
                    // On failure the payload is swapped for a one-item array holding the whole
                    // result object, so listeners can read the failing return code.
                    _ReceivedBuffer = new object[1]{ReturnObject};
                    // Builds the same message info as the success path, so error listeners can
                    // still tell which machine, application and ticket the failed message came
                    // from.
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, new object[2]{LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),_CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),_CDataBufferIn.Ticket), _ReceivedBuffer}));
                }
            
            // False is returned after any failure, whether or not an error listener was present.
            // True means the message was handled or deliberately skipped.
            return false;
      }
   
    /// <summary>
    /// Sends play info to all destinations. It builds the frame, encodes it with the broadcast flag
    /// set to true, and queues a buffer-out that carries no machine or application ID. An encode
    /// failure returns its code; an exception returns NOT_OK.
    /// </summary>
    public ReturnCode BroadCastNotifyGetInfoPlay(UInt32 _MachineDest, IDAInfoPlayers _InfoPlayers)
        {
            ReturnCode ReturnValue = ReturnCode.OK;
            Object[] _ObjectBuffer = null;
            Byte[] _Buffer = null;

            try
            {
                // The frame array must be filled before Encode, which reads its slots in order.
                this.MakeFrame_CMD_NOTIFY_INFO_PLAY_V1(out _ObjectBuffer, _MachineDest, _InfoPlayers);

                // Encode returns both a code and the bytes. The bytes are used only when the code
                // is OK.
                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                // Assigning the generic result to a ReturnCode keeps only its status code, which
                // is what the comparison on the next line tests.
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    // The parent's queue sends the bytes later. An OK return means the buffer was
                    // queued, not that anything was delivered.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                // Any exception from framing, encoding or queuing is turned into NOT_OK with no
                // logging. For example, a null players object fails inside MakeFrame when its
                // FieldSelector is read.
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// The targeted form of the play info send. It encodes with the broadcast flag false and queues
    /// a buffer-out addressed by _MachineID and the converted application ID.
    /// </summary>
    public ReturnCode NotifyGetInfoPlay(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _MachineDest, IDAInfoPlayers _InfoPlayers)
        {
            ReturnCode ReturnValue = ReturnCode.OK;
            Object[] _ObjectBuffer = null;
            Byte[] _Buffer = null;

            try
            {
                // The Byte destination is widened to UInt32 when passed to MakeFrame, so slot 2
                // holds the same type in both the broadcast and targeted forms.
                this.MakeFrame_CMD_NOTIFY_INFO_PLAY_V1(out _ObjectBuffer, _MachineDest, _InfoPlayers);

                // The false flag here, and the addressed buffer-out overload below, are the only
                // differences from BroadCastNotifyGetInfoPlay.
                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    // ConvertSocketStaticType maps the logic-layer application type to the type
                    // the buffer-out factory expects. It is the same helper DataReceived uses in
                    // the other direction.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));

                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Fills the five slots the encoder reads in order: the 155 constant, the command number, the
    /// destination, the field selector, and the players object. Because slot 3 is read from
    /// _InfoPlayers, a null argument throws here.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_INFO_PLAY_V1(out Object[] _rParam, UInt32 _MachineDest,IDAInfoPlayers _InfoPlayers)
    {
        // The array size must match the number of slots assigned below. A missing slot would pass
        // a null to Encode.
        _rParam = new Object[5];

        // Every frame built in this class starts with the byte 155, and the command number that
        // follows is what DataReceived switches on.
        _rParam[0] = (Byte)155;
        // Command 1 is handled by case 1 in DataReceived, which decodes the frame as UInt32, field
        // selector, players.
        _rParam[1] = (Byte)1;
        _rParam[2] = _MachineDest;
        // The field selector goes in its own slot, ahead of the object it belongs to, which is the
        // order Ipdp_InfoFieldSelector is decoded in on receipt.
        _rParam[3] = _InfoPlayers.FieldSelector;
        // The whole players object is stored as is; turning it into bytes is left to Encode.
        _rParam[4] = _InfoPlayers;
        }
    /// <summary>
    /// Broadcasts record info with the same build, encode and queue steps as
    /// BroadCastNotifyGetInfoPlay, using command 2.
    /// </summary>
    public ReturnCode BroadCastNotifyGetInfoRec(UInt32 _MachineDest, IDAInfoRecorders _InfoRecorders)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_INFO_REC_V1(out _ObjectBuffer, _MachineDest, _InfoRecorders);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
            if (ReturnValue == ReturnCode.OK)
            {
                _Buffer = ReturnValue_.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                
                return ReturnCode.OK;
            }
            else
                return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Sends record info to one machine and application, with the broadcast flag false, as in
    /// NotifyGetInfoPlay.
    /// </summary>
    public ReturnCode NotifyGetInfoRec(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _MachineDest, IDAInfoRecorders _InfoRecorders)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Byte[] _Buffer;
        Object[] _ObjectBuffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_INFO_REC_V1(out _ObjectBuffer, _MachineDest, _InfoRecorders);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Command 2 frame: the destination, then the recorders' field selector, then the recorders
    /// object, which case 2 in DataReceived decodes in the same order.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_INFO_REC_V1(out Object[] _rParam, UInt32 _MachineDest, IDAInfoRecorders _InfoRecorders)
    {
        _rParam = new Object[5];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)2;
        _rParam[2] = _MachineDest;
        _rParam[3] = _InfoRecorders.FieldSelector;
        _rParam[4] = _InfoRecorders;
        }
    /// <summary>
    /// Broadcasts the multicam config. Unlike most senders, an exception here is written to the log
    /// before NOT_OK is returned.
    /// </summary>
    public ReturnCode BroadCastNotifyGetMulticamConfig(UInt32 _MachineDest, IDAConfig _ConfigMulticam)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_MULTICAM_CONFIG_V2(out _ObjectBuffer, _MachineDest, _ConfigMulticam);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
        catch (Exception _Exception)
        {
            // Logs the exception under the base class's log type, so failures of this send leave a
            // trace where the other senders stay silent.
            InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, _Exception);
            
            return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// The targeted form of the config send. It also logs exceptions before returning NOT_OK.
    /// </summary>
    public ReturnCode NotifyGetMulticamConfig(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _MachineDest, IDAConfig _ConfigMulticam)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer=null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_MULTICAM_CONFIG_V2(out _ObjectBuffer, _MachineDest, _ConfigMulticam);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
        catch (Exception _Exception)
        {
            InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, _Exception);
            
            return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Command 16 frame with four slots. There is no field selector, so case 16 in DataReceived
    /// decodes only the ID and the config.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_MULTICAM_CONFIG_V2(out Object[] _rParam, UInt32 _MachineDest, IDAConfig _ConfigMulticam)
    {
        // Four slots: the constant, the command, the destination and the config.
        _rParam = new Object[4];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)16;
        _rParam[2] = _MachineDest;
        _rParam[3] = _ConfigMulticam;
        }
    
    /// <summary>
    /// Broadcasts an incoming timecode. Any exception, including one from a null timecode during
    /// encoding, returns NOT_OK.
    /// </summary>
    public ReturnCode BroadCastNotifyGetTcIn(UInt32 _MachineDest, TimeCode _TcIn)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_TC_IN_V1(out _ObjectBuffer, _MachineDest, _TcIn);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Sends the timecode to one machine, with the broadcast flag false and the addressed
    /// buffer-out.
    /// </summary>
    public ReturnCode NotifyGetTcIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _MachineDest, TimeCode _TcIn)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_TC_IN_V1(out _ObjectBuffer, _MachineDest, _TcIn);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }

        }
    /// <summary>
    /// Command 3 frame holding the destination and the timecode value, which case 3 in DataReceived
    /// decodes with Ipdp_TimeCode.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_TC_IN_V1(out Object[] _rParam, UInt32 _MachineDest,TimeCode _TcIn)
    {
        _rParam = new Object[4];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)3;
        _rParam[2] = _MachineDest;
        _rParam[3] = _TcIn;
        }
    /// <summary>
    /// Broadcasts multicam capacity using command 5 and the shared build, encode and queue steps.
    /// </summary>
    public ReturnCode BroadCastNotifyGetCapacity(UInt32 _MachineDest, IDAMulticamCapacity _IDAMulticamCapacity)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
        {
                this.MakeFrame_CMD_NOTIFY_CAPACITY_V1(out _ObjectBuffer, _MachineDest, _IDAMulticamCapacity);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
            if (ReturnValue == ReturnCode.OK)
            {
                _Buffer = ReturnValue_.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                
                return ReturnCode.OK;
            }
            else
                return ReturnValue;
        }
        catch (Exception)
        {
            return ReturnCode.NOT_OK;
        }
    }
    /// <summary>
    /// Targeted form of the capacity send, addressed by machine ID and application type.
    /// </summary>
    public ReturnCode NotifyGetCapacity(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _MachineDest, IDAMulticamCapacity _IDAMulticamCapacity)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_CAPACITY_V1(out _ObjectBuffer, _MachineDest, _IDAMulticamCapacity);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Command 5 frame. The capacity object's FieldSelector is read here, so a null capacity throws
    /// before encoding and the caller gets NOT_OK.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_CAPACITY_V1(out Object[] _rParam, UInt32 _MachineDest, IDAMulticamCapacity _IDAMulticamCapacity)
    {
        _rParam = new Object[5];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)5;
        _rParam[2] = _MachineDest;
        _rParam[3] = _IDAMulticamCapacity.FieldSelector;
        _rParam[4] = _IDAMulticamCapacity;
        }

    /// <summary>
    /// Broadcasts timeline info with command 6. An encode error code is returned unchanged, and an
    /// exception becomes NOT_OK.
    /// </summary>
    public ReturnCode BroadCastNotifyGetInfoTimeLine(UInt32 _MachineDest, DataAccess.DADataObject.IDAInfoTimeLine _InfoTimeLine)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_INFO_TIME_LINE_V1(out _ObjectBuffer, _MachineDest,_InfoTimeLine);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Targeted timeline info send. The Byte destination widens to UInt32 when passed to MakeFrame.
    /// </summary>
    public ReturnCode NotifyGetInfoTimeLine(UInt32 _MachineID,LogicSocketStaticType _ApplicationID, Byte _MachineDest, DataAccess.DADataObject.IDAInfoTimeLine _InfoTimeLine)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_INFO_TIME_LINE_V1(out _ObjectBuffer, _MachineDest, _InfoTimeLine);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Command 6 frame: destination, timeline field selector, timeline object, in the order case 6
    /// in DataReceived decodes them.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_INFO_TIME_LINE_V1(out Object[] _rParam, UInt32 _MachineDest,IDAInfoTimeLine _InfoTimeLine)
    {
        _rParam = new Object[5];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)6;
        _rParam[2] = _MachineDest;
        _rParam[3] = _InfoTimeLine.FieldSelector;
        _rParam[4] = _InfoTimeLine;
    }
    /// <summary>
    /// Broadcasts the Ipdp_CIPDirectorZalneVels payload with command 7.
    /// </summary>
    public ReturnCode BroadCastNotifyGetInfoIPDirectorZalneVel(UInt32 _MachineDest, IDAIPDirectorZalneVels _IPDirectorZalneVels)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1(out _ObjectBuffer, _MachineDest,_IPDirectorZalneVels);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Targeted send of the same command 7 frame, queued with the machine ID and converted
    /// application type.
    /// </summary>
    public ReturnCode NotifyGetInfoIPDirectorZalneVel(UInt32 _MachineID,LogicSocketStaticType _ApplicationID, Byte _MachineDest, IDAIPDirectorZalneVels _IPDirectorZalneVels)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1(out _ObjectBuffer, _MachineDest,_IPDirectorZalneVels);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Command 7 frame, with the field selector in slot 3 ahead of the payload in slot 4.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1(out Object[] _rParam, UInt32 _MachineDest, IDAIPDirectorZalneVels _IPDirectorZalneVels)
    {
        _rParam = new Object[5];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)7;
        _rParam[2] = _MachineDest;
        _rParam[3] = _IPDirectorZalneVels.FieldSelector;
        _rParam[4] = _IPDirectorZalneVels;
    }
    /// <summary>
    /// Broadcasts GPI input info with command 8. Compare BroadCastGpiInfoInChanged, which sends the
    /// same kind of data under command 18.
    /// </summary>
    public ReturnCode BroadCastNotifyGetGpiInfoIn(UInt32 _MachineDest, IDAInfoGPIIns _InfoGPIIns)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_GPI_IN_INFO_V1(out _ObjectBuffer, _MachineDest, _InfoGPIIns);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Targeted GPI input info send, with the broadcast flag false.
    /// </summary>
    public ReturnCode NotifyGetGpiInfoIn(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _MachineDest, IDAInfoGPIIns _InfoGPIIns)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_GPI_IN_INFO_V1(out _ObjectBuffer, _MachineDest, _InfoGPIIns);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }

        }
    /// <summary>
    /// Command 8 frame: destination, GPI-ins field selector, then the GPI-ins object.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_GPI_IN_INFO_V1(out Object[] _rParam, UInt32 _MachineDest, IDAInfoGPIIns _InfoGPIIns)
    {
        _rParam = new Object[5];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)8; 
        _rParam[2] = _MachineDest;
        _rParam[3] = _InfoGPIIns.FieldSelector;
        _rParam[4] = _InfoGPIIns;
    }
   
    /// <summary>
    /// Broadcasts GPI output info with command 9.
    /// </summary>
    public ReturnCode BroadCastNotifyGetGpiInfoOut(UInt32 _MachineDest, IDAInfoGPIOuts _InfoGPIOuts)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_GPI_OUT_INFO_V1(out _ObjectBuffer, _MachineDest, _InfoGPIOuts);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Targeted GPI output send. The destination parameter here is already a UInt32, so no widening
    /// happens before MakeFrame.
    /// </summary>
    public ReturnCode NotifyGetGpiInfoOut(UInt32 _MachineID,LogicSocketStaticType _ApplicationID, UInt32 _MachineDest, IDAInfoGPIOuts _InfoGPIOuts)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_GPI_OUT_INFO_V1(out _ObjectBuffer, _MachineDest, _InfoGPIOuts);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Command 9 frame, decoded by case 9 in DataReceived as ID, field selector, GPI outs.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_GPI_OUT_INFO_V1(out Object[] _rParam, UInt32 _MachineDest, IDAInfoGPIOuts _InfoGPIOuts)
    {
        _rParam = new Object[5];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)9; 
        _rParam[2] = _MachineDest;
        _rParam[3] = _InfoGPIOuts.FieldSelector;
        _rParam[4] = _InfoGPIOuts;
    }
    

    /// <summary>
    /// Broadcasts encoder status keyed by a signed source item rather than a machine destination.
    /// </summary>
    public ReturnCode BroadCastNotifyGetCdm2EncoderStatus(Int32 _SourceItem, IDACdm2EncoderStatus _Cdm2EncoderStatus)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1(out _ObjectBuffer, _SourceItem, _Cdm2EncoderStatus);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Targeted encoder status send. _MachineID addresses the buffer-out, while _SourceItem goes
    /// into the frame itself.
    /// </summary>
    public ReturnCode NotifyGetCdm2EncoderStatus(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Int32 _SourceItem, IDACdm2EncoderStatus _Cdm2EncoderStatus)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1(out _ObjectBuffer, _SourceItem, _Cdm2EncoderStatus);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Command 10 frame. Slot 2 holds a boxed Int32, which is why case 10 in DataReceived reads
    /// that position with IPD_ToInt32 and Ipdp_Int32.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1(out Object[] _rParam, Int32 _SourceItem, IDACdm2EncoderStatus _Cdm2EncoderStatus)
    {
        _rParam = new Object[4];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)10;
        // The source item keeps its Int32 type in the slot; the encoder chooses how to write it
        // from the boxed value's type.
        _rParam[2] = _SourceItem;
        _rParam[3] = _Cdm2EncoderStatus;
    }

	 /// <summary>
	 /// Broadcasts record status with command 17, keyed by a signed source item ID.
	 /// </summary>
	 public ReturnCode BroadCastNotifyGetOCRecStatus(Int32 _SourceItemID,  IDACydaRiaRecStatus _OCRecStatus)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_OC_REC_STATUS_V01(out _ObjectBuffer, _SourceItemID, _OCRecStatus);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Builds the command 17 frame and returns the result of encoding and queuing it. An exception
    /// becomes NOT_OK.
    /// </summary>
    public ReturnCode NotifyGetOCRecStatus(UInt32 _MachineID, Byte _ApplicationID, Int32 _SourceItemID, IDACydaRiaRecStatus _OCRecStatus)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_OC_REC_STATUS_V01(out _ObjectBuffer, _SourceItemID, _OCRecStatus);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Command 17 frame with four slots: the constant, the command, the Int32 source item ID and
    /// the record status object.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_OC_REC_STATUS_V01(out Object[] _rParam, Int32 _SourceItemID,  IDACydaRiaRecStatus _OCRecStatus)
    {
        _rParam = new Object[4];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)17;
        _rParam[2] = _SourceItemID;
        _rParam[3] = _OCRecStatus;
    }
	 

	 /// <summary>
	 /// Broadcasts server status with command 11, keyed by a signed source item.
	 /// </summary>
	 public ReturnCode BroadCastNotifyCdm2ServerStatus(Int32 _SourceItem, IDACdm2ServerStatus _Cdm2ServerStatus)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1(out _ObjectBuffer, _SourceItem, _Cdm2ServerStatus);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Targeted server status send. The buffer-out is addressed by machine ID and converted
    /// application type.
    /// </summary>
    public ReturnCode NotifyCdm2ServerStatus(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Int32 _SourceItem, IDACdm2ServerStatus _Cdm2ServerStatus)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1(out _ObjectBuffer, _SourceItem, _Cdm2ServerStatus);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// A 4-slot frame in which slot 3 holds the server
    /// status.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1(out Object[] _rParam, Int32 _SourceItem, IDACdm2ServerStatus _Cdm2ServerStatus)
    {
        // The size matches the four slots assigned below, which case 11 in DataReceived decodes as
        // Int32 then server status.
        _rParam = new Object[4];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)11;
        _rParam[2] = _SourceItem;
        _rParam[3] = _Cdm2ServerStatus;
    }
    /// <summary>
    /// Broadcasts multicam information with command 12.
    /// </summary>
    public ReturnCode BroadCastNotifyGetMulticamInformation(UInt32 _MachineDest, IDAMulticamInformation _MulticamInformation)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_MULTICAM_INFORMATION_V1(out _ObjectBuffer, _MachineDest, _MulticamInformation);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Targeted multicam information send. The Byte destination widens to UInt32 in the frame.
    /// </summary>
    public ReturnCode NotifyGetMulticamInformation(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Byte _MachineDest, IDAMulticamInformation _MulticamInformation)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_MULTICAM_INFORMATION_V1(out _ObjectBuffer, _MachineDest, _MulticamInformation);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(false, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Command 12 frame with no field selector, so case 12 decodes only the ID and the information
    /// object.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_MULTICAM_INFORMATION_V1(out Object[] _rParam, UInt32 _MachineDest, IDAMulticamInformation _MulticamInformation)
    {
        _rParam = new Object[4];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)12;
        _rParam[2] = _MachineDest;
        _rParam[3] = _MulticamInformation;
    }

    /// <summary>
    /// Broadcasts LTC state: which machine to listen to, a bad-LTC flag and a list of network
    /// names. There is only a broadcast form in this class.
    /// </summary>
    public ReturnCode BroadCastLTC(UInt32 _MachineThanShouldBeListened, Boolean _BadLTCOnNetwork, String[] _NetworkNames)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                // The three arguments go into slots 2 to 4 in this order, matching the UInt32,
                // byte, string-array decoders in case 14 of DataReceived.
                this.MakeFrame_CMD_NOTIFY_LTC_V1(out _ObjectBuffer, _MachineThanShouldBeListened, _BadLTCOnNetwork, _NetworkNames);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Command 14 frame with five slots. The Boolean is stored as a byte so it can be decoded with
    /// Ipdp_byte.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_LTC_V1(out Object[] _rParam, UInt32 _MachineThanShouldBeListened, Boolean _BadLTCOnNetwork, String[] _NetworkNames)
    {
        _rParam = new Object[5];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)14;
        _rParam[2] = _MachineThanShouldBeListened;
        // Convert.ToByte turns true into 1 and false into 0, so the receiver sees the flag as a
        // single byte.
        _rParam[3] = Convert.ToByte(_BadLTCOnNetwork);
        // The string array is stored as is. Encode writes it, and Ipdp_aString reads it back on
        // receipt.
        _rParam[4] = _NetworkNames;
        }

    /// <summary>
    /// Broadcasts an is-alive message carrying only a machine ID, using the same encode and queue
    /// steps as the other broadcasts.
    /// </summary>
    public ReturnCode BroadIsAlive(UInt32 _MachineAlive)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
        {
                this.MakeFrame_CMD_IS_ALIVE_V1(out _ObjectBuffer, _MachineAlive);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
            if (ReturnValue == ReturnCode.OK)
            {
                _Buffer = ReturnValue_.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                
                return ReturnCode.OK;
            }
            else
                return ReturnValue;
        }
        catch (Exception)
        {
            return ReturnCode.NOT_OK;
        }
    }
    /// <summary>
    /// Command 15 frame. Case 15 in DataReceived decodes a single UInt32 for it.
    /// </summary>
    private void MakeFrame_CMD_IS_ALIVE_V1(out Object[] _rParam, UInt32 _MachineAlive)
    {
        // Only three slots are needed: the constant, the command and the live machine's ID.
        _rParam = new Object[3];

        _rParam[0] = (Byte)155;
        _rParam[1] = (Byte)15;
        _rParam[2] = _MachineAlive;
        }



     /// <summary>
     /// Broadcasts a GPI input change with command 18. Case 18 in DataReceived decodes it with no
     /// acceptance check.
     /// </summary>
     public ReturnCode BroadCastGpiInfoInChanged(UInt32 _MachineDest, IDAInfoGPIIns _InfoGPIIns)
    {
        ReturnCode ReturnValue = ReturnCode.OK;
        Object[] _ObjectBuffer = null;
        Byte[] _Buffer = null;

        try
            {
                this.MakeFrame_CMD_NOTIFY_GPI_IN_INFO_CHANGED_V1(out _ObjectBuffer, _MachineDest, _InfoGPIIns);

                ReturnCodeGeneric<Byte[]> ReturnValue_ = this.Encode(true, _ObjectBuffer);
                ReturnValue = ReturnValue_;
                if (ReturnValue == ReturnCode.OK)
                {
                    _Buffer = ReturnValue_.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _Buffer));
                    
                    return ReturnCode.OK;
                }
                else
                    return ReturnValue;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
    /// <summary>
    /// Has the same five-slot layout as the command 8 frame, so the receiver can use the same field
    /// selector and GPI-ins decoders for both.
    /// </summary>
    private void MakeFrame_CMD_NOTIFY_GPI_IN_INFO_CHANGED_V1(out Object[] _rParam, UInt32 _MachineDest, IDAInfoGPIIns _InfoGPIIns)
    {
        _rParam = new Object[5];

        _rParam[0] = (Byte)155;
        // Command 18 is the only thing that tells this change frame apart from the plain GPI input
        // info frame.
        _rParam[1] = (Byte)18; 
        _rParam[2] = _MachineDest;
        _rParam[3] = _InfoGPIIns.FieldSelector;
        _rParam[4] = _InfoGPIIns;
    }
   
    }
    //================================================================
}
