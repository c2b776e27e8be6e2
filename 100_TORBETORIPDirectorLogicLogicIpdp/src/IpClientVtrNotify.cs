/*
 * Encodes and decodes the VTR command family of IPDP, whose frames start with type byte 152
 * followed by one of six command codes. Each outgoing call builds an object array with a MakeFrame
 * helper and passes it to the inherited Encode. On success it hands the bytes to the parent's
 * EnqueueData, either addressed to one machine and application or, in the Broadcast variants,
 * unaddressed. Incoming buffers go through DataReceived, which masks the command, decodes the
 * fields in the order the MakeFrame helpers write them, and raises the shared static DataReceived
 * or DataReceivedError events.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// The only state this class adds is the parent reference, and that reference is used only to
    /// queue outgoing frames.
    /// </summary>
    [Serializable]
    class IpClientVtrNotify : IpdpEncoder, ILogicIpClientVtrNotify
    {
        // Command codes of this family (values as in the older CAVSP part 008; codes it lacks follow its last one).
        internal static class CIpdpConstants
        {
            /// <summary>
            /// Codes must fit in the low seven bits, because DataReceived masks with 0x7F and
            /// MakeFrame_CMD_NOTIFY_INFO_V1 uses bit 7 to flag an attached time stamp.
            /// </summary>
            internal const byte CMD_START_MANAGING_VTRENGINE = 2, CMD_STOP_MANAGING_VTRENGINE = 3, CMD_NOTIFY_INFO = 4,
                CMD_JOB_FINISHED = 1, CMD_ASK_NEXT_TAPE = 5, CMD_DERUSH_CLIP_CREATED = 6, IPDP_COMMANDE_TYPE_VTR = 152;
        }

        /// <summary>
        /// This is the same object given to the base constructor; it is kept here to reach
        /// EnqueueData.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

		public IpClientVtrNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
			:base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}

        #region ILogicIpClientVtrNotify Members

        /// <summary>
        /// Returns true when the frame was filtered out early or the DataReceived event was raised.
        /// Returns false when decoding failed, the command is unknown, or no DataReceived listener
        /// remains; in those cases DataReceivedError is raised first if anyone listens for it.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
			// Every case that falls through the switch overwrites this with a Decode result or
			// with the unknown-type code.
			ReturnCodeGeneric<object[]>                      ret = new ReturnCodeGeneric<object[]>(ReturnCode.NOT_OK, null);
            object[] dparam = null;
            UInt32 val;
            ILogicMachineIdMaskVtr evMachId;

            // Si aucun émetteur ne souhaite m'avertir, on sort direct.
			if (LogicStaticInternal.Instance.IpClientVtrNotifyStatic.IsSomeoneListeningDataReceived() == false)
			{
				// Returning true here means nothing is decoded and no event is raised, not even
				// the error event.
				return true;
			}

            // The mask clears bit 7, which is set when a time stamp is attached: 0x84 & 0x7F = 4,
            // so CMD_NOTIFY_INFO is selected either way.
            switch(_CDataBufferIn.Commande & 0x7F) // On masque
            {
                // Start and stop both carry the single UInt32 routing number that their MakeFrame
                // helpers write, so they share one field list.
                case CIpdpConstants.CMD_START_MANAGING_VTRENGINE:
                case CIpdpConstants.CMD_STOP_MANAGING_VTRENGINE:
                    ret = Decode(0, 0, 0, true, _CDataBufferIn, Ipdp_UInt32);
                    dparam = ret.ReturnValue;
                    break;

                case CIpdpConstants.CMD_NOTIFY_INFO:
                    // The frame is examined only when someone listens for the accept check;
                    // otherwise it is dropped and reported as handled.
                    if (LogicStaticInternal.Instance.IpClientVtrNotifyStatic.IsSomeoneListeningAcceptMsg_CMD_NOTIFY_INFO_V1())
                    {
                        // The first four payload bytes are read as a UInt32 machine ID through
                        // IPD_ToUInt32; ByteData must hold at least four bytes, or the indexing
                        // throws and nothing in this method catches it.
                        byte[] tamp = new byte[4];
                        tamp[0] = _CDataBufferIn.ByteData[0];
                        tamp[1] = _CDataBufferIn.ByteData[1];
                        tamp[2] = _CDataBufferIn.ByteData[2];
                        tamp[3] = _CDataBufferIn.ByteData[3];
                        val = ByteArray4Extend.IPD_ToUInt32(tamp);
                        evMachId = LogicFactoryInternal.Instance.CreateILogicMachineIdMaskVtr("DataReceived");
                        evMachId._MachineID = val;
                        // The machine ID and a mask of 0xFF, every bit of the byte mask, are
                        // offered to the accept listeners, and their answer decides whether the
                        // frame is decoded.
                        evMachId.MaskVtr = 0xFF;
						if (LogicStaticInternal.Instance.IpClientVtrNotifyStatic.RaiseEventAcceptMsg_CMD_NOTIFY_INFO_V1(this, evMachId))
                        {
                            // Decodes the mask byte and the VTR info, matching the slots
                            // MakeFrame_CMD_NOTIFY_INFO_V1 writes after the command.
                            ret = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_byte, Ipdp_VtrsInfo);
                            dparam = ret.ReturnValue;
                        }
                        else
                        {
                            return true; // Il n'est pas très élegant que le broadcast par MachID comprenment le MachID, heureusement que jai mis la protection en dessous :-|
                        }
                    }
                    else
                    {
                        return true;
                    }
                    break;

                case CIpdpConstants.CMD_JOB_FINISHED:
                    // Reads eight fields in the order MakeFrame_CMD_JOB_FINISHED_V1 writes them:
                    // status byte, job list ID, job item ID, ticket, clip ID, job type byte,
                    // serial number and recorder index.
                    ret = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_byte, Ipdp_Int32, Ipdp_Int32, Ipdp_UInt32, Ipdp_Int32, Ipdp_byte, Ipdp_UInt32, Ipdp_byte);
                    dparam = ret.ReturnValue;
                    break;

                case CIpdpConstants.CMD_ASK_NEXT_TAPE:
                    // Reads job list ID, job item ID and ticket, as MakeFrame_CMD_ASK_NEXT_TAPE
                    // writes them.
                    ret = Decode(0, 0, 0, false, _CDataBufferIn, Ipdp_Int32, Ipdp_Int32, Ipdp_UInt32);
                    dparam = ret.ReturnValue;
                    break;

				case CIpdpConstants.CMD_DERUSH_CLIP_CREATED:
					// Reads job item ID, ticket and clip ID, as MakeFrame_CMD_DERUSH_CLIP_CREATED
					// writes them.
					ret = Decode(0, 0, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_UInt32, Ipdp_Int32);
					dparam = ret.ReturnValue;
                    break;

                default:
                    // Unknown codes are not decoded; the code set here is what the error event
                    // carries.
                    ret.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Il n'y a pas d'émetteur inscrit à la réception d'une réponse
            // ou la réponse a été obtenue.
            if (LogicStaticInternal.Instance.IpClientVtrNotifyStatic.IsSomeoneListeningDataReceived() && (ReturnCode)ret == ReturnCode.OK)
            {
                // On décode normalement.
                LogicStaticInternal.Instance.IpClientVtrNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), dparam));
                // This branch and the early filter exits are the only places that return true.
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientVtrNotifyStatic.IsSomeoneListeningDataReceivedError()) // On Raise l'EventError
            {
                // The error event gets the same message info as the success event, still built
                // from the unmasked command, but its only parameter is the ReturnCodeGeneric
                // result, so listeners read the failure code from there.
                dparam = new object[] { ret };
                LogicStaticInternal.Instance.IpClientVtrNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), dparam));
            }

            // Reached after any failure, whether or not the error event was raised.
            return false;
        }

		/// <summary>
		/// Sends CMD_START_MANAGING_VTRENGINE to one machine and application. It returns the Encode
		/// code if encoding fails, NOT_OK on any exception, and OK once the frame has been handed
		/// to EnqueueData.
		/// </summary>
		public ReturnCode StartManagingVtrEngine(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _RoutageMachNum)
		{
			ReturnCode ret = ReturnCode.OK;
			object[] param = null;
			Byte[] oByte = null;

			try
			{
				MakeFrame_CMD_START_MANAGING_VTRENGINE_V1(out param, _RoutageMachNum);
				ReturnCodeGeneric<Byte[]> retOut = Encode(true, param);
				// ReturnCodeGeneric converts to its ReturnCode here, so the test below sees only
				// the status.
				ret = retOut;
				if (ret == ReturnCode.OK)
				{
					oByte = retOut.ReturnValue;
					// The addressed buffer takes the machine ID plus the application ID converted
					// to the socket type the infrastructure layer uses.
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), oByte));
					return ReturnCode.OK;
				}
				else
				{
					return ret;
				}
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Builds the same frame as StartManagingVtrEngine but queues it in a buffer with no
		/// machine or application. That is the only difference between each addressed sender and
		/// its Broadcast twin.
		/// </summary>
		public ReturnCode BroadcastStartManagingVtrEngine(UInt32 _RoutageMachNum)
		{
			ReturnCode ret = ReturnCode.OK;
			object[] param = null;
			Byte[] oByte = null;

			try
			{
				MakeFrame_CMD_START_MANAGING_VTRENGINE_V1(out param, _RoutageMachNum);
				ReturnCodeGeneric<Byte[]> retOut = Encode(true, param);
				ret = retOut;
				if (ret == ReturnCode.OK)
				{
					oByte = retOut.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", oByte));
					return ReturnCode.OK;
				}
				else
				{
					return ret;
				}
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// The frame holds [0] type 152, [1] command 2 and [2] the routing machine number as
		/// UInt32, which the Ipdp_UInt32 decode in DataReceived reads back.
		/// </summary>
		private void MakeFrame_CMD_START_MANAGING_VTRENGINE_V1(out object[] _rParam, UInt32 _RoutageMachNum)
		{
			_rParam = new object[3];
			_rParam[0] = (byte)CIpdpConstants.IPDP_COMMANDE_TYPE_VTR;
			_rParam[1] = (byte)CIpdpConstants.CMD_START_MANAGING_VTRENGINE;
			_rParam[2] = _RoutageMachNum;
		}

		/// <summary>
		/// Mirrors StartManagingVtrEngine with command 3 and returns the same codes.
		/// </summary>
		public ReturnCode StopManagingVtrEngine(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _RoutageMachNum)
		{
			ReturnCode ret = ReturnCode.OK;
			object[] param = null;
			Byte[] oByte = null;

			try
			{
				MakeFrame_CMD_STOP_MANAGING_VTRENGINE_V1(out param, _RoutageMachNum);
				ReturnCodeGeneric<Byte[]> retOut = Encode(true, param);
				ret = retOut;
				if (ret == ReturnCode.OK)
				{
					oByte = retOut.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), oByte));
					return ReturnCode.OK;
				}
				else
				{
					return ret;
				}
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Unaddressed variant of StopManagingVtrEngine.
		/// </summary>
		public ReturnCode BroadcastStopManagingVtrEngine(UInt32 _RoutageMachNum)
		{
			ReturnCode ret = ReturnCode.OK;
			object[] param = null;
			Byte[] oByte = null;

			try
			{
				MakeFrame_CMD_STOP_MANAGING_VTRENGINE_V1(out param, _RoutageMachNum);
				ReturnCodeGeneric<Byte[]> retOut = Encode(true, param);
				ret = retOut;
				if (ret == ReturnCode.OK)
				{
					oByte = retOut.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", oByte));
					return ReturnCode.OK;
				}
				else
				{
					return ret;
				}
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}


		/// <summary>
		/// Uses the same three-slot layout as the start frame with command 3, so both decode with
		/// one field list.
		/// </summary>
		private void MakeFrame_CMD_STOP_MANAGING_VTRENGINE_V1(out object[] _rParam, UInt32 _RoutageMachNum)
		{
			_rParam = new object[3];
			_rParam[0] = (byte)CIpdpConstants.IPDP_COMMANDE_TYPE_VTR;
			_rParam[1] = (byte)CIpdpConstants.CMD_STOP_MANAGING_VTRENGINE;
			_rParam[2] = _RoutageMachNum;
		}

        /// <summary>
        /// Sends a job result to one machine and application, with the same return codes as the
        /// other senders.
        /// </summary>
        public ReturnCode JobFinished(UInt32 machineID, LogicSocketStaticType applicationID, CIPRemoteConstants.VtrBatchStatus status, Int32 jobListId, Int32 jobItemId, UInt32 ticket, Int32 clipID, CIPRemoteConstants.VtrJobType _JobType, UInt32 _lsmSerialNum, Byte _recorderIndex)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] param = null;
            Byte[] oByte = null;

            try
            {
                MakeFrame_CMD_JOB_FINISHED_V1(out param, status, jobListId, jobItemId, ticket, clipID, _JobType, _lsmSerialNum, _recorderIndex);
                ReturnCodeGeneric<Byte[]> retOut = Encode(true, param);
                ret = retOut;
                if (ret == ReturnCode.OK)
                {
                    oByte = retOut.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, IpdpEncoder.ConvertSocketStaticType(applicationID), oByte));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Broadcast variant of JobFinished with the same eight fields.
        /// </summary>
        public ReturnCode BroadcastJobFinished(CIPRemoteConstants.VtrBatchStatus status, Int32 jobListId, Int32 jobItemId, UInt32 ticket, Int32 clipID, CIPRemoteConstants.VtrJobType _JobType, UInt32 _lsmSerialNum, Byte _recorderIndex)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] param = null;
            Byte[] oByte = null;

            try
            {
                MakeFrame_CMD_JOB_FINISHED_V1(out param, status, jobListId, jobItemId, ticket, clipID, _JobType, _lsmSerialNum, _recorderIndex);
                ReturnCodeGeneric<Byte[]> retOut = Encode(true, param);
                ret = retOut;
                if (ret == ReturnCode.OK)
                {
                    oByte = retOut.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", oByte));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Fills ten slots: type and command, then eight fields. Status and job type are cast to
        /// byte to match the Ipdp_byte slots that DataReceived decodes.
        /// </summary>
        private void MakeFrame_CMD_JOB_FINISHED_V1(out object[] rParam, CIPRemoteConstants.VtrBatchStatus status, Int32 jobListId, Int32 jobItemId, UInt32 ticket, Int32 clipID, CIPRemoteConstants.VtrJobType _JobType, UInt32 _lsmSerialNum, Byte _recorderIndex)
        {
            rParam = new object[10];
            rParam[0] = (byte)CIpdpConstants.IPDP_COMMANDE_TYPE_VTR;
            rParam[1] = (byte)CIpdpConstants.CMD_JOB_FINISHED;
            rParam[2] = (byte)status;
            rParam[3] = jobListId;
            rParam[4] = jobItemId;
            rParam[5] = ticket;
            rParam[6] = clipID;
            rParam[7] = (byte)_JobType;
            rParam[8] = _lsmSerialNum;
            rParam[9] = _recorderIndex;
        }

		/// <summary>
		/// CMD_DERUSH_CLIP_CREATED has only this broadcast form; it queues an unaddressed frame.
		/// </summary>
		public ReturnCode BroadcastDerushClipCreated(Int32 jobItemId, UInt32 ticket, Int32 clipID)
		{
			ReturnCode ret = ReturnCode.OK;
			object[] param = null;
			Byte[] oByte = null;

			try
			{
				MakeFrame_CMD_DERUSH_CLIP_CREATED(out param, jobItemId, ticket, clipID);
				ReturnCodeGeneric<Byte[]> retOut = Encode(true, param);
				ret = retOut;
				if (ret == ReturnCode.OK)
				{
					oByte = retOut.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", oByte));
					return ReturnCode.OK;
				}
				else
				{
					return ret;
				}
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}

		/// <summary>
		/// Fills five slots: type 152, command 6, job item ID, ticket and clip ID.
		/// </summary>
		private void MakeFrame_CMD_DERUSH_CLIP_CREATED(out object[] rParam, Int32 jobItemId, UInt32 ticket, Int32 clipID)
		{
			rParam = new object[5];
			rParam[0] = (byte)CIpdpConstants.IPDP_COMMANDE_TYPE_VTR;
			rParam[1] = (byte)CIpdpConstants.CMD_DERUSH_CLIP_CREATED;
			rParam[2] = jobItemId;
			rParam[3] = ticket;
			rParam[4] = clipID;
		}

        /// <summary>
        /// Sends an ask-next-tape request for a job item to one machine and application, with the
        /// same return codes as the other senders.
        /// </summary>
        public ReturnCode AskNextTape(UInt32 machineID, LogicSocketStaticType applicationID, Int32 jobListId, Int32 jobItemId, UInt32 ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] param = null;
            Byte[] oByte = null;

            try
            {
                MakeFrame_CMD_ASK_NEXT_TAPE(out param, jobListId, jobItemId, ticket);
                ReturnCodeGeneric<Byte[]> retOut = Encode(true, param);
                ret = retOut;
                if (ret == ReturnCode.OK)
                {
                    oByte = retOut.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, IpdpEncoder.ConvertSocketStaticType(applicationID), oByte));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Unaddressed variant of AskNextTape.
        /// </summary>
        public ReturnCode BroadcastAskNextTape(Int32 jobListId, Int32 jobItemId, UInt32 ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] param = null;
            Byte[] oByte = null;

            try
            {
                MakeFrame_CMD_ASK_NEXT_TAPE(out param, jobListId, jobItemId, ticket);
                ReturnCodeGeneric<Byte[]> retOut = Encode(true, param);
                ret = retOut;
                if (ret == ReturnCode.OK)
                {
                    oByte = retOut.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", oByte));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Fills five slots: type 152, command 5, job list ID, job item ID and ticket.
        /// </summary>
        private void MakeFrame_CMD_ASK_NEXT_TAPE(out object[] rParam, Int32 jobListId, Int32 jobItemId, UInt32 ticket)
        {
            rParam = new object[5];
            rParam[0] = (byte)CIpdpConstants.IPDP_COMMANDE_TYPE_VTR;
            rParam[1] = (byte)CIpdpConstants.CMD_ASK_NEXT_TAPE;
            rParam[2] = jobListId;
            rParam[3] = jobItemId;
            rParam[4] = ticket;
        }

        /// <summary>
        /// With a null time stamp, MakeFrame_CMD_NOTIFY_INFO_V1 builds the four-slot frame and
        /// leaves command 4 unflagged.
        /// </summary>
        public ReturnCode NotifyInfoReply(UInt32 machineID, LogicSocketStaticType applicationId, Byte maskVTR, TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrInfos infoPlay)
        {
            return NotifyInfoReply(machineID, applicationId, null, maskVTR, infoPlay);
        }

        public ReturnCode NotifyInfoReply(UInt32 machineID, LogicSocketStaticType applicationId, ILogicTimeStamp timeStamp, Byte maskVTR, TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrInfos infoPlay)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] param = null;
            Byte[] oByte = null;

            try
            {
                MakeFrame_CMD_NOTIFY_INFO_V1(out param, timeStamp, maskVTR, infoPlay);
                // Encode receives false here, while every sender other than the info replies
                // passes true.
                ReturnCodeGeneric<Byte[]> retOut = Encode(false, param);
                ret = retOut;
                if (ret == ReturnCode.OK)
                {
                    oByte = retOut.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, IpdpEncoder.ConvertSocketStaticType(applicationId), oByte));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        public ReturnCode BroadCastInfoReply(Byte maskVTR, TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrInfos infoPlay)
        {
            // Forwards a null time stamp, so the frame has no flagged command.
            return BroadCastInfoReply(null, maskVTR, infoPlay);
        }

        /// <summary>
        /// Broadcast variant of NotifyInfoReply.
        /// </summary>
        public ReturnCode BroadCastInfoReply(ILogicTimeStamp timeStamp, Byte maskVTR, TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrInfos infoPlay)
        {
            ReturnCode ret = ReturnCode.OK;
            object[] param = null;
            Byte[] oByte = null;

            try
            {
                MakeFrame_CMD_NOTIFY_INFO_V1(out param, timeStamp, maskVTR, infoPlay);
                ReturnCodeGeneric<Byte[]> retOut = Encode(false, param);
                ret = retOut;
                if (ret == ReturnCode.OK)
                {
                    oByte = retOut.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", oByte));
                    return ReturnCode.OK;
                }
                else
                {
                    return ret;
                }
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        
        /// <summary>
        /// Example: with a time stamp the array is [152, 0x84, timeStamp, maskVTR, infoPlay];
        /// without one it is [152, 4, maskVTR, infoPlay].
        /// </summary>
        private void MakeFrame_CMD_NOTIFY_INFO_V1(out object[] _rParam, ILogicTimeStamp timeStamp, Byte maskVTR, TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrInfos infoPlay)
        {
            Int32 offset = 0;

            if (timeStamp != null)
                _rParam = new object[5];
            else
                _rParam = new object[4];

            _rParam[offset] = (byte)CIpdpConstants.IPDP_COMMANDE_TYPE_VTR;
            _rParam[offset + 1] = (byte)CIpdpConstants.CMD_NOTIFY_INFO;
            if (timeStamp != null)
            {
                // Setting bit 7 flags the time stamp; the OR yields an int, which Convert.ToByte
                // narrows back (4 | 0x80 = 132).
                _rParam[offset + 1] = Convert.ToByte(((byte)_rParam[offset + 1]) | 0x80);
                _rParam[offset + 2] = timeStamp;
                // Incrementing offset shifts the mask and info one slot right to make room for the
                // time stamp.
                offset++;
            }

            _rParam[offset + 2] = maskVTR;
            _rParam[offset + 3] = infoPlay;
        }

        #endregion
    }
}
