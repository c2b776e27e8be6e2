/*
 * Decodes inbound metadata notifications of family 158 into static events, and broadcasts column
 * and combo change notices. DataReceived masks the command's top bit before choosing a decoder of
 * one or two 32-bit integers, then raises the data or error event with a CMsgInfo header. Each
 * BroadCast method has a MakeFrame helper lay out family, command and integers with no ticket
 * slot, encodes them with the flag true and queues a buffer built from the frame alone, with no
 * machine or application ID. Both events are static and shared by all instances.
 */
using System;
using CIpRemoteCom;
using TorvoLinReturnCode;
#pragma warning disable 0168
#pragma warning disable 0219
namespace CAVSP
{
	/// <summary>
	/// Serializable like the other encoders; the events and lock are static and are not part of an
	/// instance's serialized state.
	/// </summary>
	[Serializable()]
	public class IpClientMetadataNotify: AVSPEncoder
	{
		#region "... Constants..."
		/// <summary>
		/// Family number for column and combo notices, written into slot 0 of each frame built
		/// here.
		/// </summary>
		public	const byte FAMILLE_NUM						  = 158;
		public	const byte CMD_COLUMN_ADDED_V1				  = 0x01;
		public	const byte CMD_COLUMN_ALTERED_V1			  = 0x02;
		public	const byte CMD_COLUMN_REMOVED_V1			  = 0x03;
		public  const byte CMD_COMBO_UPDATED_V1               = 0x04;
		#endregion
		#region "... Attributes and Events..."
		/// <summary>
		/// Guards only subscribe and unsubscribe for this class's two events; it is a separate
		/// object from the lock of the same name in the get-data class.
		/// </summary>
		static public object s_ObjectLock       = new object();	//object for event lock

		private CAVSP m_CAVSP_Parent;

		/// <summary>
		/// Null until something subscribes; DataReceived skips decoding entirely while it is null.
		/// </summary>
		static private EventHandler Delegate_Event_DataReceived;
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
		/// Raised for unknown commands or failed decodes, but only when a data subscriber is also
		/// present.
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
		public IpClientMetadataNotify (CAVSP CAVSP_Parent):base(CAVSP_Parent)
		{m_CAVSP_Parent = CAVSP_Parent;}
		#endregion
		#region "... Data Process..."
		/// <summary>
		/// Returns true when there is no data subscriber or when the data event was raised, and
		/// false for an unknown command or a failed decode.
		/// </summary>
		public bool DataReceived (CIpRemoteCom.CDataBufferIn _CDataBufferIn)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			if (Delegate_Event_DataReceived == null)
			{
				return true;
			}
			// The top bit is ignored; for example 0x84 & 0x7f gives 0x04, so the frame is decoded
			// as a combo update and reported as command 4.
			switch (_CDataBufferIn.Commande & 0x7f)
			{
				case CMD_COLUMN_ADDED_V1:
				case CMD_COLUMN_ALTERED_V1:
				case CMD_COLUMN_REMOVED_V1:
				{
					// All three column notices decode one Int32 with zero header IDs and the flag
					// true, matching the flag the BroadCast methods pass to Encode.
					ErrorCode = Decode (0, 0, 0, true, _CDataBufferIn, out AVSP_Param, AVSP_Int32);
				}
					break;
				case CMD_COMBO_UPDATED_V1:
				{
					// Combo updates decode two Int32 values, matching the two integers that
					// MakeFrame_CMD_COMBO_UPDATED_V1 writes.
					ErrorCode = Decode (0, 0, 0, true, _CDataBufferIn, out AVSP_Param, AVSP_Int32, AVSP_Int32);
				}
				break;
				default:
				{
					ErrorCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
				}
					break;
			}
			// Local copy so a concurrent unsubscribe cannot null the delegate between the test and
			// the call.
			EventHandler dataHandler = Delegate_Event_DataReceived;
			if ((dataHandler != null) && (ErrorCode == TorvoLinReturnCode.General.Default.OK))
			{
				// Reports the masked command, so handlers never see the top bit; element 1 holds
				// the decoded integers.
				dataHandler (this, new RenlaNix.CEventData (_CDataBufferIn.Commande & 0x7f, new object [] {new CMsgInfo (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), AVSP_Param}));
				return true;
			}
			else
			{
				EventHandler errorHandler = Delegate_Event_DataReceivedError;
				if (errorHandler != null)
				{
					// On failure, the error event receives a one-element array containing only the
					// error code.
					AVSP_Param    = new object [1];
					AVSP_Param [0] = ErrorCode;
					errorHandler (this, new RenlaNix.CEventData (_CDataBufferIn.Commande & 0x7f, new object [] {new CMsgInfo (_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket), AVSP_Param}));
				}
			}
			return false;
		}
		#endregion
		#region "... Data Sending..."
		#region "IpClientMetadataNotify.BroadCastColumnAdded"
		/// <summary>
		/// Broadcasts a column-added notice; returns OK after queuing, Encode's code on encode
		/// failure, or NOT_OK on any exception.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastColumnAdded (int _UFID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			byte[]AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_COLUMN_ADDED_V1(out AVSP_Param, _UFID);
				//Encode Frame
                if ((ErrorCode = Encode(true, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					// The outbound buffer is built without a machine or application ID, unlike the
					// reply methods of the get-data class.
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut (AVSP_Frame));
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
		/// Three slots: family, command 1 and the integer; there is no ticket slot, unlike the
		/// family 227 replies.
		/// </summary>
		private void MakeFrame_CMD_COLUMN_ADDED_V1(out object[] _rParam, int _UFID)
		{
			_rParam	  	= 	new object [3];
			_rParam [0] 	= 	FAMILLE_NUM;						                 	//UINT8
			_rParam [1] 	= 	CMD_COLUMN_ADDED_V1;						            //UINT8
			_rParam [2]		=_UFID;
		}
		#endregion
		#region "IpClientMetadataNotify.BroadCastColumnRemoved"
		/// <summary>
		/// Same path as BroadCastColumnAdded, sending command 3.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastColumnRemoved (int _UFID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			byte[]AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_COLUMN_REMOVED_V1(out AVSP_Param, _UFID);
				//Encode Frame
                if ((ErrorCode = Encode(true, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut (AVSP_Frame));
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
		private void MakeFrame_CMD_COLUMN_REMOVED_V1(out object[] _rParam, int _UFID)
		{
			_rParam	  	= 	new object [3];
			_rParam [0] 	= 	FAMILLE_NUM;						                 	//UINT8
			_rParam [1] 	= 	CMD_COLUMN_REMOVED_V1;						            //UINT8
			_rParam [2]		=  _UFID;
		}
		#endregion
		#region "IpClientMetadataNotify.BroadCastColumnAltered"
		/// <summary>
		/// Same path as BroadCastColumnAdded, sending command 2.
		/// </summary>
		public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastColumnAltered (int _UFID)
		{
			TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
			object[] AVSP_Param=null;
			byte[]AVSP_Frame=null;
			try
			{
				//Make Frame
				MakeFrame_CMD_COLUMN_ALTERED_V1(out AVSP_Param, _UFID);
				//Encode Frame

                if ((ErrorCode = Encode(true, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut (AVSP_Frame));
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
		private void MakeFrame_CMD_COLUMN_ALTERED_V1(out object[] _rParam, int _UFID)
		{
			_rParam	  	= 	new object [3];
			_rParam [0] 	= 	FAMILLE_NUM;						                 	//UINT8
			_rParam [1] 	= 	CMD_COLUMN_ALTERED_V1;						            //UINT8
			_rParam [2]		= _UFID;
		}
        #endregion
        #region "IpClientMetadataNotify.BroadCastComboUpdated"
        /// <summary>
        /// Same path as the column notices, but it carries two integers, which the receiving side
        /// decodes as two Int32 values.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastComboUpdated(int _UFID, int _ProfileID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ErrorCode = TorvoLinReturnCode.General.Default.OK;
            object[] AVSP_Param = null;
            byte[] AVSP_Frame = null;
            try
            {
                //Make Frame
                MakeFrame_CMD_COMBO_UPDATED_V1(out AVSP_Param, _UFID, _ProfileID);
                //Encode Frame

                if ((ErrorCode = Encode(true, AVSP_Param, out AVSP_Frame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(AVSP_Frame));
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
        /// Four slots: family, command 4, then the two integers in the order DataReceived decodes
        /// them.
        /// </summary>
        private void MakeFrame_CMD_COMBO_UPDATED_V1(out object[] _rParam, int _UFID, int _ProfileID)
        {
            _rParam = new object[4];
            _rParam[0] = FAMILLE_NUM;                                     //UINT8
            _rParam[1] = CMD_COMBO_UPDATED_V1;                                     //UINT8
            _rParam[2] = _UFID;
            _rParam[3] = _ProfileID;
        }
		#endregion
		#endregion "... Data Sending..."
	}
}
