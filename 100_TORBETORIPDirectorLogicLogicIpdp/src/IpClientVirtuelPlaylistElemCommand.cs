/*
 * Sends check-for-best requests of one IPDP command family and decodes the replies that come back
 * for it. Each public send method fills an object array through a matching MakeFrame helper:
 * family byte, a fresh ticket from the parent, the command code, then the arguments. It then
 * passes the array to the inherited Encode, queues the bytes on the parent for the given machine
 * and application, and returns the ticket so a caller can match the reply. DataReceived works the
 * other way: it picks a type layout by command code, decodes with the inherited Decode, and raises
 * a data event or an error event on the shared static event holder. The parent given to the
 * constructor is the only instance state.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Acts both as an encoder, through its IpdpEncoder base, and as the handler for this family's
    /// incoming frames.
    /// </summary>
    [Serializable()]
    internal class IpClientVirtuelPlaylistElemCommand : IpdpEncoder, ILogicIpClientVirtuelPlaylistElemCommand
    {
        // Slots of a frame's parameter array: family, ticket, command, then the arguments.
        private const int Ipdp_Header_Magic_Pos = 0, Ipdp_Header_Id_Pos = 1, Ipdp_Header_Command_Pos = 2, Ipdp_Header_Command_Arg1_Pos = 3;

        // Command codes of this family (V1 and V2 as in the older CAVSP part 008; the codes it lacks follow them).
        private static class Command
        {
            /// <summary>
            /// Mapping used below: V1 carries a single element, V2 element ids, V3 a clip id, V4 a
            /// storage number and V5 an element array. DataReceived decodes all five.
            /// </summary>
            internal const byte CMD_CHECK_FOR_BEST_V1 = 0x01, CMD_CHECK_FOR_BEST_V2 = 0x02, CMD_CHECK_FOR_BEST_V3 = 0x03, CMD_CHECK_FOR_BEST_V4 = 0x04,
                CMD_CHECK_FOR_BEST_V5 = 0x05;
        }

        #region Membres
        /// <summary>
        /// Supplies ticket numbers and the outgoing queue. It is set once in the constructor and
        /// never replaced.
        /// </summary>
        ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        #endregion

        #region Constructeurs/Destructeur
        /// <summary>
        /// The same parent object goes to the encoder base and into the field, so both share one
        /// source of tickets and one queue.
        /// </summary>
        public IpClientVirtuelPlaylistElemCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
            : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
        #endregion

        #region ILogicIpClientVirtuelPlaylistElemCommand methods
        /// <summary>
        /// Returns true when the frame was decoded and delivered, or when nobody listens for data,
        /// in which case the frame is dropped without being decoded. Returns false when the code is
        /// unknown or decoding failed, whether or not an error listener exists.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no value, so the check after the switch always has a defined
            // result. Only the default branch and Decode change it.
            ReturnCodeGeneric<object[]> ret = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            // Stays null in the default case, so an unknown code never carries decoded values into
            // an event.
            Object[] oFrameValue = null;

            // le ILogicCommandEvent ILogicIpClientVirtuelPlaylistElemCommandStatic n'est jamais abonné
            if (!LogicStaticInternal.Instance.IpClientVirtuelPlaylistElemCommandStatic.IsSomeoneListeningDataReceived())
                return true;

            // Cases are chosen by the command byte alone, and each decodes with a layout that
            // mirrors the arguments the matching MakeFrame helper sends. The leading zero, default
            // socket type, zero and false passed to Decode are the same in every case.
            switch (_CDataBufferIn.Commande)
            {

                // The element is read through an IpdpType descriptor rather than a plain type
                // constant, followed by the serial number and the two flags, as the single-element
                // request sends them.
                case (byte)Command.CMD_CHECK_FOR_BEST_V1:
                    {
                        // ack ID = 1
                        ret = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn,
                            new IpdpType(IpdpEncoderType.Ipdp_PlaylistElem, -1, 2), Ipdp_UInt32, Ipdp_Boolean, Ipdp_Boolean);
                        oFrameValue = ret.ReturnValue;
                        break;
                    }
                // Id-list layout, matching what the Int32[] overload of checkForTheBest sends.
                case (byte)Command.CMD_CHECK_FOR_BEST_V2:
                    {
                        // ack ID = 3
                        ret = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn,
                            Ipdp_aint, Ipdp_UInt32, Ipdp_Boolean, Ipdp_Boolean);
                        oFrameValue = ret.ReturnValue;
                        break;
                    }
                // Element-array layout, matching the array overload. It differs from V1 only in
                // the descriptor's encoder type.
                case (byte)Command.CMD_CHECK_FOR_BEST_V5:
                    {
                        // ack ID = 5
                        ret = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn,
                            new IpdpType(IpdpEncoderType.Ipdp_aPlaylistElem, -1, 2), Ipdp_UInt32, Ipdp_Boolean, Ipdp_Boolean);
                        oFrameValue = ret.ReturnValue;
                        break;
                    }
                // Mirrors the six arguments of checkForTheBestByClipID: item id Int32, serial
                // UInt32, three Booleans, then the asset id Int32.
                case (byte)Command.CMD_CHECK_FOR_BEST_V3:
                    {
                        // ack ID = 2
                        ret = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn,
                            Ipdp_Int32, Ipdp_UInt32, Ipdp_Boolean, Ipdp_Boolean, Ipdp_Boolean, Ipdp_Int32);
                        oFrameValue = ret.ReturnValue;
                        break;
                    }
                // Reads only the storage number, matching the one-argument storage request.
                case (byte)Command.CMD_CHECK_FOR_BEST_V4:
                    {
                        // ack ID = 4
                        ret = Decode(0, default(InfraSocketStaticType), 0, false, _CDataBufferIn, Ipdp_Int32);
                        oFrameValue = ret.ReturnValue;
                        break;
                    }
                // Other unknown IPDP ack
                default:
                    // Marks the frame as failed so it takes the error path below.
                    ret.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }
            // On enqueue dans la factory les données décodées
            if (LogicStaticInternal.Instance.IpClientVirtuelPlaylistElemCommandStatic.IsSomeoneListeningDataReceived() && // le ILogicCommandEvent ILogicIpClientVirtuelPlaylistElemCommandStatic est abonné
                ret == ReturnCode.OK) // le décodage est ok
            {
                // The event data carries the command byte; a message info built from the buffer's
                // machine, converted application id, timestamp and ticket; and the decoded values
                // in layout order.
                LogicStaticInternal.Instance.IpClientVirtuelPlaylistElemCommandStatic.RaiseEventDataReceived(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                    LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                       _CDataBufferIn.MachineID,
                                                                                                        IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                       _CDataBufferIn.HasTimeStamp,
                                                                                                       FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                       _CDataBufferIn.Ticket),
                                                                                                       oFrameValue));
                return true;
            }
            else
            {
                // The error event is raised only if someone subscribed to it. Either way the
                // method reports false.
                if (LogicStaticInternal.Instance.IpClientVirtuelPlaylistElemCommandStatic.IsSomeoneListeningDataReceivedError())
                {
                    // On the error path the payload is a one-element array holding the
                    // ReturnCodeGeneric itself, so listeners read the failure from slot 0 instead
                    // of decoded values.
                    oFrameValue = new Object[1] { ret };
                    LogicStaticInternal.Instance.IpClientVirtuelPlaylistElemCommandStatic.RaiseEventDataReceivedError(this, FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                                                       LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                                                                                                           _CDataBufferIn.MachineID,
                                                                                                           IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                                           _CDataBufferIn.HasTimeStamp,
                                                                                                           FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                                           _CDataBufferIn.Ticket),
                                                                                                           oFrameValue));
                }
                return false;
            }
        }

        /// <summary>
        /// Sends one playlist element with the serial number and two flags under command V1. Once
        /// the frame is queued it returns OK and the ticket. If Encode fails it returns Encode's
        /// code with ticket 0, and any exception, such as one from a null element, yields NOT_OK
        /// with ticket 0.
        /// </summary>
        public ReturnCode checkForTheBest(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpdBasedPlaylistElem _playlistElem, uint _playlistLsmSerialNum, bool _dueToARetrimOfTheClip, bool _sendCheckPlaylistModification, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            Object[] rParam = null;
            byte[] aFrame = null;

            try
            {
                // Sets the element's coding style to LSM format before encoding. The change stays
                // on the caller's object after the call.
                _playlistElem.CodageStyle = DACodageStyle.DACodageStyle_LSMFormat;
                MakeFrame_CMD_CHECK_FOR_BEST_V1(out rParam, _playlistElem, _playlistLsmSerialNum, _dueToARetrimOfTheClip, _sendCheckPlaylistModification);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(false, rParam);
                // Assigning to a ReturnCode relies on a conversion from ReturnCodeGeneric, which
                // keeps only the code. The bytes are read from encodeResult below.
                ret = encodeResult;

                if (ret == ReturnCode.OK)
                {
                    aFrame = encodeResult.ReturnValue;

                    // Queuing only hands the frame to the parent. A reply, if any, arrives later
                    // through DataReceived, whose event data carries the buffer's ticket.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                              _MachineID,
                                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                              aFrame));

                    // Slot 1 holds the ticket drawn in MakeFrame. The cast unboxes, so the boxed
                    // value must be exactly a UInt32.
                    _Ticket = (UInt32)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds seven slots: the header at 0 to 2 and the four arguments at 3 to 6, that is
        /// Arg1_Pos 3 plus offsets 0 to 3 with _Pos at 0.
        /// </summary>
        void MakeFrame_CMD_CHECK_FOR_BEST_V1(out object[] _rParam,
                                             IDAIpdBasedPlaylistElem _playlistElem,
                                             UInt32 _playlistLsmSerialNum,
                                             bool _dueToARetrimOfTheClip,
                                             bool _sendCheckPlaylistModification)
        {
            int _Pos = 0;
            _rParam = new Object[7];
            // The family byte has the same value in all four builders.
            _rParam[Ipdp_Header_Magic_Pos + _Pos] = (Byte)80;
            // A new ticket is taken on every build, before Encode runs, so the parent is asked for
            // one even when encoding later fails.
            _rParam[Ipdp_Header_Id_Pos + _Pos] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Ipdp_Header_Command_Pos + _Pos] = (Byte)Command.CMD_CHECK_FOR_BEST_V1;
            _rParam[Ipdp_Header_Command_Arg1_Pos + _Pos] = _playlistElem;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 1 + _Pos] = _playlistLsmSerialNum;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 2 + _Pos] = _dueToARetrimOfTheClip;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 3 + _Pos] = _sendCheckPlaylistModification;
        }

        /// <summary>
        /// Follows the same flow as the single-element overload but sends the whole array under
        /// command V5, with the same result and ticket rules.
        /// </summary>
        public ReturnCode checkForTheBest(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAIpdBasedPlaylistElem[] _playlistElems, uint _playlistLsmSerialNum, bool _dueToARetrimOfTheClip, bool _sendCheckPlaylistModification, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            Object[] rParam = null;
            byte[] aFrame = null;

            try
            {
                MakeFrame_CMD_CHECK_FOR_BEST_V1(out rParam, _playlistElems, _playlistLsmSerialNum, _dueToARetrimOfTheClip, _sendCheckPlaylistModification);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(false, rParam);
                ret = encodeResult;

                if (ret == ReturnCode.OK)
                {
                    aFrame = encodeResult.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                              _MachineID,
                                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                              aFrame));

                    _Ticket = (UInt32)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Uses the same seven-slot layout as the single-element builder. The array sits in slot 3,
        /// and command V5 in slot 2 is the code DataReceived decodes as an element array.
        /// </summary>
        void MakeFrame_CMD_CHECK_FOR_BEST_V1(out object[] _rParam,
                                             IDAIpdBasedPlaylistElem[] _playlistElems,
                                             UInt32 _playlistLsmSerialNum,
                                             bool _dueToARetrimOfTheClip,
                                             bool _sendCheckPlaylistModification)
        {
            int _Pos = 0;
            _rParam = new Object[7];
            _rParam[Ipdp_Header_Magic_Pos + _Pos] = (Byte)80;
            _rParam[Ipdp_Header_Id_Pos + _Pos] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Ipdp_Header_Command_Pos + _Pos] = (Byte)Command.CMD_CHECK_FOR_BEST_V5;
            _rParam[Ipdp_Header_Command_Arg1_Pos + _Pos] = _playlistElems;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 1 + _Pos] = _playlistLsmSerialNum;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 2 + _Pos] = _dueToARetrimOfTheClip;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 3 + _Pos] = _sendCheckPlaylistModification;
        }

        /// <summary>
        /// Sends element ids instead of element objects, under command V2. Result and ticket rules
        /// match the other overloads.
        /// </summary>
        public ReturnCode checkForTheBest(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32[] _playlistElemIDs, uint _playlistLsmSerialNum, bool _dueToARetrimOfTheClip, bool _sendCheckPlaylistModification, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            Object[] rParam = null;
            byte[] aFrame = null;

            try
            {
                MakeFrame_CMD_CHECK_FOR_BEST_IDELEM_V1(out rParam, _playlistElemIDs, _playlistLsmSerialNum, _dueToARetrimOfTheClip, _sendCheckPlaylistModification);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(false, rParam);
                ret = encodeResult;

                if (ret == ReturnCode.OK)
                {
                    aFrame = encodeResult.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                              _MachineID,
                                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                              aFrame));

                    _Ticket = (UInt32)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Seven slots again: the Int32 id array sits in slot 3 and command V2 in slot 2.
        /// </summary>
        void MakeFrame_CMD_CHECK_FOR_BEST_IDELEM_V1(out object[] _rParam,
                                                    Int32[] _playlistElemIDs,
                                                    UInt32 _playlistLsmSerialNum,
                                                    bool _dueToARetrimOfTheClip,
                                                    bool _sendCheckPlaylistModification)
        {
            int _Pos = 0;
            _rParam = new Object[7];
            _rParam[Ipdp_Header_Magic_Pos + _Pos] = (Byte)80;
            _rParam[Ipdp_Header_Id_Pos + _Pos] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Ipdp_Header_Command_Pos + _Pos] = (Byte)Command.CMD_CHECK_FOR_BEST_V2;
            _rParam[Ipdp_Header_Command_Arg1_Pos + _Pos] = _playlistElemIDs;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 1 + _Pos] = _playlistLsmSerialNum;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 2 + _Pos] = _dueToARetrimOfTheClip;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 3 + _Pos] = _sendCheckPlaylistModification;
        }

        public ReturnCode checkForTheBestByClipID(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _assetItemID, uint _playlistLsmSerialNum, bool _dueToARetrimOfTheClip, bool _sendCheckPlaylistModification, out uint _Ticket)
        {
            // Forwards with the delete flag false and asset id -1, so callers without those values
            // still send the full nine-slot V3 frame.
            return checkForTheBestByClipID(_MachineID, _ApplicationID, _assetItemID, _playlistLsmSerialNum, _dueToARetrimOfTheClip, _sendCheckPlaylistModification, false, -1, out _Ticket);
        }

        /// <summary>
        /// Sends one asset item id with the serial number, three flags and an asset id under
        /// command V3. It returns OK and the ticket, Encode's code with ticket 0, or NOT_OK with
        /// ticket 0 on an exception.
        /// </summary>
        public ReturnCode checkForTheBestByClipID(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _assetItemID, uint _playlistLsmSerialNum, bool _dueToARetrimOfTheClip, bool _sendCheckPlaylistModification, bool _dueToDeleteClip, int _assetID, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            Object[] rParam = null;
            byte[] aFrame = null;

            try
            {
                MakeFrame_CMD_CHECK_FOR_BEST_BY_CLIP_ID_V1(out rParam, _assetItemID, _playlistLsmSerialNum, _dueToARetrimOfTheClip, _sendCheckPlaylistModification, _dueToDeleteClip, _assetID);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(false, rParam);
                ret = encodeResult;

                if (ret == ReturnCode.OK)
                {
                    aFrame = encodeResult.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                              _MachineID,
                                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                              aFrame));

                    _Ticket = (UInt32)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        void MakeFrame_CMD_CHECK_FOR_BEST_BY_CLIP_ID_V1(out object[] _rParam,
                                                        Int32 _assetItemID,
                                                        UInt32 _playlistLsmSerialNum,
                                                        bool _dueToARetrimOfTheClip,
                                                        bool _sendCheckPlaylistModification,
                                                        bool _dueToDeleteClip,
                                                        int _assetID)
        {
            int _Pos = 0;
            // Builds nine slots: the header at 0 to 2 and six arguments at 3 to 8. The last two,
            // the delete flag at 7 and the asset id at 8, are the ones the short overload fills
            // with false and -1.
            _rParam = new Object[9];
            _rParam[Ipdp_Header_Magic_Pos + _Pos] = (Byte)80;
            _rParam[Ipdp_Header_Id_Pos + _Pos] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Ipdp_Header_Command_Pos + _Pos] = (Byte)Command.CMD_CHECK_FOR_BEST_V3;
            _rParam[Ipdp_Header_Command_Arg1_Pos + _Pos] = _assetItemID;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 1 + _Pos] = _playlistLsmSerialNum;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 2 + _Pos] = _dueToARetrimOfTheClip;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 3 + _Pos] = _sendCheckPlaylistModification;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 4 + _Pos] = _dueToDeleteClip;
            _rParam[Ipdp_Header_Command_Arg1_Pos + 5 + _Pos] = _assetID;
        }

        /// <summary>
        /// The smallest request: only a storage number under command V4, with the same queueing,
        /// ticket and error rules as the others.
        /// </summary>
        public ReturnCode checkForTheBestByStorage(uint _MachineID, LogicSocketStaticType _ApplicationID, Int32 _Storage, out uint _Ticket)
        {
            ReturnCode ret = ReturnCode.OK;
            Object[] rParam = null;
            byte[] aFrame = null;

            try
            {
                MakeFrame_CMD_CHECK_FOR_BEST_BY_STORAGE_V1(out rParam, _Storage);
                ReturnCodeGeneric<byte[]> encodeResult = Encode(false, rParam);
                ret = encodeResult;

                if (ret == ReturnCode.OK)
                {
                    aFrame = encodeResult.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                                                                                              _MachineID,
                                                                                                              IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                                              aFrame));

                    _Ticket = (UInt32)rParam[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return ret;
                }
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        void MakeFrame_CMD_CHECK_FOR_BEST_BY_STORAGE_V1(out object[] _rParam,
                                                        Int32 _Storage)
        {
            int _Pos = 0;
            // Builds four slots: the three header values, then the storage number at slot 3.
            _rParam = new Object[4];
            _rParam[Ipdp_Header_Magic_Pos + _Pos] = (Byte)80;
            _rParam[Ipdp_Header_Id_Pos + _Pos] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[Ipdp_Header_Command_Pos + _Pos] = (Byte)Command.CMD_CHECK_FOR_BEST_V4;
            _rParam[Ipdp_Header_Command_Arg1_Pos + _Pos] = _Storage;
        }
        #endregion
    }
}
