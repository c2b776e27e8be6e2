/*
 * Sends and receives file-change notifications for command family 74: deleted, moved, copied and
 * updated, each carrying one media item id. The BroadCast methods build a three-slot frame
 * (family, command code, id) with no ticket, encode it through the inherited Encode, and hand the
 * bytes to the parent's EnqueueData. Only one overload of BroadCastFileDeleted addresses a machine
 * and application. Incoming notifications go through DataReceived, which decodes the single id and
 * raises one of two static events shared by all instances, with a static lock around subscription
 * changes.
 */
using System;
using System.Windows.Forms;

using RenlaNix;
using CIpRemoteCom;

// handles sendingCommands to AVSP and also receiving Responses

namespace CAVSP
{
    /// <summary>
    /// Serialization covers only instance state; the static events and lock below are never
    /// included.
    /// </summary>
    [Serializable()]
    public class IpClientFileNotify : AVSPEncoder
    {
        /// <summary>
        /// Family number written into slot 0 of each notification frame; the command class uses a
        /// different family.
        /// </summary>
        public const byte FAMILLE_NUM		        = 74;

        /// <summary>
        /// Notification codes: DataReceived switches on them, and the MakeFrame helpers write one
        /// into slot 1, because these frames have no ticket slot.
        /// </summary>
        public const byte CMD_FILE_DELETED_V1       = 1;
        public const byte CMD_FILE_MOVED_V1         = 2;
        public const byte CMD_FILE_COPIED_V1        = 3;
        public const byte CMD_FILE_UPDATED_V1       = 4;
        
        /// <summary>
        /// Static lock for subscription changes on both events below; it is a separate object from
        /// the command class's lock, so the two classes never contend.
        /// </summary>
        public static object s_ObjectLock = new object();
        
        ///////////////////////////////////////////////////////////////////////
		private static event EventHandler eEvent_DataReceived;
		/// <summary>
		/// Static, so handlers see notifications decoded by any instance; the sender argument
		/// identifies which instance.
		/// </summary>
		public static event EventHandler Event_DataReceived
		{
			add	   { lock(s_ObjectLock) {eEvent_DataReceived += value;}}
			remove {lock(s_ObjectLock) {eEvent_DataReceived -= value;}}
		}

		private static event EventHandler eEvent_DataReceivedError;
		/// <summary>
		/// Raised for undecodable or unknown notifications, but only while a handler for
		/// Event_DataReceived exists, since DataReceived returns before decoding otherwise.
		/// </summary>
		public static event EventHandler Event_DataReceivedError
		{
			add    { lock(s_ObjectLock) {eEvent_DataReceivedError += value;}}
			remove {lock(s_ObjectLock) {eEvent_DataReceivedError -= value;}}
		}

        ///////////////////////////////////////////////////////////////////////
        private CAVSP   m_CAVSP_Parent;

        /// <summary>
        /// The parent is passed to the base encoder and kept here for EnqueueData.
        /// </summary>
        public IpClientFileNotify(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent) 
        {
            m_CAVSP_Parent    = CAVSP_Parent;
        }

        /****************************************************************************
        *  
        *   Function    :   DataReceived()
        *   Description :   Receive & analyze received messages
        *   
        ****************************************************************************/

        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            // Starts as OK, but every switch branch overwrites it, so the starting value never
            // reaches an event.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _enmResult = TorvoLinReturnCode.General.Default.OK;
            object[]    _aParam_Reply  = null;

            // No success subscriber means no decoding and no error event, yet the method still
            // reports true.
            if (eEvent_DataReceived == null) return true;

            // Every known code decodes a single Int32 media item id; these calls pass true as
            // Decode's fourth argument, where the command class passes false.
            switch (_CDataBufferIn.Commande)
            {
            case CMD_FILE_DELETED_V1 :
                {
                    _enmResult =        Decode(
                                                    0,
                                                    0,
                                                    0,
                                                    true,
                                                    _CDataBufferIn,
                                                    out _aParam_Reply,
													AVSP_Int32                              // <mediaItemID>
                                               );
                }
                break;
            case CMD_FILE_MOVED_V1:
                {
                    _enmResult =        Decode(
                                                    0,
                                                    0,
                                                    0,
                                                    true,
                                                    _CDataBufferIn,
                                                    out _aParam_Reply,
													AVSP_Int32                              // <mediaItemID>
                                               );
                }
                break;
            
            case CMD_FILE_COPIED_V1:
                {
                    _enmResult =        Decode(
                                                    0,
                                                    0,
                                                    0,
                                                    true,
                                                    _CDataBufferIn,
                                                    out _aParam_Reply,
													AVSP_Int32                              // <mediaItemID>
                                               );
                }
                break;
            
            case CMD_FILE_UPDATED_V1:
                {
                    _enmResult =        Decode(
                                                    0,
                                                    0,
                                                    0,
                                                    true,
                                                    _CDataBufferIn,
                                                    out _aParam_Reply,
													AVSP_Int32                              // <mediaItemID>
                                               );
                }
                break;

            default:
                // Unknown codes leave _aParam_Reply null; the error path replaces it with the
                // result code.
                _enmResult = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                // error code here
                break;
            }

            // A local copy ensures that an unsubscribe on another thread cannot null the delegate
            // between the check and the call.
            EventHandler _handlerReceived = eEvent_DataReceived;
            // A handler removed since the early check sends even a successfully decoded message to
            // the error path, where OK becomes the reported code.
            if (_handlerReceived != null && _enmResult == TorvoLinReturnCode.General.Default.OK)
            {
                // Payload slot 0 is the sender's CMsgInfo; slot 1 is the decoded array holding the
                // media item id.
                _handlerReceived(this
									    ,new CEventData( _CDataBufferIn.Commande   ,
                                                         new object[2]{ 
                                                                        new CMsgInfo(_CDataBufferIn.MachineID         ,
                                                                                     _CDataBufferIn.ApplicationID     ,
                                                                                     _CDataBufferIn.HasTimeStamp      ,
                                                                                     _CDataBufferIn.TimeStampValue	  ,
                                                                                     _CDataBufferIn.Ticket
                                                                                    ),
                                                                        _aParam_Reply
                                                                      }
                                                        )
									     );
                return true;
            }

            EventHandler _handlerReceivedError = eEvent_DataReceivedError;
            if (_handlerReceivedError != null)
            {
                // The error payload carries only the result code, in a one-element array, instead
                // of decoded values.
                _aParam_Reply = new object[1]{_enmResult};

                _handlerReceivedError(    this
		                                    ,   new CEventData(    _CDataBufferIn.Commande
                                                                ,   new object[2]{  
                                                                                    new CMsgInfo(_CDataBufferIn.MachineID         ,
                                                                                                 _CDataBufferIn.ApplicationID     ,
                                                                                                 _CDataBufferIn.HasTimeStamp      ,
                                                                                                 _CDataBufferIn.TimeStampValue	  ,
                                                                                                 _CDataBufferIn.Ticket
                                                                                                ),
                                                                                    _aParam_Reply
                                                                                  }
                                                                    )

									        );
            }
            // False covers decode failures, unknown codes and a vanished success handler, whether
            // or not an error handler ran.
            return false;
        }

        #region Command Handlers

        /// <summary>
        /// Queues a file-deleted notification addressed to one machine and application. No ticket
        /// is returned, since the frame has no ticket slot. The bare catch turns any exception into
        /// NOT_OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastFileDeleted(
                                                                                    uint        _MachineID                              , 
                                                                                    byte        _ApplicationID                          ,
                                                                                    int         _mediaItemID
                                                                                 )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode    _enmResult      = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam                                                = null;
            byte[]   _rParamOut                                             = null;
                        
            try
            {
                MakeFrame_CMD_FILE_DELETED_V1(
                                                out _rParam                 ,
                                                _mediaItemID               
                                             );
                
                // Only an OK encode queues the frame; any other code is returned to the caller
                // unchanged.
                if((_enmResult = Encode(true,_rParam,out _rParamOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                                                                    _MachineID				,
                                                                    _ApplicationID          ,
                                                                    _rParamOut
                                                                 )
                                              );
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return _enmResult;
            }
            catch
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        /// <summary>
        /// Overload that queues the same frame without a machine or application id, like the
        /// copied, moved and updated broadcasts.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastFileDeleted(
                                                                                    int         _mediaItemID
                                                                                )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode    _enmResult      = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam                                                = null;
            byte[]   _rParamOut                                             = null;
                        
            try
            {
                MakeFrame_CMD_FILE_DELETED_V1(
                                                out _rParam                 ,
                                                _mediaItemID               
                                             );
                
                if((_enmResult = Encode(true,_rParam,out _rParamOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The buffer is built from the bytes alone, with no address fields.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                                                                        _rParamOut
                                                                 )
                                              );
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return _enmResult;
            }
            catch(Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        
        /// <summary>
        /// Three slots: family, command code, media item id. No ticket is taken from the parent
        /// here, unlike every frame in the command class.
        /// </summary>
        private void MakeFrame_CMD_FILE_DELETED_V1(
                                                    out object[]    _rParam      ,
                                                    int             _mediaItemID
                                             )
        {
            _rParam = new object[3];

            _rParam[0]  =   FAMILLE_NUM                 ;   //4a
            _rParam[1]  =   CMD_FILE_DELETED_V1         ;   
            _rParam[2]  =   _mediaItemID                ;
        }

        /// <summary>
        /// Queues a file-copied notification without machine or application id; building, encoding
        /// and error handling follow the short BroadCastFileDeleted overload.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastFileCopied( int         _mediaItemID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode    _enmResult      = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam                                                = null;
            byte[]   _rParamOut                                             = null;
                        
            try
            {
                MakeFrame_CMD_FILE_COPIED_V1(
                                                out _rParam                 ,
                                                _mediaItemID               
                                            );
                
                if((_enmResult = Encode(true,_rParam,out _rParamOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                                                                        _rParamOut
                                                                 )
                                              );
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return _enmResult;
            }
            catch(Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        
        /// <summary>
        /// Same three-slot layout as the delete frame, with the copied code in slot 1.
        /// </summary>
        private void MakeFrame_CMD_FILE_COPIED_V1(
                                                    out object[]    _rParam      ,
                                                    int             _mediaItemID
                                             )
        {
            _rParam = new object[3];

            _rParam[0]  =   FAMILLE_NUM                 ;   //4a
            _rParam[1]  =   CMD_FILE_COPIED_V1          ;
            _rParam[2]  =   _mediaItemID                ;
        }

        /// <summary>
        /// Unaddressed file-moved notification; any exception while building or encoding returns
        /// NOT_OK and nothing is queued.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastFileMoved( int         _mediaItemID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode    _enmResult      = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam                                                = null;
            byte[]   _rParamOut                                             = null;
                        
            try
            {
                MakeFrame_CMD_FILE_MOVED_V1(
                                                out _rParam                 ,
                                                _mediaItemID               
                                            );
                
                if((_enmResult = Encode(true,_rParam,out _rParamOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                                                                        _rParamOut
                                                                 )
                                              );
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return _enmResult;
            }
            catch(Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        
        /// <summary>
        /// Three slots, with the moved code in slot 1.
        /// </summary>
        private void MakeFrame_CMD_FILE_MOVED_V1(
                                                    out object[]    _rParam      ,
                                                    int             _mediaItemID
                                             )
        {
            _rParam = new object[3];

            _rParam[0]  =   FAMILLE_NUM                 ;   //4a
            _rParam[1]  =   CMD_FILE_MOVED_V1           ;   
            _rParam[2]  =   _mediaItemID                ;
        }
        
        /// <summary>
        /// Unaddressed file-updated notification, built and queued the same way as the other
        /// unaddressed broadcasts.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadCastFileUpdated(int _mediaItemID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode    _enmResult      = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam                                                = null;
            byte[]   _rParamOut                                             = null;
                        
            try
            {
                MakeFrame_CMD_FILE_UPDATED_V1(
                                                out _rParam                 ,
                                                _mediaItemID               
                                             );
                
                if((_enmResult = Encode(true,_rParam,out _rParamOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                                                                        _rParamOut
                                                                 )
                                              );
                    return TorvoLinReturnCode.General.Default.OK;
                }
                return _enmResult;
            }
            catch(Exception)
            {
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        
        /// <summary>
        /// Three slots, with the updated code in slot 1; the single Int32 id matches the layout
        /// DataReceived decodes for every notification code.
        /// </summary>
        private void MakeFrame_CMD_FILE_UPDATED_V1(
                                                    out object[]    _rParam      ,
                                                    int             _mediaItemID
                                             )
        {
            _rParam = new object[3];

            _rParam[0]  =   FAMILLE_NUM                 ;   //4a
            _rParam[1]  =   CMD_FILE_UPDATED_V1         ;   
            _rParam[2]  =   _mediaItemID                ;
        }
        #endregion
    }
}
