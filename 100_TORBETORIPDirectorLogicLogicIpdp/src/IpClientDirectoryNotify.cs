/*
 * Encodes and decodes the frames for directory and file change notices. Outgoing notices are built
 * by a private MakeFrame method into an object array: the family byte first, then the command
 * byte, then the payload values. That array is encoded with the inherited Encode and queued on the
 * parent for sending. Incoming frames go to DataReceived, which picks a payload layout by command
 * code, decodes the frame, and raises either a data event or an error event on the shared static
 * notifier. Each outgoing method turns an encode failure or an exception into a return code
 * instead of throwing.
 */
using System;
using System.IO;
using System.Net.Sockets;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Handles one protocol family in both directions. Sending uses the Broadcast and FileDeleted
    /// methods, and receiving uses DataReceived. The parent passed in is used both by the base
    /// encoder and for queuing outgoing buffers.
    /// </summary>
    [Serializable]
    internal class IpClientDirectoryNotify : IpdpEncoder, ILogicIpClientDirectoryNotify
    {
        // Command codes of this family (values as in the older CAVSP part 008; codes it lacks follow its last one).
        // CMD_DIRECTORY is the family byte the frames start with (LogicIpdpFamily.IpClientDirectoryNotify).
        internal enum Ipdp_Directory_Command_Type : byte
        {
            /// <summary>
            /// The numeric values are the wire codes. DataReceived casts the incoming command byte
            /// straight to this enum, so changing a value changes which frames are recognised.
            /// </summary>
            CMD_DIRECTORY_CREATED = 1, CMD_DIRECTORY_UPDATED = 2, CMD_DIRECTORY_DELETED = 3,
            CMD_CHANGED_MADE_BY_REMOTE_INSTALLER = 4, CMD_FILE_CREATED = 5, CMD_FILE_UPDATED = 6,
            /// <summary>
            /// The value 7 belongs to FILE_DELETED and 8 to FILE_DELETED_FAILED, whatever the
            /// declaration order. CMD_DIRECTORY is never a command here; it is only written into
            /// element 0 of every outgoing frame.
            /// </summary>
            CMD_FILE_DELETED_FAILED = 8, CMD_FILE_DELETED = 7, CMD_DIRECTORY = 0x9D
        }

        /// <summary>
        /// Kept separately from the base so the send methods can call EnqueueData on it. It is set
        /// once in the constructor.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;

        #region constructors
        /// <summary>
        /// The same parent goes to the base encoder and into the field, so encoding and queuing
        /// work through the same object.
        /// </summary>
        public IpClientDirectoryNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
        #endregion

        #region ILogicEvent

        /// <summary>
        /// Call back when a dataframe has been received (external event). 
        /// </summary>
        /// <param name="_CDataBufferIn">DataBuffer received</param>
        /// <returns>If the dataframe has not been recognize return false</returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no value. The default branch only overwrites the code, so an
            // unknown command leaves eventParameters null.
            ReturnCodeGeneric<object[]> rc = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] eventParameters = null;

            // With no data listener the frame is not decoded at all and is reported as handled.
            // The error event is not raised in that case either.
            if (LogicStaticInternal.Instance.IpClientDirectoryNotifyStatic.IsSomeoneListeningDataReceived() == false)
                return true;

            // Each case passes Decode the ordered list of field types expected after the header.
            // The decoded values come back in that order in rc.ReturnValue.
            switch ((Ipdp_Directory_Command_Type)_CDataBufferIn.Commande)
            {
                case Ipdp_Directory_Command_Type.CMD_DIRECTORY_CREATED:
                    // Directory created has two Int32 values followed by a directory object, the
                    // same order MakeFrame_CMD_DIRECTORY_CREATED_V1 writes them in (ID, parent ID,
                    // directory).
                    rc = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_Int32, Ipdp_Directory);
                    eventParameters = rc.ReturnValue;
                    break;
                case Ipdp_Directory_Command_Type.CMD_DIRECTORY_UPDATED:
                    // Directory updated has one Int32 and a directory object, matching the ID and
                    // the directory that BroadCastDirectoryUpdated sends.
                    rc = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_Directory);
                    eventParameters = rc.ReturnValue;
                    break;
                case Ipdp_Directory_Command_Type.CMD_DIRECTORY_DELETED:
                    // Directory deleted carries only the directory ID.
                    rc = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32);
                    eventParameters = rc.ReturnValue;
                    break;
                case Ipdp_Directory_Command_Type.CMD_CHANGED_MADE_BY_REMOTE_INSTALLER:
                    // This notice has no payload, so Decode gets no field types and only the
                    // header is read.
                    rc = Decode( 0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn );
                    eventParameters = rc.ReturnValue;
                    break;
                case Ipdp_Directory_Command_Type.CMD_FILE_CREATED:
                    // File created and file updated each carry a single Int32, the media item ID.
                    rc = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32);
                    eventParameters = rc.ReturnValue;
                    break;
                case Ipdp_Directory_Command_Type.CMD_FILE_UPDATED:
                    rc = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32);
                    eventParameters = rc.ReturnValue;
                    break;
                case Ipdp_Directory_Command_Type.CMD_FILE_DELETED_FAILED:
                    // Both deletion results are read as two Int32 values. On the sending side
                    // these hold the media item ID and the ticket.
                    rc = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_Int32);
                    eventParameters = rc.ReturnValue;
                    break;
                case Ipdp_Directory_Command_Type.CMD_FILE_DELETED:
                    rc = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, Ipdp_Int32, Ipdp_Int32);
                    eventParameters = rc.ReturnValue;
                    break;

                default:
                    // An unknown command code is not decoded. The non-OK code sends control to the
                    // error branch below.
                    rc.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The listener check is repeated because the one at the top ran before decoding. The
            // data event is raised only when decoding returned OK.
            if (LogicStaticInternal.Instance.IpClientDirectoryNotifyStatic.IsSomeoneListeningDataReceived() == true && (ReturnCode)rc == ReturnCode.OK)
            {
                // The event data holds the raw command byte and message info built from the
                // incoming buffer: machine ID, converted application ID, timestamp flag and value,
                // and ticket. It also holds the decoded values as the parameters.
                LogicStaticInternal.Instance.IpClientDirectoryNotifyStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData((byte)_CDataBufferIn.Commande, 
                                                                                                                                                      LogicFactoryInternal.Instance.CreateILogicMsgInfo( "LogicIpdp",
                                                                                                                                                                                                         _CDataBufferIn.MachineID,
                                                                                                                                                                                                         IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                                                         _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                                                         FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                                                         _CDataBufferIn.Ticket),
                                                                                                                                                      eventParameters));
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientDirectoryNotifyStatic.IsSomeoneListeningDataReceivedError())
            {
                // For the error event the parameters are replaced by a one-element array holding
                // the failing return code, so handlers get the reason rather than partial data.
                eventParameters = new object[] { rc }; 
                LogicStaticInternal.Instance.IpClientDirectoryNotifyStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData((byte)_CDataBufferIn.Commande,
                                                                                                                                                            LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                                                                                                                               _CDataBufferIn.MachineID,
                                                                                                                                                                                                               IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                                                                                                                               _CDataBufferIn.HasTimeStamp,
                                                                                                                                                                                                               FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                                                                                                                               _CDataBufferIn.Ticket),
                                                                                                                                                            eventParameters));
            }

            // Returned after a failed decode or an unknown command, whether or not an error
            // listener was present. It is also returned if the data listener went away between the
            // two checks.
            return false;
        }

        /// <summary>
        /// Sends a directory-created notice with no target machine or application. Returns OK once
        /// the buffer is queued, the encoder's code if encoding fails, and NOT_OK if anything
        /// throws.
        /// </summary>
        public ReturnCode BroadCastDirectoryCreated(Int32 _ID, Int32 _ParentID, IDADirectory _NewDirectory)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] param = null;
            byte[] buffer = null;

            try
            {
                // For example, ID 10, parent 2 and directory d give the array {0x9D, 1, 10, 2, d}.
                MakeFrame_CMD_DIRECTORY_CREATED_V1(out param, _ID, _ParentID, _NewDirectory);
                // The true argument is passed the same way in every send method of this class.
                ReturnCodeGeneric<byte[]> encodeResult = Encode(true, param);
                // The generic result converts to its plain ReturnCode, and that code decides
                // whether anything is queued. The encoded bytes are still read from encodeResult.
                rc = encodeResult;

                if (rc == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;
                    // The buffer is created from the bytes alone, with no machine or application
                    // ID, unlike FileDeleted and FileDeletedFailed, which address a specific peer.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                    buffer)); // no timestamp here
                    return ReturnCode.OK;
                }
                else
                    return rc;
            }
            catch (Exception e)
            {
                // Any exception, from frame building, encoding or queuing, is turned into NOT_OK,
                // and the exception details are not kept.
                return ReturnCode.NOT_OK; 
            }
        }

        /// <summary>
        /// The array length must equal the header plus payload: 2 header bytes + ID + parent ID +
        /// directory = 5.
        /// </summary>
        private void MakeFrame_CMD_DIRECTORY_CREATED_V1(out object[] _rParam, Int32 _ID, Int32 _ParentID, IDADirectory _NewDirectory)
        {
            _rParam = new object[5];
            _rParam[0] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY;
            _rParam[1] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY_CREATED;
            _rParam[2] = _ID;
            _rParam[3] = _ParentID;
            _rParam[4] = _NewDirectory;
        }

        /// <summary>
        /// Follows the same build, encode and queue steps as BroadCastDirectoryCreated, but with
        /// one fewer payload value.
        /// </summary>
        public ReturnCode BroadCastDirectoryUpdated(Int32 _ID, IDADirectory _UpdatedDirectory)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] param = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_DIRECTORY_UPDATED_V1( out param, _ID, _UpdatedDirectory );
                ReturnCodeGeneric<Byte[]> encodeResult = Encode(true, param);
                rc = encodeResult;

                if (rc == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                    buffer)); // no timestamp here
                    return ReturnCode.OK;
                }
                else
                    return rc;
            }
            catch (Exception e)
            {
                return ReturnCode.NOT_OK; 
            }
        }

        private void MakeFrame_CMD_DIRECTORY_UPDATED_V1(out object[] _rParam, Int32 _ID, IDADirectory _UpdatedDirectory)
        {
            // Four slots: family byte, command byte 2, ID and directory.
            _rParam = new object[4];
            _rParam[0] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY;
            _rParam[1] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY_UPDATED;
            _rParam[2] = _ID;
            _rParam[3] = _UpdatedDirectory;
        }

        /// <summary>
        /// Queues a directory-deleted notice carrying only the ID, with no target machine or
        /// application.
        /// </summary>
        public ReturnCode BroadCastDirectoryDeleted(Int32 _ID)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] param = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_DIRECTORY_DELETED_V1( out param, _ID );
                ReturnCodeGeneric<byte[]> encodeResult = Encode(true, param);
                rc = encodeResult;

                if (rc == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                    buffer)); // no timestamp here
                    return ReturnCode.OK;
                }
                else
                    return rc;
            }
            catch (Exception e)
            {
                return ReturnCode.NOT_OK;
            }
        }

        private void MakeFrame_CMD_DIRECTORY_DELETED_V1(out object[] _rParam, Int32 _ID)
        {
            // For ID 42 this builds {0x9D, 3, 42}.
            _rParam = new object[3];
            _rParam[0] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY;
            _rParam[1] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY_DELETED;
            _rParam[2] = _ID;
        }

        /// <summary>
        /// Sends a bare notice with no payload, so receivers learn only that the change happened.
        /// </summary>
        public ReturnCode BroadCastChangedMadeByRemoteInstaller()
        {
            ReturnCode rc = ReturnCode.OK;
            object[] param = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1(out param);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(true, param);
                rc = encodeResult;

                if (rc == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                    buffer)); // no timestamp here
                    return ReturnCode.OK;
                }
                else
                    return rc;
            }
            catch (Exception e)
            {
                return ReturnCode.NOT_OK;
            }
        }

        private void MakeFrame_CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1(out object[] _rParam)
        {
            // Only the two header bytes are set, which is why the receiving case passes no field
            // types to Decode.
            _rParam = new object[2];
            _rParam[0] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY;
            _rParam[1] = (Byte)Ipdp_Directory_Command_Type.CMD_CHANGED_MADE_BY_REMOTE_INSTALLER;
        }

        #endregion

        #region File

        /// <summary>
        /// Queues a file-created notice for one media item ID, with no target machine or
        /// application.
        /// </summary>
        public ReturnCode BroadcastFileCreated(Int32 _mediaItemID)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] param = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_FILE_CREATED_V1(out param, _mediaItemID);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(true, param);
                rc = encodeResult;

                if (rc == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                    buffer)); // no timestamp here
                    return ReturnCode.OK;
                }
                else
                    return rc;
            }
            catch (Exception e)
            {
                return ReturnCode.NOT_OK;
            }
        }

        private void MakeFrame_CMD_FILE_CREATED_V1(out object[] _rParam, Int32 _mediaItemID)
        {
            _rParam = new object[3];
            _rParam[0] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY;
            _rParam[1] = (Byte)Ipdp_Directory_Command_Type.CMD_FILE_CREATED;
            _rParam[2] = _mediaItemID;
        }

        /// <summary>
        /// Same as BroadcastFileCreated except for command byte 6.
        /// </summary>
        public ReturnCode BroadcastFileUpdated(Int32 _mediaItemID)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] param = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_FILE_UPDATED_V1(out param, _mediaItemID);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(true, param);
                rc = encodeResult;

                if (rc == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                    buffer)); // no timestamp here
                    return ReturnCode.OK;
                }
                else
                    return rc;
            }
            catch (Exception e)
            {
                return ReturnCode.NOT_OK;
            }
        }

        private void MakeFrame_CMD_FILE_UPDATED_V1(out object[] _rParam, Int32 _mediaItemID)
        {
            _rParam = new object[3];
            _rParam[0] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY;
            _rParam[1] = (Byte)Ipdp_Directory_Command_Type.CMD_FILE_UPDATED;
            _rParam[2] = _mediaItemID;
        }

        /// <summary>
        /// Unlike the broadcasts, this frame goes to one peer, named by _MachineID and
        /// _ApplicationID. The ticket is copied into the payload so the receiver can match the
        /// reply to its request.
        /// </summary>
        public ReturnCode FileDeletedFailed(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                            Int32 _mediaItemID, UInt32 _ticket)
        {

            ReturnCode rc = ReturnCode.OK;
            object[] param = null;
            byte[] buffer = null;

            try
            {
                // The payload is the media item ID followed by the caller's ticket.
                MakeFrame_CMD_FILE_DELETED_FAILED_V1(out param, _mediaItemID, _ticket);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(true, param);
                rc = encodeResult;

                if (rc == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;
                    // This overload of the buffer factory takes the machine ID and the converted
                    // application ID before the bytes, so the frame is routed to that peer instead
                    // of being broadcast.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                    _MachineID, ConvertSocketStaticType(_ApplicationID),
                                                                                                    buffer)); // no timestamp here
                    return ReturnCode.OK;
                }
                else
                    return rc;
            }
            catch (Exception e)
            {
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Four slots: family byte, command byte 8, media item ID, and the ticket as UInt32.
        /// </summary>
        private void MakeFrame_CMD_FILE_DELETED_FAILED_V1(out object[] _rParam, Int32 _mediaItemID, UInt32 _ticket)
        {
            _rParam = new object[4];
            _rParam[0] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY;
            _rParam[1] = (Byte)Ipdp_Directory_Command_Type.CMD_FILE_DELETED_FAILED;
            _rParam[2] = _mediaItemID;
            _rParam[3] = _ticket;
        }

        /// <summary>
        /// The success counterpart of FileDeletedFailed. It uses command byte 7, the same targeted
        /// routing and the same ticket echo.
        /// </summary>
        public ReturnCode FileDeleted(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                                      Int32 _mediaItemID, UInt32 _ticket)
        {

            ReturnCode rc = ReturnCode.OK;
            object[] param = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_FILE_DELETED_V1(out param, _mediaItemID, _ticket);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(true, param);
                rc = encodeResult;

                if (rc == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;
                    // Addressed the same way as in FileDeletedFailed, from the caller's machine
                    // and application IDs.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                    _MachineID, ConvertSocketStaticType(_ApplicationID),
                                                                                                    buffer)); // no timestamp here
                    return ReturnCode.OK;
                }
                else
                    return rc;
            }
            catch (Exception e)
            {
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Reuses the targeted file-deleted frame layout but passes ticket 0 and queues the buffer
        /// with no target. Media item 5 gives {0x9D, 7, 5, 0u}.
        /// </summary>
        public ReturnCode BroadcastFileDeleted(Int32 _mediaItemID)
        {
            ReturnCode rc = ReturnCode.OK;
            object[] param = null;
            byte[] buffer = null;

            try
            {
                // A ticket of 0 fills the fourth slot so the frame keeps the same length and
                // layout as a reply from FileDeleted.
                MakeFrame_CMD_FILE_DELETED_V1(out param, _mediaItemID, 0);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(true, param);
                rc = encodeResult;

                if (rc == ReturnCode.OK)
                {
                    buffer = encodeResult.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                    buffer)); // no timestamp here
                    return ReturnCode.OK;
                }
                else
                    return rc;
            }
            catch (Exception e)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Used by both FileDeleted and BroadcastFileDeleted. Only the ticket value differs between
        /// the two.
        /// </summary>
        private void MakeFrame_CMD_FILE_DELETED_V1(out object[] _rParam, Int32 _mediaItemID, UInt32 _ticket)
        {
            _rParam = new object[4];
            _rParam[0] = (Byte)Ipdp_Directory_Command_Type.CMD_DIRECTORY;
            _rParam[1] = (Byte)Ipdp_Directory_Command_Type.CMD_FILE_DELETED;
            _rParam[2] = _mediaItemID;
            _rParam[3] = _ticket;
        }

        #endregion
    }
}
