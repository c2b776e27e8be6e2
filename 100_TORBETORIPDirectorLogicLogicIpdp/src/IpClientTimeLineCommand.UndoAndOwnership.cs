/*
 * Builds, encodes and queues outgoing command frames for copy-timeline-stop, undo, redo,
 * save-undo, clear-undo, playlist-to-timeline conversion, ownership, end-of-multiple-command and
 * air-edit timeline creation. Each command has a short overload that forwards a null timestamp to
 * a full overload. The full overload calls a private builder to get a positional object array,
 * passes it to the inherited Encode, and hands the resulting bytes to the parent's EnqueueData,
 * addressed by machine ID and converted socket type. Every builder draws its ticket from the
 * parent, so that counter is state shared by all commands. The caller gets that ticket back
 * through _Ticket, and every failure path sets _Ticket to 0.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal partial class IpClientTimeLineCommand : IpdpEncoder, ILogicIpClientTimeLineCommand
    {

        # region CMD Copy Timeline 
        /// <summary>
        /// Sends the copy-timeline-stop command, and the other full overloads below follow the same
        /// steps. A null _TimeStamp is allowed and only makes the frame one slot shorter. The
        /// method returns OK with the frame's ticket when encoding succeeds. It returns the
        /// encoder's own status with ticket 0 when encoding reports a failure, and NOT_OK with
        /// ticket 0 when any step throws.
        /// </summary>
        public ReturnCode CopyTimelineStop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, int _userID, out uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lFrame = null;
            byte[] lData = null;

            try
            {
                // The copy info is switched to binary coding on the caller's own object before the
                // frame is built and encoded. A null _TimelineInfoCopy throws here, so the method
                // ends in the catch and returns NOT_OK.
                _TimelineInfoCopy.CodageStyle = DACodageStyle.BINARY;
                
                // The builder draws a new ticket from the parent before encoding. If encoding then
                // fails, that ticket is used up but never reported to the caller.
                MakeFrame_CMD_COPY_TL_STOP_V1(out lFrame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, _userID);

                // rcGen carries both a status and the encoded bytes. The next line relies on its
                // implicit conversion to ReturnCode to read the status alone.
                ReturnCodeGeneric<byte[]> rcGen = Encode(false, lFrame);
                lRetCode = rcGen;

                // ReturnValue is read only after an OK status, so a failed encode never reaches
                // the queue.
                if (lRetCode == ReturnCode.OK)
                {
                    lData = rcGen.ReturnValue;
                    
                    // The bytes are handed to the parent's queue rather than sent here. The buffer
                    // is tagged "LogicIpdp" and addressed by _MachineID and the socket type
                    // converted from the logic enum.
                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                 _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), lData));

                    // Slot 1 always holds the ticket, because a timestamp shifts only slots after
                    // index 2. The cast unboxes the value the builder stored.
                    _Ticket = (uint)lFrame[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // An encoder status other than OK is passed back to the caller unchanged, with
                    // no ticket.
                    _Ticket = 0 ;
                }

                return lRetCode;
            }
            catch (Exception)
            {
                // Any exception from setting the coding style, building, encoding, the factory or
                // the queue is folded into NOT_OK. The exception itself is not kept or logged.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Fills the positional parameter list that Encode turns into bytes. Without a timestamp it
        /// has 8 slots: message type, ticket, command byte 0x36, FIFO flag, LSM serial, instance,
        /// copy info and user ID. With a timestamp it has 9 slots: the command byte becomes 0x36 |
        /// 0x80 = 0xB6, the timestamp takes slot 3, and every later field moves one slot right.
        /// </summary>
        private void MakeFrame_CMD_COPY_TL_STOP_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
            IDATimelineInfoCopy _TimelineInfoCopy, int _userID)
        {
            // offset stays 0, or becomes 1 once slot 3 holds the timestamp. Every index after slot
            // 2 adds it, so one set of writes serves both layouts.
            int offset = 0;
            // The array length must match the slots written. Without the extra slot the last write
            // would go out of range, and with an extra slot but no timestamp the last slot would
            // stay null.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else 
                _rParam = new object[8];

            _rParam[0 + offset] = (byte)0x47;  // message type
            // Each build takes a ticket from the parent, the counter shared by every command in
            // this class.
            _rParam[1 + offset] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2 + offset] = (byte)(0x36);
            // The command byte is first written plain and then changed in place only when a
            // timestamp is present.
            if (_TimeStamp != null)
            {
                // The high bit is set only when a timestamp follows in slot 3. Convert.ToByte
                // narrows the int produced by the OR, and the result always fits in 0..255.
                _rParam[2 + offset] = Convert.ToByte(((byte)_rParam[2+offset]) | 0x80);
                _rParam[3 + offset] = _TimeStamp;
                offset++;
            }
            // The FIFO choice goes into the frame as byte 1 or 0, not as a bool.
            if (_AddInFifo)
                _rParam[3 + offset] = (byte)1;
            else
                _rParam[3 + offset] = (byte)0;
            // The serial number and instance are stored as given, and no check for null happens
            // here.
            _rParam[4 + offset] = _LsmSerialNum;
            _rParam[5 + offset] = _Instance;
            _rParam[6 + offset] = _TimelineInfoCopy;
            _rParam[7 + offset] = _userID;
        }
        # endregion

        # region CMD UNDO
        /// <summary>
        /// Short form of Undo without a timestamp. It forwards null, so the builder produces the
        /// 7-slot frame.
        /// </summary>
        public ReturnCode Undo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket)
        {
            return Undo(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _userID, out _Ticket);
        }
        /// <summary>
        /// Follows the same encode-and-queue path as CopyTimelineStop. No argument has its coding
        /// style set before building.
        /// </summary>
        public ReturnCode Undo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lFrame = null;
            byte[] lData = null;

            try
            {
                MakeFrame_CMD_UNDO_V1(out lFrame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _userID);

                ReturnCodeGeneric<byte[]> rcGen = Encode(false, lFrame);
                lRetCode = rcGen;

                if (lRetCode == ReturnCode.OK)
                {
                    lData = rcGen.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                 _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), lData));

                    // The ticket is read from slot 1 of the frame the builder returned.
                    _Ticket = (uint)lFrame[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }

                return lRetCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the undo frame. Without a timestamp it has 7 slots: message type, ticket, 0x3B,
        /// FIFO flag, LSM serial, instance and user ID. With a timestamp it has 8 slots, the
        /// command byte becomes 0x3B | 0x80 = 0xBB, and the timestamp sits in slot 3.
        /// </summary>
        private void MakeFrame_CMD_UNDO_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID)        
        {
            int offset = 0;
            // Without a timestamp the sizes are 7 and 8, one less than copy-stop, because there is
            // no data object slot.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[0 + offset] = (byte)0x47;  // message type
            _rParam[1 + offset] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2 + offset] = (byte)(0x3B);
            if (_TimeStamp != null)
            {
                // The literal 128 here is the same high bit that the copy-stop builder writes as
                // 0x80.
                _rParam[2 + offset] = Convert.ToByte(((byte)_rParam[2 + offset]) | 128);
                _rParam[3 + offset] = _TimeStamp;
                offset++;
            }
            if (_AddInFifo)
                _rParam[3 + offset] = (byte)1;
            else
                _rParam[3 + offset] = (byte)0;
            _rParam[4 + offset] = _LsmSerialNum;
            _rParam[5 + offset] = _Instance;
            _rParam[6 + offset] = _userID;
        }
        // CMD Redo 
        public ReturnCode Redo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket)
        {
            // Forwards null as the timestamp to the full Redo overload.
            return Redo(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _userID, out _Ticket);
        }
        /// <summary>
        /// Redo differs from Undo only in the command byte its builder writes. The status and
        /// ticket rules are the same.
        /// </summary>
        public ReturnCode Redo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lFrame = null;
            byte[] lData = null;

            try
            {
                MakeFrame_CMD_REDO_V1(out lFrame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _userID);

                ReturnCodeGeneric<byte[]> rcGen = Encode(false, lFrame);
                lRetCode = rcGen;

                if (lRetCode == ReturnCode.OK)
                {
                    lData = rcGen.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                 _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), lData));

                    _Ticket = (uint)lFrame[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }

                return lRetCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The redo frame has the Undo layout with command byte 0x3D, which becomes 0xBD when a
        /// timestamp is inserted at slot 3.
        /// </summary>
        private void MakeFrame_CMD_REDO_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID)
        {
            int offset = 0;
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[0 + offset] = (byte)0x47;  // message type
            _rParam[1 + offset] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2 + offset] = (byte)(0x3D);
            if (_TimeStamp != null)
            {
                _rParam[2 + offset] = Convert.ToByte(((byte)_rParam[2 + offset]) | 128);
                _rParam[3 + offset] = _TimeStamp;
                offset++;
            }
            if (_AddInFifo)
                _rParam[3 + offset] = (byte)1;
            else
                _rParam[3 + offset] = (byte)0;
            _rParam[4 + offset] = _LsmSerialNum;
            _rParam[5 + offset] = _Instance;
            _rParam[6 + offset] = _userID;
        }
        # endregion

        # region CMD SAVE UNDO
        // CMD Save Undo 
        public ReturnCode SaveUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _TimeLineNum, int _userID, out uint _Ticket)
        {
            // Forwards null as the timestamp, with the timeline number unchanged.
            return SaveUndo(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimeLineNum, _userID, out _Ticket);
        }
        /// <summary>
        /// Save-undo adds a timeline number to the frame. Its status and ticket rules match the
        /// other commands.
        /// </summary>
        public ReturnCode SaveUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _TimeLineNum, int _userID, out uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lFrame = null;
            byte[] lData = null;

            try
            {
                MakeFrame_CMD_SAVEUNDO_V1(out lFrame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimeLineNum, _userID);

                ReturnCodeGeneric<byte[]> rcGen = Encode(false, lFrame);
                lRetCode = rcGen;

                if (lRetCode == ReturnCode.OK)
                {
                    lData = rcGen.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                 _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), lData));

                    _Ticket = (uint)lFrame[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }

                return lRetCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Without a timestamp the frame has 8 slots: message type, ticket, 0x3C, FIFO flag, LSM
        /// serial, instance, timeline number and user ID. With a timestamp it has 9 slots and the
        /// command byte 0xBC.
        /// </summary>
        private void MakeFrame_CMD_SAVEUNDO_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, ushort _TimeLineNum, int _userID)
        {
            int offset = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            _rParam[0 + offset] = (byte)0x47;  // message type
            _rParam[1 + offset] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2 + offset] = (byte)(0x3C);
            if (_TimeStamp != null)
            {
                _rParam[2 + offset] = Convert.ToByte(((byte)_rParam[2 + offset]) | 128);
                _rParam[3 + offset] = _TimeStamp;
                offset++;
            }
            if (_AddInFifo)
                _rParam[3 + offset] = (byte)1;
            else
                _rParam[3 + offset] = (byte)0;
            _rParam[4 + offset] = _LsmSerialNum;
            _rParam[5 + offset] = _Instance;
            // The timeline number stays boxed as a ushort, so Encode receives that type rather
            // than an int.
            _rParam[6 + offset] = _TimeLineNum;
            _rParam[7 + offset] = _userID;
        }
        # endregion

        # region CMD CLEAR UNDO
        // CMD CLear Undo 
        public ReturnCode ClearUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket)
        {
            // Forwards null as the timestamp to the full ClearUndo overload.
            return ClearUndo(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _userID, out _Ticket);
        }
        /// <summary>
        /// Same path as Undo, with only the builder's command byte differing.
        /// </summary>
        public ReturnCode ClearUndo(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lFrame = null;
            byte[] lData = null;

            try
            {
                MakeFrame_CMD_CLEARUNDO_V1(out lFrame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _userID);

                ReturnCodeGeneric<byte[]> rcGen = Encode(false, lFrame);
                lRetCode = rcGen;

                if (lRetCode == ReturnCode.OK)
                {
                    lData = rcGen.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                 _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), lData));

                    _Ticket = (uint)lFrame[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }

                return lRetCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Clear-undo uses the 7- or 8-slot layout of Undo with command byte 0x3F, which becomes
        /// 0xBF with a timestamp.
        /// </summary>
        private void MakeFrame_CMD_CLEARUNDO_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID)
        {
            int offset = 0;
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[0 + offset] = (byte)0x47;  // message type
            _rParam[1 + offset] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2 + offset] = (byte)(0x3F);
            if (_TimeStamp != null)
            {
                _rParam[2 + offset] = Convert.ToByte(((byte)_rParam[2 + offset]) | 128);
                _rParam[3 + offset] = _TimeStamp;
                offset++;
            }
            if (_AddInFifo)
                _rParam[3 + offset] = (byte)1;
            else
                _rParam[3 + offset] = (byte)0;
            _rParam[4 + offset] = _LsmSerialNum;
            _rParam[5 + offset] = _Instance;
            _rParam[6 + offset] = _userID;
        }
        # endregion

        # region CMD CONVERT PLAYLIST INTO TIMELINE
        /// <summary>
        /// Short form that forwards null as the timestamp and passes every other argument through
        /// unchanged.
        /// </summary>
        public ReturnCode ConvertPlaylistIntoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                           IDATimelineConvertPlaylistArg _TimelineConvertPlaylistArg, int _userID, int[] _binIds, string _timelineName, string _varID, out uint _Ticket)
        {
            return ConvertPlaylistIntoTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConvertPlaylistArg, _userID, _binIds, _timelineName, _varID, out _Ticket);
        }
        /// <summary>
        /// Converts a playlist into a timeline through the same path. Before building, the
        /// conversion argument is set to binary coding on the caller's object. A null argument
        /// throws at that point, and the method returns NOT_OK with ticket 0.
        /// </summary>
        public ReturnCode ConvertPlaylistIntoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
            IDATimelineConvertPlaylistArg _TimelineConvertPlaylistArg, int _userID, int[] _binIds, string _timelineName, string _varID, out uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lFrame = null;
            byte[] lData = null;

            try
            {
                _TimelineConvertPlaylistArg.CodageStyle = DACodageStyle.BINARY;
                
                MakeFrame_CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1(out lFrame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConvertPlaylistArg, _userID, _binIds, _timelineName, _varID);

                ReturnCodeGeneric<byte[]> rcGen = Encode(false, lFrame);
                lRetCode = rcGen;

                if (lRetCode == ReturnCode.OK)
                {
                    lData = rcGen.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                 _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), lData));

                    _Ticket = (uint)lFrame[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }

                return lRetCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the largest frame here: 11 slots, or 12 with a timestamp. After the message type,
        /// ticket and command byte 0x42 (0xC2 with a timestamp) come the FIFO flag, LSM serial,
        /// instance, conversion argument, user ID, _binIds, _timelineName and _varID.
        /// </summary>
        private void MakeFrame_CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
            IDATimelineConvertPlaylistArg _TimelineConvertPlaylistArg, int _userID, int[] _binIds, string _timelineName, string _varID)
        {
            int offset = 0;
            // Sizes the array as 11 slots, or 12 when a timestamp is present, for the fields
            // listed above.
            if (_TimeStamp != null)
                _rParam = new object[12];
            else
                _rParam = new object[11];

            _rParam[0 + offset] = (byte)0x47;  // message type
            _rParam[1 + offset] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2 + offset] = (byte)(0x42);
            if (_TimeStamp != null)
            {
                _rParam[2 + offset] = Convert.ToByte(((byte)_rParam[2 + offset]) | 128);
                _rParam[3 + offset] = _TimeStamp;
                offset++;
            }
            if (_AddInFifo)
                _rParam[3 + offset] = (byte)1;
            else
                _rParam[3 + offset] = (byte)0;
            _rParam[4 + offset] = _LsmSerialNum;
            _rParam[5 + offset] = _Instance;
            _rParam[6 + offset] = _TimelineConvertPlaylistArg;
            _rParam[7 + offset] = _userID;
            // The array and the two strings are stored as passed. Nothing here checks them for
            // null or empty values before Encode receives them.
            _rParam[8 + offset] = _binIds;
            _rParam[9 + offset] = _timelineName;
            _rParam[10 + offset] = _varID;
        }
        # endregion

        # region CMD SET OWNERSHIP
        /// <summary>
        /// Forwards null as the timestamp, keeping the owner value unchanged.
        /// </summary>
        public ReturnCode SetOwnership(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, uint _owner, int _userID, out uint _Ticket)
        {
            return SetOwnership(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _owner, _userID, out _Ticket);
        }
        public ReturnCode SetOwnership(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, uint _owner, int _userID, out uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lFrame = null;
            byte[] lData = null;

            try
            {
                // The owner is placed in the frame ahead of the user ID. The rest of the path
                // matches the other commands.
                MakeFrame_CMD_SET_OWNERSHIP_V1(out lFrame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _owner, _userID);

                ReturnCodeGeneric<byte[]> rcGen = Encode(false, lFrame);
                lRetCode = rcGen;

                if (lRetCode == ReturnCode.OK)
                {
                    lData = rcGen.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                 _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), lData));

                    _Ticket = (uint)lFrame[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }

                return lRetCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Without a timestamp the frame has 8 slots: message type, ticket, 0x41, FIFO flag, LSM
        /// serial, instance, owner and user ID. With a timestamp it has 9 slots and command byte
        /// 0x41 | 0x80 = 0xC1.
        /// </summary>
        private void MakeFrame_CMD_SET_OWNERSHIP_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, uint _owner, int _userID)
        {
            int offset = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            _rParam[0 + offset] = (byte)0x47;  // message type
            _rParam[1 + offset] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2 + offset] = (byte)(0x41);
            if (_TimeStamp != null)
            {
                _rParam[2 + offset] = Convert.ToByte(((byte)_rParam[2 + offset]) | 128);
                _rParam[3 + offset] = _TimeStamp;
                offset++;
            }
            if (_AddInFifo)
                _rParam[3 + offset] = (byte)1;
            else
                _rParam[3 + offset] = (byte)0;
            _rParam[4 + offset] = _LsmSerialNum;
            _rParam[5 + offset] = _Instance;
            // The owner stays boxed as a uint, while the user ID in the next slot is an int.
            _rParam[6 + offset] = _owner;
            _rParam[7 + offset] = _userID;
        }
        # endregion

        # region CMD End MULTIPLE_COMMAND
        /// <summary>
        /// Forwards null as the timestamp to the full EndMultipleCommand overload.
        /// </summary>
        public ReturnCode EndMultipleCommand(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket)
        {
            return EndMultipleCommand(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _userID, out _Ticket);
        }
        public ReturnCode EndMultipleCommand(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID, out uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lFrame = null;
            byte[] lData = null;

            try
            {
                // The builder is the only part that differs from Undo. Encoding, queueing and the
                // ticket rules are identical.
                MakeFrame_CMD_END_MULTIPLE_COMMAND(out lFrame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _userID);

                ReturnCodeGeneric<byte[]> rcGen = Encode(false, lFrame);
                lRetCode = rcGen;

                if (lRetCode == ReturnCode.OK)
                {
                    lData = rcGen.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                 _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), lData));

                    _Ticket = (uint)lFrame[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }

                return lRetCode;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Uses the same 7- or 8-slot layout as Undo. Its command byte is 0x47, the same value as
        /// the message type in slot 0, and it becomes 0xC7 when a timestamp is inserted.
        /// </summary>
        private void MakeFrame_CMD_END_MULTIPLE_COMMAND(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, int _userID)
        {
            int offset = 0;
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[0 + offset] = (byte)0x47;  // message type
            _rParam[1 + offset] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[2 + offset] = (byte)(0x47);
            if (_TimeStamp != null)
            {
                _rParam[2 + offset] = Convert.ToByte(((byte)_rParam[2 + offset]) | 128);
                _rParam[3 + offset] = _TimeStamp;
                offset++;
            }
            if (_AddInFifo)
                _rParam[3 + offset] = (byte)1;
            else
                _rParam[3 + offset] = (byte)0;
            _rParam[4 + offset] = _LsmSerialNum;
            _rParam[5 + offset] = _Instance;
            _rParam[6 + offset] = _userID;
        }
        # endregion

        # region CreateNewTimelineAirEdit
        /// <summary>
        /// Forwards null as the timestamp, with the timeline argument unchanged.
        /// </summary>
        public ReturnCode CreateNewTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
            IDATimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            return CreateNewTimelineAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID, out _Ticket);
        }
        /// <summary>
        /// Creates an air-edit timeline through the same encode-and-queue path. Only the frame
        /// builder and the cast used to set the coding style differ.
        /// </summary>
        public ReturnCode CreateNewTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
            IDATimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            ReturnCode lRetCode = ReturnCode.OK;
            object[] lFrame = null;
            byte[] lData = null;

            // Inside this try, _Timeline is cast to IDADataObjectBase<IDATimelineArgBase> to set
            // binary coding. If the object does not implement that interface, or is null, the cast
            // or assignment throws and the method returns NOT_OK with ticket 0.
            try
            {
                ((IDADataObjectBase<IDATimelineArgBase>)_Timeline).CodageStyle = DACodageStyle.BINARY;
                
                MakeFrame_CMD_CREATE_TIMELINE_AIREDIT(out lFrame, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID);

                ReturnCodeGeneric<byte[]> rcGen = Encode(false, lFrame);
                lRetCode = rcGen;

                if (lRetCode == ReturnCode.OK)
                {
                    lData = rcGen.ReturnValue;

                    this.m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                                 _MachineID, IpdpEncoder.ConvertSocketStaticType(_ApplicationID), lData));

                    // As in every command here, the ticket is read from slot 1 of the frame, so
                    // this builder must also place the ticket there as a boxed uint.
                    _Ticket = (uint)lFrame[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                }

                return lRetCode;
            }
            catch (Exception)
            {
                // Any failure, including a bad cast above, returns NOT_OK with no ticket.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        # endregion
    }
}
