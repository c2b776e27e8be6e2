/*
 * Builds outbound command frames and queues them for a remote machine: create, delete, flush and
 * mute timelines, plus insert-into-timeline commands in air-edit and plain forms. Each full
 * overload sets binary coding style on its argument object and calls a private MakeFrame_ helper
 * to lay the fields out in an object array. It then passes that array to the inherited Encode and,
 * on success, hands the bytes to the parent's queue in an outbound buffer tagged with the machine
 * and converted socket type. Every frame starts with byte 71, a ticket from the parent and a
 * command byte. A supplied time stamp sets bit 7 of the command byte and takes the next slot,
 * pushing every later field one slot down; the short overloads forward a null stamp.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal partial class IpClientTimeLineCommand : IpdpEncoder, ILogicIpClientTimeLineCommand
    {
        /// <summary>
        /// Holds the flag that every MakeFrame_ helper in this file ORs into the command byte when
        /// a time stamp is present.
        /// </summary>
        private static class DANetFlag
        {
            // Bit 7 of the command byte: a time stamp follows.
            internal const byte DANETFLAGS_TIMESTAMP = 0x80;
        }


        #region CMD_CREATE_TIMELINE_AIREDIT

        /// <summary>
        /// Fills _rParam for command 96. Slot 0 is 71, slot 1 the ticket and slot 2 the command;
        /// then come an optional stamp, the FIFO flag as a byte, the serial number, the instance,
        /// the timeline argument and the user ID. The array holds 8 entries without a stamp and 9
        /// with one.
        /// </summary>
        private void MakeFrame_CMD_CREATE_TIMELINE_AIREDIT(out object[] _rParam,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo, 
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineArg _Timeline,
            int _userID)
        {
            // Offset added to every slot after the command byte. It stays 0 without a stamp and
            // becomes 1 once the stamp takes slot 3, so the fields keep the same relative order in
            // both layouts.
            int i = 0;

            #region Creation de la trame si la version est 1
            // The length must match the slots written below exactly: 8 without a stamp (indices 0
            // to 7) and 9 with one (indices 0 to 8, because i becomes 1). A shorter array would
            // throw IndexOutOfRangeException, and a longer one would leave a trailing null entry.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            //CommandCode
            _rParam[i] = (byte)71;

            //Ticket
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

            //Command
            _rParam[i + 2] = (byte)96;

            // With a stamp, 96 | 0x80 = 224, so the command byte itself records that slot 3 holds
            // a stamp.
            if (_TimeStamp != null)
            {
                // ORing two bytes yields an int in C#, so Convert.ToByte turns it back into a
                // byte; the value never exceeds 255. Slot 2 must already hold a boxed byte for the
                // (byte) unboxing cast to succeed.
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i+2] | (byte)DANetFlag.DANETFLAGS_TIMESTAMP);
                // The stamp object is stored as given, between the command byte and the FIFO flag,
                // and is left for Encode to serialise.
                _rParam[i + 3] = _TimeStamp;
                // From here on every field lands one slot later. For example, the FIFO flag moves
                // from index 3 to 4 and the user ID from 7 to 8.
                i++;
            }

            // The flag is stored as a byte 1 or 0 rather than as a bool, so Encode sees a boxed
            // byte in this slot.
            if (_AddInFifo)
                _rParam[i + 3] = (byte)1;
            else
                _rParam[i + 3] = (byte)0;

            //LsmSerialNum
            _rParam[i + 4] = _LsmSerialNum;

            //Instance
            _rParam[i + 5] = _Instance;

            //Timeline
            _rParam[i + 6] = _Timeline;

            //userID

            _rParam[i + 7] = _userID;
            #endregion
        }

        #endregion

        #region CMD_DELETE_TIMELINE_AIREDIT

        /// <summary>
        /// Overload without a stamp: it forwards null, so the frame takes the 9-entry layout and
        /// the command byte stays 108.
        /// </summary>
        public ReturnCode DeleteTimelineAirEdit(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineArg _Timeline,
            int _TimelineID,
            int _userID,
            out uint _Ticket)
        {
            return DeleteTimelineAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _TimelineID, _userID, out _Ticket);
        }

        /// <summary>
        /// Sends command 108, the only frame here that carries an extra integer timeline ID after
        /// the timeline argument. It returns OK with the framed ticket, the encoder's own status
        /// with ticket 0 when encoding fails, or NOT_OK with ticket 0 on any exception.
        /// </summary>
        public ReturnCode DeleteTimelineAirEdit(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineArg _Timeline,
            int _TimelineID,
            int _userID,
            out uint _Ticket)
        {
            #region pré-initialisation
            // Overwritten by the encoder's result before it is first tested.
            ReturnCode _e_ReturnCode = ReturnCode.OK;
            object[] _l_Param = null;
            byte[] _l_BufferIn;
            #endregion
            // Covers framing, encoding and queueing together. A null timeline argument, which
            // throws on the CodageStyle assignment, or a failure while enqueueing comes back as
            // NOT_OK with ticket 0 instead of an exception.
            try
            {
                #region Creation de la trame
                // Sets binary style on the caller's own object before it is framed, and the change
                // remains on that object after the call.
                _Timeline.CodageStyle = DACodageStyle.CODEC_BINARY_STYLE;
                // The helper calls GetNextTicket before Encode runs, so the parent is asked for a
                // ticket even when encoding then fails.
                MakeFrame_CMD_DELETE_TIMELINE_AIREDIT(out _l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline,_TimelineID, _userID);
                // Encode receives false and the whole parameter array; its result carries a status
                // and, on success, the encoded bytes.
                ReturnCodeGeneric<Byte[]> _l_ReturnCodeGeneric = this.Encode(false, _l_Param);
                // Relies on ReturnCodeGeneric<byte[]> converting implicitly to ReturnCode so that
                // the status can be compared below.
                _e_ReturnCode = _l_ReturnCodeGeneric;
                if (_e_ReturnCode == ReturnCode.OK)
                {
                    _l_BufferIn = _l_ReturnCodeGeneric.ReturnValue;
                    // Hands the bytes to the parent's queue in a buffer tagged "LogicIpdp", with
                    // the target machine ID and the socket type converted by
                    // IpdpEncoder.ConvertSocketStaticType.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                        _MachineID,
                        IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                        _l_BufferIn));

                    // Slot 1 holds the ticket boxed by MakeFrame_, and it is unboxed here, so the
                    // caller receives the same ticket that was written into the queued frame.
                    _Ticket = (uint)_l_Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // When encoding fails, nothing is queued: the ticket is reported as 0 and the
                    // encoder's status is passed through unchanged.
                    _Ticket = 0;
                    return _e_ReturnCode;
                }


                #endregion
            }
            catch (Exception)
            {
                // Any exception, including one caused by a null argument from the caller, becomes
                // NOT_OK; the exception object itself is discarded.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Same layout as the create frame plus the timeline ID, so the array holds 9 entries
        /// without a stamp and 10 with one.
        /// </summary>
        private void MakeFrame_CMD_DELETE_TIMELINE_AIREDIT(out object[] _rParam,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo, 
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineArg _Timeline,
            int _TimelineID,
            int _userID)
        {
            int i = 0;

            #region Creation de la trame si la version est 1
            // One entry longer than the create and flush frames because of the timeline ID in slot
            // i + 7.
            if (_TimeStamp != null)
                _rParam = new object[10];
            else
                _rParam = new object[9];

            //CommandCode
            _rParam[i] = (byte)71;

            //Ticket
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

            //Command
            _rParam[i + 2] = (byte)108;
            // With a stamp the command byte becomes 108 | 0x80 = 236.
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | (byte)DANetFlag.DANETFLAGS_TIMESTAMP);
                _rParam[i + 3] = _TimeStamp;
                // Shifts the FIFO flag to index 4 and the user ID to index 9, the last slot of the
                // 10-entry array.
                i++;
            }

            if (_AddInFifo)
                _rParam[i + 3] = (byte)1;
            else
                _rParam[i + 3] = (byte)0;

            //LsmSerialNum
            _rParam[i + 4] = _LsmSerialNum;

            //Instance
            _rParam[i + 5] = _Instance;

            //Timeline
            _rParam[i + 6] = _Timeline;

            // The timeline ID sits after the timeline argument and before the user ID, which
            // therefore moves to slot i + 8.
            _rParam[i + 7] = _TimelineID;

            //userID

            _rParam[i + 8] = _userID;
            #endregion
        }

        #endregion

        #region CMD_FLUSH_TIMELINE_AIREDIT

        /// <summary>
        /// Overload without a stamp: it forwards null, giving the 8-entry layout and command byte
        /// 107.
        /// </summary>
        public ReturnCode FlushTimelineAirEdit(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineArg _Timeline,
            int _userID,
            out uint _Ticket)
        {
            return FlushTimelineAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID, out _Ticket);
        }

        /// <summary>
        /// Sends command 107 for the given timeline. The flow matches DeleteTimelineAirEdit, except
        /// that no timeline ID is framed.
        /// </summary>
        public ReturnCode FlushTimelineAirEdit(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineArg _Timeline,
               int _userID,
            out uint _Ticket)
        {
            #region pré-initialisation
            ReturnCode _e_ReturnCode = ReturnCode.OK;
            object[] _l_Param = null;
            byte[] _l_BufferIn;
            #endregion
            // As above, every failure inside this block, including one while enqueueing, becomes
            // NOT_OK with ticket 0.
            try
            {
                #region Creation de la trame
                // Sets binary style on the caller's timeline object before framing; the change is
                // not undone afterwards.
                _Timeline.CodageStyle = DACodageStyle.CODEC_BINARY_STYLE;
                // Calls GetNextTicket inside the helper, before Encode is tried.
                MakeFrame_CMD_FLUSH_TIMELINE_AIREDIT(out _l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID);
                ReturnCodeGeneric<Byte[]> _l_ReturnCodeGeneric = this.Encode(false, _l_Param);
                _e_ReturnCode = _l_ReturnCodeGeneric;
                // Only an OK status leads to queueing; any other status is returned as is.
                if (_e_ReturnCode == ReturnCode.OK)
                {
                    _l_BufferIn = _l_ReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                        _MachineID,
                        IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                        _l_BufferIn));

                    // The returned ticket is the one framed in slot 1.
                    _Ticket = (uint)_l_Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // Nothing was queued, so no ticket is reported.
                    _Ticket = 0;
                    return _e_ReturnCode;
                }


                #endregion
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Frame for command 107, with the same shape as the command 96 frame: 8 entries, or 9 with
        /// a stamp.
        /// </summary>
        private void MakeFrame_CMD_FLUSH_TIMELINE_AIREDIT(out object[] _rParam,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo, 
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineArg _Timeline,
            int _userID)
        {
            int i = 0;

            #region Creation de la trame si la version est 1
            // Sized so that index i + 7 is the last slot in either layout.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            //CommandCode
            _rParam[i] = (byte)71;

            //Ticket
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

            //Command
            _rParam[i + 2] = (byte)107;

            // With a stamp the command byte becomes 107 | 0x80 = 235.
            if (_TimeStamp != null)
            {
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | (byte)DANetFlag.DANETFLAGS_TIMESTAMP);
                _rParam[i + 3] = _TimeStamp;
                // Without a stamp the user ID sits at index 7; with one it sits at index 8.
                i++;
            }

            if (_AddInFifo)
                _rParam[i + 3] = (byte)1;
            else
                _rParam[i + 3] = (byte)0;

            //LsmSerialNum
            _rParam[i + 4] = _LsmSerialNum;

            //Instance
            _rParam[i + 5] = _Instance;

            //Timeline
            _rParam[i + 6] = _Timeline;

            //userID

            _rParam[i + 7] = _userID;
            #endregion
        }

        #endregion

        #region CMD_INSERT_ELEM_OVERWRITE_V1

        /// <summary>
        /// Overload without a stamp for command 98: it forwards null.
        /// </summary>
        public ReturnCode InsertElemOverwriteAirEdit(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertAirEditArg _TimelineInsert,
            int _userID,
            out uint _Ticket)
        {
            return InsertElemOverwriteAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID, out _Ticket);
        }

        /// <summary>
        /// Air-edit overwrite insert: frames an IDATimelineInsertAirEditArg under command 98, then
        /// encodes and queues it the same way as the timeline commands above.
        /// </summary>
        public ReturnCode InsertElemOverwriteAirEdit(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertAirEditArg _TimelineInsert,
            int _userID,
            out uint _Ticket)
        {
            #region pré-initialisation
            ReturnCode _e_ReturnCode = ReturnCode.OK;
            object[] _l_Param = null;
            byte[] _l_BufferIn;
            #endregion
            try
            {
                #region Creation de la trame
                // Here the insert argument, not a timeline, is switched to binary style, and it is
                // the object placed in the frame.
                _TimelineInsert.CodageStyle = DACodageStyle.CODEC_BINARY_STYLE;
                MakeFrame_CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1(out _l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID);
                ReturnCodeGeneric<Byte[]> _l_ReturnCodeGeneric = this.Encode(false, _l_Param);
                _e_ReturnCode = _l_ReturnCodeGeneric;
                // A non-OK status from Encode is returned unchanged and nothing is queued.
                if (_e_ReturnCode == ReturnCode.OK)
                {
                    _l_BufferIn = _l_ReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                        _MachineID,
                        IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                        _l_BufferIn));

                    // The unboxed ticket from slot 1 is the value the caller can later look for.
                    _Ticket = (uint)_l_Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return _e_ReturnCode;
                }


                #endregion
            }
            catch (Exception)
            {
                // An exception also covers a null insert argument, which throws on the CodageStyle
                // assignment.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Command 98 frame; the insert argument takes the slot that the timeline occupies in the
        /// create frame.
        /// </summary>
        private void MakeFrame_CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1(out object[] _rParam,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo, 
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertAirEditArg _TimelineInsert,
            int _userID)
        {
            int i = 0;

            #region Creation de la trame si la version est 1
            // 8 entries without a stamp, 9 with one.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            //CommandCode
            _rParam[i] = (byte)71;

            //Ticket
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();


            //Command
            _rParam[i + 2] = (byte)98;

            if (_TimeStamp != null)
            {
                // With a stamp the command byte becomes 98 | 0x80 = 226.
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | (byte)DANetFlag.DANETFLAGS_TIMESTAMP);
                _rParam[i + 3] = _TimeStamp;
                // The FIFO flag, serial number, instance, insert argument and user ID each move
                // one slot down.
                i++;
            }

            if (_AddInFifo)
                _rParam[i + 3] = (byte)1;
            else
                _rParam[i + 3] = (byte)0;

            //LsmSerialNum
            _rParam[i + 4] = _LsmSerialNum;

            //Instance
            _rParam[i + 5] = _Instance;

            //TimelineInsert
            _rParam[i + 6] = _TimelineInsert;

            //userID

            _rParam[i + 7] = _userID;
            #endregion
        }

        #endregion

        #region CMD_INSERT_ELEM_INSERT_V1

        /// <summary>
        /// Overload without a stamp for command 99: it forwards null.
        /// </summary>
        public ReturnCode InsertElemInsertAirEdit(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertAirEditArg _TimelineInsert,
            
            
            int _userID,
            out uint _Ticket)
        {
            return InsertElemInsertAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID, out _Ticket);
        }

        /// <summary>
        /// Air-edit insert: takes the same argument type as the overwrite variant, and its frame
        /// differs only in using command 99 instead of 98.
        /// </summary>
        public ReturnCode InsertElemInsertAirEdit(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertAirEditArg _TimelineInsert,

            int _userID,
            out uint _Ticket)
        {
            #region pré-initialisation
            ReturnCode _e_ReturnCode = ReturnCode.OK;
            object[] _l_Param = null;
            byte[] _l_BufferIn;
            #endregion
            try
            {
                #region Creation de la trame
                // Binary style is set on the caller's insert argument and stays set after the
                // call.
                _TimelineInsert.CodageStyle = DACodageStyle.CODEC_BINARY_STYLE;
                MakeFrame_CMD_INSERT_ELEM_INSERT_AIREDIT_V1(out _l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID);
                ReturnCodeGeneric<Byte[]> _l_ReturnCodeGeneric = this.Encode(false, _l_Param);
                _e_ReturnCode = _l_ReturnCodeGeneric;
                // Only an OK status leads to queueing; any other status is returned with ticket 0.
                if (_e_ReturnCode == ReturnCode.OK)
                {
                    _l_BufferIn = _l_ReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                        _MachineID,
                        IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                        _l_BufferIn));

                    _Ticket = (uint)_l_Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return _e_ReturnCode;
                }


                #endregion
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Command 99 frame: 8 entries, or 9 with a stamp.
        /// </summary>
        private void MakeFrame_CMD_INSERT_ELEM_INSERT_AIREDIT_V1(out object[] _rParam,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo, 
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertAirEditArg _TimelineInsert,
            int _userID)
        {
            int i = 0;

            #region Creation de la trame si la version est 1
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            //CommandCode
            _rParam[i] = (byte)71;

            //Ticket
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

            //Command
            _rParam[i + 2] = (byte)99;
            if (_TimeStamp != null)
            {
                // With a stamp the command byte becomes 99 | 0x80 = 227.
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | (byte)DANetFlag.DANETFLAGS_TIMESTAMP);
                _rParam[i + 3] = _TimeStamp;
                i++;
            }

            // The flag lands at index 3 without a stamp or 4 with one.
            if (_AddInFifo)
                _rParam[i + 3] = (byte)1;
            else
                _rParam[i + 3] = (byte)0;

            //LsmSerialNum
            _rParam[i + 4] = _LsmSerialNum;

            //Instance
            _rParam[i + 5] = _Instance;

            //TimelineInsert
            _rParam[i + 6] = _TimelineInsert;

            //userID

            _rParam[i + 7] = _userID;

            #endregion
        }

        #endregion

        #region CMD_MUTE_AIREDIT

        /// <summary>
        /// Overload without a stamp: it forwards null, so the command byte stays 110.
        /// </summary>
        public ReturnCode MuteAirEdit(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertAirEditArg _TimelineInsert,
            int _userID,
            out uint _Ticket)
        {
            return MuteAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID, out _Ticket);
        }

        /// <summary>
        /// Mute takes the same air-edit insert argument and frame shape as the insert commands,
        /// under command 110.
        /// </summary>
        public ReturnCode MuteAirEdit(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertAirEditArg _TimelineInsert,

            int _userID,
            out uint _Ticket)
        {
            #region pré-initialisation
            ReturnCode _e_ReturnCode = ReturnCode.OK;
            object[] _l_Param = null;
            byte[] _l_BufferIn;
            #endregion
            try
            {
                #region Creation de la trame
                // Binary style is set on the insert argument before it is framed.
                _TimelineInsert.CodageStyle = DACodageStyle.CODEC_BINARY_STYLE;
                MakeFrame_CMD_MUTE_AIREDIT(out _l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID);
                ReturnCodeGeneric<Byte[]> _l_ReturnCodeGeneric = this.Encode(false, _l_Param);
                _e_ReturnCode = _l_ReturnCodeGeneric;
                if (_e_ReturnCode == ReturnCode.OK)
                {
                    _l_BufferIn = _l_ReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                        _MachineID,
                        IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                        _l_BufferIn));

                    // The unboxed ticket matches the value in slot 1 of the queued frame.
                    _Ticket = (uint)_l_Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return _e_ReturnCode;
                }


                #endregion
            }
            catch (Exception)
            {
                // Any exception returns NOT_OK with ticket 0.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Command 110 frame: 8 entries, or 9 with a stamp.
        /// </summary>
        private void MakeFrame_CMD_MUTE_AIREDIT(out object[] _rParam,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo, 
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertAirEditArg _TimelineInsert,
            int _userID)
        {
            int i = 0;

            #region Creation de la trame si la version est 1
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            //CommandCode
            _rParam[i] = (byte)71;

            //Ticket
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

            //Command
            _rParam[i + 2] = (byte)110;

            if (_TimeStamp != null)
            {
                // With a stamp the command byte becomes 110 | 0x80 = 238.
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | (byte)DANetFlag.DANETFLAGS_TIMESTAMP);
                _rParam[i + 3] = _TimeStamp;
                // After the shift the user ID ends at index 8, the last slot of the 9-entry array.
                i++;
            }

            if (_AddInFifo)
                _rParam[i + 3] = (byte)1;
            else
                _rParam[i + 3] = (byte)0;

            //LsmSerialNum
            _rParam[i + 4] = _LsmSerialNum;

            //Instance
            _rParam[i + 5] = _Instance;

            //TimelineInsert
            _rParam[i + 6] = _TimelineInsert;

            //userID

            _rParam[i + 7] = _userID;

            #endregion
        }

        #endregion

        #region CMD_INSERT_ELEM_OVERWRITE_V1

        /// <summary>
        /// Plain overwrite insert that takes IDATimelineInsertArg instead of the air-edit argument;
        /// it forwards a null stamp.
        /// </summary>
        public ReturnCode InsertElemOverwrite(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertArg _TimelineInsert,
            int _userID,
            out uint _Ticket)
        {
            return InsertElemOverwrite(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID, out _Ticket);
        }

        /// <summary>
        /// Same flow as InsertElemOverwriteAirEdit, but framed under command 6 with the plain
        /// insert argument.
        /// </summary>
        public ReturnCode InsertElemOverwrite(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertArg _TimelineInsert,
            int _userID,
            out uint _Ticket)
        {
            #region pré-initialisation
            ReturnCode _e_ReturnCode = ReturnCode.OK;
            object[] _l_Param = null;
            byte[] _l_BufferIn;
            #endregion
            try
            {
                #region Creation de la trame
                // Binary style is set on the plain insert argument, which stays changed after the
                // call.
                _TimelineInsert.CodageStyle = DACodageStyle.CODEC_BINARY_STYLE;
                MakeFrame_CMD_INSERT_ELEM_OVERWRITE_V1(out _l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID);
                ReturnCodeGeneric<Byte[]> _l_ReturnCodeGeneric = this.Encode(false, _l_Param);
                _e_ReturnCode = _l_ReturnCodeGeneric;
                if (_e_ReturnCode == ReturnCode.OK)
                {
                    _l_BufferIn = _l_ReturnCodeGeneric.ReturnValue;
                    // Queues the encoded bytes for the given machine and converted socket type.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                        _MachineID,
                        IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                        _l_BufferIn));

                    _Ticket = (uint)_l_Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // The encode status is passed through and no ticket is reported.
                    _Ticket = 0;
                    return _e_ReturnCode;
                }


                #endregion
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Command 6 frame with the plain insert argument: 8 entries, or 9 with a stamp.
        /// </summary>
        private void MakeFrame_CMD_INSERT_ELEM_OVERWRITE_V1(out object[] _rParam,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo, 
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertArg _TimelineInsert,
            int _userID)
        {
            int i = 0;

            #region Creation de la trame si la version est 1
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            //CommandCode
            _rParam[i] = (byte)71;

            //Ticket
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

            //Command
            _rParam[i + 2] = (byte)6;

            if (_TimeStamp != null)
            {
                // With a stamp the command byte becomes 6 | 0x80 = 134. Every command value in
                // this file is below 128, so the OR never overlaps an existing bit.
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | (byte)DANetFlag.DANETFLAGS_TIMESTAMP);
                _rParam[i + 3] = _TimeStamp;
                i++;
            }

            // The flag is written as byte 1 or 0 at index 3 or 4.
            if (_AddInFifo)
                _rParam[i + 3] = (byte)1;
            else
                _rParam[i + 3] = (byte)0;

            //LsmSerialNum
            _rParam[i + 4] = _LsmSerialNum;

            //Instance
            _rParam[i + 5] = _Instance;

            //TimelineInsert
            _rParam[i + 6] = _TimelineInsert;

            //userID

            _rParam[i + 7] = _userID;
            #endregion
        }

        #endregion

        #region CMD_INSERT_ELEM_INSERT_V1

        /// <summary>
        /// Plain insert under command 13; forwards a null stamp.
        /// </summary>
        public ReturnCode InsertElemInsert(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertArg _TimelineInsert,

            int _userID,
            out uint _Ticket)
        {
            return InsertElemInsert(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID, out _Ticket);
        }

        /// <summary>
        /// Same flow as InsertElemOverwrite, with command 13 instead of 6.
        /// </summary>
        public ReturnCode InsertElemInsert(uint _MachineID,
            LogicSocketStaticType _ApplicationID,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo,
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertArg _TimelineInsert,

            int _userID,
            out uint _Ticket)
        {
            #region pré-initialisation
            ReturnCode _e_ReturnCode = ReturnCode.OK;
            object[] _l_Param = null;
            byte[] _l_BufferIn;
            #endregion
            try
            {
                #region Creation de la trame
                // Binary style is set on the caller's insert argument.
                _TimelineInsert.CodageStyle = DACodageStyle.CODEC_BINARY_STYLE;
                MakeFrame_CMD_INSERT_ELEM_INSERT_V1(out _l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, _userID);
                ReturnCodeGeneric<Byte[]> _l_ReturnCodeGeneric = this.Encode(false, _l_Param);
                _e_ReturnCode = _l_ReturnCodeGeneric;
                if (_e_ReturnCode == ReturnCode.OK)
                {
                    _l_BufferIn = _l_ReturnCodeGeneric.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                        _MachineID,
                        IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                        _l_BufferIn));

                    // The ticket returned is the one boxed in slot 1.
                    _Ticket = (uint)_l_Param[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return _e_ReturnCode;
                }


                #endregion
            }
            catch (Exception)
            {
                // Any exception gives NOT_OK and ticket 0.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Command 13 frame: 8 entries, or 9 with a stamp.
        /// </summary>
        private void MakeFrame_CMD_INSERT_ELEM_INSERT_V1(out object[] _rParam,
            ILogicTimeStamp _TimeStamp,
            bool _AddInFifo, 
            IDALsmSerialNum _LsmSerialNum,
            byte _Instance,
            IDATimelineInsertArg _TimelineInsert,
            int _userID)
        {
            int i = 0;

            #region Creation de la trame si la version est 1
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            //CommandCode
            _rParam[i] = (byte)71;

            //Ticket
            _rParam[i + 1] = m_LogicIpdp_Parent.GetNextTicket();

            //Command
            _rParam[i + 2] = (byte)13;

            if (_TimeStamp != null)
            {
                // With a stamp the command byte becomes 13 | 0x80 = 141.
                _rParam[i + 2] = Convert.ToByte((byte)_rParam[i + 2] | (byte)DANetFlag.DANETFLAGS_TIMESTAMP);
                _rParam[i + 3] = _TimeStamp;
                i++;
            }

            if (_AddInFifo)
                _rParam[i + 3] = (byte)1;
            else
                _rParam[i + 3] = (byte)0;

            //LsmSerialNum
            _rParam[i + 4] = _LsmSerialNum;

            //Instance
            _rParam[i + 5] = _Instance;

            //TimelineInsert
            _rParam[i + 6] = _TimelineInsert;

            //userID

            _rParam[i + 7] = _userID; 
            #endregion
        }

        #endregion
        #region CMD_DELETE_ELEM

        /// <summary>
        /// Plain element delete: forwards to the ten-argument DeleteElem with a null stamp and
        /// false as the last argument.
        /// </summary>
        public ReturnCode DeleteElem(uint _MachineID,
                                     LogicSocketStaticType _ApplicationID,
                                     bool _AddInFifo, 
                                     IDALsmSerialNum _LsmSerialNum,
                                     byte _Instance,
                                     IDATimelineDeleteArg _TimelineDelete,
                                     int _userID,
                                     out uint _Ticket)
        {
            return DeleteElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineDelete, _userID, out _Ticket, false);
        }

        /// <summary>
        /// Air-edit element delete: forwards in the same way, but passes true as the last argument,
        /// so both variants share one implementation.
        /// </summary>
        public ReturnCode DeleteElemAirEdit(uint _MachineID,
                                     LogicSocketStaticType _ApplicationID,
                                     bool _AddInFifo, 
                                     IDALsmSerialNum _LsmSerialNum,
                                     byte _Instance,
                                     IDATimelineDeleteArg _TimelineDelete,
                                     int _userID,
                                     out uint _Ticket)
        {
            return DeleteElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineDelete, _userID, out _Ticket, true);
        }
        
        

        #endregion

    }
}
