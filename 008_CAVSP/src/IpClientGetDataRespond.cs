/*
 * Decodes inbound replies of message family 227 into static events, and builds and queues outbound
 * replies of the same family. On the inbound path, DataReceived picks a payload descriptor from
 * the command code and decodes the buffer with the inherited Decode. It then raises
 * Event_DataReceived with a CMsgInfo header plus the decoded values, or Event_DataReceivedError
 * with the error code. On the outbound path, each Reply method has its MakeFrame helper lay out
 * family, ticket, command and payload in an object array, encodes that array with the inherited
 * Encode, and hands the frame to the parent CAVSP queue addressed to one machine and application.
 * Both events are static, so their subscribers hear from every instance of this class.
 */
using System;
using CIpRemoteCom;
using IpdDataObject;
using TorvoLinReturnCode;
#pragma warning disable 0168
#pragma warning disable 0219
namespace CAVSP
{
	/// <summary>
	/// Serializable so instances can go through .NET serialization; the static events and lock are
	/// class-level and are not part of an instance's serialized state.
	/// </summary>
	[Serializable()]
	public class IpClientGetDataRespond: AVSPEncoder
	{
		#region "... Constants..."
		/// <summary>
		/// Family number written into slot 0 of every outbound frame built here; the command codes
		/// below choose the payload type both when decoding in DataReceived and when building
		/// frames.
		/// </summary>
		public const byte FAMILLE_NUM = 227;
		public const byte CMD_REPLY_GET_INFO_PLAY_V1 = 1;
		public const byte CMD_REPLY_GET_INFO_REC_V1 = 2;
		public const byte CMD_REPLY_GET_TC_IN_V1 = 3;
		public const byte CMD_REPLY_GET_MULTICAM_CONFIG_V1 = 4;
		public const byte CMD_REPLY_GET_CAPACITY_V1 = 5;
		public const byte CMD_REPLY_GET_INFO_TIME_LINE_V1 = 6;
		public const byte CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1 = 7;
		public const byte CMD_REPLY_GET_GPI_IN_INFO_V1 = 8;
		public const byte CMD_REPLY_GET_GPI_OUT_INFO_V1 = 9;
		#endregion
		#region "... Attributes and Events..."
		/// <summary>
		/// Guards only the add and remove accessors of both events in this class; being public and
		/// static, outside code can also lock it, and a long hold there would block subscription
		/// here.
		/// </summary>
		static public object s_ObjectLock = new object();  //object for event lock

		/// <summary>
		/// The same parent given to the base constructor; the Reply methods queue their encoded
		/// frames through it.
		/// </summary>
		private CAVSP m_CAVSP_Parent;

		/// <summary>
		/// Backing delegate for the data event; it is null while there are no subscribers, which is
		/// the first thing DataReceived checks.
		/// </summary>
		static private EventHandler Delegate_Event_DataReceived;
		/// <summary>
		/// Static event, so a handler added through any instance receives replies decoded by every
		/// instance.
		/// </summary>
		static public event EventHandler Event_DataReceived
		{
			add
			{
				lock(s_ObjectLock)
				{
					Delegate_Event_DataReceived += value;
				}
			}

			remove
			{
				lock(s_ObjectLock)
				{
					Delegate_Event_DataReceived -= value;
				}
			}
		}

		/// <summary>
		/// Backing delegate for the error event, raised for unknown commands or failed decodes, but
		/// only when a data subscriber also exists.
		/// </summary>
		static private EventHandler Delegate_Event_DataReceivedError;
		static public event EventHandler Event_DataReceivedError
		{
			add
			{
				lock(s_ObjectLock)
				{
					Delegate_Event_DataReceivedError += value;
				}
			}

			remove
			{
				lock(s_ObjectLock)
				{
					Delegate_Event_DataReceivedError -= value;
				}
			}
		}

		#endregion
		#region "... Constructor..."
		/// <summary>
		/// The parent is needed both by the base encoder and by this class for queuing outbound
		/// frames.
		/// </summary>
		public IpClientGetDataRespond (CAVSP CAVSP_Parent):base(CAVSP_Parent)
		{m_CAVSP_Parent = CAVSP_Parent;}
		#endregion
		#region "... Data Process..."
		/// <summary>
		/// Returns true when no data subscriber exists or when the data event was raised; returns
		/// false on an unknown command or a failed decode, whether or not an error subscriber was
		/// there to be told.
		/// </summary>
		public bool DataReceived (CIpRemoteCom.CDataBufferIn _CDataBufferIn)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;

			// With no data subscriber the buffer is never decoded, and even an unknown command
			// raises no error event.
			if (Delegate_Event_DataReceived == null)
			{
				return true;
			}

			// The raw command byte picks the descriptor; for example command 4 decodes as
			// AVSP_ConfigMulticam, and a value with no case here falls to the unknown-reply code.
			switch (_CDataBufferIn.Commande)
			{
				case CMD_REPLY_GET_INFO_PLAY_V1:
				{
					// The machine, application and ticket from the buffer header are passed to
					// Decode with the flag false, matching the false used by Encode in the Reply
					// methods.
					ErrorCode = Decode (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out AVSP_Param, AVSP_InfoPlayers);
				}
				break;

				case CMD_REPLY_GET_INFO_REC_V1:
				{
					ErrorCode = Decode (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out AVSP_Param, AVSP_CInfoRecorders);
				}
				break;

				case CMD_REPLY_GET_MULTICAM_CONFIG_V1:
				{
					ErrorCode = Decode (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out AVSP_Param, AVSP_ConfigMulticam);
				}
				break;

				case CMD_REPLY_GET_TC_IN_V1:
				{
					// Unlike most cases, time-code replies are decoded with zero machine,
					// application and ticket instead of the header values.
					ErrorCode = Decode (0, 0, 0, false, _CDataBufferIn, out AVSP_Param, AVSP_TimeCode);
				}
				break;

				case CMD_REPLY_GET_CAPACITY_V1:
				{
					ErrorCode = Decode (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out AVSP_Param, AVSP_CMulticamCapacity);
				}
				break;

				case CMD_REPLY_GET_INFO_TIME_LINE_V1:
				{
					// Timeline replies also pass zeros for machine, application and ticket, like
					// the time-code case.
					ErrorCode = Decode (0, 0, 0, false, _CDataBufferIn, out AVSP_Param, AVSP_CInfoTimeLine);
				}
				break;

				case CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1:
				{
					ErrorCode = Decode (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out AVSP_Param, AVSP_CIPDirectorZalneVels);
				}
				break;

				case CMD_REPLY_GET_GPI_IN_INFO_V1:
				{
					ErrorCode = Decode (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out AVSP_Param, AVSP_CInfoGPIIns);
				}
				break;

				case CMD_REPLY_GET_GPI_OUT_INFO_V1:
				{
					ErrorCode = Decode (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.Ticket, false, _CDataBufferIn, out AVSP_Param, AVSP_CInfoGPIOuts);
				}
				break;

				default:
				{
					// No decoder runs, so AVSP_Param stays null and the error branch below reports
					// this code.
					ErrorCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
				}
				break;
			}
			// Copying the delegate to a local means an unsubscribe on another thread cannot turn
			// it null between the null test and the call.
			EventHandler dataHandler = Delegate_Event_DataReceived;
			if ((dataHandler != null) && (ErrorCode == TorvoLinReturnCode.General.Default.OK))
			{
				// The event data holds the command code and a two-element array: element 0 is the
				// header (machine, application, time stamp, ticket) and element 1 is the decoded
				// parameter array.
				dataHandler (this, new RenlaNix.CEventData (_CDataBufferIn.Commande, new object [] {new CMsgInfo (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), AVSP_Param}));
				return true;
			}
			else
			{
				EventHandler errorHandler = Delegate_Event_DataReceivedError;
				if (errorHandler != null)
				{
					// Any partly decoded values are dropped; the error event always carries a
					// one-element array holding just the error code, in the same slot the data
					// event uses for decoded values.
					AVSP_Param    = new object [1];
					AVSP_Param [0] = ErrorCode;
					errorHandler (this, new RenlaNix.CEventData (_CDataBufferIn.Commande, new object [] {new CMsgInfo (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), AVSP_Param}));
				}
			}
			// Also reached when no error subscriber exists, so callers see the failure only
			// through this return value.
			return false;
		}
		#endregion
		#region "... Data Sending..."
		/// <summary>
		/// Returns OK once the frame is queued, Encode's own code if encoding fails, or NOT_OK if
		/// anything throws; the frame goes only to the given machine and application.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetInfoPlay (uint _MachineID, byte _ApplicationID, uint _Ticket, IpdDataObject.InfoPlayers _InfoPlayers)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			
			byte[] AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_REPLY_GET_INFO_PLAY_V1 (out AVSP_Param, _Ticket, _InfoPlayers);

				//Encode Frame
				if ((ErrorCode = Encode (false, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// The frame is queued only after a successful encode, so a failed encode
					// leaves nothing queued.
					m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, AVSP_Frame));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return ErrorCode;
				}
			}
			catch(Exception)
			{
				// Any exception from building, encoding or queuing collapses to NOT_OK, and the
				// exception itself is discarded.
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Slot order family, ticket, command, payload is what Encode receives; the ticket placed
		/// in slot 1 lets the reply carry the requester's ticket back.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_INFO_PLAY_V1 (out object[] _rParam, uint _Ticket, IpdDataObject.InfoPlayers _InfoPlayers)
		{
			_rParam = new object [5];
			_rParam [0] = FAMILLE_NUM;						//UINT8
			_rParam [1] = _Ticket;							//UINT32
			_rParam [2] = CMD_REPLY_GET_INFO_PLAY_V1;		//UINT8
			_rParam [3] = _InfoPlayers;						//CInfoPlayer	
		}

		#region "IpClientGetDataRespond.ReplyRecorderConfig"
		/// <summary>
		/// Same build, encode and queue path as ReplyGetInfoPlay, sending command 2 with an
		/// InfoRecorders payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetInfoRec (uint _MachineID, byte _ApplicationID, uint _Ticket, IpdDataObject.InfoRecorders _InfoRecorders)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			
			byte[] AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_REPLY_GET_INFO_REC_V1 (out AVSP_Param, _Ticket, _InfoRecorders);

				//Encode Frame
				if ((ErrorCode = Encode (false, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, AVSP_Frame));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return ErrorCode;
				}
			}
			catch(Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Same slot order as the play-info frame, with the recorders payload in slot 3.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_INFO_REC_V1 (out object[] _rParam, uint _Ticket, IpdDataObject.InfoRecorders _InfoRecorders)
		{
			_rParam = new object [5];
			_rParam [0] = FAMILLE_NUM;						//UINT8
			_rParam [1] = _Ticket;							//UINT32
			_rParam [2] = CMD_REPLY_GET_INFO_REC_V1;		//UINT8
			_rParam [3] = _InfoRecorders;					//CInfoRecorders	
		}
		#endregion "IpClientGetDataRespond.ReplyRecorderConfig"

		#region "IpClientGetDataRespond.ReplyGetMulticamConfig"
		/// <summary>
		/// Same path as the other replies, sending command 4 with a ConfigMulticam payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetMulticamConfig (uint _MachineID, byte _ApplicationID, uint _Ticket, ConfigMulticam _ConfigMulticam)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			
			byte[] AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_REPLY_GET_MULTICAM_CONFIG_V1(out AVSP_Param, _Ticket, _ConfigMulticam);

				//Encode Frame
				if ((ErrorCode = Encode(false, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, AVSP_Frame));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return ErrorCode;
				}
			}
			catch(Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Four slots: family, ticket, command 4, then the multicam configuration.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_MULTICAM_CONFIG_V1(out object[] _rParam, uint _Ticket, ConfigMulticam _ConfigMulticam)
		{
			_rParam = new object [4];
			_rParam [0] = FAMILLE_NUM;						//UINT8
			_rParam [1] = _Ticket;							//UINT32
			_rParam [2] = CMD_REPLY_GET_MULTICAM_CONFIG_V1;	//UINT8
			_rParam [3] = _ConfigMulticam;					//CConfigMulticam	
		}
		#endregion "IpClientGetDataRespond.ReplyGetMulticamConfig"

		#region "IpClientGetDataRespond.ReplyGetIn"
        /// <summary>
        /// Same path as the other replies, sending command 3 with a TimeCode payload.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetTcIn(uint _MachineID, byte _ApplicationID, uint _Ticket,  TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TcIn)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
            object[] AVSP_Param = null;

            byte[] AVSP_Frame = null;
            try
            {
                //Make Frame
                MakeFrame_CMD_REPLY_GET_TC_IN_V1(out AVSP_Param, _Ticket, _TcIn);

                //Encode Frame
                if ((ErrorCode = Encode(false, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, AVSP_Frame));
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return ErrorCode;
                }
            }
            catch (Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Four slots: family, ticket, command 3, then the time code.
        /// </summary>
        private void MakeFrame_CMD_REPLY_GET_TC_IN_V1(out object[] _rParam, uint _Ticket, TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TcIn)
        {
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;				//UINT8
            _rParam[1] = _Ticket;					//UINT32
            _rParam[2] = CMD_REPLY_GET_TC_IN_V1;	//UINT8
            _rParam[3] = _TcIn;						//CTimeCode
        }
		#endregion "IpClientGetDataRespond.ReplyGetIn"	

		#region "IpClientGetDataRespond.ReplyGetCapacity"
		/// <summary>
		/// Same path as the other replies, sending command 5 with a MulticamCapacity payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetCapacity (uint _MachineID, byte _ApplicationID, uint _Ticket,IpdDataObject.MulticamCapacity _MulticamCapacity)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			
			byte[] AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_REPLY_GET_CAPACITY_V1 (out AVSP_Param, _Ticket, _MulticamCapacity);

				//Encode Frame
				if ((ErrorCode = Encode (false, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, AVSP_Frame));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return ErrorCode;
				}
			}
			catch(Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Four slots: family, ticket, command 5, then the capacity object.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_CAPACITY_V1 (out object[] _rParam, uint _Ticket, IpdDataObject.MulticamCapacity _MulticamCapacity)
		{
			_rParam = new object [4];
			_rParam [0] = FAMILLE_NUM;						//UINT8
			_rParam [1] = _Ticket;							//UINT32
			_rParam [2] = CMD_REPLY_GET_CAPACITY_V1;		//UINT8
			_rParam [3] = _MulticamCapacity;				//CMulticamCapacity
		}
		#endregion "IpClientGetDataRespond.ReplyGetCapacity"	

		#region "IpClientGetDataRespond.ReplyGetInfoTimeLine"
		/// <summary>
		/// Same path as the other replies, sending command 6 with an InfoTimeLine payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetInfoTimeLine (uint _MachineID, byte _ApplicationID, uint _Ticket,IpdDataObject.InfoTimeLine _InfoTimeLine)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			
			byte[] AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_REPLY_GET_INFO_TIME_LINE_V1 (out AVSP_Param, _Ticket,  _InfoTimeLine);

				//Encode Frame
				if ((ErrorCode = Encode (false, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, AVSP_Frame));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return ErrorCode;
				}
			}
			catch(Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Four slots: family, ticket, command 6, then the timeline information.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_INFO_TIME_LINE_V1 (out object[] _rParam, uint _Ticket, IpdDataObject.InfoTimeLine _InfoTimeLine)
		{
			_rParam = new object [4];
			_rParam [0] = FAMILLE_NUM;						//UINT8
			_rParam [1] = _Ticket;							//UINT32
			_rParam [2] = CMD_REPLY_GET_INFO_TIME_LINE_V1;	//UINT8
			_rParam [3] = _InfoTimeLine;					//CInfoTimeLine
		}
		#endregion "IpClientGetDataRespond.ReplyGetInfoTimeLine"

		#region "IpClientGetDataRespond.ReplyGetInfoIPDirectorZalneVel"
		/// <summary>
		/// Same path as the other replies, sending command 7 with an IPDirectorZalneVels payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetInfoIPDirectorZalneVel (uint _MachineID, byte _ApplicationID, uint _Ticket,IpdDataObject.IPDirectorZalneVels _IPDirectorZalneVels)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			
			byte[] AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1 (out AVSP_Param, _Ticket,  _IPDirectorZalneVels);

				//Encode Frame
				if ((ErrorCode = Encode (false, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, AVSP_Frame));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return ErrorCode;
				}
			}
			catch(Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}
		/// <summary>
		/// Four slots: family, ticket, command 7, then the IPDirectorZalneVels collection.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1 (out object[] _rParam, uint _Ticket, IpdDataObject.IPDirectorZalneVels _IPDirectorZalneVels)
		{
			_rParam = new object [4];
			_rParam [0] = FAMILLE_NUM;											//UINT8
			_rParam [1] = _Ticket;												//UINT32
			_rParam [2] = CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1;				//UINT8
			_rParam [3] = _IPDirectorZalneVels;								//CIPDirectorZalneVels
		}
		#endregion "IpClientGetDataRespond.ReplyGetInfoIPDirectorZalneVel"

		#region "IpClientGetDataRespond.ReplyGetGpiInfoIn"
		/// <summary>
		/// Same path as the other replies, sending command 8 with a GPI-in information payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetGpiInfoIn (uint _MachineID, byte _ApplicationID, uint _Ticket,IpdDataObject.InfoGPIIns _InfoGPIIns)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			
			byte[] AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_REPLY_GET_GPI_IN_INFO_V1 (out AVSP_Param, _Ticket,  _InfoGPIIns);

				//Encode Frame
				if ((ErrorCode = Encode (false, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, AVSP_Frame));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return ErrorCode;
				}
			}
			catch(Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Four slots: family, ticket, command 8, then the GPI-in information.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_GPI_IN_INFO_V1 (out object[] _rParam, uint _Ticket, IpdDataObject.InfoGPIIns _InfoGPIIns)
		{
			_rParam = new object [4];
			_rParam [0] = FAMILLE_NUM;								//UINT8
			_rParam [1] = _Ticket;									//UINT32
			_rParam [2] = CMD_REPLY_GET_GPI_IN_INFO_V1;				//UINT8
			_rParam [3] = _InfoGPIIns;								//CInfoGPIIns
		}
		#endregion "IpClientGetDataRespond.ReplyGetGpiInInfo"	

		#region "IpClientGetDataRespond.ReplyGetGpiInfoOut"
		/// <summary>
		/// Same path as the other replies, sending command 9 with a GPI-out information payload.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ReplyGetGpiInfoOut (uint _MachineID, byte _ApplicationID, uint _Ticket, IpdDataObject.InfoGPIOuts _InfoGPIOuts)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			
			byte[] AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_REPLY_GET_GPI_OUT_INFO_V1 (out AVSP_Param, _Ticket,  _InfoGPIOuts);

				//Encode Frame
				if ((ErrorCode = Encode (false, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData (new CIpRemoteCom.CDataBufferOut (_MachineID, _ApplicationID, AVSP_Frame));
					return TorvoLinReturnCode.General.Default.OK;
				}
				else
				{
					return ErrorCode;
				}
			}
			catch(Exception)
			{
				return TorvoLinReturnCode.General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Four slots: family, ticket, command 9, then the GPI-out information.
		/// </summary>
		private void MakeFrame_CMD_REPLY_GET_GPI_OUT_INFO_V1 (out object[] _rParam, uint _Ticket, IpdDataObject.InfoGPIOuts _InfoGPIOuts)
		{
			_rParam = new object [4];
			_rParam [0] = FAMILLE_NUM;								//UINT8
			_rParam [1] = _Ticket;									//UINT32
			_rParam [2] = CMD_REPLY_GET_GPI_OUT_INFO_V1;			//UINT8
			_rParam [3] = _InfoGPIOuts;								//CInfoGPIOuts
		}
		#endregion "IpClientGetDataRespond.ReplyGetGpiInfoOut"	
		#endregion "... Data Sending..."
	}
}
