/*
 * Decodes incoming logging notification frames into typed argument arrays and passes them to the
 * subscribers registered on the shared IpClientLoggingNotifyStatic event hub. It also builds the
 * matching outgoing notification frames. DataReceived masks off the top bit of the command, picks
 * a field layout for each command number, and raises either the data event or the error event.
 * Each BroadCast method fills an object array through its MakeFrame helper, encodes it with
 * Encode, and pushes the bytes into the parent's output queue through EnqueueData. The sub-command
 * numbers the MakeFrame helpers write (1 to 8 and 25) are the same numbers DataReceived switches
 * on, and the field lists have matching types and order.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Decode, Encode, ConvertSocketStaticType and the Ipdp_* field descriptors used below are not
    /// declared in this class. The IpdpEncoder base is built with the same parent object that is
    /// stored in the field.
    /// </summary>
    [Serializable]
    internal class IpClientLoggingNotify : IpdpEncoder, ILogicIpClientLoggingNotify
    {
        #region internal
        /// <summary>
        /// This is the parent whose EnqueueData receives every frame encoded by the BroadCast
        /// methods. It is kept here as well as being passed to the base constructor.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        #endregion
        public IpClientLoggingNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
		{            
            m_LogicIpdp_Parent = LogicIpdp_Parent;
		}

		#region Specific
		/// <summary>
		/// Returns true when the frame was handed to a data listener, or when nobody listens for
		/// data at all. Otherwise it returns false, including when decoding failed or the command
		/// is unknown, whether or not an error listener received the failure.
		/// </summary>
		public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
		{
			// Starts as OK, so only Decode or the default branch can turn it into an error.
			ReturnCodeGeneric<object[]> result = new ReturnCodeGeneric<object[]>(ReturnCode.OK);
			
            // INIT
            object[] tabResult = null;
            
            // Result
            if (!(LogicStaticInternal.Instance.IpClientLoggingNotifyStatic as ILogicCommandEvent<ILogicIpClientLoggingNotify>).IsSomeoneListeningDataReceived()) 
			{
                // Pas de processing -> aucune classe connecté

				// Erreure remontée -> indique s'il faut effacer le message ou attendre (utile en phase de test) 
				return true;
			}
			
            // Only the low seven bits select the layout, so a command byte with the high bit set
            // is handled like its plain form. For example, 0x84 & 0x7F = 4 takes the event-created
            // branch, and 0x99 & 0x7F = 25 takes the thumbnail branch.
            switch (_CDataBufferIn.Commande & 0x7F)
            {
                case 1: // CMD_LOG_CREATED_V1
                case 2: // CMD_LOG_UPDATED_V1
                case 3: // CMD_LOG_DELETED_V1
                    // The three log commands share one layout, a single log event argument. The
                    // raised event data still carries the masked command, so listeners can tell
                    // created, updated and deleted apart.
                    result = Decode(0, 0, 0, true, _CDataBufferIn
                    , Ipdp_LogEventArg
                    );
                    tabResult = result.ReturnValue;
                    break;

                case 4: // CMD_EVENT_CREATED_V1
                    // Reads event id, parent id and logsheet, in the order
                    // MakeFrame_CMD_EVENT_CREATED_V1 places them after its two leading bytes.
                    result = Decode(0, 0, 0, true, _CDataBufferIn
                    , Ipdp_Int32
                    , Ipdp_Int32
                    , Ipdp_Logsheet
                    );
                    tabResult = result.ReturnValue;
                    break; 

                case 5: // CMD_EVENT_UPDATED_V1
                    // Reads event id then logsheet, the order MakeFrame_CMD_EVENT_UPDATED_V1
                    // writes.
                    result = Decode(0, 0, 0, true, _CDataBufferIn
                    , Ipdp_Int32
                    , Ipdp_Logsheet
                    );
                    tabResult = result.ReturnValue;
                    break;

                case 7: // CMD_EVENT_MOVED_V1
                    // Reads event id then new parent id, as BroadCasteventMoved sends them.
                    result = Decode(0, 0, 0, true, _CDataBufferIn
                    , Ipdp_Int32
                    , Ipdp_Int32
                    );
                    tabResult = result.ReturnValue;
                    break;
                
                case 6: // CMD_EVENT_DELETED_V1
                    // Reads seven fields with the same types and order as the seven parameters of
                    // BroadCasteventDeleted: id, Guid, name, directory Guid, date, path,
                    // third-party id.
                    result = Decode(0, 0, 0, true, _CDataBufferIn
                    , Ipdp_Int32 // LogEventArg._ID
                    , Ipdp_Guid // recuperation du Guid de l'LogEvent
                    , Ipdp_String, Ipdp_Guid // recuperation du Guid du directory qui contenait l'LogEvent
                    , Ipdp_DateTime // recuperation de LastUpdated
                    // recuperation du Path et ThirdPartyID (pour pouvoir savoir dont l'infra actuelle pour supprimer les files)
                    , Ipdp_String, Ipdp_String);
                    tabResult = result.ReturnValue;
                    break;

                case 8: // CMD_EVENT_PUBLISHED_V1
                    // Reads one Int32, which BroadCastEventPublished fills with its logsheet id.
                    result = Decode(0, 0, 0, true, _CDataBufferIn
                    , Ipdp_Int32
                    );
                    tabResult = result.ReturnValue;
                    break;

                case 25: // CMD_thumbnails_update
                    // Thumbnail updates reuse the log event layout. 25 is also the sub-command
                    // that MakeFrame_CMD_THUMBNAILDONE_V1 writes.
                    result = Decode(0, 0, 0, true, _CDataBufferIn
                        , Ipdp_LogEventArg
                        );


                    tabResult = result.ReturnValue;
                    break;

                default:
                    // tabResult stays null here. The non-OK code sends the frame down the error
                    // path below and makes the method return false.
                    result.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Both conditions are needed. A decoding error never reaches data listeners even when
            // some exist, and the listener test is read again from the shared hub rather than
            // reused from the top of the method.
            if ((LogicStaticInternal.Instance.IpClientLoggingNotifyStatic as ILogicCommandEvent<ILogicIpClientLoggingNotify>).IsSomeoneListeningDataReceived()
                && ((ReturnCode) result) == ReturnCode.OK)
             {
				// La donn?e est re?ue correctement
                (LogicStaticInternal.Instance.IpClientLoggingNotifyStatic as ILogicCommandEvent<ILogicIpClientLoggingNotify>).RaiseEventDataReceived(
                       this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande & 0x7F
                    , LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                            "LogicIpdp"
                            , _CDataBufferIn.MachineID
                            , ConvertSocketStaticType(_CDataBufferIn.ApplicationID)
                            , _CDataBufferIn.HasTimeStamp
                            , FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue)
                            , _CDataBufferIn.Ticket)
                    , tabResult
                    ));
                    
				// Erreure remont? -> indique s'il faut effacer le message
				return true;
			}
			else if ((LogicStaticInternal.Instance.IpClientLoggingNotifyStatic as ILogicCommandEvent<ILogicIpClientLoggingNotify>).IsSomeoneListeningDataReceivedError()) 
			{
				// Il y avait une erreur de reception trait?e puis interpr?t?e dans la driserin_socket et remont?e ici
				tabResult = new object[1];
				// Error listeners receive a one-element array holding the whole ReturnCodeGeneric,
				// so they can read its ReturnCode, instead of the decoded fields.
				tabResult[0] = result;
                (LogicStaticInternal.Instance.IpClientLoggingNotifyStatic as ILogicCommandEvent<ILogicIpClientLoggingNotify>).RaiseEventDataReceivedError(
                   this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande & 0x7F
                , LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                        "LogicIpdp"
                        , _CDataBufferIn.MachineID
                        , ConvertSocketStaticType(_CDataBufferIn.ApplicationID)
                        , _CDataBufferIn.HasTimeStamp
                        , FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue)
                        , _CDataBufferIn.Ticket)
                , tabResult
                ));			}
            
			// Erreure remont? -> indique s'il faut effacer le message
			return false;
		}
		#endregion

        #region AckImplementation

        #region RealTime
		/// <summary>
		/// Encodes a log-created notice and places it in the parent's queue. It returns the
		/// encoder's code if encoding fails, and NOT_OK if any step throws, the enqueue included.
		/// An OK result means the frame was queued, not that it was sent.
		/// </summary>
		public ReturnCode BroadCastlogCreated(IDALogEventArg _LogEventArg)
		{
		    ReturnCode result = ReturnCode.OK;
		    object[] tabArg = null;
		    byte[] fullBuffer = null;
		    // Construction de la structure
			try
			{
		        MakeFrame_CMD_LOG_CREATED_V1(out tabArg, _LogEventArg);
                
                // Encodage
		        ReturnCodeGeneric<byte[]> rc = Encode(true, tabArg);
		        // ReturnCodeGeneric<byte[]> converts implicitly to ReturnCode, so this keeps only
		        // the status; the bytes are read from rc afterwards.
		        result = rc;
		        if (result == ReturnCode.OK)
		        {
		            fullBuffer = rc.ReturnValue;
                
                    // Empiler la donn?e dans la queue de sortie pour une emission en TCP
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", fullBuffer));
                    return ReturnCode.OK;
                }
		        return result;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}		

		/// <summary>
		/// Layout shared by all the MakeFrame helpers: byte 147 first, then the sub-command byte (1
		/// here), then the payload values. Positions 2 and up line up with the field list
		/// DataReceived decodes for the same sub-command, so reordering them breaks that match.
		/// </summary>
		private void MakeFrame_CMD_LOG_CREATED_V1(out object[] _rParam
		    , IDALogEventArg _LogEventArg)
        {
            // INIT && ASSIGN
            _rParam = new object[3];
		            
		    _rParam[0] = (byte)(147);
		    _rParam[1] = (byte)(1);
		    _rParam[2] = _LogEventArg;
		}

		/// <summary>
		/// Same steps as BroadCastlogCreated, with sub-command 2 and a single log event argument.
		/// </summary>
		public ReturnCode BroadCastlogUpdated(IDALogEventArg _LogEventArg)
		{
		    ReturnCode result = ReturnCode.OK;
		    object[] tabArg = null;
		    byte[] fullBuffer = null;
		    // Construction de la structure
			try
			{
		        MakeFrame_CMD_LOG_UPDTATED_V1(out tabArg, _LogEventArg);
                
                // Encodage
		        ReturnCodeGeneric<byte[]> rc = Encode(true, tabArg);
		        result = rc;
		        if (result == ReturnCode.OK)
		        {
		            fullBuffer = rc.ReturnValue;
                
                    // Empiler la donn?e dans la queue de sortie pour une emission en TCP
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", fullBuffer));
                    return ReturnCode.OK;
                }
		        return result;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}		

		private void MakeFrame_CMD_LOG_UPDTATED_V1(out object[] _rParam
		    , IDALogEventArg _LogEventArg)
        {
            // INIT && ASSIGN
            _rParam = new object[3];
		            
		    _rParam[0] = (byte)(147);
		    _rParam[1] = (byte)(2);
		    _rParam[2] = _LogEventArg;
		}

        /// <summary>
        /// Same steps, with sub-command 25, which DataReceived decodes as a log event argument just
        /// like the log commands.
        /// </summary>
        public ReturnCode BroadCastThumbnailDone(IDALogEventArg _LogEventArg)
        {
            ReturnCode result = ReturnCode.OK;
            object[] tabArg = null;
            byte[] fullBuffer = null;
            // Construction de la structure
            try
            {
                MakeFrame_CMD_THUMBNAILDONE_V1(out tabArg, _LogEventArg);
                
                // Encodage
                ReturnCodeGeneric<byte[]> rc = Encode(true, tabArg);
                result = rc;
                if (result == ReturnCode.OK)
                {
                    fullBuffer = rc.ReturnValue;
                
                    // Empiler la donn?e dans la queue de sortie pour une emission en TCP
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", fullBuffer));
                    return ReturnCode.OK;
                }
                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        private void MakeFrame_CMD_THUMBNAILDONE_V1(out object[] _rParam
            , IDALogEventArg _LogEventArg)
        {
            // INIT && ASSIGN
            _rParam = new object[3];
		            
            _rParam[0] = (byte)(147);
            _rParam[1] = (byte)(25);
            _rParam[2] = _LogEventArg;
        }

        
		/// <summary>
		/// Same steps, with sub-command 3 and a single log event argument.
		/// </summary>
		public ReturnCode BroadCastlogDeleted(IDALogEventArg _LogEventArg)
		{
		    ReturnCode result = ReturnCode.OK;
		    object[] tabArg = null;
		    byte[] fullBuffer = null;
		    // Construction de la structure
			try
			{
		        MakeFrame_CMD_LOG_DELETED_V1(out tabArg, _LogEventArg);
                
                // Encodage
		        ReturnCodeGeneric<byte[]> rc = Encode(true, tabArg);
		        result = rc;
		        if (result == ReturnCode.OK)
		        {
		            fullBuffer = rc.ReturnValue;
                
                    // Empiler la donn?e dans la queue de sortie pour une emission en TCP
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", fullBuffer));
                    return ReturnCode.OK;
                }
		        return result;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}		

		private void MakeFrame_CMD_LOG_DELETED_V1(out object[] _rParam
		    , IDALogEventArg _LogEventArg)
        {
            // INIT && ASSIGN
            _rParam = new object[3];
		            
		    _rParam[0] = (byte)(147);
		    _rParam[1] = (byte)(3);
		    _rParam[2] = _LogEventArg;
		}

		/// <summary>
		/// Sends event id, parent id and logsheet under sub-command 4. Failure handling is the same
		/// as in the other broadcasts: encoder code on a failed encode, NOT_OK on any exception.
		/// </summary>
		public ReturnCode BroadCasteventCreated(int _EventID, int _ParentID
		    , IDALogsheet _Logsheet)
		{
		    ReturnCode result = ReturnCode.OK;
		    object[] tabArg = null;
		    byte[] fullBuffer = null;
		    // Construction de la structure
			try
			{
		        MakeFrame_CMD_EVENT_CREATED_V1(out tabArg, _EventID, _ParentID, _Logsheet);
                
                // Encodage
		        ReturnCodeGeneric<byte[]> rc = Encode(true, tabArg);
		        result = rc;
		        if (result == ReturnCode.OK)
		        {
		            fullBuffer = rc.ReturnValue;
                
                    // Empiler la donn?e dans la queue de sortie pour une emission en TCP
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", fullBuffer));
                    return ReturnCode.OK;
                }
		        return result;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}		

		/// <summary>
		/// Five slots: two leading bytes plus three payload values.
		/// </summary>
		private void MakeFrame_CMD_EVENT_CREATED_V1(out object[] _rParam
		    , int _EventID
			, int _ParentID
			, IDALogsheet _Logsheet)
        {
            // INIT && ASSIGN
            _rParam = new object[5];
		            
		    _rParam[0] = (byte)(147);
		    _rParam[1] = (byte)(4);
		    _rParam[2] = _EventID;
			_rParam[3] = _ParentID;
			_rParam[4] = _Logsheet;
		}

		/// <summary>
		/// Same steps, with sub-command 5, carrying the event id and logsheet.
		/// </summary>
		public ReturnCode BroadCasteventUpdated(int _EventID
		    , IDALogsheet _Logsheet)
		{
		    ReturnCode result = ReturnCode.OK;
		    object[] tabArg = null;
		    byte[] fullBuffer = null;
		    // Construction de la structure
			try
			{
		        MakeFrame_CMD_EVENT_UPDATED_V1(out tabArg, _EventID, _Logsheet);
                
                // Encodage
		        ReturnCodeGeneric<byte[]> rc = Encode(true, tabArg);
		        result = rc;
		        if (result == ReturnCode.OK)
		        {
		            fullBuffer = rc.ReturnValue;
                
                    // Empiler la donn?e dans la queue de sortie pour une emission en TCP
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", fullBuffer));
                    return ReturnCode.OK;
                }
		        return result;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}		

		private void MakeFrame_CMD_EVENT_UPDATED_V1(out object[] _rParam
		    , int _EventID
			, IDALogsheet _Logsheet)
        {
            // INIT && ASSIGN
            _rParam = new object[4];
		            
		    _rParam[0] = (byte)(147);
		    _rParam[1] = (byte)(5);
		    _rParam[2] = _EventID;
			_rParam[3] = _Logsheet;
		}

		/// <summary>
		/// Same steps, with sub-command 6. All seven values travel in one frame, so a receiver gets
		/// the name, directory, date, path and third-party id without any further lookup.
		/// </summary>
		public ReturnCode BroadCasteventDeleted(
			int _EventID
			, Guid _GuidID
			, string _Name, Guid _DirectoryID, DateTime _Date, string _Path, string _ThirdPartyID)
		{
		    ReturnCode result = ReturnCode.OK;
		    object[] tabArg = null;
		    byte[] fullBuffer = null;
		    // Construction de la structure
			try
			{
		        MakeFrame_CMD_EVENT_DELETED_V1(out tabArg, _EventID, _GuidID
			    , _Name, _DirectoryID, _Date, _Path, _ThirdPartyID);
                
                // Encodage
		        ReturnCodeGeneric<byte[]> rc = Encode(true, tabArg);
		        result = rc;
		        if (result == ReturnCode.OK)
		        {
		            fullBuffer = rc.ReturnValue;
                
                    // Empiler la donn?e dans la queue de sortie pour une emission en TCP
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", fullBuffer));
                    return ReturnCode.OK;
                }
		        return result;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}		

		/// <summary>
		/// Nine slots: two leading bytes and seven values, ordered as case 6 of DataReceived reads
		/// them.
		/// </summary>
		private void MakeFrame_CMD_EVENT_DELETED_V1(out object[] _rParam
		    , int _EventID
			, Guid _GuidID
			, string _Name, Guid _DirectoryID, DateTime _Date, string _Path, string _ThirdPartyID)
        {
            // INIT && ASSIGN
            _rParam = new object[9];
		            
		    _rParam[0] = (byte)(147);
		    _rParam[1] = (byte)(6);
		    _rParam[2] = _EventID;
			_rParam[3] = _GuidID;
			_rParam[4] = _Name;
			_rParam[5] = _DirectoryID;
			_rParam[6] = _Date;
			_rParam[7] = _Path;
			_rParam[8] = _ThirdPartyID;
		}

		/// <summary>
		/// Same steps, with sub-command 7, carrying the event id and its new parent id.
		/// </summary>
		public ReturnCode BroadCasteventMoved(
			int _EventID
			, int _NewParentID)
		{
		    ReturnCode result = ReturnCode.OK;
		    object[] tabArg = null;
		    byte[] fullBuffer = null;
		    // Construction de la structure
			try
			{
		        MakeFrame_CMD_EVENT_MOVED_V1(out tabArg, _EventID
			    , _NewParentID);
                
                // Encodage
		        ReturnCodeGeneric<byte[]> rc = Encode(true, tabArg);
		        result = rc;
		        if (result == ReturnCode.OK)
		        {
		            fullBuffer = rc.ReturnValue;
                
                    // Empiler la donn?e dans la queue de sortie pour une emission en TCP
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", fullBuffer));
                    return ReturnCode.OK;
                }
		        return result;
			}
			catch (Exception)
			{
				return ReturnCode.NOT_OK;
			}
		}		

		private void MakeFrame_CMD_EVENT_MOVED_V1(out object[] _rParam
		    , int _EventID
			, int _NewParentID)
        {
            // INIT && ASSIGN
            _rParam = new object[4];
		            
		    _rParam[0] = (byte)(147);
		    _rParam[1] = (byte)(7);
		    _rParam[2] = _EventID;
			_rParam[3] = _NewParentID;
		}

        /// <summary>
        /// Same steps, with sub-command 8 and a single Int32 logsheet id.
        /// </summary>
        public ReturnCode BroadCastEventPublished(int _logsheetId)
        {
            ReturnCode result = ReturnCode.OK;
            object[] tabArg = null;
            byte[] fullBuffer = null;
            // Construction de la structure
            try
            {
                MakeFrame_CMD_EVENT_PUBLISHED_V1(out tabArg, _logsheetId);

                // Encodage
                ReturnCodeGeneric<byte[]> rc = Encode(true, tabArg);
                result = rc;
                if (result == ReturnCode.OK)
                {
                    fullBuffer = rc.ReturnValue;

                    // Empiler la donn?e dans la queue de sortie pour une emission en TCP
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", fullBuffer));
                    return ReturnCode.OK;
                }
                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        private void MakeFrame_CMD_EVENT_PUBLISHED_V1(out object[] _rParam, int _logsheetId)
        {
            // INIT && ASSIGN
            _rParam = new object[3];            
            _rParam[0] = (byte)(147);
            _rParam[1] = (byte)(8);
            _rParam[2] = _logsheetId;
        }

        #endregion RealTime
        #endregion
    }
}
