using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal partial class MulticamTimeLineCommand : IpdpEncoder, ILogicMulticamTimeLineCommand
    {
        // Command codes of these frames (values as in the older CAVSP part 008).
        private static class IPDP_VAR_CMD_MULTICAM_TIMELINE_ID
        {
            internal const byte MULTICAM_TIMELINE_MOVE = 0x1C, MULTICAM_TIMELINE_SLIP = 0x1D, MULTICAM_TIMELINE_SLIDE = 0x1E,
                MULTICAM_TIMELINE_ROLL = 0x1F, MULTICAM_TIMELINE_EFFECT = 0x24, MULTICAM_TIMELINE_ACTION_REPLACE = 0x25,
                MULTICAM_TIMELINE_MUTE = 0x39, MULTICAM_TIMELINE_TRACK_SELECTED = 0x3A, MULTICAM_TIMELINE_EFFECT_AIREDIT = 0x69;
        }

        #region Member variables

        #endregion Member variables

        #region Public primitives

        /// <summary>
        /// Create and enqueue a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_TimeStamp">TimeStamp.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineExtend">Timeline extend command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode Roll(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                   bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, 
                                   IDATimelineExtendArg _TimelineExtend, out uint _Ticket)
        {

            // The same sequence runs in every command below: set the coding style, build the field
            // array, encode it, enqueue the bytes, and return the ticket from slot 1.
            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] fields = null;
            byte[] buffer = null;

            try
            {
                // The coding style is set on the caller's argument object before the frame is
                // built, so the encoder sees the VALUE style. A null argument throws here and ends
                // up as NOT_OK with ticket 0.
                _TimelineExtend.CodageStyle = DACodageStyle.VALUE;

                MakeFrame_CMD_ROLL_V1(out fields, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineExtend);

                // Encode to binary
                ReturnCodeGeneric<byte[]> l_RetCodeGen = Encode(false, fields);
                // The generic result converts to a plain ReturnCode, so an encoder failure is
                // passed back unchanged rather than mapped to NOT_OK.
                l_ReturnCode = l_RetCodeGen;
                if (l_ReturnCode != ReturnCode.OK)
                {
                    // The ticket was already drawn while building the frame, so a failed encode
                    // still consumes a ticket number and later tickets skip it. The caller gets 0
                    // instead.
                    _Ticket = 0;
                    return l_ReturnCode;
                }
                buffer = l_RetCodeGen.ReturnValue;

                // Always success when putting data to a queue
                m_LogicIpdp_Parent.EnqueueData(
                    InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                    "LogicIpdp",
                    _MachineID,
                    IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                    buffer));

                // The ticket is read back from slot 1, which the time stamp shift never moves.
                // Unboxing needs the stored value to be exactly a uint.
                _Ticket = (uint) fields[1];
                return ReturnCode.OK;
            }
            catch (Exception)
            {
                // Any exception, including a null argument or a failed unbox, is reported as
                // NOT_OK with ticket 0. A caller should treat ticket 0 as "nothing to wait for".
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Make multicam timeline extend command message.
        /// </summary>
        /// <param name="_rParam">Message parameters.</param>
        /// <param name="_TimeStamp">Time stamp.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineExtend">Timeline action extend object.</param>
        /// <returns>None.</returns>
        private void MakeFrame_CMD_ROLL_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
                                        IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineExtendArg _TimelineExtend)
        {
            // The index starts at 0 and grows by one only when a time stamp is present. Fields
            // after the id are addressed relative to it.
            Int32 l_FieldIdx = 0;
            // The array length must match the number of fields written: 7 fixed fields, plus 1
            // when a time stamp is inserted. A wrong size either throws IndexOutOfRangeException
            // or leaves a null slot for the encoder.
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            // Message start Id
            _rParam[l_FieldIdx] = (Byte)42;
            // Ticket
            _rParam[l_FieldIdx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Multicam Timeline Id
            _rParam[l_FieldIdx + 2] = (Byte)IPDP_VAR_CMD_MULTICAM_TIMELINE_ID.MULTICAM_TIMELINE_ROLL;
            // A time stamp is signalled by setting the top bit of the command id byte and
            // inserting the stamp right after it. For example, an id of 0x05 is sent as 0x85.
            // Command ids must therefore stay below 0x80, or the flag could not be told apart from
            // the id.
            if (_TimeStamp != null)
            {
                // TimeStamp
                _rParam[l_FieldIdx + 2] = Convert.ToByte((Byte)(_rParam[l_FieldIdx + 2]) | 0x80);
                _rParam[l_FieldIdx + 3] = _TimeStamp;
                // Shifting the index makes every later field land one slot further on. Without a
                // stamp the layout is 42, ticket, id, fifo, serial, instance, argument at indexes
                // 0 to 6. With a stamp the fifo byte moves to 4 and the argument to 7, which is
                // why the array has 8 slots instead of 7.
                l_FieldIdx++;
            }
            // The fifo option is sent as a single byte, 1 or 0. The explicit Byte cast keeps the
            // boxed element a byte rather than an int.
            if (_AddInFifo)
                _rParam[l_FieldIdx + 3] = (Byte)1;
            else
                _rParam[l_FieldIdx + 3] = (Byte)0;
            // Serial number, instance and argument follow in fixed order after the fifo byte.
            // Reordering them changes the wire layout.
            _rParam[l_FieldIdx + 4] = _LsmSerialNum;
            _rParam[l_FieldIdx + 5] = _Instance;
            _rParam[l_FieldIdx + 6] = _TimelineExtend;
        }

        /// <summary>
        /// Create and enqueue a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineMoveArg">Timeline move command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode MoveElem(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                                IDATimelineMoveArg _TimelineMoveArg, out uint _Ticket)
        {
            // The overload without a time stamp passes null, so the frame is built without the
            // stamp slot and without the 0x80 flag.
            return MoveElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineMoveArg, out _Ticket);
        }
        /// <summary>
        /// Create and enqueue a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_TimeStamp">TimeStamp.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineMoveArg">Timeline move command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode MoveElem(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, 
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, 
                                                IDATimelineMoveArg _TimelineMoveArg, out uint _Ticket)
        {

            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] fields = null;
            byte[] buffer = null;

            try
            {
                // The argument object is changed in place; a caller reusing it later sees the
                // VALUE style still set.
                _TimelineMoveArg.CodageStyle = DACodageStyle.VALUE;

                MakeFrame_CMD_MOVE_ELEM_V1(out fields, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineMoveArg);

                // Encode to binary
                ReturnCodeGeneric<byte[]> l_RetCodeGen = Encode(false, fields);
                l_ReturnCode = l_RetCodeGen;
                if (l_ReturnCode != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_ReturnCode;
                }
                buffer = l_RetCodeGen.ReturnValue;

                // Always success when putting data to a queue
                m_LogicIpdp_Parent.EnqueueData(
                    InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                    "LogicIpdp",
                    _MachineID,
                    IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                    buffer));

                // Slot 1 holds the ticket whether or not a time stamp was inserted.
                _Ticket = (uint)fields[1];
                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the move frame with the same layout as the roll frame; only the command id and
        /// the argument object in the last slot differ.
        /// </summary>
        private void MakeFrame_CMD_MOVE_ELEM_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
                                        IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineMoveArg _TimelineMoveArg)
        {
            Int32 l_FieldIdx = 0;
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            // Message start Id
            _rParam[l_FieldIdx] = (Byte)42;
            // Ticket
            _rParam[l_FieldIdx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Multicam Timeline Id
            _rParam[l_FieldIdx + 2] = (Byte)IPDP_VAR_CMD_MULTICAM_TIMELINE_ID.MULTICAM_TIMELINE_MOVE;
            // A time stamp sets the top bit of the move id and takes slot 3, pushing the fifo byte
            // to slot 4.
            if (_TimeStamp != null)
            {
                // TimeStamp
                _rParam[l_FieldIdx + 2] = Convert.ToByte((Byte)(_rParam[l_FieldIdx + 2]) | 0x80);
                _rParam[l_FieldIdx + 3] = _TimeStamp;
                l_FieldIdx++;
            }
            if (_AddInFifo)
                _rParam[l_FieldIdx + 3] = (Byte)1;
            else
                _rParam[l_FieldIdx + 3] = (Byte)0;
            _rParam[l_FieldIdx + 4] = _LsmSerialNum;
            _rParam[l_FieldIdx + 5] = _Instance;
            _rParam[l_FieldIdx + 6] = _TimelineMoveArg;
        }

        /// <summary>
        /// Create and enqueue a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineSlip">Timeline slip command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode Slip(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                                IDATimelineSlipArg _TimelineSlip, out uint _Ticket)
        {
            // Passing null selects the shorter 7-field frame.
            return Slip(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlip, out _Ticket);
        }
        /// <summary>
        /// Create and enqueue
        /// a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_TimeStamp">TimeStamp.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineSlip">Timeline slip command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode Slip(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                                IDATimelineSlipArg _TimelineSlip, out uint _Ticket)
        {

            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] fields = null;
            byte[] buffer = null;

            try
            {
                _TimelineSlip.CodageStyle = DACodageStyle.VALUE;

                MakeFrame_CMD_SLIP_V1(out fields, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlip);

                // Encode to binary
                ReturnCodeGeneric<byte[]> l_RetCodeGen = Encode(false, fields);
                l_ReturnCode = l_RetCodeGen;
                if (l_ReturnCode != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_ReturnCode;
                }
                buffer = l_RetCodeGen.ReturnValue;

                // Always success when putting data to a queue
                m_LogicIpdp_Parent.EnqueueData(
                    InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                    "LogicIpdp",
                    _MachineID,
                    IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                    buffer));

                _Ticket = (uint)fields[1];
                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the slip frame with the same 7- or 8-field layout as roll and move.
        /// </summary>
        private void MakeFrame_CMD_SLIP_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
                                        IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSlipArg _TimelineSlip)
        {
            Int32 l_FieldIdx = 0;
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            // Message start Id
            _rParam[l_FieldIdx] = (Byte)42;
            // Ticket
            _rParam[l_FieldIdx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Multicam Timeline Id
            _rParam[l_FieldIdx + 2] = (Byte)IPDP_VAR_CMD_MULTICAM_TIMELINE_ID.MULTICAM_TIMELINE_SLIP;
            // A stamped slip frame carries the id with 0x80 set and the stamp in slot 3.
            if (_TimeStamp != null)
            {
                // TimeStamp
                _rParam[l_FieldIdx + 2] = Convert.ToByte((Byte)(_rParam[l_FieldIdx + 2]) | 0x80);
                _rParam[l_FieldIdx + 3] = _TimeStamp;
                l_FieldIdx++;
            }
            if (_AddInFifo)
                _rParam[l_FieldIdx + 3] = (Byte)1;
            else
                _rParam[l_FieldIdx + 3] = (Byte)0;
            _rParam[l_FieldIdx + 4] = _LsmSerialNum;
            _rParam[l_FieldIdx + 5] = _Instance;
            _rParam[l_FieldIdx + 6] = _TimelineSlip;
        }

        /// <summary>
        /// Create and enqueue a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineSlide">Timeline slide command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode Slide(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                                IDATimelineSlideArg _TimelineSlide, out uint _Ticket)
        {
            // Passing null selects the shorter 7-field frame.
            return Slide(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlide, out _Ticket);
        }
        /// <summary>
        /// Create and enqueue
        /// a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_TimeStamp">TimeStamp.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineSlide">Timeline slide command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode Slide(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                                IDATimelineSlideArg _TimelineSlide, out uint _Ticket)
        {

            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] fields = null;
            byte[] buffer = null;

            try
            {
                _TimelineSlide.CodageStyle = DACodageStyle.VALUE;

                MakeFrame_CMD_SLIDE_V1(out fields, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlide);

                // Encode to binary
                ReturnCodeGeneric<byte[]> l_RetCodeGen = Encode(false, fields);
                l_ReturnCode = l_RetCodeGen;
                if (l_ReturnCode != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_ReturnCode;
                }
                buffer = l_RetCodeGen.ReturnValue;

                // Always success when putting data to a queue
                m_LogicIpdp_Parent.EnqueueData(
                    InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                    "LogicIpdp",
                    _MachineID,
                    IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                    buffer));

                _Ticket = (uint)fields[1];
                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the slide frame with the same layout as roll, move and slip.
        /// </summary>
        private void MakeFrame_CMD_SLIDE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
                                        IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineSlideArg _TimelineSlide)
        {
            Int32 l_FieldIdx = 0;
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            // Message start Id
            _rParam[l_FieldIdx] = (Byte)42;
            // Ticket
            _rParam[l_FieldIdx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Multicam Timeline Id
            _rParam[l_FieldIdx + 2] = (Byte)IPDP_VAR_CMD_MULTICAM_TIMELINE_ID.MULTICAM_TIMELINE_SLIDE;
            // When a stamp is present, the id gets the 0x80 flag and later fields move one slot
            // on.
            if (_TimeStamp != null)
            {
                // TimeStamp
                _rParam[l_FieldIdx + 2] = Convert.ToByte((Byte)(_rParam[l_FieldIdx + 2]) | 0x80);
                _rParam[l_FieldIdx + 3] = _TimeStamp;
                l_FieldIdx++;
            }
            if (_AddInFifo)
                _rParam[l_FieldIdx + 3] = (Byte)1;
            else
                _rParam[l_FieldIdx + 3] = (Byte)0;
            _rParam[l_FieldIdx + 4] = _LsmSerialNum;
            _rParam[l_FieldIdx + 5] = _Instance;
            _rParam[l_FieldIdx + 6] = _TimelineSlide;
        }

        /// <summary>
        /// Create and enqueue a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineReplace">Timeline replace command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode Replace(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                                IDATimelineReplaceArg _TimelineReplace, out uint _Ticket)
        {
            // Passing null selects the shorter 7-field frame.
            return Replace(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineReplace, out _Ticket);
        }
        /// <summary>
        /// Create and enqueue
        /// a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_TimeStamp">TimeStamp.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineReplace">Timeline replace command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode Replace(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                                IDATimelineReplaceArg _TimelineReplace, out uint _Ticket)
        {

            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] fields = null;
            byte[] buffer = null;

            try
            {
                // Replace is the only command here that codes its argument with the ALL style;
                // every other timeline argument uses VALUE.
                _TimelineReplace.CodageStyle = DACodageStyle.ALL;

                MakeFrame_CMD_REPLACE_V1(out fields, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineReplace);

                // Encode to binary
                ReturnCodeGeneric<byte[]> l_RetCodeGen = Encode(false, fields);
                l_ReturnCode = l_RetCodeGen;
                if (l_ReturnCode != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_ReturnCode;
                }
                buffer = l_RetCodeGen.ReturnValue;

                // Always success when putting data to a queue
                m_LogicIpdp_Parent.EnqueueData(
                    InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                    "LogicIpdp",
                    _MachineID,
                    IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                    buffer));

                _Ticket = (uint)fields[1];
                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the replace frame. Its layout matches the other timeline edits; only the coding
        /// style set by the caller differs.
        /// </summary>
        private void MakeFrame_CMD_REPLACE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
                                        IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineReplaceArg _TimelineReplace)
        {
            Int32 l_FieldIdx = 0;
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            // Message start Id
            _rParam[l_FieldIdx] = (Byte)42;
            // Ticket
            _rParam[l_FieldIdx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Multicam Timeline Id
            _rParam[l_FieldIdx + 2] = (Byte)IPDP_VAR_CMD_MULTICAM_TIMELINE_ID.MULTICAM_TIMELINE_ACTION_REPLACE;
            // A stamp adds the 0x80 flag and one slot, so the argument ends in slot 7 instead of
            // 6.
            if (_TimeStamp != null)
            {
                // TimeStamp
                _rParam[l_FieldIdx + 2] = Convert.ToByte((Byte)(_rParam[l_FieldIdx + 2]) | 0x80);
                _rParam[l_FieldIdx + 3] = _TimeStamp;
                l_FieldIdx++;
            }
            if (_AddInFifo)
                _rParam[l_FieldIdx + 3] = (Byte)1;
            else
                _rParam[l_FieldIdx + 3] = (Byte)0;
            _rParam[l_FieldIdx + 4] = _LsmSerialNum;
            _rParam[l_FieldIdx + 5] = _Instance;
            _rParam[l_FieldIdx + 6] = _TimelineReplace;
        }

        /// <summary>
        /// Create and enqueue a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineEffect">Timeline effect command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode UpdateEffect(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                        bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                        IDATimelineEffectArg _TimelineEffect, out uint _Ticket)
        {
            // The plain effect update sends the normal effect id, selected by passing false for
            // the air edit flag.
            return UpdateEffect(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance,
                                        _TimelineEffect, out _Ticket, false);
        }

        /// <summary>
        /// Create and enqueue a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineEffect">Timeline effect command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode UpdateEffectAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                        bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                        IDATimelineEffectArg _TimelineEffect, out uint _Ticket)
        {
            // The air edit variant shares the whole frame layout and differs only in the command
            // id it sends.
            return UpdateEffect(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance,
                                        _TimelineEffect, out _Ticket, true);
        }
        /// <summary>
        /// Create and enqueue
        /// a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_TimeStamp">TimeStamp.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineEffect">Timeline effect command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode UpdateEffect(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                        bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                        IDATimelineEffectArg _TimelineEffect, out uint _Ticket, bool _airEdit)
        {

            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] fields = null;
            byte[] buffer = null;

            try
            {
                // Both effect variants code their argument with the VALUE style.
                _TimelineEffect.CodageStyle = DACodageStyle.VALUE;

                MakeFrame_CMD_UPDATE_EFFECT_V1(out fields, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineEffect, _airEdit);

                // Encode to binary
                ReturnCodeGeneric<byte[]> l_RetCodeGen = Encode(false, fields);
                l_ReturnCode = l_RetCodeGen;
                if (l_ReturnCode != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_ReturnCode;
                }
                buffer = l_RetCodeGen.ReturnValue;

                // Always success when putting data to a queue
                m_LogicIpdp_Parent.EnqueueData(
                    InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                    "LogicIpdp",
                    _MachineID,
                    IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                    buffer));

                _Ticket = (uint)fields[1];
                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The air edit flag only selects the command id. Any time stamp flag is then ORed onto
        /// whichever id was chosen.
        /// </summary>
        private void MakeFrame_CMD_UPDATE_EFFECT_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
                                        IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineEffectArg _TimelineEffect, bool _airEdit)
        {
            Int32 l_FieldIdx = 0;
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            // Message start Id
            _rParam[l_FieldIdx] = (Byte)42;
            // Ticket
            _rParam[l_FieldIdx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Multicam Timeline Id
            if (_airEdit == false)
                _rParam[l_FieldIdx + 2] = (Byte)IPDP_VAR_CMD_MULTICAM_TIMELINE_ID.MULTICAM_TIMELINE_EFFECT;
            else
                _rParam[l_FieldIdx + 2] = (Byte)IPDP_VAR_CMD_MULTICAM_TIMELINE_ID.MULTICAM_TIMELINE_EFFECT_AIREDIT;
            // The top bit is set after the id choice, so both effect ids must stay below 0x80.
            if (_TimeStamp != null)
            {
                // TimeStamp
                _rParam[l_FieldIdx + 2] = Convert.ToByte((Byte)(_rParam[l_FieldIdx + 2]) | 0x80);
                _rParam[l_FieldIdx + 3] = _TimeStamp;
                l_FieldIdx++;
            }
            if (_AddInFifo)
                _rParam[l_FieldIdx + 3] = (Byte)1;
            else
                _rParam[l_FieldIdx + 3] = (Byte)0;
            _rParam[l_FieldIdx + 4] = _LsmSerialNum;
            _rParam[l_FieldIdx + 5] = _Instance;
            _rParam[l_FieldIdx + 6] = _TimelineEffect;
        }

        /// <summary>
        /// Create and enqueue
        /// a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Player">Player ID.</param>
        /// <param name="_Tracks">Track list.</param>
        /// <param name="_Muted">Muted status.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode MuteTrack(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Player, short _Tracks,
                                                byte _Muted, out uint _Ticket)
        {
            // Passing null builds the mute frame without a stamp: 8 fields in all.
            return MuteTrack(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Player, _Tracks,
                                        _Muted, out _Ticket);
        }

        /// <summary>
        /// Create and enqueue
        /// a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_TimeStamp">TimeStamp.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Player">Player ID.</param>
        /// <param name="_Tracks">Track list.</param>
        /// <param name="_Muted">Muted status.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode MuteTrack(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Player, short _Tracks,
                                                byte _Muted, out uint _Ticket)
        {

            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] fields = null;
            byte[] buffer = null;

            try
            {
                // Mute carries plain values rather than an argument object, so there is no coding
                // style to set.
                MakeFrame_CMD_MUTE_TRACK_V1(out fields, _TimeStamp, _AddInFifo, _LsmSerialNum, _Player, _Tracks, _Muted);

                // Encode to binary
                ReturnCodeGeneric<byte[]> l_RetCodeGen = Encode(false, fields);
                l_ReturnCode = l_RetCodeGen;
                if (l_ReturnCode != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_ReturnCode;
                }
                buffer = l_RetCodeGen.ReturnValue;

                // Always success when putting data to a queue
                m_LogicIpdp_Parent.EnqueueData(
                    InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                    "LogicIpdp",
                    _MachineID,
                    IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                    buffer));

                _Ticket = (uint)fields[1];
                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The mute frame has one more field than the edit frames: player, tracks and muted state
        /// replace instance and argument. The sizes are therefore 8 without a stamp and 9 with one.
        /// </summary>
        private void MakeFrame_CMD_MUTE_TRACK_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum,
                                        byte _Player, short _Tracks, byte _Muted)
        {
            Int32 l_FieldIdx = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            // Message start Id
            _rParam[l_FieldIdx] = (Byte)42;
            // Ticket
            _rParam[l_FieldIdx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Multicam Timeline Id
            _rParam[l_FieldIdx + 2] = (Byte)IPDP_VAR_CMD_MULTICAM_TIMELINE_ID.MULTICAM_TIMELINE_MUTE;
            // As elsewhere, a stamp sets 0x80 on the id and shifts player, tracks and muted state
            // one slot on.
            if (_TimeStamp != null)
            {
                // TimeStamp
                _rParam[l_FieldIdx + 2] = Convert.ToByte((Byte)(_rParam[l_FieldIdx + 2]) | 0x80);
                _rParam[l_FieldIdx + 3] = _TimeStamp;
                l_FieldIdx++;
            }
            if (_AddInFifo)
                _rParam[l_FieldIdx + 3] = (Byte)1;
            else
                _rParam[l_FieldIdx + 3] = (Byte)0;
            _rParam[l_FieldIdx + 4] = _LsmSerialNum;
            // The player is boxed as a byte, the tracks as a short and the muted state as a byte.
            // Changing a parameter type changes the boxed element handed to the encoder.
            _rParam[l_FieldIdx + 5] = _Player;
            _rParam[l_FieldIdx + 6] = _Tracks;
            _rParam[l_FieldIdx + 7] = _Muted;
        }

        /// <summary>
        /// Create and enqueue
        /// a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_Player">Player ID.</param>
        /// <param name="_Tracks">Track list.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode TrackSelected(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
                                                byte _Tracks, out uint _Ticket)
        {
            // This overload takes the tracks as a byte, which widens to the short the full
            // overload expects.
            return TrackSelected(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum,
                                        _Instance, _Player, _Tracks, out _Ticket);
        }

        /// <summary>
        /// Create and enqueue
        /// a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_TimeStamp">TimeStamp.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_Player">Player ID.</param>
        /// <param name="_Tracks">Track list.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode TrackSelected(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player,
                                                short _Tracks, out uint _Ticket)
        {

            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] fields = null;
            byte[] buffer = null;

            try
            {
                // Track selection also sends plain values and sets no coding style.
                MakeFrame_CMD_TRACK_SELECTED_V1(out fields, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player, _Tracks);

                // Encode to binary
                ReturnCodeGeneric<byte[]> l_RetCodeGen = Encode(false, fields);
                l_ReturnCode = l_RetCodeGen;
                if (l_ReturnCode != ReturnCode.OK)
                {
                    _Ticket = 0;
                    return l_ReturnCode;
                }
                buffer = l_RetCodeGen.ReturnValue;

                // Always success when putting data to a queue
                m_LogicIpdp_Parent.EnqueueData(
                    InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                    "LogicIpdp",
                    _MachineID,
                    IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                    buffer));

                _Ticket = (uint)fields[1];
                return ReturnCode.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// The track selected frame has 8 fields without a stamp and 9 with one: instance, player
        /// and tracks follow the serial number.
        /// </summary>
        private void MakeFrame_CMD_TRACK_SELECTED_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo,
                                        IDALsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, short _Tracks)
        {
            Int32 l_FieldIdx = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            // Message start Id
            _rParam[l_FieldIdx] = (Byte)42;
            // Ticket
            _rParam[l_FieldIdx + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // Multicam Timeline Id
            _rParam[l_FieldIdx + 2] = (Byte)IPDP_VAR_CMD_MULTICAM_TIMELINE_ID.MULTICAM_TIMELINE_TRACK_SELECTED;
            // A stamp sets 0x80 on the id and moves instance, player and tracks one slot on.
            if (_TimeStamp != null)
            {
                // TimeStamp
                _rParam[l_FieldIdx + 2] = Convert.ToByte((Byte)(_rParam[l_FieldIdx + 2]) | 0x80);
                _rParam[l_FieldIdx + 3] = _TimeStamp;
                l_FieldIdx++;
            }
            if (_AddInFifo)
                _rParam[l_FieldIdx + 3] = (Byte)1;
            else
                _rParam[l_FieldIdx + 3] = (Byte)0;
            _rParam[l_FieldIdx + 4] = _LsmSerialNum;
            _rParam[l_FieldIdx + 5] = _Instance;
            _rParam[l_FieldIdx + 6] = _Player;
            // The tracks are stored as a short even when the caller passed a byte.
            _rParam[l_FieldIdx + 7] = _Tracks;
        }

        /// <summary>
        /// Create and enqueue a Single Command message.
        /// </summary>
        /// <param name="_MachineID">Target machine ID.</param>
        /// <param name="_ApplicationID">Target application ID.</param>
        /// <param name="_AddInFifo">Add in FIFO option.</param>
        /// <param name="_LsmSerialNum">LSM serial number.</param>
        /// <param name="_Instance">Instance.</param>
        /// <param name="_TimelineSpeed">Timeline speed command argument.</param>
        /// <param name="_Ticket">Assigned ticket.</param>
        /// <returns>Result.</returns>
        public ReturnCode UpdateSpeed(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                                bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance,
                                                IDATimelineSpeedArg _TimelineSpeed, out uint _Ticket)
        {

            // Passing null selects the overload with a time stamp parameter, sending the speed
            // update without a stamp.
            return UpdateSpeed(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineSpeed, out _Ticket);
        }

        #endregion Public primitives
    }
}
