/*
 * Builds outgoing file-operation requests for command family 73 and decodes incoming messages of
 * that family into events. Each public request method fills an object array through its matching
 * MakeFrame helper. The array holds the family, a ticket from the parent, the command code and
 * then the arguments. The method passes it to the inherited Encode and, on OK, hands the bytes to
 * the parent's EnqueueData. Incoming buffers go through DataReceived, which picks a field layout
 * by command code, decodes it, and raises one of two static events that every instance shares. The
 * constructor's parent supplies both the ticket sequence and the outgoing queue.
 */
using System;
using System.Windows.Forms;

using RenlaNix;
using CIpRemoteCom;

// handles sendingCommands to AVSP and also receiving Responses

namespace CAVSP
{
    /// <summary>
    /// Only instance state takes part in serialization; the static events and the static lock below
    /// are never part of a serialized object, as the language excludes static fields.
    /// </summary>
    [Serializable()]
    public class IpClientFileCommand : AVSPEncoder
    {
        /// <summary>
        /// Family number written into slot 0 of every outgoing frame built here; the notification
        /// class uses a different family value.
        /// </summary>
        public const byte FAMILLE_NUM		        = 73;

        /// <summary>
        /// Command codes for this family: DataReceived switches on them and each MakeFrame helper
        /// writes one into slot 2. Any other incoming code is reported as UNKNOWN_REPLY_TYPE.
        /// </summary>
        public const byte CMD_DELETE_FILES_V1     = 1;
        public const byte CMD_MOVE_FILES_V1       = 2;
        public const byte CMD_COPY_FILES_V1       = 3;
        public const byte CMD_CANCEL_V1           = 4;
        public const byte CMD_IMPORT_METADATA_V1  = 5;
        
		/// <summary>
		/// Guards subscription changes to both static events. Being static, one lock covers all
		/// instances; being public, outside code that takes it will contend with every add and
		/// remove here.
		/// </summary>
		public static object s_ObjectLock = new object();
        ///////////////////////////////////////////////////////////////////////
		private static event EventHandler eEvent_DataReceived;
		/// <summary>
		/// Raised with the decoded fields when an incoming message decodes with OK. Because the
		/// event is static, a subscriber receives messages decoded by any instance; the sender
		/// argument tells which one.
		/// </summary>
		public static event EventHandler Event_DataReceived
		{
			add	   { lock(s_ObjectLock) {eEvent_DataReceived += value;}}
			remove {lock(s_ObjectLock) {eEvent_DataReceived -= value;}}
		}

		/// <summary>
		/// Backing field for the error event; DataReceived copies it into a local before invoking
		/// it.
		/// </summary>
		private static event EventHandler eEvent_DataReceivedError;
		/// <summary>
		/// Raised when decoding fails or the command code is unknown, carrying the result code
		/// instead of decoded fields. It fires only while a handler for Event_DataReceived is also
		/// attached, because DataReceived returns before decoding otherwise.
		/// </summary>
		public static event EventHandler Event_DataReceivedError
		{
			add    { lock(s_ObjectLock) {eEvent_DataReceivedError += value;}}
			remove {lock(s_ObjectLock) {eEvent_DataReceivedError -= value;}}
		}

        ///////////////////////////////////////////////////////////////////////
        private CAVSP   m_CAVSP_Parent;

        /// <summary>
        /// The same parent is handed to the base encoder and kept here for ticket numbers and the
        /// output queue.
        /// </summary>
        public IpClientFileCommand(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent) 
        {
            m_CAVSP_Parent    = CAVSP_Parent;
        }

        /// <summary>
        /// Decodes one incoming buffer and reports it through the static events. Returns true when
        /// the message reached Event_DataReceived or when nobody listens to that event; returns
        /// false when decoding failed or the code was unknown, whether or not an error handler
        /// exists.
        /// </summary>
        public bool DataReceived(CDataBufferIn _CDataBufferIn)
        {
            // Starts as NOT_OK, but every branch of the switch below overwrites it, so this
            // starting value is never the one reported.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _enmResult = TorvoLinReturnCode.General.Default.NOT_OK;
            object[]    _aParam_Reply  = null;

            // With no success subscriber nothing is decoded: even an unknown command returns true
            // and the error event is not raised. This read happens outside the lock, so it is only
            // a snapshot.
            if (eEvent_DataReceived == null) return true;

            // In each Decode call, the values after the out parameter name the field types read
            // from the buffer, in order; the trailing comments name what each field holds.
            switch (_CDataBufferIn.Commande)
            {
            case CMD_DELETE_FILES_V1:    
                {
                    // Delete reply layout: ticket, then the array of media item ids, with no
                    // directory field.
                    _enmResult =        Decode(
                                                    0                            ,
                                                    0                            ,
                                                    0                            ,
                                                    false                        ,
                                                    _CDataBufferIn               ,
                                                    out _aParam_Reply            ,
                                                    AVSP_Int32                   , // <TICKET>
                                                    AVSP_aint                      // UNIT_IDS [MediaItemIds]
                                                );
                }
                break;
            // Move and copy replies share one three-field layout: ticket, destination directory,
            // id array.
            case CMD_MOVE_FILES_V1:    
                {
                    _enmResult =        Decode(
                                                    0                            ,
                                                    0                            ,
                                                    0                            ,
                                                    false                        ,
                                                    _CDataBufferIn               ,
                                                    out _aParam_Reply            ,
                                                    AVSP_Int32                   , // <TICKET>
                                                    AVSP_Int32                   , // <DESTINATION DIRECTORY>
                                                    AVSP_aint                      // UNIT_IDS [MediaItemIds]
                                                );
                }
                break;
            case CMD_COPY_FILES_V1 :
                {
                    _enmResult =        Decode(
                                                    0                            ,
                                                    0                            ,
                                                    0                            ,
                                                    false                        ,
                                                    _CDataBufferIn               ,
                                                    out _aParam_Reply            ,
                                                    AVSP_Int32                   , // <TICKET>
                                                    AVSP_Int32                   , // <DESTINATION DIRECTORY>
                                                    AVSP_aint                       // UNIT_IDS [MediaItemIds]
                                                );
                }
                break;
            // A cancel reply carries only the ticket.
            case CMD_CANCEL_V1 :
                {
                    _enmResult =        Decode(
                                                    0                            ,
                                                    0                            ,
                                                    0                            ,
                                                    false                        ,
                                                    _CDataBufferIn               ,
                                                    out _aParam_Reply            ,
                                                    AVSP_Int32                        // <TICKET>
                                                );
                }
                break;
            // The import reply layout is two strings, a Boolean flag and a final string that the
            // field comment marks optional.
            case CMD_IMPORT_METADATA_V1 :
                {
                    _enmResult =        Decode(
                                                    0                            ,
                                                    0                            ,
                                                    0                            ,
                                                    false                        ,
                                                    _CDataBufferIn               ,
                                                    out _aParam_Reply            ,
                                                    AVSP_String                  , // File Import
                                                    AVSP_String                  , // Destination Path
                                                    AVSP_Boolean                 , // Delete If Clip Not Found flag 
                                                    AVSP_String                  // Move To Directory (optional)
                                                );
                }
                break;
            
            default :  
                // Unknown codes skip decoding, so _aParam_Reply stays null here; the error path
                // below replaces it anyway.
                _enmResult = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                // error code here
                break;
            }

            // Copying the delegate into a local means a handler removed on another thread after
            // this read cannot turn the invocation into a call on null.
            EventHandler _handlerReceived = eEvent_DataReceived;
            // Both conditions are needed: if the subscriber went away after the early check, even
            // a successfully decoded message falls through to the error path, which then reports
            // an OK code.
            if (_handlerReceived != null && _enmResult == TorvoLinReturnCode.General.Default.OK)
            {
                // The event payload is a two-element array: slot 0 a CMsgInfo with the sender's
                // machine, application, timestamp flag and value, and ticket; slot 1 the decoded
                // values in layout order.
                _handlerReceived(
                                            this
                                        ,   new CEventData(
                                                                _CDataBufferIn.Commande
                                                            ,   new object[2]{  new CMsgInfo(
                                                                                                _CDataBufferIn.MachineID         ,
                                                                                                _CDataBufferIn.ApplicationID     ,
                                                                                                _CDataBufferIn.HasTimeStamp      ,
                                                                                                _CDataBufferIn.TimeStampValue	 ,
                                                                                                _CDataBufferIn.Ticket
                                                                                            )   ,
                                                                                _aParam_Reply
                                                                            }
                                                            )
                                        );
                // True tells the caller the message was consumed by a success handler.
                return true;
            }

            EventHandler _handlerReceivedError = eEvent_DataReceivedError;
            if (_handlerReceivedError != null)
            {
                // Decoded values are discarded here. Slot 1 of the error payload becomes a
                // one-element array holding only the result code; an incoming command 9, for
                // example, yields UNKNOWN_REPLY_TYPE.
                _aParam_Reply = new object[1]{_enmResult};

                _handlerReceivedError(    this
		                                    ,   new CEventData(
                                                                    _CDataBufferIn.Commande
                                                                ,   new object[2]{  new CMsgInfo(
                                                                                                    _CDataBufferIn.MachineID         ,
                                                                                                    _CDataBufferIn.ApplicationID     ,
                                                                                                    _CDataBufferIn.HasTimeStamp      ,
                                                                                                    _CDataBufferIn.TimeStampValue	 ,
                                                                                                    _CDataBufferIn.Ticket
                                                                                                )   ,
                                                                                    _aParam_Reply
                                                                                }
                                                                )

									        );
            }
            // Reached for every failure and for OK results whose success handler vanished; false
            // is returned whether or not an error handler was attached.
            return false;
        }

        #region Command Handlers

        /// <summary>
        /// Builds and queues a delete request. _Ticket receives the ticket placed in the frame, so
        /// the caller can compare it with the Ticket in the CMsgInfo of a later event. Any
        /// exception while building or encoding returns NOT_OK with a ticket of 0.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteFiles(
                                                                            uint        _MachineID                                      , 
                                                                            byte        _ApplicationID                                  ,
                                                                            int[]       _mediaItemIds                                   , 
                                                                            int         _userID                                         ,
                                                                            out uint    _Ticket
                                                                        )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode    _enmResult      = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam                                                = null;
            byte[]   _rParamOut                                             = null;
                        
            try
            {
                MakeFrame_CMD_DELETE_FILES_V1(
                                                    out _rParam           ,
                                                    _mediaItemIds         ,
                                                    _userID
                                             );
                
                // Encode turns the object array into bytes; only an OK result queues anything, and
                // any other code is returned unchanged.
                if((_enmResult = Encode(true,_rParam,out _rParamOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The frame is queued for the given machine and application; the method
                    // returns once it is queued, without waiting for a reply.
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                                                                    _MachineID				,
                                                                    _ApplicationID        ,
                                                                    _rParamOut
                                                                 )
                                              );
                    // Slot 1 holds the boxed value from GetNextTicket; this unboxing cast succeeds
                    // only if that value is exactly a uint, otherwise the catch below reports
                    // NOT_OK.
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                // Failed encode: no frame is queued and the ticket is reported as 0.
                _Ticket = 0;
                return _enmResult;
            }
            catch(Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Fills a five-slot frame: family, fresh ticket, command code, user id, id array. Each
        /// call takes a ticket from the parent, even when encoding later fails.
        /// </summary>
        private void MakeFrame_CMD_DELETE_FILES_V1(
                                                    out object[]    _rParam         ,
                                                    int[]           _mediaItemIds   ,
                                                    int             _userID              
                                                )
        {
            _rParam = new object[5];

                                                    //0 eb 14 48 00 00 30 39 <machine> 
            _rParam[0]  =   FAMILLE_NUM         ;   //49
            // The ticket is drawn from the parent on every call; the public wrapper reads it back
            // from this slot.
            _rParam[1]  =   m_CAVSP_Parent.GetNextTicket();   //eb 14 48 00
            _rParam[2]  =   CMD_DELETE_FILES_V1 ;
            _rParam[3]  =   _userID             ;
            _rParam[4]  =   _mediaItemIds       ;
        }

        /// <summary>
        /// Same flow as DeleteFiles plus a destination directory, but the caller does not learn the
        /// ticket used for this frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MoveFiles(
                                                                        uint        _MachineID                          , 
                                                                        byte        _ApplicationID                      ,
                                                                        int         _directoryID                        ,
                                                                        int[]       _mediaItemIds                       , 
                                                                        int         _userID                     
                                                                    )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode    _enmResult      = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam                                                = null;
            byte[]   _rParamOut                                             = null;
                        
            try
            {
                MakeFrame_CMD_MOVE_FILES_V1(
                                                out _rParam            ,
                                                _directoryID           ,
                                                _mediaItemIds          ,
                                                _userID
                                            );
                
                if((_enmResult = Encode(true,_rParam,out _rParamOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                                                                        _MachineID				,
                                                                        _ApplicationID        ,
                                                                        _rParamOut
                                                                 )
                                              );
                    // OK here means only that the frame was encoded and queued.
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
        /// Six slots: family, ticket, command code, user id, directory id, id array; the user id
        /// comes before the directory.
        /// </summary>
        private void MakeFrame_CMD_MOVE_FILES_V1(
                                                    out object[]    _rParam        ,
                                                    int             _directoryID   ,
                                                    int[]           _mediaItemIds  ,
                                                    int             _userID              
                                                )
        {
            _rParam = new object[6];

                                                    //0 eb 14 48 00 00 30 39 <machine> 
            _rParam[0]  =   FAMILLE_NUM         ;   //49
            _rParam[1]  =   m_CAVSP_Parent.GetNextTicket();   //eb 14 48 00
            _rParam[2]  =   CMD_MOVE_FILES_V1    ;
            _rParam[3]  =   _userID             ;
            _rParam[4]  =   _directoryID        ;
            _rParam[5]  =   _mediaItemIds       ;
        }

        /// <summary>
        /// Identical to MoveFiles apart from the command code the helper writes into slot 2.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CopyFiles(  
                                                                        uint        _MachineID                      , 
                                                                        byte        _ApplicationID                  ,
                                                                        int         _directoryID                    ,              
                                                                        int[]       _mediaItemIds                   , 
                                                                        int         _userID                     
                                                                    )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode    _enmResult      = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam                                                = null;
            byte[]   _rParamOut                                             = null;
                        
            try
            {
                MakeFrame_CMD_COPY_FILES_V1(
                                                out _rParam             ,
                                                _directoryID            ,
                                                _mediaItemIds           ,
                                                _userID 
                                           );
                
                if((_enmResult = Encode(true,_rParam,out _rParamOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                                                                        _MachineID				,
                                                                        _ApplicationID        ,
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
        /// Same six-slot layout as the move frame; only slot 2 differs.
        /// </summary>
        private void MakeFrame_CMD_COPY_FILES_V1(
                                                    out object[]    _rParam        ,
                                                    int             _directoryID   ,
                                                    int[]           _mediaItemIds  ,
                                                    int             _userID              
                                                )
        {
            _rParam = new object[6];

                                                    //0 eb 14 48 00 00 30 39 <machine> 
            _rParam[0]  =   FAMILLE_NUM         ;   //49
            _rParam[1]  =   m_CAVSP_Parent.GetNextTicket();   //eb 14 48 00
            _rParam[2]  =   CMD_COPY_FILES_V1   ;
            _rParam[3]  =   _userID             ;
            _rParam[4]  =   _directoryID        ;
            _rParam[5]  =   _mediaItemIds       ;
        }
        
        /// <summary>
        /// Queues a cancel for the given job id. The buffer is built from bytes alone, with no
        /// machine or application id, unlike the other requests here, and the ticket used is not
        /// returned.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Cancel(int _jobID) {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode    _enmResult      = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam                                                = null;
            byte[]   _rParamOut                                             = null;
                        
            try
            {
                MakeFrame_CMD_CANCEL_V1(
                                                    out _rParam
                                                  , _jobID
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
        /// Four slots: family, ticket, command code, job id.
        /// </summary>
        private void MakeFrame_CMD_CANCEL_V1(
                                                    out object[]    _rParam
                                                  , int        _jobID)
        {
            _rParam = new object[4];

                                                    //0 eb 14 48 00 00 30 39 <machine> 
            _rParam[0]  =   FAMILLE_NUM         ;   //49
            _rParam[1]  =   m_CAVSP_Parent.GetNextTicket();   //eb 14 48 00
            _rParam[2]  =   CMD_CANCEL_V1       ;
            _rParam[3]  =   _jobID  ;
        
        }
      
        /// <summary>
        /// Builds and queues a metadata import request from two paths, a flag and a move-to string,
        /// returning the frame's ticket as DeleteFiles does. It is the only request here that
        /// passes false as Encode's first argument.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ImportMetadata(
                                                                                uint        _MachineID                  , 
                                                                                byte        _ApplicationID              ,
                                                                                string      _filePath                   ,
                                                                                string      _destPath                   ,
                                                                                bool        _deleteIfClipNotFound       ,
                                                                                string      _moveToFile                 ,
                                                                                out uint    _Ticket
                                                                                )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode    _enmResult      = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam                                                = null;
            byte[]   _rParamOut                                             = null;
                        
            try
            {
                MakeFrame_CMD_IMPORT_METADATA(
                                                out _rParam             ,
                                                _filePath           ,
                                                _destPath           ,
                                                _deleteIfClipNotFound,
                                                _moveToFile 
                                           );
                
                if((_enmResult = Encode(false, _rParam, out _rParamOut)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CDataBufferOut(
                                                                        _MachineID				,
                                                                        _ApplicationID        ,
                                                                        _rParamOut
                                                                 )
                                              );
                    // Same unboxing of slot 1 as in DeleteFiles, so the same uint requirement
                    // applies.
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return _enmResult;
            }
            catch(Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Seven slots: family, ticket, command code, source file path, destination path, flag,
        /// move-to string. i stays 0 throughout, so every offset is an absolute slot.
        /// </summary>
        private void MakeFrame_CMD_IMPORT_METADATA(
                                                    out object[]    _rParam                             ,
                                                    string          _filePath                           ,
                                                    string          _destPath                           ,
                                                    bool            _deleteIfClipNotFound               ,
                                                    string          _moveToFile             
                                                  )
        {
            int i = 0;
            _rParam = new object[7];
            _rParam[i]      =   FAMILLE_NUM                         ;   //49
            _rParam[i + 1]  =   m_CAVSP_Parent.GetNextTicket();               //eb 14 48 00
            _rParam[i + 2]  =   CMD_IMPORT_METADATA_V1              ;
            _rParam[i + 3]  =   _filePath                           ;
            _rParam[i + 4]  =   _destPath                           ;
            _rParam[i + 5]  =   _deleteIfClipNotFound               ;
            _rParam[i + 6]  =   _moveToFile                         ;
        }
        #endregion
    }
}
