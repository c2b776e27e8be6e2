/*
 * Builds and queues timeline edit commands (delete, cut, extend in, extend out, roll, move, slip,
 * slide) for a remote machine. Each full public method follows the same steps. It sets the
 * argument object's CodageStyle to CODAGE_V2, has a private MakeFrame helper fill an object array,
 * turns that array into bytes with Encode(false, ...), and hands the bytes to
 * m_LogicIpdp_Parent.EnqueueData with the target machine and socket type. The parent object is the
 * shared state: it supplies the ticket numbers and owns the outgoing queue. The frames differ only
 * in their command byte and argument object, and an optional timestamp shifts every later slot by
 * one.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal partial class IpClientTimeLineCommand : IpdpEncoder, ILogicIpClientTimeLineCommand
    {


        /// <summary>
        /// Sends a delete request and returns as soon as the bytes are queued, not when the remote
        /// side acts on them. On success _Ticket holds the number placed in the frame, so a later
        /// reply can be matched to this request. On any failure _Ticket is 0. _airEdit only changes
        /// the command byte chosen in MakeFrame_CMD_DELETE_ELEM_V1.
        /// </summary>
        public ReturnCode DeleteElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineDeleteArg _TimelineDelete, int _userID, out uint _Ticket, bool _airEdit)
        {
            ReturnCode l_Returned = ReturnCode.OK;
            // Kept in a local because the ticket is read back from slot 1 of this array after
            // encoding.
            object[] l_ParametersTab = null;
            byte[] l_Buffer = null;

            try
            {
                // Changes the caller's object in place before it goes into the frame, so the
                // object holds this style when Encode runs. A null _TimelineDelete throws here,
                // and the catch below turns that into NOT_OK with ticket 0.
                _TimelineDelete.CodageStyle = DACodageStyle.CODAGE_V2; // set by default

                // A ticket number is drawn from the parent while the frame is built, so it is used
                // up even if encoding later fails.
                MakeFrame_CMD_DELETE_ELEM_V1(out l_ParametersTab, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineDelete, _userID, _airEdit);
                
                // The false argument is passed the same way by every command in this file.
                ReturnCodeGeneric<byte[]> l_ReturnedBuffer = Encode(false, l_ParametersTab);
                
                // Keeps only the status part of the generic result, so it can be compared with
                // ReturnCode.OK.
                l_Returned = l_ReturnedBuffer;
                if (l_Returned != ReturnCode.OK)
                {
                    // The out parameter must be assigned on every path, and 0 marks that nothing
                    // was queued.
                    _Ticket = 0;
                    return l_Returned;
                }
                l_Buffer = l_ReturnedBuffer.ReturnValue;

                // The buffer is addressed by machine ID and by the application socket type, which
                // is first mapped through ConvertSocketStaticType. Nothing is queued if any
                // earlier step failed.
                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                _MachineID, ConvertSocketStaticType(_ApplicationID), l_Buffer));

                // The ticket is unboxed from slot 1, where the frame builder stored
                // GetNextTicket's result. It is the same value that was encoded into the queued
                // bytes.
                _Ticket = (uint)l_ParametersTab[1];

                return ReturnCode.OK;
            }
            catch (System.Exception)
            {
                // Any exception, whether from the argument, framing, encoding or queueing, becomes
                // NOT_OK with ticket 0 instead of reaching the caller.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Fills the parameter array in the order Encode consumes it. Without a timestamp the slots
        /// are 0 = 71, 1 = ticket, 2 = command byte, 3 = fifo byte, 4 = serial, 5 = instance, 6 =
        /// argument, 7 = user ID. With a timestamp, the timestamp takes slot 3 and the rest move up
        /// one, ending with the user ID in slot 8.
        /// </summary>
        private void MakeFrame_CMD_DELETE_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineDeleteArg _TimelineDelete, int _userID, bool _airEdit)
        {
            // Offset added to every slot after the command byte. It becomes 1 only when a
            // timestamp is inserted.
            int l_ParamCount = 0;

            // The array length must match the slots written below: 9 with a timestamp and 8
            // without. Any other size would leave a null slot or throw IndexOutOfRangeException.
            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            // Slot 0 is 71 in every frame built in this file. Only the command byte in slot 2
            // tells the commands apart.
            _rParam[l_ParamCount] = (byte)71;
            // Each frame gets a fresh ticket from the parent, which is later returned to the
            // caller.
            _rParam[l_ParamCount + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Delete uses 14 for a normal edit and 100 for an air edit.
            if (_airEdit == false) _rParam[l_ParamCount + 2] = (byte)14;
            else _rParam[l_ParamCount + 2] = (byte)100;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                // Setting bit 128 marks that a timestamp follows. For example, 14 | 128 = 142 and
                // 100 | 128 = 228. The slot is unboxed back to byte first because it holds a boxed
                // byte.
                _rParam[l_ParamCount + 2] = Convert.ToByte((byte)_rParam[l_ParamCount + 2] | 128);
                _rParam[l_ParamCount + 3] = _TimeStamp;
                // From here on, every later slot index is one higher. For example, the fifo byte
                // moves from slot 3 to slot 4.
                l_ParamCount++;
            }

            // The flag is stored as the byte 1 or 0, not as a bool, in the same way in every frame
            // here.
            if (_AddInFifo)
            {
                _rParam[l_ParamCount + 3] = (byte)1;
            }
            else
            {
                _rParam[l_ParamCount + 3] = (byte)0;
            }

            // These four slots are always the last ones, at 4 to 7 without a timestamp and 5 to 8
            // with one.
            _rParam[l_ParamCount + 4] = _LsmSerialNum;
            _rParam[l_ParamCount + 5] = _Instance;
            _rParam[l_ParamCount + 6] = _TimelineDelete;
            _rParam[l_ParamCount + 7] = _userID;
        }

        /// <summary>
        /// Sends a cut with no timestamp and the normal command byte by forwarding null and false
        /// to the full overload.
        /// </summary>
        public ReturnCode CutElem(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineCutArg _TimelineCut, int _userID, out uint _Ticket)
        {
            return CutElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineCut, _userID, out _Ticket, false);
        }

        /// <summary>
        /// Same as CutElem, but passes true so the frame gets the air-edit command byte.
        /// </summary>
        public ReturnCode CutElemAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineCutArg _TimelineCut, int _userID, out uint _Ticket)
        {
            return CutElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineCut, _userID, out _Ticket, true);
        }

        /// <summary>
        /// Follows the same steps as DeleteElem, with an IDATimelineCutArg. On success it returns
        /// the queued frame's ticket, and on any failure ticket 0 with NOT_OK or Encode's own
        /// non-OK status.
        /// </summary>
        public ReturnCode CutElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineCutArg _TimelineCut, int _userID, out uint _Ticket, bool _airEdit)
        {
            ReturnCode l_Returned = ReturnCode.OK;
            object[] l_ParametersTab = null;
            byte[] l_Buffer = null;

            try
            {
                // A null _TimelineCut throws here and comes back as NOT_OK with ticket 0.
                _TimelineCut.CodageStyle = DACodageStyle.CODAGE_V2; // set by default

                // The ticket is drawn inside this call, before encoding is tried.
                MakeFrame_CMD_CUT_ELEM_V1(out l_ParametersTab, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineCut, _userID, _airEdit);
                
                ReturnCodeGeneric<byte[]> l_ReturnedBuffer = Encode(false, l_ParametersTab);
                
                l_Returned = l_ReturnedBuffer;
                // Encode's non-OK status is returned unchanged, so callers can see why it failed.
                if (l_Returned != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_Returned;
                }
                l_Buffer = l_ReturnedBuffer.ReturnValue;
                
                // Bytes are only queued after a successful encode.
                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", 
                    _MachineID, ConvertSocketStaticType(_ApplicationID), l_Buffer));

                // Slot 1 holds the ticket whether or not a timestamp was added, because the
                // timestamp is inserted at slot 3.
                _Ticket = (uint)l_ParametersTab[1];

                return ReturnCode.OK;
            }
            catch (Exception)
            {
                // Catches every exception, including one thrown while queueing.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Uses the same slot layout as the delete frame, but the argument in the argument slot is
        /// the cut object.
        /// </summary>
        private void MakeFrame_CMD_CUT_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineCutArg _TimelineCut, int _userID, bool _airEdit)
        {
            int l_ParamCount = 0;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            _rParam[l_ParamCount] = (byte)71;
            _rParam[l_ParamCount + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Cut uses 15 for a normal edit and 101 for an air edit.
            if (_airEdit == false) _rParam[l_ParamCount + 2] = (byte)15;
            else _rParam[l_ParamCount + 2] = (byte)101;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                // With a timestamp, 15 becomes 143 and 101 becomes 229.
                _rParam[l_ParamCount + 2] = Convert.ToByte((byte)_rParam[l_ParamCount + 2] | 128);
                _rParam[l_ParamCount + 3] = _TimeStamp;
                // Moves the fifo, serial, instance, argument and user ID slots up by one.
                l_ParamCount++;
            }

            if (_AddInFifo)
            {
                _rParam[l_ParamCount + 3] = (byte)1;
            }
            else
            {
                _rParam[l_ParamCount + 3] = (byte)0;
            }

            // With a timestamp these writes land on slots 5 to 8 of the 9-slot array.
            _rParam[l_ParamCount + 4] = _LsmSerialNum;
            _rParam[l_ParamCount + 5] = _Instance;
            _rParam[l_ParamCount + 6] = _TimelineCut;
            _rParam[l_ParamCount + 7] = _userID;
        }

        /// <summary>
        /// Sends an extend-in with no timestamp and the normal command byte.
        /// </summary>
        public ReturnCode ExtendElemIn(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket)
        {
            return ExtendElemIn(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID, out _Ticket, false);
        }

        /// <summary>
        /// Sends an extend-in with no timestamp, selecting the air-edit command byte.
        /// </summary>
        public ReturnCode ExtendElemInAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket)
        {
            return ExtendElemIn(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID, out _Ticket, true);
        }

        /// <summary>
        /// Builds, encodes and queues an extend-in frame. Its argument type, IDATimelineExtendArg,
        /// is also used by ExtendElemOut and Roll. The ticket out parameter is 0 whenever the
        /// result is not OK.
        /// </summary>
        public ReturnCode ExtendElemIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket, bool _airEdit)
        {
            ReturnCode l_Returned = ReturnCode.OK;
            object[] l_ParametersTab = null;
            byte[] l_Buffer = null;

            try
            {
                // A null _TimelineExtend throws here and is reported as NOT_OK.
                _TimelineExtend.CodageStyle = DACodageStyle.CODAGE_V2; // set by default

                // Draws the ticket and fills the array. Nothing has been queued yet.
                MakeFrame_CMD_EXTEND_ELEM_IN_V1(out l_ParametersTab, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID, _airEdit);

                ReturnCodeGeneric<byte[]> l_ReturnedBuffer = Encode(false, l_ParametersTab);

                l_Returned = l_ReturnedBuffer;
                // On failure, nothing is queued.
                if (l_Returned != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_Returned;
                }
                l_Buffer = l_ReturnedBuffer.ReturnValue;

                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                    _MachineID, ConvertSocketStaticType(_ApplicationID), l_Buffer));

                // Reads back the ticket number that the frame builder drew.
                _Ticket = (uint)l_ParametersTab[1];

                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Builds the extend-in parameter array with the same slot layout as the other frames.
        /// </summary>
        private void MakeFrame_CMD_EXTEND_ELEM_IN_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, bool _airEdit)
        {
            int l_ParamCount = 0;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            _rParam[l_ParamCount] = (byte)71;
            _rParam[l_ParamCount + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Extend-in uses 26 for a normal edit and 102 for an air edit.
            if (_airEdit == false) _rParam[l_ParamCount + 2] = (byte)26;
            else _rParam[l_ParamCount + 2] = (byte)102;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                // With a timestamp, 26 becomes 154 and 102 becomes 230.
                _rParam[l_ParamCount + 2] = Convert.ToByte((byte)_rParam[l_ParamCount + 2] | 128);
                _rParam[l_ParamCount + 3] = _TimeStamp;
                l_ParamCount++;
            }

            if (_AddInFifo)
            {
                _rParam[l_ParamCount + 3] = (byte)1;
            }
            else
            {
                _rParam[l_ParamCount + 3] = (byte)0;
            }

            // The trailing slots come after the fifo byte, wherever the timestamp left it.
            _rParam[l_ParamCount + 4] = _LsmSerialNum;
            _rParam[l_ParamCount + 5] = _Instance;
            _rParam[l_ParamCount + 6] = _TimelineExtend;
            _rParam[l_ParamCount + 7] = _userID;
        }

        /// <summary>
        /// Sends an extend-out with no timestamp and the normal command byte.
        /// </summary>
        public ReturnCode ExtendElemOut(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket)
        {
            return ExtendElemOut(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID, out _Ticket, false);
        }

        /// <summary>
        /// Sends an extend-out with no timestamp and the air-edit command byte.
        /// </summary>
        public ReturnCode ExtendElemOutAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket)
        {
            return ExtendElemOut(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID, out _Ticket, true);
        }

        /// <summary>
        /// Uses the same argument type as ExtendElemIn, so only the command byte chosen in
        /// MakeFrame_CMD_EXTEND_ELEM_OUT_V1 tells the two apart.
        /// </summary>
        public ReturnCode ExtendElemOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket, bool _airEdit)
        {
            ReturnCode l_Returned = ReturnCode.OK;
            object[] l_ParametersTab = null;
            byte[] l_Buffer = null;

            try
            {
                // The caller's extend object keeps CODAGE_V2 after this call, even if the call
                // fails later.
                _TimelineExtend.CodageStyle = DACodageStyle.CODAGE_V2; // set by default

                MakeFrame_CMD_EXTEND_ELEM_OUT_V1(out l_ParametersTab, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID, _airEdit);

                ReturnCodeGeneric<byte[]> l_ReturnedBuffer = Encode(false, l_ParametersTab);
                
                l_Returned = l_ReturnedBuffer;
                // The status conversion makes any non-OK Encode result end the call early, before
                // anything is queued.
                if (l_Returned != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_Returned;
                }
                l_Buffer = l_ReturnedBuffer.ReturnValue;
                
                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                    _MachineID, ConvertSocketStaticType(_ApplicationID), l_Buffer));

                // The same ticket is both encoded in the frame and returned here.
                _Ticket = (uint)l_ParametersTab[1];

                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Builds the extend-out parameter array.
        /// </summary>
        private void MakeFrame_CMD_EXTEND_ELEM_OUT_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, bool _airEdit)
        {
            int l_ParamCount = 0;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            _rParam[l_ParamCount] = (byte)71;
            _rParam[l_ParamCount + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Extend-out uses 27 for a normal edit and 103 for an air edit.
            if (_airEdit == false) _rParam[l_ParamCount + 2] = (byte)27;
            else _rParam[l_ParamCount + 2] = (byte)103;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                // With a timestamp, 27 becomes 155 and 103 becomes 231.
                _rParam[l_ParamCount + 2] = Convert.ToByte((byte)_rParam[l_ParamCount + 2] | 128);
                _rParam[l_ParamCount + 3] = _TimeStamp;
                l_ParamCount++;
            }

            if (_AddInFifo)
            {
                _rParam[l_ParamCount + 3] = (byte)1;
            }
            else
            {
                _rParam[l_ParamCount + 3] = (byte)0;
            }

            _rParam[l_ParamCount + 4] = _LsmSerialNum;
            _rParam[l_ParamCount + 5] = _Instance;
            _rParam[l_ParamCount + 6] = _TimelineExtend;
            _rParam[l_ParamCount + 7] = _userID;
        }

        /// <summary>
        /// Sends a roll with no timestamp. Roll has no air-edit option, so this overload only adds
        /// the null timestamp.
        /// </summary>
        public ReturnCode Roll(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket)
        {
            return Roll(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID, out _Ticket);
        }

        /// <summary>
        /// Has no _airEdit parameter, unlike the delete, cut and extend commands. Its frame always
        /// carries the same base command byte. It takes an IDATimelineExtendArg as its argument.
        /// </summary>
        public ReturnCode Roll(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket)
        {
            ReturnCode l_Returned = ReturnCode.OK;
            object[] l_ParametersTab = null;
            byte[] l_Buffer = null;

            try
            {
                // A null argument throws here and is reported as NOT_OK with ticket 0.
                _TimelineExtend.CodageStyle = DACodageStyle.CODAGE_V2; // set by default

                MakeFrame_CMD_ROLL_V1(out l_ParametersTab, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend, _userID);

                ReturnCodeGeneric<byte[]> l_ReturnedBuffer = Encode(false, l_ParametersTab);
                
                l_Returned = l_ReturnedBuffer;
                if (l_Returned != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_Returned;
                }
                l_Buffer = l_ReturnedBuffer.ReturnValue;
                
                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                    _MachineID, ConvertSocketStaticType(_ApplicationID), l_Buffer));

                // The ticket is returned only after the frame has been queued.
                _Ticket = (uint)l_ParametersTab[1];

                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Builds the roll parameter array with no air-edit branch.
        /// </summary>
        private void MakeFrame_CMD_ROLL_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineExtendArg _TimelineExtend, int _userID)
        {
            int l_ParamCount = 0;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            _rParam[l_ParamCount] = (byte)71;
            _rParam[l_ParamCount + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Roll always uses 31, which becomes 159 when a timestamp is present.
            _rParam[l_ParamCount + 2] = (byte)31;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                _rParam[l_ParamCount + 2] = Convert.ToByte((byte)_rParam[l_ParamCount + 2] | 128);
                _rParam[l_ParamCount + 3] = _TimeStamp;
                // Shifts the remaining slots for the 9-slot layout.
                l_ParamCount++;
            }

            if (_AddInFifo)
            {
                _rParam[l_ParamCount + 3] = (byte)1;
            }
            else
            {
                _rParam[l_ParamCount + 3] = (byte)0;
            }

            _rParam[l_ParamCount + 4] = _LsmSerialNum;
            _rParam[l_ParamCount + 5] = _Instance;
            _rParam[l_ParamCount + 6] = _TimelineExtend;
            _rParam[l_ParamCount + 7] = _userID;
        }

        /// <summary>
        /// Sends a move with no timestamp. Move has no air-edit variant.
        /// </summary>
        public ReturnCode MoveElem(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineMoveArg _TimelineMoveArg, int _userID, out uint _Ticket)
        {
            return MoveElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineMoveArg, _userID, out _Ticket);
        }

        /// <summary>
        /// Follows the same steps as the other commands, using an IDATimelineMoveArg and no
        /// air-edit choice.
        /// </summary>
        public ReturnCode MoveElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineMoveArg _TimelineMoveArg, int _userID, out uint _Ticket)
        {
            ReturnCode l_Returned = ReturnCode.OK;
            object[] l_ParametersTab = null;
            byte[] l_Buffer = null;

            try
            {
                // The move argument's style is set before framing, like every other argument here.
                _TimelineMoveArg.CodageStyle = DACodageStyle.CODAGE_V2; // set by default

                MakeFrame_CMD_MOVE_ELEM_V1(out l_ParametersTab, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineMoveArg, _userID);

                ReturnCodeGeneric<byte[]> l_ReturnedBuffer = Encode(false, l_ParametersTab);
                
                l_Returned = l_ReturnedBuffer;
                if (l_Returned != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_Returned;
                }
                l_Buffer = l_ReturnedBuffer.ReturnValue;
                
                // Queued only after encoding has succeeded.
                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                    _MachineID, ConvertSocketStaticType(_ApplicationID), l_Buffer));

                _Ticket = (uint)l_ParametersTab[1];

                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Builds the move parameter array.
        /// </summary>
        private void MakeFrame_CMD_MOVE_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineMoveArg _TimelineMoveArg, int _userID)
        {
            int l_ParamCount = 0;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            _rParam[l_ParamCount] = (byte)71;
            _rParam[l_ParamCount + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Move always uses 28, which becomes 156 when a timestamp is present.
            _rParam[l_ParamCount + 2] = (byte)28;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                _rParam[l_ParamCount + 2] = Convert.ToByte((byte)_rParam[l_ParamCount + 2] | 128);
                _rParam[l_ParamCount + 3] = _TimeStamp;
                l_ParamCount++;
            }

            if (_AddInFifo)
            {
                _rParam[l_ParamCount + 3] = (byte)1;
            }
            else
            {
                _rParam[l_ParamCount + 3] = (byte)0;
            }

            // The move argument sits in the argument slot, at 6 or 7 depending on the timestamp.
            _rParam[l_ParamCount + 4] = _LsmSerialNum;
            _rParam[l_ParamCount + 5] = _Instance;
            _rParam[l_ParamCount + 6] = _TimelineMoveArg;
            _rParam[l_ParamCount + 7] = _userID;
        }

        /// <summary>
        /// Sends a slip with no timestamp by forwarding null to the full overload.
        /// </summary>
        public ReturnCode Slip(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineSlipArg _TimelineSlip, int _userID, out uint _Ticket)
        {
            return Slip(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlip, _userID, out _Ticket);
        }

        /// <summary>
        /// Follows the same steps as the other commands, using an IDATimelineSlipArg, with no
        /// air-edit choice.
        /// </summary>
        public ReturnCode Slip(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineSlipArg _TimelineSlip, int _userID, out uint _Ticket)
        {
            ReturnCode l_Returned = ReturnCode.OK;
            object[] l_ParametersTab = null;
            byte[] l_Buffer = null;

            try
            {
                // A null _TimelineSlip throws here and is reported as NOT_OK.
                _TimelineSlip.CodageStyle = DACodageStyle.CODAGE_V2; // set by default

                MakeFrame_CMD_SLIP_V1(out l_ParametersTab, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlip, _userID);

                ReturnCodeGeneric<byte[]> l_ReturnedBuffer = Encode(false, l_ParametersTab);
                
                l_Returned = l_ReturnedBuffer;
                if (l_Returned != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_Returned;
                }
                l_Buffer = l_ReturnedBuffer.ReturnValue;
                
                m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp",
                    _MachineID, ConvertSocketStaticType(_ApplicationID), l_Buffer));

                // On success the ticket is the number drawn in MakeFrame_CMD_SLIP_V1.
                _Ticket = (uint)l_ParametersTab[1];

                return ReturnCode.OK;
            }
            catch (Exception)
            {
                // Ticket 0 is also returned for exceptions thrown after the bytes were queued.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }

        }

        /// <summary>
        /// Builds the slip parameter array.
        /// </summary>
        private void MakeFrame_CMD_SLIP_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineSlipArg _TimelineSlip, int _userID)
        {
            int l_ParamCount = 0;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            _rParam[l_ParamCount] = (byte)71;
            _rParam[l_ParamCount + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Slip always uses 29, which becomes 157 when a timestamp is present.
            _rParam[l_ParamCount + 2] = (byte)29;

            if (_TimeStamp != null)		// add optional element timeStamp in command.
            {
                _rParam[l_ParamCount + 2] = Convert.ToByte((byte)_rParam[l_ParamCount + 2] | 128);
                _rParam[l_ParamCount + 3] = _TimeStamp;
                l_ParamCount++;
            }

            if (_AddInFifo)
            {
                _rParam[l_ParamCount + 3] = (byte)1;
            }
            else
            {
                _rParam[l_ParamCount + 3] = (byte)0;
            }

            // The user ID is the last slot, at index 7 or 8.
            _rParam[l_ParamCount + 4] = _LsmSerialNum;
            _rParam[l_ParamCount + 5] = _Instance;
            _rParam[l_ParamCount + 6] = _TimelineSlip;
            _rParam[l_ParamCount + 7] = _userID;
        }

        /// <summary>
        /// Sends a slide with no timestamp by forwarding null to the Slide overload that takes an
        /// ILogicTimeStamp. The ticket and return code come from that call unchanged.
        /// </summary>
        public ReturnCode Slide(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, Byte _Instance, IDATimelineSlideArg _TimelineSlide, int _userID, out uint _Ticket)
        {
            return Slide(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlide, _userID, out _Ticket);
        }
    }
}
