/*
 * Decodes incoming reply frames of the get-data family into events for subscribers, and encodes
 * outgoing replies of the same family into frames for the parent to send. On receipt, DataReceived
 * uses the command byte to pick the expected payload type, has the base encoder decode the buffer,
 * and raises either a data event or an error event through the shared static dispatcher. On
 * sending, each Reply method has its MakeFrame helper build a parameter array, encodes it, wraps
 * the frame with the target machine and application, and queues it on the parent passed to the
 * constructor.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// The command byte set by each MakeFrame helper is the same value that DataReceived switches
	/// on, so a reply built here decodes through the matching case on the receiving side.
	/// </summary>
	[Serializable()]
	class IpClientGetDataRespond : IpdpEncoder , ILogicIpClientGetDataRespond
	{
        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class IpClientGetDataRespondCommand
        {
            /// <summary>
            /// Code 4 is not in this list, so a buffer carrying it, like any other unlisted byte,
            /// falls to the default branch of DataReceived and is reported as an unknown reply
            /// type.
            /// </summary>
            internal const byte CMD_REPLY_GET_INFO_PLAY_V1 = 1, CMD_REPLY_GET_INFO_REC_V1 = 2,
                CMD_REPLY_GET_TC_IN_V1 = 3, CMD_REPLY_GET_CAPACITY_V1 = 5, CMD_REPLY_GET_INFO_TIME_LINE_V1 = 6,
                CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1 = 7, CMD_REPLY_GET_GPI_IN_INFO_V1 = 8,
                CMD_REPLY_GET_GPI_OUT_INFO_V1 = 9;
        }

        /// <summary>
        /// The same parent is also passed to the base encoder; this copy is used only to queue
        /// outgoing frames in the Reply methods.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent = null;
		
		public IpClientGetDataRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
		}

        /// <summary>
        /// Returns true when nobody listens for data events or when a data event was raised;
        /// returns false when the command is unknown or decoding did not return OK, whether or not
        /// an error listener exists.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<object[]> _rc = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);

            object[] _RepliValue = null;

            // Without a data listener the buffer is not decoded at all, so unknown commands and
            // bad payloads arriving then are neither reported nor counted as failures.
            if (!LogicStaticInternal.Instance.IpClientGetDataRespondStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }

            switch (_CDataBufferIn.Commande)
            {
                case (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_INFO_PLAY_V1:
                    // Decode receives the buffer's machine ID, application ID and ticket, plus a
                    // one-element array naming the single payload type expected for this command;
                    // its object array becomes the event payload.
                    _rc = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID,_CDataBufferIn.Ticket, false, _CDataBufferIn, new IpdpType[] { Ipdp_InfoPlayers });
                    _RepliValue = _rc.ReturnValue;
                    break;

                case (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_INFO_REC_V1:
                    _rc = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, new IpdpType[] { Ipdp_InfoRecorders });
                    _RepliValue = _rc.ReturnValue;
                    break;

                case (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_TC_IN_V1:
                    // This case and the time-line case pass zero for machine ID, application ID
                    // and ticket instead of the buffer's values, unlike the other six cases.
                    _rc = Decode(0, 0, 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_TimeCode });
                    _RepliValue = _rc.ReturnValue;
                    break;

                case (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_CAPACITY_V1:
                    _rc = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, new IpdpType[] { Ipdp_CIDAMulticamCapacity });
                    _RepliValue = _rc.ReturnValue;
                    break;

                case (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_INFO_TIME_LINE_V1:
                    _rc = Decode(0, 0, 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_CInfoTimeLine });
                    _RepliValue = _rc.ReturnValue;
                    break;

                case (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1:
                    _rc = Decode(_CDataBufferIn.MachineID,_CDataBufferIn.ApplicationID,_CDataBufferIn.Ticket, false, _CDataBufferIn, new IpdpType[] { Ipdp_CIPDirectorZalneVels });
                    _RepliValue = _rc.ReturnValue;
                    break;

                case (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_GPI_IN_INFO_V1:
                    _rc = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, new IpdpType[] { Ipdp_CInfoGPIIns});
                    _RepliValue = _rc.ReturnValue;
                    break;

                case (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_GPI_OUT_INFO_V1:
                    _rc = Decode(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, new IpdpType[] { Ipdp_CInfoGPIOuts });
                    _RepliValue = _rc.ReturnValue;
                    break;


                default:
                    // _rc keeps the null value from its initialisation, so only the return code
                    // changes; the error event below replaces the payload anyway.
                    _rc.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }
            // The data event needs both a listener and an OK result; the cast relies on
            // ReturnCodeGeneric converting to ReturnCode, the same conversion the Reply methods
            // use when assigning the encode result.
            if (LogicStaticInternal.Instance.IpClientGetDataRespondStatic.IsSomeoneListeningDataReceived() && (ReturnCode)_rc == ReturnCode.OK)
            {
				// The message info records the source name, machine ID, application ID converted
				// to its socket type, timestamp flag and value, and ticket, so subscribers can
				// match the reply to their request by ticket.
				LogicStaticInternal.Instance.IpClientGetDataRespondStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID,ConvertSocketStaticType(_CDataBufferIn.ApplicationID),_CDataBufferIn.HasTimeStamp ,FactoryPrivate.Instance.CreateILogicTimeStamp (_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), _RepliValue));
                return true;
            }

            if (LogicStaticInternal.Instance.IpClientGetDataRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                // The error payload is a one-element array holding the whole result object, so the
                // handler can read the failing return code from it.
                _RepliValue = new object[] { _rc };
                LogicStaticInternal.Instance.IpClientGetDataRespondStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande, LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), _RepliValue));
            }

            // Also reached when no error listener exists; the failure is then visible only through
            // this return value.
            return false;
        }
		
		/// <summary>
		/// All eight Reply methods follow this sequence: build the parameter array, encode it, and
		/// queue the frame only when encoding returns OK. An encoder failure code is returned
		/// unchanged, and any exception, including one thrown while queuing, becomes NOT_OK.
		/// </summary>
		public ReturnCode ReplyGetInfoPlay (uint _MachineID , LogicSocketStaticType _ApplicationID,uint _Ticket , DataAccess.DADataObject.IDAInfoPlayers _InfoPlayers)
		{
			ReturnCode rc = ReturnCode.OK;
			object[]  rParam = null;
			
			byte[] Frame = null;
			try
			{
				MakeFrame_CMD_REPLY_GET_INFO_PLAY_V1 ( out rParam , _Ticket ,_InfoPlayers) ;
				ReturnCodeGeneric<byte[]> encodeResult = Encode (false , rParam);
				// Only the return code is kept here; the encoded bytes are read from encodeResult
				// afterwards, and only on the OK path.
				rc= encodeResult;
				if (rc == ReturnCode.OK)
				{
					Frame = encodeResult.ReturnValue;
					
					// The frame is not sent from here: it is wrapped with the destination machine
					// and converted application ID and handed to the parent's queue, so OK means
					// queued, not delivered.
					m_LogicIpdp_Parent.EnqueueData ( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut ("LogicIpdp", _MachineID,ConvertSocketStaticType (_ApplicationID) , Frame ));
					return ReturnCode.OK;
				}
				else	{	return rc;	}
			}
			catch (Exception)	{	return ReturnCode.NOT_OK;	}
		}
		/// <summary>
		/// The array layout expected by Encode is: element 0 the fixed leading byte 227, element 1
		/// the ticket, element 2 the command code, element 3 the payload object.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_INFO_PLAY_V1 ( out object[] _rParam , uint _Ticket , DataAccess.DADataObject.IDAInfoPlayers _InfoPlayers)
		{
			_rParam = new object[5];
			_rParam[0] = (byte)227;
			_rParam[1] = _Ticket;
			_rParam[2] = (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_INFO_PLAY_V1;
			_rParam[3] = _InfoPlayers;
		}
		
		/// <summary>
		/// Same sequence as ReplyGetInfoPlay, carrying a recorders payload under command code 2.
		/// </summary>
		public ReturnCode ReplyGetInfoRec(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket , DataAccess.DADataObject.IDAInfoRecorders _InfoRecorders)
		{
			ReturnCode rc = ReturnCode.OK;
			object[] rParam = null;
			byte[] Frame = null;

            try
            {
				MakeFrame_CMD_REPLY_GET_INFO_REC_V1 (out rParam, _Ticket , _InfoRecorders);
				ReturnCodeGeneric<byte[]> encodeResult = Encode (false , rParam);
				rc= encodeResult;
				if (rc == ReturnCode.OK)
				{
					Frame = encodeResult.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData ( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut ("LogicIpdp", _MachineID , ConvertSocketStaticType (_ApplicationID), Frame ));
					return ReturnCode.OK;
				}
				else	{return rc;}
			}
			catch (Exception)	{	return ReturnCode.NOT_OK;}
		}
		/// <summary>
		/// Same element order as the info-play frame, with the recorders object as payload.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_INFO_REC_V1 ( out object[] _rParam , uint _Ticket, DataAccess.DADataObject.IDAInfoRecorders _InfoRecorders )
		{
			_rParam = new object[5];
			_rParam[0] = (byte)227;
			_rParam[1] = _Ticket;
			_rParam[2] = (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_INFO_REC_V1;
			_rParam[3] = _InfoRecorders;
		}
		
		/// <summary>
		/// Sends a single TimeCode under command code 3; on receipt that command is decoded with
		/// zeroed machine, application and ticket values.
		/// </summary>
		public ReturnCode ReplyGetTcIn(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket, TimeCode _TcIn)
		{
			ReturnCode rc = ReturnCode.OK;
			object[] rParam = null;
			byte[] Frame = null;

			try
			{
				MakeFrame_CMD_REPLY_GET_TC_IN_V1 (out rParam , _Ticket , _TcIn);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(false, rParam);
				rc= encodeResult;
				if (rc == ReturnCode.OK)
				{
					Frame = encodeResult.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut ("LogicIpdp", _MachineID , ConvertSocketStaticType ( _ApplicationID), Frame ));
					return ReturnCode.OK;
				}
				else	{return rc;}
			}
			catch (Exception)	{ return ReturnCode.NOT_OK;	}
		}
		/// <summary>
		/// A four-element array: leading byte, ticket, command code 3, and the time code.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_TC_IN_V1 ( out object[] _rParam , uint _Ticket, TimeCode _TcIn )
		{
			_rParam = new object[4];
			_rParam[0] = (byte)227;
			_rParam[1] = _Ticket;
			_rParam[2] = (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_TC_IN_V1;
			_rParam[3] = _TcIn;
		}
		
		/// <summary>
		/// Sends a capacity object under command code 5; errors follow the shared rule of encoder
		/// code or NOT_OK.
		/// </summary>
		public ReturnCode ReplyGetCapacity(uint _MachineID, LogicSocketStaticType _ApplicationID,uint _Ticket , DataAccess.DADataObject.IDAMulticamCapacity _IDAMulticamCapacity)
		{
			ReturnCode rc = ReturnCode.OK;
			object[] rParam = null;
			byte[] Frame = null;

            try
            {
				MakeFrame_CMD_REPLY_GET_CAPACITY_V1 (out rParam , _Ticket , _IDAMulticamCapacity);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(false, rParam);
				rc= encodeResult;
				if (rc == ReturnCode.OK)
				{
					Frame = encodeResult.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut ("LogicIpdp", _MachineID , ConvertSocketStaticType ( _ApplicationID), Frame ));
					return ReturnCode.OK;
				}
				else { return rc; }
			}
			catch (Exception)	{return ReturnCode.NOT_OK;		}
		}
		/// <summary>
		/// Element 2 must stay code 5 so the receiver decodes the payload as a capacity object.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_CAPACITY_V1(out object[] _rParam, uint _Ticket, DataAccess.DADataObject.IDAMulticamCapacity _IDAMulticamCapacity)
		{
			_rParam = new object[4];
			_rParam[0] = (byte)227;
			_rParam[1] = _Ticket;
            _rParam[2] = (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_CAPACITY_V1;
			_rParam[3] = _IDAMulticamCapacity;
		}
		
		/// <summary>
		/// Sends timeline info under command code 6, the second command whose receipt passes zeroed
		/// identifiers to Decode.
		/// </summary>
		public ReturnCode ReplyGetInfoTimeLine (uint _MachineID , LogicSocketStaticType _ApplicationID , uint _Ticket ,DataAccess.DADataObject.IDAInfoTimeLine _InfoTimeLine)
		{
			ReturnCode rc = ReturnCode.OK;
			object[] rParam = null;
			byte[] Frame = null;
			try
			{
				MakeFrame_CMD_REPLY_GET_INFO_TIME_LINE_V1 (out rParam , _Ticket , _InfoTimeLine);
				ReturnCodeGeneric<byte[]> encodeResult = Encode (false , rParam);
				rc= encodeResult;
				if (rc == ReturnCode.OK)
				{
					Frame = encodeResult.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData ( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut ("LogicIpdp", _MachineID , ConvertSocketStaticType (_ApplicationID) , Frame ));
					return ReturnCode.OK;
				}
				else	{return rc;}
			}
			catch (Exception)	{	return ReturnCode.NOT_OK;	}
		}
		/// <summary>
		/// Element 3 carries the timeline object that the receiver decodes as its timeline payload
		/// type.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_INFO_TIME_LINE_V1 ( out object[] _rParam , uint _Ticket ,DataAccess.DADataObject.IDAInfoTimeLine _InfoTimeLine )
		{
			_rParam = new object[4];
			_rParam[0] = (byte)227;
			_rParam[1] = _Ticket;
			_rParam[2] = (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_INFO_TIME_LINE_V1;
			_rParam[3] = _InfoTimeLine;
		}
		
		/// <summary>
		/// Sends the ZalneVels collection under command code 7, using the same encode-then-queue
		/// sequence.
		/// </summary>
		public ReturnCode ReplyGetInfoIPDirectorZalneVel(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket , DataAccess.DADataObject.IDAIPDirectorZalneVels _IPDirectorZalneVels)
		{
			ReturnCode rc = ReturnCode.OK;
			object[] rParam = null;
			byte[] Frame = null;
			try
			{
				MakeFrame_CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1 (out rParam , _Ticket , _IPDirectorZalneVels);
				ReturnCodeGeneric<byte[]> encodeResult = Encode (false , rParam);
				rc= encodeResult;
				if (rc == ReturnCode.OK)
				{
					Frame = encodeResult.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData ( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut ("LogicIpdp", _MachineID , ConvertSocketStaticType(_ApplicationID), Frame));
					return ReturnCode.OK;
				}
				else	{return rc;}
			}
			catch (Exception)	{	return ReturnCode.NOT_OK;	}
		}
		/// <summary>
		/// The leading byte, ticket and command code come first, as in every MakeFrame helper here,
		/// then the ZalneVels object.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1 ( out object[] _rParam , uint _Ticket ,DataAccess.DADataObject.IDAIPDirectorZalneVels _IPDirectorZalneVels)
		{
			_rParam = new object[4];
			_rParam[0] = (byte)227;
			_rParam[1] = _Ticket;
			_rParam[2] = (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1;
			_rParam[3] = _IPDirectorZalneVels;
		}
		
		/// <summary>
		/// Sends GPI input info under command code 8; a failure in encoding leaves nothing queued.
		/// </summary>
		public ReturnCode ReplyGetGpiInfoIn(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _Ticket , DataAccess.DADataObject.IDAInfoGPIIns _InfoGPIIns )
		{
			ReturnCode rc = ReturnCode.OK;
			object[] rParam = null;
			byte[] Frame = null;

            try
            {
				MakeFrame_CMD_REPLY_GET_GPI_IN_INFO_V1 (out rParam , _Ticket , _InfoGPIIns);
				ReturnCodeGeneric<byte[]> encodeResult = Encode (false , rParam);
				rc = encodeResult;
				if (rc == ReturnCode.OK)
				{
					Frame = encodeResult.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData ( InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut ("LogicIpdp", _MachineID , ConvertSocketStaticType(_ApplicationID), Frame ));
					return ReturnCode.OK;
				}
				else { return rc; }
			}
			catch (Exception)	{ return ReturnCode.NOT_OK; }
		}
		/// <summary>
		/// Command code 8 on element 2 selects the GPI input type on the receiving side.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_GPI_IN_INFO_V1 ( out object[] _rParam , uint _Ticket ,DataAccess.DADataObject.IDAInfoGPIIns _InfoGPIIns)
		{
			_rParam = new object[4];
			_rParam[0] = (byte)227;
			_rParam[1] = _Ticket;
			_rParam[2] = (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_GPI_IN_INFO_V1;
			_rParam[3] = _InfoGPIIns;
		}
		
		/// <summary>
		/// Sends GPI output info under command code 9, the highest code in this family.
		/// </summary>
		public ReturnCode ReplyGetGpiInfoOut (uint _MachineID , LogicSocketStaticType _ApplicationID , uint _Ticket , DataAccess.DADataObject.IDAInfoGPIOuts _InfoGPIOuts)
		{
			ReturnCode rc = ReturnCode.OK;
			object[] rParam = null;
			
			byte[] Frame = null;
			try
			{
				MakeFrame_CMD_REPLY_GET_GPI_OUT_INFO_V1 (out rParam , _Ticket , _InfoGPIOuts);
				ReturnCodeGeneric<byte[]> encodeResult = Encode (false , rParam);
				rc= encodeResult;
				if (rc == ReturnCode.OK)
				{
					Frame = encodeResult.ReturnValue;
					m_LogicIpdp_Parent.EnqueueData (InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut ("LogicIpdp", _MachineID , ConvertSocketStaticType (_ApplicationID), Frame ));
					return ReturnCode.OK;
				}
				else {return rc; }
			}
			catch (Exception)	{return ReturnCode.NOT_OK;}
		}
		/// <summary>
		/// Command code 9 on element 2 selects the GPI output type when DataReceived decodes the
		/// frame.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_GPI_OUT_INFO_V1 ( out object[] _rParam , uint _Ticket ,DataAccess.DADataObject.IDAInfoGPIOuts  _InfoGPIOuts)
		{
			_rParam = new object[4];
			_rParam[0] = (byte)227;
			_rParam[1] = _Ticket;
			_rParam[2] = (byte)IpClientGetDataRespondCommand.CMD_REPLY_GET_GPI_OUT_INFO_V1;
			_rParam[3] = _InfoGPIOuts;
		}
	}
}
