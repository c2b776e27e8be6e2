/*
 * Builds command frames for timeline operations and queues them for sending. The operations are:
 * merging black clips, timeline configuration, starting and stopping a timeline copy, undo, redo,
 * saving and clearing undo, turning a playlist into a timeline, setting ownership, and ending a
 * multiple command. Each public command has a short overload that passes a null timestamp to the
 * full overload. The full overload has a private MakeFrame method fill an object array, hands that
 * array to the base Encode, and on OK wraps the bytes with the machine and application IDs and
 * enqueues them on m_CAVSP_Parent. All frames share one slot layout: fixed byte 0x2a, a ticket, a
 * command byte, an optional timestamp, a FIFO flag, the serial number, the instance and any
 * payload.
 */
namespace CAVSP
{
    using System;
    using System.Runtime.CompilerServices;

    public partial class MulticamTimeLineCommand : AVSPEncoder
    {
        /// <summary>
        /// Fills _rParam for command byte 0x23 with a TimelineArg payload in the last slot, using
        /// the same slot layout as every other builder in this class.
        /// </summary>
        private void MakeFrame_CMD_MERGE_BLACK_CLIPS_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineArg _Timeline)
        {
            // index is the shift applied to each slot after the command byte. It stays 0 without a
            // timestamp and becomes 1 once the timestamp takes slot 3.
            int index = 0;
            // The array is sized to exactly the fields written, seven without a timestamp and
            // eight with one, so no slot is left null.
            if (_TimeStamp != null)
            {
                _rParam = new object[8];
            }
            else
            {
                _rParam = new object[7];
            }
            // Slot 0 holds the same constant 0x2a in every frame built here; only the command byte
            // in slot 2 and the payload differ between commands.
            _rParam[index] = (byte)0x2a;
            // A fresh ticket is drawn from the parent on every build, so a ticket is used up even
            // when encoding fails afterwards.
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)0x23;
            if (_TimeStamp != null)
            {
                // Sets the high bit of the command byte to mark that a timestamp is present, so
                // 0x23 | 0x80 gives 0xA3. Every command byte used in this class is below 0x80, so
                // the OR always fits in a byte. The flag bit is never set beforehand.
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                // From here on each field moves one slot right. Without a timestamp the FIFO flag,
                // serial number, instance and payload sit in slots 3 to 6; with one they sit in
                // slots 4 to 7.
                index++;
            }
            // The FIFO choice is written as a single byte, 1 for true and 0 for false.
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            // The payload reference is stored as given. The builder neither reads nor checks it,
            // so a null payload reaches Encode unchanged.
            _rParam[index + 6] = _Timeline;
        }

        /// <summary>
        /// Overload without a timestamp. Passing null makes the builder use the shorter layout and
        /// leave the high bit of the command byte clear.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetTimelineConfig(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineConfigArg _TimelineConfig, out uint _Ticket)
        {
            return this.SetTimelineConfig(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConfig, out _Ticket);
        }

        /// <summary>
        /// Sends the configuration command, byte 0x05, or 0x85 with a timestamp. On success it
        /// returns OK together with the frame's ticket. If encoding fails it returns Encode's own
        /// code with ticket 0, and if anything throws it returns NOT_OK with ticket 0.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetTimelineConfig(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineConfigArg _TimelineConfig, out uint _Ticket)
        {
            // ok keeps Encode's result, so a failure code other than OK can be passed back to the
            // caller unchanged.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] buffer = null;
            try
            {
                this.MakeFrame_CMD_SET_TIMELINE_CONFIG_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConfig);
                // Encode is called with false as its first argument and writes the frame bytes to
                // buffer. Only an exact OK result leads to queuing.
                if ((ok = base.Encode(false, _rParam, out buffer)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // The machine and application IDs travel only in the CDataBufferOut wrapper;
                    // they are never placed in the encoded frame array.
                    this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
                    // Slot 1 still holds the value GetNextTicket placed there, so the caller gets
                    // the same ticket that was encoded. The unbox to uint needs that slot to hold
                    // a boxed uint, and an exception here ends in the catch with ticket 0.
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                // A ticket was already drawn while the frame was built, yet the caller receives 0
                // instead of it.
                _Ticket = 0;
                return ok;
            }
            catch (Exception)
            {
                // Any exception from building, encoding or queuing is discarded and reported only
                // as NOT_OK with ticket 0.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Same slot layout as the other builders, with command byte 0x05 and the TimelineConfigArg
        /// in the last slot.
        /// </summary>
        private void MakeFrame_CMD_SET_TIMELINE_CONFIG_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineConfigArg _TimelineConfig)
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
            _rParam[index] = (byte)0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)5;
            if (_TimeStamp != null)
            {
                // 0x05 | 0x80 gives 0x85.
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _TimelineConfig;
        }

        /// <summary>
        /// Overload without a timestamp that forwards null, so the copy frame is built with seven
        /// slots.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CopyTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineInfoCopy _TimelineInfoCopy, out uint _Ticket)
        {
            return this.CopyTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, out _Ticket);
        }

        /// <summary>
        /// Starts a timeline copy with command byte 0x35, or 0xB5 with a timestamp. It follows the
        /// same flow and return rules as SetTimelineConfig, except that it first writes a
        /// serialization style into the argument.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CopyTimeline(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineInfoCopy _TimelineInfoCopy, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] buffer = null;
            try
            {
                // The caller's TimelineInfoCopy is changed in place before encoding, so it still
                // carries UNALIGNED_SERIALIZATION after the call. A null argument throws here,
                // before any ticket is drawn, and the method returns NOT_OK.
                _TimelineInfoCopy.CodageStyle = IpdDataObject.CodageStyle.UNALIGNED_SERIALIZATION;
                this.MakeFrame_CMD_COPY_TL_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy);
                if ((ok = base.Encode(false, _rParam, out buffer)) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
                    // The ticket returned here is the one encoded in the copy frame.
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return ok;
            }
            catch (Exception)
            {
                // Exceptions, including the null-argument case above, end here as NOT_OK with
                // ticket 0.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the copy frame with command byte 0x35; the TimelineInfoCopy goes in slot 6, or
        /// slot 7 with a timestamp.
        /// </summary>
        private void MakeFrame_CMD_COPY_TL_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineInfoCopy _TimelineInfoCopy)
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
            _rParam[index] = (byte)0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)0x35;
            if (_TimeStamp != null)
            {
                // 0x35 | 0x80 gives 0xB5.
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _TimelineInfoCopy;
        }

        /// <summary>
        /// Overload without a timestamp for stopping a copy.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CopyTimelineStop(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineInfoCopy _TimelineInfoCopy, out uint _Ticket)
        {
            return this.CopyTimelineStop(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, out _Ticket);
        }

        /// <summary>
        /// Same flow as CopyTimeline, but with command byte 0x36, or 0xB6 with a timestamp. It also
        /// gives the argument a different serialization style before building the frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CopyTimelineStop(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineInfoCopy _TimelineInfoCopy, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] buffer = null;
            try
            {
                // The style is written into the caller's object, so a TimelineInfoCopy passed here
                // keeps ABORT_AFTER_UNALIGNED_SERIALIZATION afterwards. A later CopyTimeline call
                // on the same object sets its own style again before encoding. A null argument
                // throws here and yields NOT_OK.
                _TimelineInfoCopy.CodageStyle = IpdDataObject.CodageStyle.ABORT_AFTER_UNALIGNED_SERIALIZATION;
                this.MakeFrame_CMD_COPY_TL_STOP_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy);
                if ((ok = base.Encode(false, _rParam, out buffer)) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return ok;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the stop-copy frame with command byte 0x36; the layout matches the copy frame
        /// slot for slot.
        /// </summary>
        private void MakeFrame_CMD_COPY_TL_STOP_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineInfoCopy _TimelineInfoCopy)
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
            _rParam[index] = (byte)0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)0x36;
            if (_TimeStamp != null)
            {
                // 0x36 | 0x80 gives 0xB6.
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _TimelineInfoCopy;
        }

        /// <summary>
        /// Overload without a timestamp; the resulting undo frame has six slots.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Undo(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            return this.Undo(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, out _Ticket);
        }

        /// <summary>
        /// Undo sends no payload, so its frame is one slot shorter than the payload commands. The
        /// return rules are the same as for the other commands here.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Undo(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] buffer = null;
            try
            {
                this.MakeFrame_CMD_UNDO_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance);
                if ((ok = base.Encode(false, _rParam, out buffer)) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return ok;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds a frame with command byte 0x3b and no payload; the instance is the last field
        /// written.
        /// </summary>
        private void MakeFrame_CMD_UNDO_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance)
        {
            int index = 0;
            // Six slots hold indices 0 to 5 without a timestamp; seven hold 0 to 6 with one, after
            // the timestamp pushes the later fields right.
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[index] = (byte)0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)0x3b;
            if (_TimeStamp != null)
            {
                // 0x3b | 0x80 gives 0xBB.
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            // Instance is the final slot: slot 5 without a timestamp, slot 6 with one.
            _rParam[index + 5] = _Instance;
        }

        /// <summary>
        /// Overload without a timestamp for redo.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Redo(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            return this.Redo(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, out _Ticket);
        }

        /// <summary>
        /// Same flow as Undo with command byte 0x3d, or 0xBD with a timestamp, and no payload.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Redo(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] buffer = null;
            try
            {
                this.MakeFrame_CMD_REDO_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance);
                if ((ok = base.Encode(false, _rParam, out buffer)) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return ok;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the redo frame. Its layout is identical to the undo frame and only the command
        /// byte differs.
        /// </summary>
        private void MakeFrame_CMD_REDO_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[index] = (byte)0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)0x3d;
            if (_TimeStamp != null)
            {
                // 0x3d | 0x80 gives 0xBD.
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
        }

        /// <summary>
        /// Overload without a timestamp; the timeline number still goes in as the payload.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SaveUndo(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, ushort _TimeLineNum, out uint _Ticket)
        {
            return this.SaveUndo(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimeLineNum, out _Ticket);
        }

        /// <summary>
        /// Sends command byte 60 with the timeline number as payload. The return rules are the same
        /// as the other commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SaveUndo(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, ushort _TimeLineNum, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] buffer = null;
            try
            {
                this.MakeFrame_CMD_SAVEUNDO_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimeLineNum);
                if ((ok = base.Encode(false, _rParam, out buffer)) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return ok;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds a frame of seven or eight slots whose last slot holds the ushort timeline number.
        /// </summary>
        private void MakeFrame_CMD_SAVEUNDO_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, ushort _TimeLineNum)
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
            _rParam[index] = (byte)0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            // 60 decimal is 0x3c; with a timestamp the OR below turns it into 0xBC.
            _rParam[index + 2] = (byte)60;
            if (_TimeStamp != null)
            {
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            // The timeline number is boxed as a ushort, not widened to int, so it keeps its 16-bit
            // type in the array passed to Encode.
            _rParam[index + 6] = _TimeLineNum;
        }

        /// <summary>
        /// Overload without a timestamp for clearing undo.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearUndo(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            return this.ClearUndo(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, out _Ticket);
        }

        /// <summary>
        /// Sends command byte 0x3f, or 0xBF with a timestamp. There is no payload, so the frame has
        /// six or seven slots.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ClearUndo(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] buffer = null;
            try
            {
                this.MakeFrame_CMD_CLEARUNDO_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance);
                if ((ok = base.Encode(false, _rParam, out buffer)) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return ok;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the clear-undo frame with the same payload-free layout as undo and redo.
        /// </summary>
        private void MakeFrame_CMD_CLEARUNDO_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[index] = (byte)0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)0x3f;
            if (_TimeStamp != null)
            {
                // 0x3f | 0x80 gives 0xBF.
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
        }

        /// <summary>
        /// Overload without a timestamp for the playlist conversion.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ConvertPlaylistIntoTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.Classes.TimelineConvertPlaylistArg _TimelineConvertPlaylistArg, out uint _Ticket)
        {
            return this.ConvertPlaylistIntoTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConvertPlaylistArg, out _Ticket);
        }

        /// <summary>
        /// Sends command byte 0x42, or 0xC2 with a timestamp. The TimelineConvertPlaylistArg is the
        /// payload and gets a serialization style set first.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ConvertPlaylistIntoTimeline(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.Classes.TimelineConvertPlaylistArg _TimelineConvertPlaylistArg, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] buffer = null;
            try
            {
                // As in CopyTimelineStop, the style is written into the caller's object and stays
                // there after the call. A null argument throws here and yields NOT_OK with ticket
                // 0.
                _TimelineConvertPlaylistArg.CodageStyle = IpdDataObject.CodageStyle.ABORT_AFTER_UNALIGNED_SERIALIZATION;
                this.MakeFrame_CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConvertPlaylistArg);
                if ((ok = base.Encode(false, _rParam, out buffer)) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return ok;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the conversion frame; the argument goes in slot 6, or slot 7 with a timestamp.
        /// </summary>
        private void MakeFrame_CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.Classes.TimelineConvertPlaylistArg _TimelineConvertPlaylistArg)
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
            _rParam[index] = (byte)0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)0x42;
            if (_TimeStamp != null)
            {
                // 0x42 | 0x80 gives 0xC2.
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            _rParam[index + 6] = _TimelineConvertPlaylistArg;
        }

        /// <summary>
        /// Overload without a timestamp; the owner value still goes in as the payload.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetOwnership(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, uint _owner, out uint _Ticket)
        {
            return this.SetOwnership(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _owner, out _Ticket);
        }

        /// <summary>
        /// Sends command byte 0x41, or 0xC1 with a timestamp, with the owner as a plain uint
        /// payload. No argument object is changed beforehand.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetOwnership(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, uint _owner, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] buffer = null;
            try
            {
                this.MakeFrame_CMD_SET_OWNERSHIP_V1(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _owner);
                if ((ok = base.Encode(false, _rParam, out buffer)) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return ok;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the ownership frame of seven or eight slots.
        /// </summary>
        private void MakeFrame_CMD_SET_OWNERSHIP_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, uint _owner)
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
            _rParam[index] = (byte)0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)0x41;
            if (_TimeStamp != null)
            {
                // 0x41 | 0x80 gives 0xC1.
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            _rParam[index + 5] = _Instance;
            // The owner is boxed as a uint in the last slot: slot 6 without a timestamp, slot 7
            // with one.
            _rParam[index + 6] = _owner;
        }

        /// <summary>
        /// Overload without a timestamp for ending a multiple command.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode EndMultipleCommand(uint _MachineID, byte _ApplicationID, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            return this.EndMultipleCommand(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, out _Ticket);
        }

        /// <summary>
        /// Sends command byte 0x47, or 0xC7 with a timestamp, with no payload. The return rules
        /// match the other commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode EndMultipleCommand(uint _MachineID, byte _ApplicationID, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ok = TorvoLinReturnCode.General.Default.OK;
            object[] _rParam = null;
            byte[] buffer = null;
            try
            {
                this.MakeFrame_CMD_END_MULTIPLE_COMMAND(out _rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance);
                if ((ok = base.Encode(false, _rParam, out buffer)) == TorvoLinReturnCode.General.Default.OK)
                {
                    this.m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, buffer));
                    _Ticket = (uint)_rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                _Ticket = 0;
                return ok;
            }
            catch (Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the end-multiple-command frame with the same six- or seven-slot layout as undo.
        /// </summary>
        private void MakeFrame_CMD_END_MULTIPLE_COMMAND(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance)
        {
            int index = 0;
            if (_TimeStamp != null)
            {
                _rParam = new object[7];
            }
            else
            {
                _rParam = new object[6];
            }
            _rParam[index] = (byte)0x2a;
            _rParam[index + 1] = this.m_CAVSP_Parent.GetNextTicket();
            _rParam[index + 2] = (byte)0x47;
            if (_TimeStamp != null)
            {
                // 0x47 | 0x80 gives 0xC7.
                _rParam[index + 2] = Convert.ToByte((int)(((int)Convert.ToByte(_rParam[index + 2])) | 0x80));
                _rParam[index + 3] = _TimeStamp;
                index++;
            }
            if (_AddInFifo)
            {
                _rParam[index + 3] = (byte)1;
            }
            else
            {
                _rParam[index + 3] = (byte)0;
            }
            _rParam[index + 4] = _LsmSerialNum;
            // Instance is the final field; nothing follows it for this command.
            _rParam[index + 5] = _Instance;
        }
    }
}
