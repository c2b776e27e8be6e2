/*
 * Encodes and decodes directory and file change messages of family 72, exchanged over the parent
 * CAVSP connection. When sending, each public Broadcast method has its private MakeFrame partner
 * build an object array holding the family, a ticket from the parent, the command code and the
 * payload. It then passes that array to the inherited Encode and enqueues the resulting bytes on
 * the parent. When receiving, DataReceived picks the field layout for the buffer's command code,
 * decodes it with the inherited Decode and raises one of two static events. Both events and the
 * lock guarding their subscriber lists are static, so every instance shares the same subscribers.
 */
using System;
namespace CAVSP
{
    [Serializable]
    public class IpClientDirectoryCommand : AVSPEncoder
    {
        /// <summary>
        /// Written as element 0 of every outgoing frame. The command codes below select the message
        /// within this family, and DataReceived matches the same codes to choose how to decode a
        /// buffer.
        /// </summary>
        public const byte FAMILLE_NUM = 72;

        /// <summary>
        /// Each command code pairs a Broadcast/MakeFrame method that sends it with a case in
        /// DataReceived that decodes it, so adding a code or changing a layout means changing both
        /// sides together.
        /// </summary>
        public const byte CMD_DIRECTORY_CREATED_V1 = 1;
        public const byte CMD_DIRECTORY_UPDATED_V1 = 2;
        public const byte CMD_DIRECTORY_DELETED_V1 = 3;
        public const byte CMD_FILE_CREATED_V1 = 4;
        public const byte CMD_FILE_UPDATED_V1 = 5;
        public const byte CMD_FILE_DELETED_V1 = 6;
        public const byte CMD_RESCAN_DIRECTORY_V1 = 7;
        public const byte CMD_STOP_RESCAN_DIRECTORY_V1 = 8;

        /// <summary>
        /// Used by every MakeFrame to get a ticket and by every Broadcast to queue bytes; if it
        /// were null, the resulting exception would be caught inside the Broadcast method and
        /// reported as NOT_OK.
        /// </summary>
        private CAVSP m_CAVSP_Parent;

        /// <summary>
        /// Evenement indiquant qu'une donnee a ete recu
        /// </summary>
        public static event System.EventHandler Event_DataReceived
        {
            // Adds and removes take s_ObjectLock so that concurrent subscription changes on the
            // shared static delegate can't overwrite one another.
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived += value;
                }
            }

            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived -= value;
                }
            }
        }

        /// <summary>
        /// Raised in place of Event_DataReceived when a message can't be decoded or carries an
        /// unknown command; its parameters array then holds only the return code.
        /// </summary>
        public static event System.EventHandler Event_DataReceivedError
        {
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError += value;
                }
            }

            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError -= value;
                }
            }
        }

        /// <summary>
        /// Backing delegates for the two public events. DataReceived reads them directly and copies
        /// each one to a local before invoking it.
        /// </summary>
        private static event System.EventHandler eEvent_DataReceived;
        private static event System.EventHandler eEvent_DataReceivedError;

        /// <summary>
        /// The same parent is handed to the base encoder and kept here for tickets and outgoing
        /// data.
        /// </summary>
        public IpClientDirectoryCommand(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

        /// <summary>
        /// Méthode invoquée par CIpRemoteCom.CEvent_DataReceived() lors de la réception de données.
        /// Cette Méthode décode le message reçu et émet un evenement.
        /// </summary>
        /// <param name="_CDataBufferIn"> classe contenant des données reçues </param>
        /// <returns> renvoi true si CIpRemoteCom doit continuer à chercher une méthode correspondant
        /// aux données reçues,
        /// renvoi false si CIpRemoteCom doit arrétrer de chercher une méthode correspondant
        /// aux données reçues </returns>
        public bool DataReceived(CIpRemoteCom.CDataBufferIn _CDataBufferIn)
        {
            // Starts as NOT_OK so that only a successful Decode in one of the known cases can lead
            // to the success event.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ReturnCode = TorvoLinReturnCode.General.Default.NOT_OK;
            object[] _pDec = null;

            // With no success subscriber, the message is neither decoded nor reported, even if
            // error subscribers exist, and true tells the caller to keep looking for another
            // handler.
            if (eEvent_DataReceived == null)
            {
                return true;
            }

            // Each case lists the field types that follow the header, in the order the matching
            // MakeFrame method stores them from index 3 on; for example, a directory update is two
            // Int32 IDs followed by the old and new path strings.
            switch (((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).Commande)
            {
                // Directory created and directory deleted share one layout: two Int32 IDs, then
                // one path string.
                case CMD_DIRECTORY_CREATED_V1:
                    _ReturnCode = Decode(
                        0,
                        0,
                        0,
                        false,
                        _CDataBufferIn,
                        out _pDec,
                        new AVSPType[] {AVSP_Int32, AVSP_Int32, AVSP_String});
                    break;
                case CMD_DIRECTORY_UPDATED_V1:
                    _ReturnCode = Decode(
                        0,
                        0,
                        0,
                        false,
                        _CDataBufferIn,
                        out _pDec,
                        new AVSPType[] {AVSP_Int32, AVSP_Int32, AVSP_String, AVSP_String});
                    break;
                case CMD_DIRECTORY_DELETED_V1:
                    _ReturnCode = Decode(
                        0,
                        0,
                        0,
                        false,
                        _CDataBufferIn,
                        out _pDec,
                        new AVSPType[] {AVSP_Int32, AVSP_Int32, AVSP_String});
                    break;
                // The three file commands share one layout: a storage ID, then the file path, with
                // no directory ID.
                case CMD_FILE_CREATED_V1:
                    _ReturnCode = Decode(
                        0,
                        0,
                        0,
                        false,
                        _CDataBufferIn,
                        out _pDec,
                        new AVSPType[] {AVSP_Int32, AVSP_String});
                    break;
                case CMD_FILE_UPDATED_V1:
                    _ReturnCode = Decode(
                        0,
                        0,
                        0,
                        false,
                        _CDataBufferIn,
                        out _pDec,
                        new AVSPType[] {AVSP_Int32, AVSP_String});
                    break;
                case CMD_FILE_DELETED_V1:
                    _ReturnCode = Decode(
                        0,
                        0,
                        0,
                        false,
                        _CDataBufferIn,
                        out _pDec,
                        new AVSPType[] {AVSP_Int32, AVSP_String});
                    break;
                case CMD_RESCAN_DIRECTORY_V1:
                    // Rescan carries the directory and storage IDs, then the sub-directory flag
                    // and the full-rescan flag as single bytes, in the order
                    // BroadcastRescanDirectory frames them.
                    _ReturnCode = Decode(
                        0,
                        0,
                        0,
                        false,
                        _CDataBufferIn,
                        out _pDec,
                        new AVSPType[] {AVSP_Int32, AVSP_Int32, AVSP_byte, AVSP_byte});
                    break;
                // Stop rescan carries only the two Int32 IDs, with no strings or flags.
                case CMD_STOP_RESCAN_DIRECTORY_V1:
                    _ReturnCode = Decode(
                        0,
                        0,
                        0,
                        false,
                        _CDataBufferIn,
                        out _pDec,
                        new AVSPType[] {AVSP_Int32, AVSP_Int32});
                    break;

                default: // Unknown command
                    // Any command code outside 1 to 8 ends up here. It is reported through the
                    // error event, and the method returns false.
                    _ReturnCode = TorvoLinReturnCode.IpRemoteCom.AVSP.UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Copying the delegate before testing it means that a subscriber removed on another
            // thread after the test can't leave a null delegate to be invoked.
            System.EventHandler _DataReceivedHandler = eEvent_DataReceived;
            if ((_DataReceivedHandler != null) && (_ReturnCode == TorvoLinReturnCode.General.Default.OK))
            {
                // Subscribers get the command code, the sender's machine, application, timestamp
                // and ticket details, and the decoded values in payload order. The sender is this
                // instance, even though the event is shared by all instances.
                _DataReceivedHandler(
                    this,
                    new RenlaNix.CEventData(
                        ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).Commande, // Message ID
                        new CMsgInfo(
                            ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).MachineID,
                            ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).ApplicationID,
                            ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).HasTimeStamp,
                            ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).TimeStampValue,
                            ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).Ticket), // Machine ID, Application ID, Timestamp, Ticket
                        _pDec)); // Parameters
                // Returns true after a successful dispatch, so the caller keeps offering the
                // buffer to other handlers.
                return true;
            }

            // Reached when decoding failed, when the command was unknown, or when the success
            // subscriber list became empty after the first check; in that last case the code
            // reported here is OK.
            System.EventHandler _DataReceivedErrorHandler = eEvent_DataReceivedError;
            if (_DataReceivedErrorHandler != null)
            {
                // Any partly decoded values are discarded, and the error event receives a
                // one-element array holding just the return code.
                _pDec = new object[] {_ReturnCode};
                _DataReceivedErrorHandler(
                    this,
                    new RenlaNix.CEventData(
                        ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).Commande, // Message ID
                        new CMsgInfo(
                            ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).MachineID,
                            ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).ApplicationID,
                            ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).HasTimeStamp,
                            ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).TimeStampValue,
                            ((CIpRemoteCom.CDataBufferIn)_CDataBufferIn).Ticket), // Machine ID, Application ID, Timestamp, Ticket
                        _pDec)); // Parameters
            }
            // False is returned whether or not an error subscriber was present, telling the caller
            // to stop looking for a handler for this buffer.
            return false;
        }

        /// <summary>
        /// Returns OK once the encoded frame has been handed to the parent's queue. An Encode
        /// failure code is returned unchanged and nothing is queued; any exception raised while
        /// building, encoding or queuing becomes NOT_OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastDirectoryCreated(
                System.Int32 _ParentDirectoryID,
                System.Int32 _ParentStorageID,
                System.String _Path
                )
        {
            // This initial OK is always overwritten by Encode's result before it can be returned.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] _pEnc = null;
            byte[] _Data = null;

            try
            {
                MakeFrame_CMD_DIRECTORY_CREATED_V1(
                    out _pEnc,
                    _ParentDirectoryID,
                    _ParentStorageID,
                    _Path
                    );

                // Encode turns the object frame into bytes. Only an OK result leads to those bytes
                // being wrapped in an outgoing buffer and queued.
                if ((_ReturnCode = Encode(true, _pEnc, out _Data)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                // A non-OK code from Encode reaches the caller unchanged.
                return _ReturnCode;
            }
            catch (Exception)
            {
                // 911820 - This exception is normal if there is no connection.  Suppress the details since they clutter the log file, but
                //          keep track that there was an error.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Frame layout used by every MakeFrame method: index 0 holds the family, 1 the ticket, 2
        /// the command, then the payload, so the array length is three plus the payload count; here
        /// that is 3 + 3 = 6.
        /// </summary>
        private void MakeFrame_CMD_DIRECTORY_CREATED_V1(out object[] _rParam,
            System.Int32 _ParentDirectoryID,
            System.Int32 _ParentStorageID,
            System.String _Path
            )
        {
            _rParam = new object[6];

            _rParam[0] = (byte)FAMILLE_NUM; // Famille
            // GetNextTicket is called once per frame built, and it runs before Encode, so it is
            // still called when encoding later fails.
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();// Ticket
            _rParam[2] = (byte)CMD_DIRECTORY_CREATED_V1; // Commande
            _rParam[3] = _ParentDirectoryID;
            _rParam[4] = _ParentStorageID;
            _rParam[5] = _Path;
        }

        /// <summary>
        /// Sends both the old and the new full path, which DataReceived decodes as the two trailing
        /// strings of a directory update.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastDirectoryUpdated(
                System.Int32 _DirectoryID,
                System.Int32 _StorageID,
                System.String _OldFullPath,
                System.String _NewFullPath
                )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] _pEnc = null;
            byte[] _Data = null;

            try
            {
                MakeFrame_CMD_DIRECTORY_UPDATED_V1(
                    out _pEnc,
                    _DirectoryID,
                    _StorageID,
                    _OldFullPath,
                    _NewFullPath
                    );

                if ((_ReturnCode = Encode(true, _pEnc, out _Data)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return _ReturnCode;
            }
            catch (Exception)
            {
                // 911820 - This exception is normal if there is no connection.  Suppress the details since they clutter the log file, but
                //          keep track that there was an error.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_DIRECTORY_UPDATED_V1(out object[] _rParam,
            System.Int32 _DirectoryID,
            System.Int32 _StorageID,
            System.String _OldFullPath,
            System.String _NewFullPath
            )
        {
            // Three header elements plus four payload values gives 7.
            _rParam = new object[7];

            _rParam[0] = (byte)FAMILLE_NUM; // Famille
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();// Ticket
            _rParam[2] = (byte)CMD_DIRECTORY_UPDATED_V1; // Commande
            _rParam[3] = _DirectoryID;
            _rParam[4] = _StorageID;
            _rParam[5] = _OldFullPath;
            _rParam[6] = _NewFullPath;
        }

        /// <summary>
        /// Identifies the directory by ID and storage ID and also sends its full path, matching the
        /// Int32, Int32, String layout decoded for command 3.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastDirectoryDeleted(
                System.Int32 _DirectoryID,
                System.Int32 _StorageID,
                System.String _FullPath
                )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] _pEnc = null;
            byte[] _Data = null;

            try
            {
                MakeFrame_CMD_DIRECTORY_DELETED_V1(
                    out _pEnc,
                    _DirectoryID,
                    _StorageID,
                    _FullPath
                    );

                if ((_ReturnCode = Encode(true, _pEnc, out _Data)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return _ReturnCode;
            }
            catch (Exception)
            {
                // 911820 - This exception is normal if there is no connection.  Suppress the details since they clutter the log file, but
                //          keep track that there was an error.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_DIRECTORY_DELETED_V1(out object[] _rParam,
            System.Int32 _DirectoryID,
            System.Int32 _StorageID,
            System.String _FullPath
            )
        {
            // Three header elements plus three payload values gives 6.
            _rParam = new object[6];

            _rParam[0] = (byte)FAMILLE_NUM; // Famille
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();// Ticket
            _rParam[2] = (byte)CMD_DIRECTORY_DELETED_V1; // Commande
            _rParam[3] = _DirectoryID;
            _rParam[4] = _StorageID;
            _rParam[5] = _FullPath;
        }

        /// <summary>
        /// File messages carry only the storage ID and the path, matching the Int32-then-String
        /// layout decoded for commands 4 to 6.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastFileCreated(
                System.Int32 _StorageID,
                System.String _FilePath
                )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] _pEnc = null;
            byte[] _Data = null;

            try
            {
                MakeFrame_CMD_FILE_CREATED_V1(
                    out _pEnc,
                    _StorageID,
                    _FilePath
                    );

                if ((_ReturnCode = Encode(true, _pEnc, out _Data)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return _ReturnCode;
            }
            catch (Exception)
            {
                // 911820 - This exception is normal if there is no connection.  Suppress the details since they clutter the log file, but
                //          keep track that there was an error.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_FILE_CREATED_V1(out object[] _rParam,
            System.Int32 _StorageID,
            System.String _FilePath
            )
        {
            // Three header elements plus two payload values gives 5.
            _rParam = new object[5];

            _rParam[0] = (byte)FAMILLE_NUM; // Famille
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();// Ticket
            _rParam[2] = (byte)CMD_FILE_CREATED_V1; // Commande
            _rParam[3] = _StorageID;
            _rParam[4] = _FilePath;
        }

        /// <summary>
        /// Same flow and return rules as BroadcastFileCreated, differing only in the command code
        /// placed in the frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastFileUpdated(
                System.Int32 _StorageID,
                System.String _FilePath
                )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] _pEnc = null;
            byte[] _Data = null;

            try
            {
                MakeFrame_CMD_FILE_UPDATED_V1(
                    out _pEnc,
                    _StorageID,
                    _FilePath
                    );

                if ((_ReturnCode = Encode(true, _pEnc, out _Data)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return _ReturnCode;
            }
            catch (Exception)
            {
                // 911820 - This exception is normal if there is no connection.  Suppress the details since they clutter the log file, but
                //          keep track that there was an error.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_FILE_UPDATED_V1(out object[] _rParam,
            System.Int32 _StorageID,
            System.String _FilePath
            )
        {
            _rParam = new object[5];

            _rParam[0] = (byte)FAMILLE_NUM; // Famille
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();// Ticket
            _rParam[2] = (byte)CMD_FILE_UPDATED_V1; // Commande
            _rParam[3] = _StorageID;
            _rParam[4] = _FilePath;
        }

        /// <summary>
        /// Same flow and return rules as BroadcastFileCreated, with the file-deleted command code.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastFileDeleted(
                System.Int32 _StorageID,
                System.String _FilePath
                )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] _pEnc = null;
            byte[] _Data = null;

            try
            {
                MakeFrame_CMD_FILE_DELETED_V1(
                    out _pEnc,
                    _StorageID,
                    _FilePath
                    );

                if ((_ReturnCode = Encode(true, _pEnc, out _Data)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return _ReturnCode;
            }
            catch (Exception)
            {
                // 911820 - This exception is normal if there is no connection.  Suppress the details since they clutter the log file, but
                //          keep track that there was an error.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_FILE_DELETED_V1(out object[] _rParam,
            System.Int32 _StorageID,
            System.String _FilePath
            )
        {
            _rParam = new object[5];

            _rParam[0] = (byte)FAMILLE_NUM; // Famille
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();// Ticket
            _rParam[2] = (byte)CMD_FILE_DELETED_V1; // Commande
            _rParam[3] = _StorageID;
            _rParam[4] = _FilePath;
        }

        /// <summary>
        /// Convenience overload that always requests a full rescan by passing 1 as the last flag.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastRescanDirectory(
                System.Int32 _DirectoryID,
                System.Int32 _StorageID,
                System.Byte _SubDirectory
                )
        {
            return BroadcastRescanDirectory(
                _DirectoryID,
                _StorageID,
                _SubDirectory,
                1);
        }

        /// <summary>
        /// Both flags travel as single bytes, matching the two AVSP_byte fields DataReceived
        /// expects for a rescan. Their values are passed through without any check.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastRescanDirectory(
                System.Int32 _DirectoryID,
                System.Int32 _StorageID,
                System.Byte _SubDirectory,
                System.Byte _FullRescan
                )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] _pEnc = null;
            byte[] _Data = null;

            try
            {
                MakeFrame_CMD_RESCAN_DIRECTORY_V1(
                    out _pEnc,
                    _DirectoryID,
                    _StorageID,
                    _SubDirectory,
                    _FullRescan);

                if ((_ReturnCode = Encode(true, _pEnc, out _Data)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return _ReturnCode;
            }
            catch (Exception)
            {
                // 911820 - This exception is normal if there is no connection.  Suppress the details since they clutter the log file, but
                //          keep track that there was an error.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_RESCAN_DIRECTORY_V1(out object[] _rParam,
            System.Int32 _DirectoryID,
            System.Int32 _StorageID,
            System.Byte _SubDirectory,
            System.Byte _FullRescan
            )
        {
            // Three header elements plus four payload values gives 7. The flags are stored as Byte
            // values at indexes 5 and 6.
            _rParam = new object[7];

            _rParam[0] = (byte)FAMILLE_NUM; // Famille
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();// Ticket
            _rParam[2] = (byte)CMD_RESCAN_DIRECTORY_V1; // Commande
            _rParam[3] = _DirectoryID;
            _rParam[4] = _StorageID;
            _rParam[5] = _SubDirectory;
            _rParam[6] = _FullRescan;
        }

        /// <summary>
        /// Carries only the directory and storage IDs, matching the two-Int32 layout decoded for
        /// command 8.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode BroadcastStopRescanDirectory(
                System.Int32 _DirectoryID,
                System.Int32 _StorageID
                )
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ReturnCode = TorvoLinReturnCode.General.Default.OK;
            object[] _pEnc = null;
            byte[] _Data = null;

            try
            {
                MakeFrame_CMD_STOP_RESCAN_DIRECTORY_V1(
                    out _pEnc,
                    _DirectoryID,
                    _StorageID
                    );

                if ((_ReturnCode = Encode(true, _pEnc, out _Data)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_Data));

                    return TorvoLinReturnCode.General.Default.OK;
                }

                return _ReturnCode;
            }
            catch (Exception)
            {
                // 911820 - This exception is normal if there is no connection.  Suppress the details since they clutter the log file, but
                //          keep track that there was an error.
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        private void MakeFrame_CMD_STOP_RESCAN_DIRECTORY_V1(out object[] _rParam,
            System.Int32 _DirectoryID,
            System.Int32 _StorageID
            )
        {
            // Three header elements plus two payload values gives 5.
            _rParam = new object[5];

            _rParam[0] = (byte)FAMILLE_NUM; // Famille
            _rParam[1] = m_CAVSP_Parent.GetNextTicket();// Ticket
            _rParam[2] = (byte)CMD_STOP_RESCAN_DIRECTORY_V1; // Commande
            _rParam[3] = _DirectoryID;
            _rParam[4] = _StorageID;
        }

        /// <summary>
        /// Shared by every instance and by the accessors of both events. Because it is public, any
        /// code that holds this lock also delays event subscription changes until it releases it.
        /// </summary>
        public static object s_ObjectLock = new object();
    }
}
