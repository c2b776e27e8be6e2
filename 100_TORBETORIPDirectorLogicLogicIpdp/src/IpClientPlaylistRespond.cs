/*
 * Turns incoming playlist-reply frames into events and builds outgoing frames for the same five
 * command bytes. DataReceived picks a field layout from the frame's command byte, decodes it with
 * the base encoder, and raises either the success or the error event on the shared
 * IpClientPlaylistRespondStatic dispatcher. Each send method builds an object array of leading
 * byte 226, ticket and command byte followed by its fields, encodes it, and queues the frame on
 * the parent only when encoding returns OK. The field order in each sender matches the layout
 * DataReceived uses for the same command byte, so both sides must be changed together.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    [Serializable]
    class IpClientPlaylistRespond : IpdpEncoder, ILogicIpClientPlaylistRespond
    {
        #region Constructor & Members
        /// <summary>
        /// Parent given to the constructor; every send method queues its encoded frame here, and
        /// the same object is also passed to the base encoder.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        
        public IpClientPlaylistRespond(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }

        #endregion

        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with a null value, so only the default case or a failed Decode can send
            // the method down the error path.
            ReturnCodeGeneric<object [] >returnCodeGen = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);

            // Stays null for an unknown command byte.
            object [] ResultParams = null;

            // With no DataReceived listener the frame is not decoded at all and true is returned,
            // so the error event is not raised either, even if it has listeners.
            if (!LogicStaticInternal.Instance.IpClientPlaylistRespondStatic.IsSomeoneListeningDataReceived()) return true;

            switch (_CDataBufferIn.Commande)
            {
                case 0x01:
                    // The layout array lists the field types in wire order; Decode returns them in
                    // that order as ReturnValue, here an Int32 followed by an IpNumOpDB, as
                    // ACKPlayList writes them.
                    returnCodeGen = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, new IpdpType [] { Ipdp_Int32, Ipdp_IpNumOpDB } );
                    ResultParams = returnCodeGen.ReturnValue;
                break;

                case 0x02:
                    returnCodeGen = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, new IpdpType [] { Ipdp_Guid, Ipdp_Int32, Ipdp_Int32, Ipdp_IpdBasedPlaylistItem, Ipdp_IpdBasedPlaylistElemTree } );
                    ResultParams = returnCodeGen.ReturnValue;
                break;

                case 0x03:
                    returnCodeGen = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_Int32, Ipdp_IpdBasedPlaylistItem, Ipdp_String });
                    ResultParams = returnCodeGen.ReturnValue; 
                break;

                case 0x04:
                    returnCodeGen = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn, new IpdpType[] { Ipdp_UInt32, Ipdp_IpdBasedPlaylistItem, Ipdp_Int32, Ipdp_Int32});
                    ResultParams = returnCodeGen.ReturnValue;
                break;

                case 0x05:
                    // 0x05 alone passes true for this flag, just as the senders of 0x05 pass true
                    // to Encode.
                    returnCodeGen = Decode(0, InfraSocketStaticType.Undefined, 0, true, _CDataBufferIn, new IpdpType[] { Ipdp_UInt32});
                    ResultParams = returnCodeGen.ReturnValue;
                break;

                default:
                    // An unknown command keeps a null value, and this code makes the OK test below
                    // fail so the error event is raised instead.
                    returnCodeGen.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The event data holds the command byte and a two-element array: message info built
            // from the buffer's machine, converted application, timestamp and ticket, then the
            // decoded values in layout order.
            if (LogicStaticInternal.Instance.IpClientPlaylistRespondStatic.IsSomeoneListeningDataReceived() && (ReturnCode)returnCodeGen == ReturnCode.OK)
            {
                LogicStaticInternal.Instance.IpClientPlaylistRespondStatic.RaiseEventDataReceived(this,
                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                        new object[]{ LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), ResultParams }));

                return (true);
            }

            // On failure, error listeners get the same message info, but the second element wraps
            // the ReturnCodeGeneric itself instead of decoded values. False is returned whether or
            // not anyone listens.
            if (LogicStaticInternal.Instance.IpClientPlaylistRespondStatic.IsSomeoneListeningDataReceivedError())
            {
                ResultParams = new object[] { returnCodeGen };

                LogicStaticInternal.Instance.IpClientPlaylistRespondStatic.RaiseEventDataReceivedError(this,
                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                        new object[]{ LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp, FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue), _CDataBufferIn.Ticket), ResultParams }));
            }

            return (false);
        }

        #region Commands


        public ReturnCode ACKPlayList (UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, Int32 _IPPlaylistID, IDAIpNumOpDB _IPNumOpDB)
        {
            ReturnCode returnCode = ReturnCode.OK;
            byte [] FrameTab = null;

            // Byte 226, then the caller's ticket, then command 0x01; the Int32 and IpNumOpDB that
            // follow must keep the order DataReceived decodes for 0x01.
            object[] _rParam = new object[]{(byte)226, _Ticket, (byte)0x01, _IPPlaylistID, _IPNumOpDB};

            // The ReturnCodeGeneric converts to a plain ReturnCode; on any code other than OK
            // nothing is queued and that code is returned as is.
            ReturnCodeGeneric<byte[]> returnCodeGen = Encode(false, _rParam);
            returnCode = returnCodeGen;
            if (returnCode == ReturnCode.OK)
            {
                FrameTab = returnCodeGen.ReturnValue;

                // The outgoing buffer is addressed to the given machine, with the application type
                // converted to the socket type the infrastructure layer expects.
                m_LogicIpdp_Parent.EnqueueData(TORBETOR.IPDirector.Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), FrameTab));
            }
            else
            {
                return (returnCode);
            }

            return (ReturnCode.OK);
        }

        

        public ReturnCode GetPlaylistRevision(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, UInt32 _Ticket, Guid _plItemGuid, Int32 _ipdBasedPlaylistID, Int32 _revision, IDAIpdBasedPlaylistItem _playlistItem, IDAIpdBasedPlaylistElemTree _playlistElemTree)
        {
            ReturnCode returnCode = ReturnCode.OK;
            byte [] FrameTab = null;

            // Guid, two Int32 values, playlist item and element tree, in the same order as the
            // 0x02 layout.
            object[] _rParam = new object[] { (byte)226, _Ticket, (byte)0x02, _plItemGuid, _ipdBasedPlaylistID, _revision, _playlistItem, _playlistElemTree };

            ReturnCodeGeneric<byte[]> returnCodeGen = Encode(false, _rParam);
            returnCode = returnCodeGen;
            if (returnCode == ReturnCode.OK)
            {
                FrameTab = returnCodeGen.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(TORBETOR.IPDirector.Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), FrameTab));
            }
            else
            {
                return (returnCode);
            }

            return (ReturnCode.OK);
        }

        public ReturnCode NACKPlayList(UInt32 _MachineID, LogicSocketStaticType _ApplicationID, Int32 _lsmRC, IDAIpdBasedPlaylistItem _playlistItem, String _PlaylistLoadedOnPlayerName)
        {
            ReturnCode returnCode = ReturnCode.OK;
            byte[] FrameTab = null;

            // There is no ticket parameter, so the ticket field is always written as 0; _lsmRC is
            // an Int32, matching the first field of the 0x03 layout.
            object[] _rParam = new object[] { (byte)226, (UInt32)0, (byte)0x03, _lsmRC, _playlistItem, _PlaylistLoadedOnPlayerName };

            ReturnCodeGeneric<byte[]> returnCodeGen = Encode(false, _rParam);
            returnCode = returnCodeGen;
            if (returnCode == ReturnCode.OK)
            {
                FrameTab = returnCodeGen.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(TORBETOR.IPDirector.Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), FrameTab));
            }
            else
            {
                return (returnCode);
            }

            return (ReturnCode.OK);
        }

        public ReturnCode NACKUpdateElemPlayList(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _lsmRC, IDAIpdBasedPlaylistItem _playlistItem, int _ElemID, int _PlaylistElemNum)
        {
            ReturnCode returnCode = ReturnCode.OK;
            byte[] FrameTab = null;

            // Ticket again 0; here the result code is unsigned, matching the UInt32 that the 0x04
            // layout expects first.
            object[] _rParam = new object[] { (byte)226, (UInt32)0, (byte)0x04, _lsmRC, _playlistItem, _ElemID, _PlaylistElemNum };

            ReturnCodeGeneric<byte[]> returnCodeGen = Encode(false, _rParam);
            returnCode = returnCodeGen;
            if (returnCode == ReturnCode.OK)
            {
                FrameTab = returnCodeGen.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(TORBETOR.IPDirector.Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), FrameTab));
            }
            else
            {
                return (returnCode);
            }

            return (ReturnCode.OK);
        }

        public ReturnCode AllPlaylistManagedOnXT(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _LsmSerialNum)
        {
            ReturnCode returnCode = ReturnCode.OK;
            byte[] FrameTab = null;

            object[] _rParam = null;

            // Unlike the three senders above, any exception thrown while building, encoding or
            // queueing is caught and reported as NOT_OK instead of reaching the caller.
            try
            {
                MakeFrame_CMD_ALL_PL_MANAGED_ON_XT_V1(out _rParam, _LsmSerialNum);

                // Passes true to Encode, the same flag DataReceived passes to Decode for 0x05.
                ReturnCodeGeneric<byte[]> returnCodeGen = Encode(true, _rParam);
                returnCode = returnCodeGen;
                if (returnCode == ReturnCode.OK)
                {
                    FrameTab = returnCodeGen.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(TORBETOR.IPDirector.Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), FrameTab));
                }
                else
                {
                    return (returnCode);
                }

                return (ReturnCode.OK);
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Sends the same 0x05 frame as AllPlaylistManagedOnXT, but the buffer is created with no
        /// machine or application, so the caller names no destination.
        /// </summary>
        public ReturnCode BroadcastAllPlaylistManagedOnXT(uint _LsmSerialNum)
        {
            ReturnCode returnCode = ReturnCode.OK;
            byte[] FrameTab = null;

            object[] _rParam = null;

            try
            {
                MakeFrame_CMD_ALL_PL_MANAGED_ON_XT_V1(out _rParam, _LsmSerialNum);

                ReturnCodeGeneric<byte[]> returnCodeGen = Encode(true, _rParam);
                returnCode = returnCodeGen;
                if (returnCode == ReturnCode.OK)
                {
                    FrameTab = returnCodeGen.ReturnValue;

                    // This overload of CreateIInfraDataBufferOut is given only the origin name and
                    // the frame.
                    m_LogicIpdp_Parent.EnqueueData(TORBETOR.IPDirector.Infrastructure.InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", FrameTab));
                }
                else
                {
                    return (returnCode);
                }

                return (ReturnCode.OK);
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        #endregion
        /// <summary>
        /// Shared by both 0x05 senders so they always produce identical frames: byte 226, ticket 0,
        /// command 0x05 and the serial number as the only field.
        /// </summary>
        private void MakeFrame_CMD_ALL_PL_MANAGED_ON_XT_V1(out object[] _rParam, uint _LsmSerialNum)
        {
            _rParam = new object[] { (byte)226, (UInt32)0, (byte)0x05, _LsmSerialNum };
        }
    }

}
