/*
 * Builds timeline command frames for a remote machine and application, then encodes and queues
 * them. Each public command has two overloads: the short one passes a null time stamp to the long
 * one. The long one calls a private MakeFrame_ builder to fill an object array, passes that array
 * to Encode, and on success wraps the encoded bytes with the machine and application IDs and hands
 * them to the parent's EnqueueData. Every frame uses one layout: a leading 0x2a, a ticket from the
 * parent, a command byte whose top bit marks an optional time stamp, the time stamp when given, a
 * FIFO flag byte, the serial number, then any command arguments. The ticket from slot 1 is
 * returned through _Ticket, which is 0 on any failure.
 */
namespace CAVSP
{
    using System;

    public partial class MulticamTimeLineCommand : AVSPEncoder
    {
        /// <summary>
        /// Builds the frame with nothing after the serial number: five slots, or six when a time
        /// stamp is given. The command byte is 10, or 0x8A with the time stamp flag.
        /// </summary>
        private void MakeFrame_CMD_ASK_NOTIFY_EVENT_TIMELINE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum)
        {
            // index is 0 without a time stamp, so the FIFO flag and serial number sit in slots 3
            // and 4. A time stamp takes slot 3 and raises index to 1, which moves every later slot
            // up by one.
            int index = 0;
            // The array length must match the slots written below. The time stamp needs one extra
            // slot; without it the last write would go past the end and throw
            // IndexOutOfRangeException.
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            // Slot 0 holds the same 0x2a in every builder in this file. Only the command byte in
            // slot 2 and the trailing arguments differ between them.
            _rParam[index + 0] = (byte) 0x2a;
            // Each frame draws a fresh ticket from the parent. The public caller later reads it
            // back from slot 1 and returns it to its own caller.
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte) 10;
            if (_TimeStamp != null)
            {
                // Setting the top bit flags the time stamp: 10 | 0x80 = 0x8A (138). The (byte)
                // unboxing works because slot 2 was just boxed as a byte, and the result never
                // exceeds 0xFF, so Convert.ToByte cannot overflow.
                _rParam[index + 2] = Convert.ToByte((int) (((byte) _rParam[index + 2]) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                // From here on, index is 1. The FIFO flag therefore lands in slot 4 and the serial
                // number in slot 5, the last of six.
                index++;
            }
            // The bool is stored as a byte, 1 or 0, not as a boxed bool, so Encode sees the same
            // type in this slot for every frame.
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte) 1;
            }
            else
            {
                _rParam[index + 3] = (byte) 0;
            }
            // The serial number is always the last fixed field. Command arguments, where a builder
            // has any, follow it.
            _rParam[index + 4] = _LsmSerialNum;
        }

        /// <summary>
        /// Same layout as the notify frame, plus an instance byte and a TimelineArg: seven slots,
        /// or eight with a time stamp. The command byte is 4, which becomes 0x84 with the flag.
        /// Example with a time stamp: slot 3 holds the time stamp, 4 the FIFO flag, 5 the serial
        /// number, 6 the instance and 7 the timeline.
        /// </summary>
        private void MakeFrame_CMD_CLEAR_TIMELINE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[index + 0] = (byte) 0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte) 4;
            if (_TimeStamp != null)
            {
                // 4 | 0x80 = 0x84 (132). The receiver can only tell the two layouts apart by this
                // bit, so it must be set whenever slot 3 holds the time stamp.
                _rParam[index + 2] = Convert.ToByte((int) (((byte) _rParam[index + 2]) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte) 1;
            }
            else
            {
                _rParam[index + 3] = (byte) 0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            // _Timeline is stored as given, with no null check. Without a time stamp it fills slot
            // 6, the last of seven.
            _rParam[index + 6] = _Timeline;
        }

        /// <summary>
        /// Same shape as the clear builder; only the command byte differs: 3, or 0x83 with a time
        /// stamp. The clear, create, delete and update builders all write instance then timeline,
        /// so any change to that order must be made in all of them.
        /// </summary>
        private void MakeFrame_CMD_CREATE_NEW_TIMELINE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[index + 0] = (byte) 0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            // Command byte 3 is what separates this frame from the clear, delete and update
            // frames, whose argument slots look the same.
            _rParam[index + 2] = (byte) 3;
            if (_TimeStamp != null)
            {
                _rParam[index + 2] = Convert.ToByte((int) (((byte) _rParam[index + 2]) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte) 1;
            }
            else
            {
                _rParam[index + 3] = (byte) 0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            // With index 0 this is slot 6; with a time stamp it is slot 7, the last slot of the
            // eight-slot array.
            _rParam[index + 6] = _Timeline;
        }

        /// <summary>
        /// Builds the delete frame in the same shape as the create and clear frames. The command
        /// byte is 8, which becomes 0x88 (136) with the time stamp flag.
        /// </summary>
        private void MakeFrame_CMD_DELETE_TIMELINE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[index + 0] = (byte) 0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte) 8;
            if (_TimeStamp != null)
            {
                _rParam[index + 2] = Convert.ToByte((int) (((byte) _rParam[index + 2]) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                // Incrementing index after the time stamp keeps slots 3 to 6 of the short layout
                // as slots 4 to 7 of the long one.
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte) 1;
            }
            else
            {
                _rParam[index + 3] = (byte) 0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            // The TimelineArg is the final slot in either layout; nothing is written after it.
            _rParam[index + 6] = _Timeline;
        }

        /// <summary>
        /// Six slots, or seven with a time stamp: the header, FIFO flag and serial number followed
        /// only by the instance byte. The command byte is 1, which becomes 0x81 with the flag.
        /// </summary>
        private void MakeFrame_CMD_GET_ALL_NUMTIMELINE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                // One slot more than the notify frames, for the instance byte, and one fewer than
                // the TimelineArg frames.
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[index + 0] = (byte) 0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte) 1;
            if (_TimeStamp != null)
            {
                _rParam[index + 2] = Convert.ToByte((int) (((byte) _rParam[index + 2]) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte) 1;
            }
            else
            {
                _rParam[index + 3] = (byte) 0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            // The instance byte closes the frame: slot 5 without a time stamp, slot 6 with one.
            _rParam[index + 5] = _Instance;
        }

        /// <summary>
        /// Seven slots, or eight with a time stamp. A byte-typed timeline number follows the
        /// instance byte, and the command byte is 9, which becomes 0x89 with the flag.
        /// </summary>
        private void MakeFrame_CMD_GET_ALL_TIMELINES_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[index + 0] = (byte) 0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte) 9;
            if (_TimeStamp != null)
            {
                _rParam[index + 2] = Convert.ToByte((int) (((byte) _rParam[index + 2]) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte) 1;
            }
            else
            {
                _rParam[index + 3] = (byte) 0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            // _TimelineNum is boxed as a byte here, whereas the info builder boxes a ushort in the
            // same position. Encode therefore receives different types in that slot for the two
            // commands.
            _rParam[index + 6] = _TimelineNum;
        }

        /// <summary>
        /// Seven slots, or eight with a time stamp, ending with the instance byte and a ushort
        /// timeline number. The command byte is 2, which becomes 0x82 with the flag.
        /// </summary>
        private void MakeFrame_CMD_GET_INFO_TIMELINE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, ushort _timemlineNum)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[index + 0] = (byte) 0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte) 2;
            if (_TimeStamp != null)
            {
                // 2 | 0x80 = 0x82 (130). Without a time stamp the byte stays 2.
                _rParam[index + 2] = Convert.ToByte((int) (((byte) _rParam[index + 2]) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte) 1;
            }
            else
            {
                _rParam[index + 3] = (byte) 0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            // The ushort is stored boxed as a ushort, not narrowed, so its full range 0 to 65535
            // reaches Encode.
            _rParam[index + 6] = _timemlineNum;
        }

        /// <summary>
        /// Builds a frame with no arguments after the serial number, like the two notify frames:
        /// five slots, or six. The command byte is 12, which becomes 0x8C (140) with the flag.
        /// </summary>
        private void MakeFrame_CMD_GET_NB_ELEM_TIMELINES_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[index + 0] = (byte) 0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte) 12;
            if (_TimeStamp != null)
            {
                _rParam[index + 2] = Convert.ToByte((int) (((byte) _rParam[index + 2]) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte) 1;
            }
            else
            {
                _rParam[index + 3] = (byte) 0;
            }
            // Slot 4 without a time stamp, slot 5 with one; either way it is the last slot.
            _rParam[index + 4] = _LsmSerialNum;
        }

        /// <summary>
        /// Same five- or six-slot shape as the ask-notify builder; only the command byte differs:
        /// 11, which becomes 0x8B (139) with the flag.
        /// </summary>
        private void MakeFrame_CMD_STOP_NOTIFY_EVENT_TIMELINE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[6];
            }
            else
            {
                _rParam = new object[5];
            }
            _rParam[index + 0] = (byte) 0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte) 11;
            if (_TimeStamp != null)
            {
                _rParam[index + 2] = Convert.ToByte((int) (((byte) _rParam[index + 2]) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte) 1;
            }
            else
            {
                _rParam[index + 3] = (byte) 0;
            }
            // The serial number closes this frame, just as in the ask-notify frame.
            _rParam[index + 4] = _LsmSerialNum;
        }

        /// <summary>
        /// Same shape as the clear, create and delete builders, with instance and TimelineArg after
        /// the serial number. The command byte is 0x20, which becomes 0xA0 (160) with the flag.
        /// </summary>
        private void MakeFrame_CMD_UPDATE_TIMELINE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            _rParam[index + 0] = (byte) 0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte) 0x20;
            if (_TimeStamp != null)
            {
                // 0x20 | 0x80 = 0xA0; as 0x20 does not use the top bit, the flag never clashes
                // with the command value.
                _rParam[index + 2] = Convert.ToByte((int) (((byte) _rParam[index + 2]) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte) 1;
            }
            else
            {
                _rParam[index + 3] = (byte) 0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            // Slot 6, or slot 7 with a time stamp, matching the other TimelineArg frames.
            _rParam[index + 6] = _Timeline;
        }

        /// <summary>
        /// Passing null as the time stamp makes the builder produce the shorter frame with the flag
        /// bit clear.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode askNotifyTimelines(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            return this.askNotifyTimelines(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, out _Ticket);
        }

        /// <summary>
        /// Returns OK once the frame is encoded and handed to the parent's queue. Nothing here
        /// waits for the remote side, so OK only means the request was queued.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode askNotifyTimelines(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            // ok starts as OK but is overwritten by Encode's result before it is tested.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_ASK_NOTIFY_EVENT_TIMELINE_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum);
                // A non-OK code from Encode is returned unchanged rather than mapped to NOT_OK,
                // and nothing is queued in that case.
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return ok;
                }
                // Machine and application IDs are attached only here, to the outgoing buffer; the
                // frame array itself carries neither.
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                // Slot 1 holds the ticket in both layouts, because the time stamp is inserted only
                // after slot 2. The unboxing cast succeeds only if GetNextTicket's value was boxed
                // as a uint; any other type throws and ends in the catch.
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                // Any exception from building, encoding, queuing or the ticket cast is reported as
                // NOT_OK with ticket 0. These methods never let an exception escape to the caller.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline, out uint _Ticket)
        {
            // Passes null for the time stamp, giving the seven-slot clear frame.
            return this.ClearTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// Same flow as askNotifyTimelines; the instance byte and TimelineArg are passed through to
        /// the clear frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearTimeline(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_CLEAR_TIMELINE_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    // _Ticket is an out parameter, so it must be assigned on every path; 0 marks
                    // every failure.
                    _Ticket = 0;
                    return ok;
                }
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                // A successful call returns the ticket drawn while the frame was built, not a new
                // one.
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Passes null for the time stamp, giving the seven-slot create frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateNewTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline, out uint _Ticket)
        {
            return this.CreateNewTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// Encodes and queues the create frame, returning Encode's code on encode failure, NOT_OK
        /// on any exception, or OK with the frame's ticket.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateNewTimeline(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_CREATE_NEW_TIMELINE_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return ok;
                }
                // Enqueueing happens only after a successful encode, so a failed encode never
                // sends a partial frame.
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Passes null for the time stamp, giving the seven-slot delete frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline, out uint _Ticket)
        {
            return this.DeleteTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// Same encode, queue and ticket steps as the other commands, using the delete frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteTimeline(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_DELETE_TIMELINE_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return ok;
                }
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                // The ticket is returned only after the buffer is queued, so a nonzero ticket here
                // always belongs to a queued frame.
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Passes null for the time stamp, giving the six-slot frame with only the instance
        /// argument.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getAllNumTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            return this.getAllNumTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, out _Ticket);
        }

        /// <summary>
        /// Sends the instance-only frame through the same encode and queue path as the other
        /// commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getAllNumTimeline(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_GET_ALL_NUMTIMELINE_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance);
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    // The encoder's own return code is passed back, so callers can tell an encode
                    // failure from an exception, which yields NOT_OK.
                    return ok;
                }
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Passes null for the time stamp; the byte-typed timeline number is passed through
        /// unchanged.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getAllTimelines(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, out uint _Ticket)
        {
            return this.getAllTimelines(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineNum, out _Ticket);
        }

        /// <summary>
        /// Builds the frame with instance and byte timeline number, then encodes, queues and
        /// returns its ticket as in the other commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getAllTimelines(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _TimelineNum, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_GET_ALL_TIMELINES_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineNum);
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return ok;
                }
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                // Slot 1 is read after the call to MakeFrame_, which assigned the array through
                // its out parameter.
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Passes null for the time stamp; the ushort timeline number is forwarded as is.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetInfoTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, ushort _timemlineNum, out uint _Ticket)
        {
            return this.GetInfoTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _timemlineNum, out _Ticket);
        }

        /// <summary>
        /// Same flow as the other commands, using the info frame with its ushort timeline number in
        /// the last slot.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetInfoTimeline(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, ushort _timemlineNum, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_GET_INFO_TIMELINE_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _timemlineNum);
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return ok;
                }
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                // Returning the ticket is the last step; if the cast threw after queuing, the
                // catch would still report NOT_OK and ticket 0.
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Passes null for the time stamp, giving the five-slot frame with no arguments after the
        /// serial number.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getNbElemTimelines(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            return this.getNbElemTimelines(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, out _Ticket);
        }

        /// <summary>
        /// Sends the argument-free frame through the usual encode and queue steps and returns its
        /// ticket.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode getNbElemTimelines(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_GET_NB_ELEM_TIMELINES_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum);
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return ok;
                }
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                // As with every command here, the ticket comes from the built frame, not from the
                // encoded bytes.
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Passes null for the time stamp to the full overload.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MergeBlackClips(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline, out uint _Ticket)
        {
            return this.MergeBlackClips(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// Builds its frame through MakeFrame_CMD_MERGE_BLACK_CLIPS_V1 with the same arguments as
        /// the clear, create, delete and update commands. It then follows the same encode, queue
        /// and ticket steps.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MergeBlackClips(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_MERGE_BLACK_CLIPS_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return ok;
                }
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                // The ticket is read from slot 1 as in every other command, so the merge frame
                // must also hold its ticket as a uint in that slot.
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Passes null for the time stamp, giving the five-slot stop-notify frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode stopNotifyTimelines(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            return this.stopNotifyTimelines(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, out _Ticket);
        }

        /// <summary>
        /// Counterpart of askNotifyTimelines, differing only in the frame builder it calls, and so
        /// in the command byte sent.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode stopNotifyTimelines(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_STOP_NOTIFY_EVENT_TIMELINE_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum);
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return ok;
                }
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                // The ticket is returned as for every other command.
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Passes null for the time stamp, giving the seven-slot update frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline, out uint _Ticket)
        {
            return this.UpdateTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// Encodes and queues the update frame, returning Encode's code on encode failure, NOT_OK
        /// on any exception, or OK with the frame's ticket.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateTimeline(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] _rEncodedData = null;
            try
            {
                this.MakeFrame_CMD_UPDATE_TIMELINE_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);
                ok = Encode(false, _rParam, out _rEncodedData);
                if (ok != TorvoLinReturnCode.General.Default.OK)
                {
                    _Ticket = 0;
                    return ok;
                }
                this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, _rEncodedData));
                _Ticket = (uint) _rParam[1];
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception)
            {
                // As in every command in this file, failure leaves _Ticket at 0, which callers can
                // use to tell a queued request from a rejected one.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
    }
}
