/*
 * Carries bin-related notifications as AVSP frames of family 148 in both directions. Sending: each
 * BroadCast method has a MakeFrame helper build an object array that starts with the family number
 * and the command id and then lists the payload fields. The method serializes that array through
 * the inherited Encode and hands the bytes to the parent CAVSP's EnqueueData. Receiving:
 * DataReceived masks the command byte and picks the field type list that matches that command's
 * frame layout. It decodes through the inherited Decode, then raises either the shared data event
 * or the shared error event. Both event backing delegates are static, so every instance notifies
 * the same subscribers.
 */
using System;
using System.Net.Sockets;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;

using CIpRemoteCom;

using RenlaNix;

using TorvoLinReturnCode;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;
using TorvoLinReturnCode.IpRemoteCom;
using TorvoLinReturnCode.General;
using General = TorvoLinReturnCode.General;

using IpdDataObject;
using RoutingProtocol;

namespace CAVSP
{
	/// <summary>
	/// An AVSPEncoder bound to one parent CAVSP. The parent is used only as the queue for outgoing
	/// frames, while incoming buffers are decoded here.
	/// </summary>
	[Serializable]
	public class IpClientBinNotify : AVSPEncoder
	{
		//TAG constantes identical to IPClient
		public const byte FAMILLE_NUM		= 148;
		/// <summary>
		/// Command ids that DataReceived compares against the masked command byte. There is no case
		/// for 5 or 6, so those values fall to the default branch and are reported as
		/// UNKNOWN_REPLY_TYPE.
		/// </summary>
		public const byte CMD_BIN_CREATED_V1	= 1;
		public const byte CMD_BIN_UPDATED_V1	= 2;
		public const byte CMD_BIN_DELETED_V1	= 3;
		public const byte CMD_BIN_MOVED_V1	= 4;
		public const byte CMD_ELEMBIN_INSERTED_V1 = 7;
		public const byte CMD_ELEMBIN_REMOVED_V1 = 8;
		public const byte CMD_BINRULES_CREATED_V1 = 9;
		public const byte CMD_BINRULES_UPDATED_V1 = 10;
		public const byte CMD_BINRULES_DELETED_V1 = 11;
		/// <summary>
		/// The published notification carries only the family and command header, with no payload
		/// fields.
		/// </summary>
		public const byte CMD_BIN_PUBLISHED_V1 = 12;

		//Object for synchronized method use
		public static System.Object s_ObjectLock			= new System.Object();
		
		// Routing protocol
		private CAVSP m_CAVSP_Parent;

		#region Events

		/// <summary>
		/// Static backing delegate for the data event, shared by every instance, so a subscriber
		/// hears decoded notifications from all of them.
		/// </summary>
		private	static	EventHandler bd;
		/// <summary>
		/// Combining and removing delegates is a read-modify-write on bd. Taking s_ObjectLock keeps
		/// concurrent subscribe and unsubscribe calls from overwriting each other's result.
		/// </summary>
		public  static event EventHandler Event_DataReceived {
			add {
				lock(s_ObjectLock)
					bd += value;
			}	
			remove {
				lock(s_ObjectLock)
					bd -= value;
			}
		}

		/// <summary>
		/// Private event over the same bd delegate. MethodImplOptions.Synchronized on a static
		/// accessor locks on the type object, not on s_ObjectLock.
		/// </summary>
		private static event EventHandler eEvent_DataReceived {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{
				bd += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{
				bd -= value;
			}
		}

		/// <summary>
		/// Static backing delegate for the error event. It receives the failure code instead of
		/// decoded fields.
		/// </summary>
		private	static	EventHandler be;
		/// <summary>
		/// Guarded by s_ObjectLock for the same reason as the data event.
		/// </summary>
		public  static event EventHandler Event_DataReceivedError {
			add {
				lock(s_ObjectLock)
					be += value;
			}	
			remove {
				lock(s_ObjectLock)
					be -= value;
			}
		}

		/// <summary>
		/// Private event over be, synchronized on the type object like eEvent_DataReceived.
		/// </summary>
		private static event EventHandler eEvent_DataReceivedError {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{
				be += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{
				be -= value;
			}
		}

		#endregion Events

		/// <summary>
		/// Keeps the parent so every BroadCast method can enqueue its encoded frame there.
		/// </summary>
		public IpClientBinNotify(CAVSP CAVSP_Parent ) : base( CAVSP_Parent )
		{
			m_CAVSP_Parent = CAVSP_Parent;
		}



		#region DataReceived v1
		/// <summary>
		/// Returns true when there is no data subscriber or when the data event was raised. Returns
		/// false when decoding failed or the command is unknown, whether or not an error subscriber
		/// exists.
		/// </summary>
		public  bool	DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
		{
			TorvoLinReturnDefinition.TorvoLinCode eCode = General.Default.OK;
			object[] tabData = null;

			// With no data subscriber nothing is decoded at all, so error subscribers are not
			// notified of bad frames in that case either.
			if (bd == null) {
				return true;
			}

			// Keeps the low seven bits only. For example, Commande 0x82 (130) masks to 2 and is
			// handled as CMD_BIN_UPDATED_V1.
			int nIdentCommande = (int)(_CDataBufferIn.Commande & 0x7F);

			switch (nIdentCommande)
			{
				#region V1 : Bin
				case CMD_BIN_CREATED_V1 :
					// The type list must follow the order in which MakeFrame_CMD_BIN_CREATED_V1
					// stores the fields after the header: ID, ParentID, Bin.
					eCode = Decode(0, 0, 0, true, _CDataBufferIn, out tabData, AVSP_Int32, AVSP_Int32, AVSP_Bin);
					break;

				case CMD_BIN_UPDATED_V1 :
					// Matches MakeFrame_CMD_BIN_UPDATED_V1: ID, then Bin.
					eCode = Decode(0, 0, 0, true, _CDataBufferIn, out tabData, AVSP_Int32, AVSP_Bin);
					break;

				case CMD_BIN_MOVED_V1 :
					// Matches MakeFrame_CMD_BIN_MOVED_V1: ID, then the new parent ID.
					eCode = Decode(0, 0, 0, true, _CDataBufferIn, out tabData, AVSP_Int32, AVSP_Int32);
					break;

				case CMD_BIN_DELETED_V1 :
					// Same order as MakeFrame_CMD_BIN_DELETED_V1: ID, Guid, name, date, type byte,
					// parent Guid.
					eCode = Decode(0, 0, 0, true, _CDataBufferIn, out tabData, AVSP_Int32, AVSP_Guid, AVSP_String, AVSP_DateTime, AVSP_byte, AVSP_Guid);
					break;

				case CMD_ELEMBIN_INSERTED_V1 :
				case CMD_ELEMBIN_REMOVED_V1 :
					// Both commands share one layout: ID, BinID, ElemType, SubID array, bin Guid,
					// element Guid array. The third Int32 is the element type, because the
					// MakeFrame helpers cast the enum to int.
					eCode = Decode(0, 0, 0, true, _CDataBufferIn, out tabData, AVSP_Int32, AVSP_Int32, AVSP_Int32, AVSP_aint, AVSP_Guid, AVSP_aGuid);
					break;

				case CMD_BINRULES_CREATED_V1 :
				case CMD_BINRULES_UPDATED_V1 :
					// Created and updated share the layout of the BinRules MakeFrame helpers: bin
					// ID, bin filter, post-process filter, validity start and validity end.
					eCode = Decode(0, 0, 0, true, _CDataBufferIn, out tabData, AVSP_Int32, AVSP_eBinRulesFilter, AVSP_eBinRulesFilter, AVSP_DateTime, AVSP_DateTime);
					break;

				case CMD_BINRULES_DELETED_V1 :
					eCode = Decode(0, 0, 0, true, _CDataBufferIn, out tabData, AVSP_Int32);
					break;

				case CMD_BIN_PUBLISHED_V1 :
					// No type list, since the frame holds only the header.
					eCode = Decode(0, 0, 0, true, _CDataBufferIn, out tabData);
					break;
				#endregion V1 : Bin

				default :
					// This code skips the data event and goes to the error subscribers, if there
					// are any.
					eCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
					break;
			}

			// Copying the delegate into a local means an unsubscribe on another thread between the
			// null check and the call cannot leave a null reference to invoke.
			EventHandler dataHandler = bd;
			if (dataHandler != null && eCode == General.Default.OK)
			{
				object[] tabEventData = new object[2];
				// Element 0 of the event payload describes where the message came from: machine,
				// application, timestamp and ticket. Element 1 holds the decoded fields in frame
				// order.
				tabEventData[0] = new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket);
				tabEventData[1] = tabData;
				// Passes the unmasked Commande, so handlers see any high bit that the switch
				// ignored.
				dataHandler(this, new CEventData((int)_CDataBufferIn.Commande, tabEventData));
				return true;
			}

			EventHandler errorHandler = be;
			if (errorHandler != null)
			{
				// On failure the payload's second element is a one-item array holding the failure
				// code instead of the decoded fields.
				tabData = new object[1];
				tabData[0] = eCode;
				object[] tabEventData = new object[2];
				tabEventData[0] = new CMsgInfo(_CDataBufferIn.MachineID, _CDataBufferIn.ApplicationID, _CDataBufferIn.HasTimeStamp, _CDataBufferIn.TimeStampValue, _CDataBufferIn.Ticket);
				tabEventData[1] = tabData;
				errorHandler(this, new CEventData((int)_CDataBufferIn.Commande, tabEventData));
			}

			return false;
		}
		#endregion DataReceived v1

		#region BroadCast v1

		#region BroadcastBinCreated
		/// <summary>
		/// Returns OK once the frame is handed to the parent's EnqueueData, and returns Encode's
		/// own code if encoding fails. Any exception thrown while building, encoding or enqueueing
		/// becomes NOT_OK.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode BroadCastBinCreated( int _ID, int _ParentID, Bin _Bin)
		{
			//return ok
			TorvoLinReturnDefinition.TorvoLinCode eRetCode		= General.Default.OK;
			object[]			tabOfData				= null;
			byte[]				tbySerializedTabOfData	= null;	//_DataFrame
			
			try
			{
				// The array layout produced here is what the receiver's Decode type list for
				// CMD_BIN_CREATED_V1 expects.
				MakeFrame_CMD_BIN_CREATED_V1(out tabOfData, _ID,_ParentID,_Bin);
				if ((eRetCode = base.Encode(true/*IsSerializable*/,tabOfData, out tbySerializedTabOfData)) 
					== General.Default.OK)
				{
					// Nothing is enqueued unless encoding returned OK.
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(tbySerializedTabOfData));
					
					return General.Default.OK;
				}								
				return eRetCode;	
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}


		/// <summary>
		/// Header first: family, then command. The fields that follow must stay in the order
		/// DataReceived decodes them.
		/// </summary>
		private void MakeFrame_CMD_BIN_CREATED_V1(out object[] _rParam, int _ID, int _ParentID, Bin _Bin)
		{
			_rParam			= new object[5];
			_rParam[0]		= FAMILLE_NUM;
			_rParam[1]		= CMD_BIN_CREATED_V1;
			_rParam[2]		= _ID;
			_rParam[3]		= _ParentID;
			_rParam[4]		= _Bin;
		}
		#endregion


		#region BroadcastBinUpdated
		/// <summary>
		/// Same result rules as BroadCastBinCreated, for an update of an existing bin.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode BroadCastBinUpdated( int _ID, Bin _Bin)
		{
			//return ok
			TorvoLinReturnDefinition.TorvoLinCode eRetCode		= General.Default.OK;
			object[]			tabOfData				= null;
			byte[]				tbySerializedTabOfData	= null;	//_DataFrame
			
			try
			{
				MakeFrame_CMD_BIN_UPDATED_V1(out tabOfData, _ID,_Bin);
				if ((eRetCode = base.Encode(true/*IsSerializable*/,tabOfData, out tbySerializedTabOfData)) 
					== General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(tbySerializedTabOfData));
					
					return General.Default.OK;
				}								
				return eRetCode;	
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Four slots: header, ID, Bin.
		/// </summary>
		private void MakeFrame_CMD_BIN_UPDATED_V1(out object[] _rParam, int _ID, Bin _Bin)
		{
			_rParam			= new object[4];
			_rParam[0]		= FAMILLE_NUM;
			_rParam[1]		= CMD_BIN_UPDATED_V1;
			_rParam[2]		= _ID;
			_rParam[3]		= _Bin;
		}
		#endregion


		#region BroadcastBinDeleted
		/// <summary>
		/// Same result rules as BroadCastBinCreated. Describes the deleted bin by ID, Guid, name,
		/// date, type byte and parent Guid.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode BroadCastBinDeleted( int _ID
		, System.Guid _Guid
		, string _Name
		, DateTime _DateTime
		, byte _Type
		, System.Guid _ParentID
		)
		{
			//return ok
			TorvoLinReturnDefinition.TorvoLinCode eRetCode		= General.Default.OK;
			object[]			tabOfData				= null;
			byte[]				tbySerializedTabOfData	= null;	//_DataFrame
			
			try
			{
				MakeFrame_CMD_BIN_DELETED_V1(out tabOfData, _ID,_Guid,_Name,_DateTime,_Type,_ParentID);
				if ((eRetCode = base.Encode(true/*IsSerializable*/,tabOfData, out tbySerializedTabOfData)) 
					== General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(tbySerializedTabOfData));
					
					return General.Default.OK;
				}								
				return eRetCode;	
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Eight slots: the two header values plus six fields, in the same order as the parameters.
		/// </summary>
		private void MakeFrame_CMD_BIN_DELETED_V1(out object[] _rParam, int _ID, System.Guid _Guid, string _Name, DateTime _DateTime, byte _Type, System.Guid _ParentID)
		{
			_rParam				= new object[8];
			_rParam[0]			= FAMILLE_NUM;
			_rParam[1]			= CMD_BIN_DELETED_V1;
			_rParam[2]			= _ID;
			_rParam[3]			= _Guid;
			_rParam[4]			= _Name;
			_rParam[5]			= _DateTime;
			_rParam[6]			= _Type;
			_rParam[7]			= _ParentID;
		}
		#endregion


		#region BroadcastBinMoved
		/// <summary>
		/// Same result rules as BroadCastBinCreated, carrying the bin ID and its new parent ID.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode BroadCastBinMoved( int _ID, int _NewParentID)
		{
			//return ok
			TorvoLinReturnDefinition.TorvoLinCode eRetCode		= General.Default.OK;
			object[]			tabOfData				= null;
			byte[]				tbySerializedTabOfData	= null;	//_DataFrame
			
			try
			{
				MakeFrame_CMD_BIN_MOVED_V1(out tabOfData, _ID, _NewParentID);
				if ((eRetCode = base.Encode(true/*IsSerializable*/,tabOfData, out tbySerializedTabOfData)) 
					== General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(tbySerializedTabOfData));
					
					return General.Default.OK;
				}								
				return eRetCode;	
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}

		/// <summary>
		/// Four slots: header, ID, new parent ID.
		/// </summary>
		private void MakeFrame_CMD_BIN_MOVED_V1(out object[] _rParam, int _ID, int _NewParentID)
		{
			_rParam				= new object[4];
			_rParam[0]			= FAMILLE_NUM;
			_rParam[1]			= CMD_BIN_MOVED_V1;
			_rParam[2]			= _ID;
			_rParam[3]			= _NewParentID;
		}
		#endregion


		#region BroadcastElemBinInserted
		/// <summary>
		/// Same result rules as BroadCastBinCreated, announcing elements inserted into a bin.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode BroadCastElemBinInserted( int _ID
		, RenlaNix.CIPRemoteConstants.BinElemType _ElemType, int _BinID, int[] _SubID
		, Guid _BinGuid, Guid[] _ElemGuid)
		{
			//return ok
			TorvoLinReturnDefinition.TorvoLinCode eRetCode		= General.Default.OK;
			object[]			tabOfData				= null;
			byte[]				tbySerializedTabOfData	= null;	//_DataFrame
			
			try
			{
				MakeFrame_CMD_ELEMBIN_INSERTED_V1(out tabOfData, _ID
				,_ElemType,_BinID,_SubID
				,_BinGuid,_ElemGuid);
				if ((eRetCode = base.Encode(true/*IsSerializable*/,tabOfData, out tbySerializedTabOfData)) 
					== General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(tbySerializedTabOfData));
					
					return General.Default.OK;
				}								
				return eRetCode;	
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}
		
		/// <summary>
		/// BinID is stored before the element type even though the parameters list ElemType first,
		/// which matches the decode order.
		/// </summary>
		private void MakeFrame_CMD_ELEMBIN_INSERTED_V1(out object[] _rParam, int _ID
		, RenlaNix.CIPRemoteConstants.BinElemType _ElemType, int _BinID, int[] _SubID
		, Guid _BinGuid, Guid[] _ElemGuid)
		{
			_rParam				= new object[8];
			_rParam[0]			= FAMILLE_NUM;
			_rParam[1]			= CMD_ELEMBIN_INSERTED_V1;
			_rParam[2]			= _ID;
			_rParam[3]			= _BinID;
			// Cast to int so that it decodes as AVSP_Int32 on the receiving side.
			_rParam[4]			= ( int )_ElemType;
			_rParam[5]			= _SubID;
			_rParam[6]			= _BinGuid;
			_rParam[7]			= _ElemGuid;
		}
		#endregion


		#region BroadcastElemBinRemoved
		/// <summary>
		/// Identical frame to the inserted case except for the command id. Same result rules as
		/// BroadCastBinCreated.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode BroadCastElemBinRemoved( int _ID
		, RenlaNix.CIPRemoteConstants.BinElemType _ElemType, int _BinID, int[] _SubID
		, Guid _BinGuid, Guid[] _ElemGuid
        )
		{
			//return ok
			TorvoLinReturnDefinition.TorvoLinCode eRetCode		= General.Default.OK;
			object[]			tabOfData				= null;
			byte[]				tbySerializedTabOfData	= null;	//_DataFrame
			
			try
			{
				MakeFrame_CMD_ELEMBIN_REMOVED_V1(out tabOfData, _ID
				, _ElemType, _BinID, _SubID
				, _BinGuid, _ElemGuid
                );
				if ((eRetCode = base.Encode(true/*IsSerializable*/,tabOfData, out tbySerializedTabOfData)) 
					== General.Default.OK)
				{
					m_CAVSP_Parent.EnqueueData(new CDataBufferOut(tbySerializedTabOfData));
					
					return General.Default.OK;
				}								
				return eRetCode;	
			}
			catch(Exception)
			{
				return General.Default.NOT_OK;
			}
		}
		
		/// <summary>
		/// Same slot order as MakeFrame_CMD_ELEMBIN_INSERTED_V1.
		/// </summary>
		private void MakeFrame_CMD_ELEMBIN_REMOVED_V1(out object[] _rParam, int _ID
		, RenlaNix.CIPRemoteConstants.BinElemType _ElemType, int _BinID, int[] _SubID
		, Guid _BinGuid, Guid[] _ElemGuid
        )
		{
			_rParam				= new object[8];
			_rParam[0]			= FAMILLE_NUM;
			_rParam[1]			= CMD_ELEMBIN_REMOVED_V1;
			_rParam[2]			= _ID;
			_rParam[3]			= _BinID;
			// Cast to int for the same reason as in the inserted frame.
			_rParam[4]			= ( int )_ElemType;
			_rParam[5]			= _SubID;
			_rParam[6]			= _BinGuid;
			_rParam[7]			= _ElemGuid;
		}
        #endregion

        #region BroadcastBinRulesCreated
        /// <summary>
        /// Same result rules as BroadCastBinCreated, announcing new rules for a bin with two
        /// filters and a validity range.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode BroadCastBinRulesCreated(int _BinID,
            eBinRulesFilter _BinFilter, eBinRulesFilter _PostProcess,
            DateTime _ValidityFrom, DateTime _ValidityTo)
        {
            //return ok
            TorvoLinReturnDefinition.TorvoLinCode eRetCode = General.Default.OK;
            object[] tabOfData = null;
            byte[] tbySerializedTabOfData = null;	//_DataFrame

            try {
                MakeFrame_CMD_BINRULES_CREATED_V1(out tabOfData, _BinID,
                    _BinFilter, _PostProcess, _ValidityFrom, _ValidityTo);
                if ((eRetCode = base.Encode(true/*IsSerializable*/, tabOfData, out tbySerializedTabOfData))
                    == General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(tbySerializedTabOfData));

                    return General.Default.OK;
                }
                return eRetCode;
            }
            catch (Exception) {
                return General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Seven slots: header, bin ID, bin filter, post-process filter, validity start, validity
        /// end.
        /// </summary>
        private void MakeFrame_CMD_BINRULES_CREATED_V1(out object[] _rParam, int _BinID,
            eBinRulesFilter _BinFilter, eBinRulesFilter _PostProcess,
            DateTime _ValidityFrom, DateTime _ValidityTo)
        {
            _rParam = new object[7];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_BINRULES_CREATED_V1;
            _rParam[2] = _BinID;
            _rParam[3] = _BinFilter;
			_rParam[4] = _PostProcess;
            _rParam[5] = _ValidityFrom;
            _rParam[6] = _ValidityTo;
        }
        #endregion


        #region BroadcastBinRulesUpdated
        /// <summary>
        /// Same frame layout as the created case, with the updated command id.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode BroadCastBinRulesUpdated(int _BinID,
            eBinRulesFilter _BinFilter, eBinRulesFilter _PostProcess,
            DateTime _ValidityFrom, DateTime _ValidityTo)
        {
            //return ok
            TorvoLinReturnDefinition.TorvoLinCode eRetCode = General.Default.OK;
            object[] tabOfData = null;
            byte[] tbySerializedTabOfData = null;	//_DataFrame

            try {
                MakeFrame_CMD_BINRULES_UPDATED_V1(out tabOfData, _BinID,
                    _BinFilter, _PostProcess, _ValidityFrom, _ValidityTo);
                if ((eRetCode = base.Encode(true/*IsSerializable*/, tabOfData, out tbySerializedTabOfData))
                    == General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(tbySerializedTabOfData));

                    return General.Default.OK;
                }
                return eRetCode;
            }
            catch (Exception) {
                return General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_BINRULES_UPDATED_V1(out object[] _rParam, int _BinID,
            eBinRulesFilter _BinFilter, eBinRulesFilter _PostProcess,
            DateTime _ValidityFrom, DateTime _ValidityTo)
        {
            _rParam = new object[7];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_BINRULES_UPDATED_V1;
            _rParam[2] = _BinID;
            _rParam[3] = _BinFilter;
			_rParam[4] = _PostProcess;
            _rParam[5] = _ValidityFrom;
            _rParam[6] = _ValidityTo;
        }
        #endregion


        #region BroadcastBinRulesDeleted
        /// <summary>
        /// Identifies the rules to delete by bin ID alone.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode BroadCastBinRulesDeleted(int _BinID)
        {
            //return ok
            TorvoLinReturnDefinition.TorvoLinCode eRetCode = General.Default.OK;
            object[] tabOfData = null;
            byte[] tbySerializedTabOfData = null;	//_DataFrame

            try {
                MakeFrame_CMD_BINRULES_DELETED_V1(out tabOfData, _BinID);
                if ((eRetCode = base.Encode(true/*IsSerializable*/, tabOfData, out tbySerializedTabOfData))
                    == General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(tbySerializedTabOfData));

                    return General.Default.OK;
                }
                return eRetCode;
            }
            catch (Exception) {
                return General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_BINRULES_DELETED_V1(out object[] _rParam, int _BinID)
        {
            // Three slots: header plus bin ID.
            _rParam = new object[3];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_BINRULES_DELETED_V1;
            _rParam[2] = _BinID;
        }
        #endregion


        #region BroadcastBinPublished
        /// <summary>
        /// Sends a header-only frame. Same result rules as BroadCastBinCreated.
        /// </summary>
        public TorvoLinReturnDefinition.TorvoLinCode BroadCastBinPublished()
        {
            //return ok
            TorvoLinReturnDefinition.TorvoLinCode eRetCode = General.Default.OK;
            object[] tabOfData = null;
            byte[] tbySerializedTabOfData = null;	//_DataFrame

            try {
                MakeFrame_CMD_BIN_PUBLISHED_V1(out tabOfData);
                if ((eRetCode = base.Encode(true/*IsSerializable*/, tabOfData, out tbySerializedTabOfData))
                    == General.Default.OK) {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(tbySerializedTabOfData));

                    return General.Default.OK;
                }
                return eRetCode;
            }
            catch (Exception) {
                return General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_BIN_PUBLISHED_V1(out object[] _rParam)
        {
            // Only the family and command, which matches the empty type list in DataReceived.
            _rParam = new object[2];
            _rParam[0] = FAMILLE_NUM;
            _rParam[1] = CMD_BIN_PUBLISHED_V1;
        }
        #endregion
        #endregion BroadCast
    }
}
