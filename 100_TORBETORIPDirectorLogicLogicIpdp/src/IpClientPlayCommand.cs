/*
 * Turns six playback-control commands into frames for a remote machine, and turns received frames
 * of the same commands back into argument arrays for event listeners. Each public send method has
 * a MakeFrame helper fill an object array: slot 0 holds the constant play-command byte, slot 1 a
 * fresh ticket from the parent, and slot 2 the command code, followed by the command's own
 * arguments. The base class Encode turns that array into bytes, and the parent's queue carries
 * them to the given machine and application. DataReceived works the other way: it picks a field
 * layout from the received command code, decodes the buffer and raises either a data event or an
 * error event through the shared static hub. The parent passed to the constructor is the shared
 * state for ticket numbering and sending.
 */
using System;
using ILogicStatic = TORBETOR.IPDirector.Logic.LogicStaticInternal;
using ILogicFactory = TORBETOR.IPDirector.Logic.LogicFactoryInternal;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// The base encoder receives the same parent object that this class keeps in
    /// m_LogicIpdp_Parent, so encoding and queuing work against one protocol instance.
    /// </summary>
    [Serializable()]
    internal class IpClientPlayCommand : IpdpEncoder, ILogicIpClientPlayCommand
    {
        // Command codes of this family (values as in the older CAVSP part 008; codes it lacks follow its last one).
        internal enum IpdpCommand : byte
        {
            /// <summary>
            /// Members are listed out of numeric order: CHECK is 2 and NEXT is 3. Any received code
            /// outside 1 to 6 lands in the default branch of DataReceived.
            /// </summary>
            CMD_CUE_V1 = 1, CMD_NEXT_V1 = 3, CMD_CHECK_V1 = 2, CMD_RESET_V1 = 4, CMD_RIPPLE_V1 = 5, CMD_PRELOAD_PL_V1 = 6
        }

        /// <summary>
        /// Written into slot 0 of every frame built below, ahead of the ticket and the command
        /// code.
        /// </summary>
        private const Byte IPDP_PLAY_COMMAND = 75;
        /// <summary>
        /// Supplies the ticket for each outgoing frame and owns the queue that every send method
        /// feeds.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        #region Constructor  ===========================================================================
        public IpClientPlayCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
        #endregion
        #region Methods      ===========================================================================
        #region Standard     ===========================================================================
        /// <summary>
        /// Returns true when a decoded frame was handed to DataReceived listeners, or when no such
        /// listener exists. It returns false on a decode failure or an unknown code, whether or not
        /// an error listener took the report.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            ReturnCodeGeneric<Object[]> ret = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            Object[] MsgOut = null;
            // With no DataReceived listener the frame is not decoded at all and true is returned,
            // so error listeners hear nothing about bad frames in that case.
            if (ILogicStatic.Instance.IpClientPlayCommandStatic.IsSomeoneListeningDataReceived() == false)
            {
                return true;
            }
            // Each case's field list holds only the command's arguments, in the same order and
            // types that the matching MakeFrame method writes into slots 3 onward.
            switch ((IpdpCommand)_CDataBufferIn.Commande)
            {
                case IpdpCommand.CMD_CUE_V1:
                    {
                        // For a cue, the fields byte, Int32, byte, Boolean, Boolean line up with
                        // roll group, playlist element number, All, PreloadAndPlay and Ripple from
                        // MakeFrame_CMD_CUE_V1.
                        ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                            Ipdp_byte,
                            Ipdp_Int32,
                            Ipdp_byte,
                            Ipdp_Boolean,
                            Ipdp_Boolean);
                        MsgOut = (Object[])(ret.ReturnValue);
                        break;
                    }
                case IpdpCommand.CMD_NEXT_V1:
                    {
                        // Next and Check share one layout, a byte followed by an Int32, and differ
                        // only in the command code.
                        ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                            Ipdp_byte,
                            Ipdp_Int32);
                        MsgOut = (Object[])(ret.ReturnValue);
                        break;
                    }
                case IpdpCommand.CMD_CHECK_V1:
                    {
                        ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                            Ipdp_byte,
                            Ipdp_Int32);
                        MsgOut = (Object[])(ret.ReturnValue);
                        break;
                    }
                case IpdpCommand.CMD_RESET_V1:
                    {
                        ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                            Ipdp_byte);
                        MsgOut = (Object[])(ret.ReturnValue);
                        break;
                    }
                case IpdpCommand.CMD_RIPPLE_V1:
                    {
                        ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                            Ipdp_byte,
                            Ipdp_Int32,
                            Ipdp_Boolean);
                        MsgOut = (Object[])(ret.ReturnValue);
                        break;
                    }
                case IpdpCommand.CMD_PRELOAD_PL_V1:
                    {
                        // The playlist number is 16-bit here, unlike the Int32 element number used
                        // by cue, next, check and ripple.
                        ret = Decode(0, default(InfraSocketStaticType), 0, true, _CDataBufferIn,
                            Ipdp_byte,
                            Ipdp_Int16);
                        MsgOut = (Object[])(ret.ReturnValue);
                        break;
                    }
                default:
                    {
                        // MsgOut stays null, and the non-OK code sends control to the error branch
                        // below.
                        ret.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                        break;
                    }
            }
            // check if event are required
            if (ILogicStatic.Instance.IpClientPlayCommandStatic.IsSomeoneListeningDataReceived() && (ReturnCode)ret == ReturnCode.OK)
            {
                // Call backs
                ILogicStatic.Instance.IpClientPlayCommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(
                    (Byte)(_CDataBufferIn.Commande),
                    ILogicFactory.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp,
                        FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                        _CDataBufferIn.Ticket), MsgOut));
                // Success ends here, so the code below runs only when ret is not OK.
                return true;
            }
            // Without an error listener the failure is dropped, and false is still returned.
            if (ILogicStatic.Instance.IpClientPlayCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // The error event carries the whole ReturnCodeGeneric as its single payload
                // element instead of decoded fields, so listeners read the failure code from it.
                MsgOut = new Object[1];
                MsgOut[0] = ret;
                // Call backs
                ILogicStatic.Instance.IpClientPlayCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(
                    (Byte)(_CDataBufferIn.Commande),
                    ILogicFactory.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID, TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID), _CDataBufferIn.HasTimeStamp,
                        FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                        _CDataBufferIn.Ticket), MsgOut));
            }
            return false;
        }
        #endregion // standard
        /// <summary>
        /// Builds, encodes and queues one cue frame. It returns OK once the bytes are queued, the
        /// encoder's code when encoding fails, and NOT_OK when any step throws, so no exception
        /// reaches the caller. An OK means only that the frame was queued, not that it was
        /// delivered or answered.
        /// </summary>
        public ReturnCode Cue(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                              Byte _RollGroupID,
                              Int32 _PlaylistElemNum, Byte _All, Boolean _PreloadAndPlay, Boolean _Ripple)
        {
            ReturnCode status;
            Object[] param;
            Byte[] pRawData = null;

            try
            {
                // The ticket is drawn inside MakeFrame before encoding, so a failed Encode still
                // uses up a ticket number.
                MakeFrame_CMD_CUE_V1(out param,
                        _RollGroupID,
                        _PlaylistElemNum, _All, _PreloadAndPlay, _Ripple);
                ReturnCodeGeneric<Byte[]> retGeneric = Encode(true, param);
                // The ReturnCodeGeneric converts to its ReturnCode here, and the byte payload is
                // read only after an OK.
                status = retGeneric;
                if (status == ReturnCode.OK)
                {
                    pRawData = retGeneric.ReturnValue;
                    // Machine and application IDs only address the queued buffer; they are not
                    // written into the encoded frame.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.ConvertSocketStaticType(_ApplicationID), pRawData));
                    return ReturnCode.OK;
                }
                return status;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Example: Cue(m, a, 2, 10, 0, true, false) yields {75, ticket, 1, 2, 10, 0, true, false}.
        /// Slots 3 to 7 must keep this order and these types, because the cue field list in
        /// DataReceived reads them back that way.
        /// </summary>
        private void MakeFrame_CMD_CUE_V1(out Object[] _rParam,
                              Byte _RollGroupID, Int32 _PlaylistElemNum, Byte _All, Boolean _PreloadAndPlay, Boolean _Ripple)
        {
            // Eight slots are allocated for the cue frame.
            _rParam = new Object[8];
            _rParam[0] = IPDP_PLAY_COMMAND;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (Byte)IpdpCommand.CMD_CUE_V1;
            _rParam[3] = _RollGroupID;
            _rParam[4] = _PlaylistElemNum;
            _rParam[5] = _All;
            _rParam[6] = _PreloadAndPlay;
            _rParam[7] = _Ripple;
        }
        /// <summary>
        /// Follows the same send path and return codes as Cue, with a five-slot frame carrying only
        /// the roll group and playlist element number.
        /// </summary>
        public ReturnCode Next(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                              Byte _RollGroupID,
                              Int32 _PlaylistElemNum)
        {
            ReturnCode status;
            Object[] param;
            Byte[] pRawData = null;

            try
            {
                MakeFrame_CMD_NEXT_V1(out param,
                        _RollGroupID,
                        _PlaylistElemNum);
                ReturnCodeGeneric<Byte[]> retGeneric = Encode(true, param);
                status = retGeneric;
                if (status == ReturnCode.OK)
                {
                    pRawData = retGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.ConvertSocketStaticType(_ApplicationID), pRawData));
                    return ReturnCode.OK;
                }
                return status;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        private void MakeFrame_CMD_NEXT_V1(out Object[] _rParam,
                              Byte _RollGroupID, Int32 _PlaylistElemNum)
        {
            // Example: roll group 1 and element 7 give {75, ticket, 3, 1, 7}.
            _rParam = new Object[5];
            _rParam[0] = IPDP_PLAY_COMMAND;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (Byte)IpdpCommand.CMD_NEXT_V1;
            _rParam[3] = _RollGroupID;
            _rParam[4] = _PlaylistElemNum;
        }
        /// <summary>
        /// Identical to Next apart from command code 2 in slot 2, so a change to one layout must be
        /// repeated in the other and in both decode cases.
        /// </summary>
        public ReturnCode Check(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                              Byte _RollGroupID,
                              Int32 _PlaylistElemNum)
        {
            ReturnCode status;
            Object[] param;
            Byte[] pRawData = null;

            try
            {
                MakeFrame_CMD_CHECK_V1(out param,
                        _RollGroupID,
                        _PlaylistElemNum);
                ReturnCodeGeneric<Byte[]> retGeneric = Encode(true, param);
                status = retGeneric;
                if (status == ReturnCode.OK)
                {
                    pRawData = retGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.ConvertSocketStaticType(_ApplicationID), pRawData));
                    return ReturnCode.OK;
                }
                return status;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        private void MakeFrame_CMD_CHECK_V1(out Object[] _rParam,
                              Byte _RollGroupID, Int32 _PlaylistElemNum)
        {
            _rParam = new Object[5];
            _rParam[0] = IPDP_PLAY_COMMAND;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (Byte)IpdpCommand.CMD_CHECK_V1;
            _rParam[3] = _RollGroupID;
            _rParam[4] = _PlaylistElemNum;
        }
        /// <summary>
        /// Builds the shortest frame of the family: four slots, the three header values plus the
        /// roll group.
        /// </summary>
        public ReturnCode Reset(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                              Byte _RollGroupID)
        {
            ReturnCode status;
            Object[] param;
            Byte[] pRawData = null;

            try
            {
                MakeFrame_CMD_RESET_V1(out param,
                        _RollGroupID);
                ReturnCodeGeneric<Byte[]> retGeneric = Encode(true, param);
                status = retGeneric;
                if (status == ReturnCode.OK)
                {
                    pRawData = retGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.ConvertSocketStaticType(_ApplicationID), pRawData));
                    return ReturnCode.OK;
                }
                return status;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        private void MakeFrame_CMD_RESET_V1(out Object[] _rParam,
                              Byte _RollGroupID)
        {
            _rParam = new Object[4];
            _rParam[0] = IPDP_PLAY_COMMAND;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (Byte)IpdpCommand.CMD_RESET_V1;
            _rParam[3] = _RollGroupID;
        }
        /// <summary>
        /// Sends the roll group, the playlist element and a Reset flag, which DataReceived reads
        /// back as byte, Int32, Boolean.
        /// </summary>
        public ReturnCode Ripple(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                              Byte _RollGroupID,
                              Int32 _PlaylistElemNum, Boolean _Reset)
        {
            ReturnCode status;
            Object[] param;
            Byte[] pRawData = null;

            try
            {
                MakeFrame_CMD_RIPPLE_V1(out param,
                        _RollGroupID,
                        _PlaylistElemNum, _Reset);
                ReturnCodeGeneric<Byte[]> retGeneric = Encode(true, param);
                status = retGeneric;
                if (status == ReturnCode.OK)
                {
                    pRawData = retGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.ConvertSocketStaticType(_ApplicationID), pRawData));
                    return ReturnCode.OK;
                }
                return status;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        private void MakeFrame_CMD_RIPPLE_V1(out Object[] _rParam,
                              Byte _RollGroupID, Int32 _PlaylistElemNum, Boolean _Reset)
        {
            // Example: Ripple(m, a, 1, 12, true) gives {75, ticket, 5, 1, 12, true}.
            _rParam = new Object[6];
            _rParam[0] = IPDP_PLAY_COMMAND;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (Byte)IpdpCommand.CMD_RIPPLE_V1;
            _rParam[3] = _RollGroupID;
            _rParam[4] = _PlaylistElemNum;
            _rParam[5] = _Reset;
        }
        /// <summary>
        /// _LsmPlaylistNum stays boxed as Int16 in slot 4, matching the Ipdp_Int16 field read back
        /// in DataReceived, so widening it means changing both sides together.
        /// </summary>
        public ReturnCode PreloadPlaylist(UInt32 _MachineID, LogicSocketStaticType _ApplicationID,
                              Byte _RollGroupID,
                              Int16 _LsmPlaylistNum)
        {
            ReturnCode status;
            Object[] param;
            Byte[] pRawData = null;

            try
            {
                MakeFrame_CMD_PRELOAD_PL_V1(out param,
                        _RollGroupID,
                        _LsmPlaylistNum);
                ReturnCodeGeneric<Byte[]> retGeneric = Encode(true, param);
                status = retGeneric;
                if (status == ReturnCode.OK)
                {
                    pRawData = retGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, TORBETOR.IPDirector.Logic.LogicIpdp.IpdpEncoder.ConvertSocketStaticType(_ApplicationID), pRawData));
                    return ReturnCode.OK;
                }
                return status;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        private void MakeFrame_CMD_PRELOAD_PL_V1(out Object[] _rParam,
                              Byte _RollGroupID, Int16 _LsmPlaylistNum)
        {
            _rParam = new Object[5];
            _rParam[0] = IPDP_PLAY_COMMAND;
            _rParam[1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2] = (Byte)IpdpCommand.CMD_PRELOAD_PL_V1;
            _rParam[3] = _RollGroupID;
            _rParam[4] = _LsmPlaylistNum;
        }
        #endregion       
    }
}
