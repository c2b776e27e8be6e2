/*
 * Builds timeline commands (create, clear, delete, update, merge black clips, set config, copy,
 * stop copy, undo, redo) and queues them for the parent connection. Each command has a short
 * overload that passes a null time stamp to an overload that takes one. Each full overload here
 * does four things. It sets ASCII coding on its argument object where it has one. It asks the
 * matching MakeFrame method for an Object[] of fields and turns that into bytes with Encode. On
 * success it enqueues the bytes on m_CAVSP_Parent, addressed by machine and application ID.
 * MakeFrame draws a fresh ticket from the parent; the caller gets that ticket back once the frame
 * is queued, and gets 0 on any failure.
 */
using System;
using CAVSP;
using CIpRemoteCom;
using IpdDataObject;
using TorvoLinReturnCode;
using Log;

namespace CAVSP
{
    public partial class IpClientTimeLineCommand : AVSPEncoder
    {
        //CMD_CREATE_TIMELINE_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            CreateNewTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            // A null time stamp makes the full overload build the shorter frame, with the plain
            // command byte and no time stamp slot.
            return CreateNewTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID, out _Ticket);
        }
        //CMD_CREATE_TIMELINE_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            CreateNewTimeline(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            // Starts as OK but is replaced by Encode's result before it is read; it reaches the
            // caller only when Encode does not return OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ReturnDefinition = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Param = null;
            byte[] l_Frame = null;

            try
            {
                // Set before the frame is built so the argument placed in the parameter array
                // carries ASCII coding when Encode runs. If _Timeline is null this line throws and
                // the catch returns NOT_OK with ticket 0. No ticket is drawn in that case, because
                // MakeFrame never runs.
                _Timeline.CodageStyle = CodageStyle.CodageAscii;

                // Fills l_Param with the field list and draws the next ticket from the parent into
                // slot 1. That ticket is used up even if encoding fails below.
                MakeFrame_CMD_CREATE_TIMELINE_V1(out l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID);
                // The assignment inside the test keeps Encode's code, so a non-OK result can be
                // returned unchanged further down. Every command in this file passes false as the
                // first argument.
                if ((l_ReturnDefinition = Encode(false, l_Param, out l_Frame))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only a frame that encoded to OK is queued; the buffer pairs the bytes with
                    // the target machine and application IDs.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_Frame));
                    // Reads back the ticket MakeFrame stored in slot 1, so the caller gets the
                    // same value that was written into the frame. The cast unboxes, so that slot
                    // must hold a uint.
                    _Ticket = (uint)l_Param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                // Encode failed and nothing is queued. Ticket 0 is reported even though MakeFrame
                // already drew a ticket from the parent.
                _Ticket = 0;
                return l_ReturnDefinition;
            }
            catch (System.Exception)
            {
                // Any exception from building, encoding or queueing becomes NOT_OK with ticket 0,
                // so this method reports failure through its return code and never throws.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        //CMD_CREATE_TIMELINE_V1
        private void MakeFrame_CMD_CREATE_TIMELINE_V1(
                                                    out Object[] _rParam,
                                                    TimeStamp _TimeStamp,
                                                    bool _AddInFifo,
                                                    LsmSerialNum _LsmSerialNum,
                                                    Byte _Instance,
                                                    TimelineArg _Timeline,
                                                    int _userID)
        {
            // Offset added to every slot after the command byte. It becomes 1 when a time stamp is
            // inserted, which shifts all later fields one place right.
            int l_index = 0;

            // The array length must equal the number of slots written below: 8 fields, plus one
            // for the optional time stamp. Any mismatch either leaves a null slot or throws
            // IndexOutOfRangeException.
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];


            // Slot 0 is the outer command byte and slot 2 the inner timeline command. Slot 1 holds
            // the ticket taken from the parent, which the public method returns to its caller.
            _rParam[l_index] = (byte)TorvoLinCommandOut.CMD_AVSP_IN;
            _rParam[l_index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_index + 2] = (byte)TorvoLinCommandIn.CMD_CREATE_TIMELINE_V1;
            if (_TimeStamp != null)
            {
                // Setting the high bit of the command byte marks that a time stamp follows in slot
                // 3. A byte ORed with 0x80 never exceeds 255, so Convert.ToByte cannot overflow;
                // for example, 0x05 becomes 0x85.
                _rParam[l_index + 2] = Convert.ToByte((byte)_rParam[l_index + 2] | 0x80);
                _rParam[l_index + 3] = _TimeStamp;
                // From here on every field lands one slot later. Without a time stamp the layout
                // is fifo flag 3, serial 4, instance 5, timeline 6, user 7, in 8 slots. With one,
                // the same fields sit at 4 to 8, in 9 slots.
                ++l_index;
            }

            // The fifo flag is stored as byte 1 or 0, not as a bool.
            if (_AddInFifo == true)
                _rParam[l_index + 3] = (byte)1;
            else
                _rParam[l_index + 3] = (byte)0;

            _rParam[l_index + 4] = _LsmSerialNum;
            _rParam[l_index + 5] = _Instance;
            _rParam[l_index + 6] = _Timeline;

            // Last slot: index 7, or 8 with a time stamp, which fills the array exactly.
            _rParam[l_index + 7] = _userID;
        }
        //CMD_CLEAR_TIMELINE_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            ClearTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            // Passes null for the time stamp, so the clear frame is built without the 0x80 marker
            // or the extra slot.
            return ClearTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID, out _Ticket);
        }
        //CMD_CLEAR_TIMELINE_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            ClearTimeline(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ReturnDefinition = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Param = null;
            byte[] l_Frame = null;

            try
            {
                // The ASCII coding must be set before MakeFrame stores _Timeline in the array. A
                // null _Timeline ends in NOT_OK with ticket 0, and no ticket is drawn.
                _Timeline.CodageStyle = CodageStyle.CodageAscii;

                // Builds the field list and takes a ticket from the parent for slot 1, even if
                // Encode later fails.
                MakeFrame_CMD_CLEAR_TIMELINE_V1(out l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID);
                if ((l_ReturnDefinition = Encode(false, l_Param, out l_Frame))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    // Queued only after Encode returned OK; the returned ticket is the one stored
                    // in slot 1 of the frame.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_Frame));
                    _Ticket = (uint)l_Param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                // On an encode failure Encode's code is passed through and no frame is queued.
                _Ticket = 0;
                return l_ReturnDefinition;
            }
            catch (System.Exception)
            {
                // Exceptions are turned into NOT_OK with ticket 0 rather than propagated.
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        //CMD_CLEAR_TIMELINE_V1
        private void MakeFrame_CMD_CLEAR_TIMELINE_V1(
                                                        out Object[] _rParam,
                                                        TimeStamp _TimeStamp,
                                                        bool _AddInFifo,
                                                        LsmSerialNum _LsmSerialNum,
                                                        Byte _Instance,
                                                        TimelineArg _Timeline,
                                                        int _userID)
        {
            int l_index = 0;
            // Same layout as the create frame: 8 slots, or 9 when a time stamp is inserted after
            // the command byte.
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];

            _rParam[l_index] = (byte)TorvoLinCommandOut.CMD_AVSP_IN;
            _rParam[l_index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_index + 2] = (byte)TorvoLinCommandIn.CMD_CLEAR_TIMELINE_V1;
            if (_TimeStamp != null)
            {
                // The 0x80 bit on the command byte tells the receiver a time stamp occupies slot
                // 3, and l_index moves the rest along.
                _rParam[l_index + 2] = Convert.ToByte((byte)_rParam[l_index + 2] | 0x80);
                _rParam[l_index + 3] = _TimeStamp;
                ++l_index;
            }

            // Written as byte 1 or 0.
            if (_AddInFifo == true)
                _rParam[l_index + 3] = (byte)1;
            else
                _rParam[l_index + 3] = (byte)0;

            _rParam[l_index + 4] = _LsmSerialNum;
            _rParam[l_index + 5] = _Instance;
            _rParam[l_index + 6] = _Timeline;

            // Ends at slot 7, or slot 8 when a time stamp is present.
            _rParam[l_index + 7] = _userID;
        }
        //CMD_DELETE_TIMELINE_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            DeleteTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, 
                            LsmSerialNum _LsmSerialNum, Byte _Instance, 
                            TimelineArg _Timeline, int _TimelineID, int _userID, out uint _Ticket)
        {
            // Delegates with a null time stamp; _TimelineID is passed through unchanged.
            return DeleteTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _TimelineID, _userID, out _Ticket);
        }
        //CMD_DELETE_TIMELINE_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            DeleteTimeline(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo,
                            LsmSerialNum _LsmSerialNum, Byte _Instance,
                            TimelineArg _Timeline, int _TimelineID, int _userID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ReturnDefinition = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Param = null;
            byte[] l_Frame = null;

            try
            {
                // Even though the target timeline is also given by _TimelineID, _Timeline is still
                // dereferenced here, so a null argument leads to NOT_OK with ticket 0.
                _Timeline.CodageStyle = CodageStyle.CodageAscii;

                // The delete frame carries one more field than create or clear: the timeline ID.
                MakeFrame_CMD_DELETE_TIMELINE_V1(out l_Param, _TimeStamp, _AddInFifo, 
                                                _LsmSerialNum, _Instance, _Timeline, _TimelineID, _userID);
                if ((l_ReturnDefinition = Encode(false, l_Param, out l_Frame))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_Frame));
                    // Returns the ticket drawn into slot 1 during MakeFrame.
                    _Ticket = (uint)l_Param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_ReturnDefinition;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        //CMD_DELETE_TIMELINE_V1
        private void MakeFrame_CMD_DELETE_TIMELINE_V1(
                                                        out Object[] _rParam, 
                                                        TimeStamp _TimeStamp, 
                                                        bool _AddInFifo,
                                                        LsmSerialNum _LsmSerialNum, 
                                                        Byte _Instance, 
                                                        TimelineArg _Timeline, 
                                                        int _TimelineID,
                                                        int _userID)
        {
            int l_index = 0;
            // One slot longer than create or clear because of the timeline ID: 9 slots, or 10 with
            // a time stamp.
            if (_TimeStamp != null)
                _rParam = new Object[10];
            else
                _rParam = new Object[9];

            _rParam[l_index] = (byte)TorvoLinCommandOut.CMD_AVSP_IN;
            _rParam[l_index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_index + 2] = (byte)TorvoLinCommandIn.CMD_DELETE_TIMELINE_V1;
            if (_TimeStamp != null)
            {
                // Marks the command byte with 0x80 and inserts the time stamp, shifting every
                // later field by one.
                _rParam[l_index + 2] = Convert.ToByte((byte)_rParam[l_index + 2] | 0x80);
                _rParam[l_index + 3] = _TimeStamp;
                ++l_index;
            }

            if (_AddInFifo == true)
                _rParam[l_index + 3] = (byte)1;
            else
                _rParam[l_index + 3] = (byte)0;

            _rParam[l_index + 4] = _LsmSerialNum;
            _rParam[l_index + 5] = _Instance;
            _rParam[l_index + 6] = _Timeline;
            // The timeline ID sits between the timeline argument and the user ID: slot 7 without a
            // time stamp, slot 8 with one.
            _rParam[l_index + 7] = _TimelineID;

            // Last slot: 8, or 9 with a time stamp.
            _rParam[l_index + 8] = _userID;
        }
        //CMD_UPDATE_TIMELINE_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            UpdateTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            // Null time stamp; the update frame then takes its short 8-slot form.
            return UpdateTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID, out _Ticket);
        }
        //CMD_UPDATE_TIMELINE_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            UpdateTimeline(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ReturnDefinition = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Param = null;
            byte[] l_Frame = null;

            try
            {
                // ASCII coding is applied before the argument is stored for encoding. A null
                // _Timeline throws here, and the catch turns it into NOT_OK with ticket 0.
                _Timeline.CodageStyle = CodageStyle.CodageAscii;

                // Draws the ticket into slot 1 as part of building the fields.
                MakeFrame_CMD_UPDATE_TIMELINE_V1(out l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID);
                if ((l_ReturnDefinition = Encode(false, l_Param, out l_Frame))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only an OK encode reaches the queue; the ticket in slot 1 is what the caller
                    // gets back.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_Frame));
                    _Ticket = (uint)l_Param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_ReturnDefinition;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        //CMD_UPDATE_TIMELINE_V1
        private void MakeFrame_CMD_UPDATE_TIMELINE_V1(
            out Object[] _rParam,
            TimeStamp _TimeStamp,
            bool _AddInFifo,
            LsmSerialNum _LsmSerialNum,
            Byte _Instance,
            TimelineArg _Timeline,
            int _userID)
        {
            int l_index = 0;

            // 8 slots, or 9 with a time stamp, matching the writes below.
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];


            _rParam[l_index] = (byte)TorvoLinCommandOut.CMD_AVSP_IN;
            _rParam[l_index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_index + 2] = (byte)TorvoLinCommandIn.CMD_UPDATE_TIMELINE_V1;
            if (_TimeStamp != null)
            {
                // The high bit on the update command byte flags the time stamp in slot 3; l_index
                // then moves the remaining fields one slot along.
                _rParam[l_index + 2] = Convert.ToByte((byte)_rParam[l_index + 2] | 0x80);
                _rParam[l_index + 3] = _TimeStamp;
                ++l_index;
            }

            // Stored as byte 1 or 0.
            if (_AddInFifo == true)
                _rParam[l_index + 3] = (byte)1;
            else
                _rParam[l_index + 3] = (byte)0;

            _rParam[l_index + 4] = _LsmSerialNum;
            _rParam[l_index + 5] = _Instance;
			_rParam[l_index + 6] = _Timeline;

			// User ID closes the frame at slot 7, or 8 with a time stamp.
			_rParam[l_index + 7] = _userID;
        }
        //CMD_MERGE_BLACK_CLIPS_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            MergeBlackClips(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            // Null time stamp selects the frame with no time stamp slot.
            return MergeBlackClips(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID, out _Ticket);
        }
        //CMD_MERGE_BLACK_CLIPS_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            MergeBlackClips(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, TimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ReturnDefinition = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Param = null;
            byte[] l_Frame = null;

            try
            {
                // The merge request sends a TimelineArg too, so it is switched to ASCII coding
                // before being stored.
                _Timeline.CodageStyle = CodageStyle.CodageAscii;

                // Builds the fields and draws the ticket that will be returned on success.
                MakeFrame_CMD_MERGE_BLACK_CLIPS_V1(out l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID);
                if ((l_ReturnDefinition = Encode(false, l_Param, out l_Frame))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    // Enqueued only when Encode returned OK.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_Frame));
                    _Ticket = (uint)l_Param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_ReturnDefinition;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        //CMD_MERGE_BLACK_CLIPS_V1
        private void MakeFrame_CMD_MERGE_BLACK_CLIPS_V1(
            out Object[] _rParam,
            TimeStamp _TimeStamp,
            bool _AddInFifo,
            LsmSerialNum _LsmSerialNum,
            Byte _Instance,
            TimelineArg _Timeline,
            int _userID)
        {
            int l_index = 0;

            // 8 or 9 slots, depending on whether a time stamp is inserted.
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];


            _rParam[l_index] = (byte)TorvoLinCommandOut.CMD_AVSP_IN;
            _rParam[l_index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_index + 2] = (byte)TorvoLinCommandIn.CMD_MERGE_BLACK_CLIPS_V1;
            if (_TimeStamp != null)
            {
                // With a time stamp, the command byte gets bit 0x80 and the stamp takes slot 3.
                _rParam[l_index + 2] = Convert.ToByte((byte)_rParam[l_index + 2] | 0x80);
                _rParam[l_index + 3] = _TimeStamp;
                ++l_index;
            }

            if (_AddInFifo == true)
                _rParam[l_index + 3] = (byte)1;
            else
                _rParam[l_index + 3] = (byte)0;

            _rParam[l_index + 4] = _LsmSerialNum;
            _rParam[l_index + 5] = _Instance;
            // The timeline argument is at slot 6, or 7 once the time stamp has shifted the fields.
            _rParam[l_index + 6] = _Timeline;

            _rParam[l_index + 7] = _userID;
        }
        //CMD_SET_TIMELINE_CONFIG_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            SetTimelineConfig(uint _MachineID, byte _ApplicationID, bool _AddInFifo, 
                                LsmSerialNum _LsmSerialNum, Byte _Instance, 
                                TimelineConfigArg _TimelineConfig, int _userID, out uint _Ticket)
        {
            // Null time stamp; the config frame then has 8 slots.
            return SetTimelineConfig(_MachineID, _ApplicationID, null, _AddInFifo,
                                _LsmSerialNum, _Instance, _TimelineConfig, _userID, out _Ticket);
        }
        //CMD_SET_TIMELINE_CONFIG_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            SetTimelineConfig(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, 
                                LsmSerialNum _LsmSerialNum, Byte _Instance, 
                                TimelineConfigArg _TimelineConfig, int _userID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ReturnDefinition = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Param = null;
            byte[] l_Frame = null;

            try
            {
                // The config argument rather than a TimelineArg receives the ASCII coding; a null
                // one ends in NOT_OK with ticket 0.
                _TimelineConfig.CodageStyle = CodageStyle.CodageAscii;

                // Same field order as the create frame, with the config object in the timeline
                // slot.
                MakeFrame_CMD_SET_TIMELINE_CONFIG_V1(out l_Param, _TimeStamp, _AddInFifo, 
                                                    _LsmSerialNum, _Instance, _TimelineConfig, _userID);
                if ((l_ReturnDefinition = Encode(false, l_Param, out l_Frame))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    // On an OK encode the frame is queued and the ticket from slot 1 is handed
                    // back.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_Frame));
                    _Ticket = (uint)l_Param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_ReturnDefinition;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        //CMD_SET_TIMELINE_CONFIG_V1
        private void MakeFrame_CMD_SET_TIMELINE_CONFIG_V1(
                                                        out Object[] _rParam,
                                                        TimeStamp _TimeStamp,
                                                        bool _AddInFifo,
                                                        LsmSerialNum _LsmSerialNum,
                                                        Byte _Instance,
                                                        TimelineConfigArg _TimelineConfig,
                                                        int _userID)
        {
            int l_index = 0;
            // 8 slots, or 9 with a time stamp.
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];

            _rParam[l_index] = (byte)TorvoLinCommandOut.CMD_AVSP_IN;
            _rParam[l_index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_index + 2] = (byte)TorvoLinCommandIn.CMD_SET_TIMELINE_CONFIG_V1;
            if (_TimeStamp != null)
            {
                // The 0x80 bit flags the time stamp that follows in slot 3.
                _rParam[l_index + 2] = Convert.ToByte((byte)_rParam[l_index + 2] | 0x80);
                _rParam[l_index + 3] = _TimeStamp;
                ++l_index;
            }

            if (_AddInFifo == true)
                _rParam[l_index + 3] = (byte)1;
            else
                _rParam[l_index + 3] = (byte)0;

            _rParam[l_index + 4] = _LsmSerialNum;
            _rParam[l_index + 5] = _Instance;
            // The config object goes where the other commands place their timeline: slot 6, or 7
            // with a time stamp.
            _rParam[l_index + 6] = _TimelineConfig;

			_rParam[l_index + 7] = _userID;
        }
        //CMD_COPY_TL_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            CopyTimeline(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, 
                        TimelineInfoCopy _TimelineInfoCopy, int _userID, int[] _binIds, bool _copyShortLong, bool _move, bool _moveForceDelete, 
                        uint _numMachineClientIPAlt, byte _applicationIDAlt, uint _ticketClient, out uint _Ticket)
        {
            // Passes every copy option through unchanged, with a null time stamp.
            return CopyTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, _userID, _binIds, _copyShortLong, _move, _moveForceDelete, _numMachineClientIPAlt, _applicationIDAlt, _ticketClient,
                                out _Ticket);
        }
        //CMD_COPY_TL_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            CopyTimeline(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, 
                        TimelineInfoCopy _TimelineInfoCopy, int _userID, int[] _binIds, bool _copyShortLong, bool _move, bool _moveForceDelete, 
                        uint _numMachineClientIPAlt, byte _applicationIDAlt, uint _ticketClient, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ReturnDefinition = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Param = null;
            byte[] l_Frame = null;

            try
            {
                // The copy description is switched to ASCII before it is stored; a null
                // _TimelineInfoCopy gives NOT_OK with ticket 0.
                _TimelineInfoCopy.CodageStyle = CodageStyle.CodageAscii;

                // The signature order differs from the slot order: _binIds comes before the three
                // flags here but is stored after them in the frame.
                MakeFrame_CMD_COPY_TL_V1(   out l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, _userID, _binIds,
                                            _copyShortLong, _move, _moveForceDelete, _numMachineClientIPAlt, _applicationIDAlt, _ticketClient);
                // Same encode-then-queue step as the other commands; a non-OK code is returned
                // with ticket 0.
                if ((l_ReturnDefinition = Encode(false, l_Param, out l_Frame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_Frame));
                    // This is the ticket drawn from the parent, separate from _ticketClient, which
                    // travels as a field inside the frame.
                    _Ticket = (uint)l_Param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_ReturnDefinition;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        //CMD_COPY_TL_V1
        private void MakeFrame_CMD_COPY_TL_V1(  out Object[] _rParam,
                                                TimeStamp _TimeStamp,
                                                bool _AddInFifo,
                                                LsmSerialNum _LsmSerialNum, 
                                                Byte _Instance,
                                                TimelineInfoCopy _TimelineInfoCopy,
                                                int _userID,
                                                int[] _binIds,
                                                bool _copyShortLong, 
                                                bool _move, 
                                                bool _moveForceDelete, 
                                                uint _numMachineClientIPAlt,
                                                byte _applicationIDAlt,
                                                uint _ticketClient)
        {
            int l_index = 0;

            // The longest frame in this file: 15 slots, or 16 with a time stamp.
            if (_TimeStamp != null)
                _rParam = new Object[16];
            else
                _rParam = new Object[15];

            _rParam[l_index] = (byte)TorvoLinCommandOut.CMD_AVSP_IN;
            _rParam[l_index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_index + 2] = (byte)TorvoLinCommandIn.CMD_COPY_TL_V1;

            if (_TimeStamp != null)
            {
                // High bit on the copy command byte, time stamp in slot 3, all following fields
                // one place later.
                _rParam[l_index + 2] = Convert.ToByte((byte)_rParam[l_index + 2] | 0x80);
                _rParam[l_index + 3] = _TimeStamp;
                ++l_index;
            }

            // Stored as byte 1 or 0.
            if (_AddInFifo == true)
                _rParam[l_index + 3] = (byte)1;
            else
                _rParam[l_index + 3] = (byte)0;

            _rParam[l_index + 4] = _LsmSerialNum;
            _rParam[l_index + 5] = _Instance;
            _rParam[l_index + 6] = _TimelineInfoCopy;
            _rParam[l_index + 7] = _userID;
            // Each copy option is converted from bool to byte 1 or 0, so the three flags are sent
            // as bytes.
            _rParam[l_index + 8] = Convert.ToByte(_copyShortLong);
            _rParam[l_index + 9] = Convert.ToByte(_move);
            _rParam[l_index + 10] = Convert.ToByte(_moveForceDelete);
            // The bin ID array is stored as one object, after the three flags; a null array is
            // stored as null.
            _rParam[l_index + 11] = _binIds;
            // Fields written after the bin IDs: the alternate client machine number, the alternate
            // application ID and the client ticket. They sit at slots 12 to 14, or 13 to 15 with a
            // time stamp.
            _rParam[l_index + 12] = _numMachineClientIPAlt;
            _rParam[l_index + 13] = _applicationIDAlt;
            _rParam[l_index + 14] = _ticketClient;
        }
        //CMD_COPY_TL_STOP_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            CopyTimelineStop(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, 
                            TimelineInfoCopy _TimelineInfoCopy, int _userID, out uint _Ticket)
        {
            // Delegates with a null time stamp; no copy options are sent for a stop.
            return CopyTimelineStop(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, _userID,
                                out _Ticket);
        }
        //CMD_COPY_TL_STOP_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            CopyTimelineStop(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, 
                           TimelineInfoCopy _TimelineInfoCopy, int _userID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ReturnDefinition = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Param = null;
            byte[] l_Frame = null;

            try
            {
                // The copy description must be non-null; otherwise the catch returns NOT_OK with
                // ticket 0.
                _TimelineInfoCopy.CodageStyle = CodageStyle.CodageAscii;

                // The stop frame has the short layout: no flags, bin IDs or alternate client
                // fields.
                MakeFrame_CMD_COPY_TL_STOP_V1(out l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, _userID);
                if ((l_ReturnDefinition = Encode(false, l_Param, out l_Frame)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_Frame));
                    // Returns the ticket drawn into slot 1.
                    _Ticket = (uint)l_Param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_ReturnDefinition;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        //CMD_COPY_TL_STOP_V1
        private void MakeFrame_CMD_COPY_TL_STOP_V1( out Object[] _rParam,
                                                TimeStamp _TimeStamp,
                                                bool _AddInFifo,
                                                LsmSerialNum _LsmSerialNum,
                                                Byte _Instance,
                                                TimelineInfoCopy _TimelineInfoCopy,
                                                int _userID)
        {
            int l_index = 0;

            // 8 slots, or 9 with a time stamp.
            if (_TimeStamp != null)
                _rParam = new Object[9];
            else
                _rParam = new Object[8];

            _rParam[l_index] = (byte)TorvoLinCommandOut.CMD_AVSP_IN;
            _rParam[l_index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_index + 2] = (byte)TorvoLinCommandIn.CMD_COPY_TL_STOP_V1;
            if (_TimeStamp != null)
            {
                // The 0x80 bit announces the time stamp in slot 3.
                _rParam[l_index + 2] = Convert.ToByte((byte)_rParam[l_index + 2] | 0x80);
                _rParam[l_index + 3] = _TimeStamp;
                ++l_index;
            }

            if (_AddInFifo == true)
                _rParam[l_index + 3] = (byte)1;
            else
                _rParam[l_index + 3] = (byte)0;

            _rParam[l_index + 4] = _LsmSerialNum;
            _rParam[l_index + 5] = _Instance;
            // The copy description sits in the timeline slot, followed by the user ID as the last
            // field.
            _rParam[l_index + 6] = _TimelineInfoCopy;
            _rParam[l_index + 7] = _userID;
        }
        //CMD_UNDO_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            Undo(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, int _userID, out uint _Ticket)
        {
            // Null time stamp; the undo frame then has 7 slots.
            return Undo(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _userID, out _Ticket);
        }
        //CMD_UNDO_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            Undo(uint _MachineID, byte _ApplicationID, TimeStamp _TimeStamp, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, int _userID, out uint _Ticket)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode l_ReturnDefinition = TorvoLinReturnCode.General.Default.OK;
            Object[] l_Param = null;
            byte[] l_Frame = null;

            try
            {
                // No argument object is sent, so no coding style is set before building the frame.
                MakeFrame_CMD_UNDO_V1(out l_Param, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _userID);
                // A non-OK encode result is returned with ticket 0 and nothing queued.
                if ((l_ReturnDefinition = Encode(false, l_Param, out l_Frame))
                    == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID, _ApplicationID, l_Frame));
                    // The ticket drawn into slot 1 during MakeFrame.
                    _Ticket = (uint)l_Param[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }

                _Ticket = 0;
                return l_ReturnDefinition;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }
        //CMD_UNDO_V1
        private void MakeFrame_CMD_UNDO_V1(
                                                out Object[] _rParam,
                                                TimeStamp _TimeStamp,
                                                bool _AddInFifo,
                                                LsmSerialNum _LsmSerialNum,
                                                Byte _Instance,
                                                int _userID)
        {
            int l_index = 0;
            // One slot shorter than create because there is no timeline argument: 7 slots, or 8
            // with a time stamp.
            if (_TimeStamp != null)
                _rParam = new Object[8];
            else
                _rParam = new Object[7];

            _rParam[l_index] = (byte)TorvoLinCommandOut.CMD_AVSP_IN;
            _rParam[l_index + 1] = m_CAVSP_Parent.GetNextTicket();
            _rParam[l_index + 2] = (byte)TorvoLinCommandIn.CMD_UNDO_V1;

            if (_TimeStamp != null)
            {
                // With a time stamp the command byte gets bit 0x80 and the stamp takes slot 3.
                _rParam[l_index + 2] = Convert.ToByte((byte)_rParam[l_index + 2] | 0x80);
                _rParam[l_index + 3] = _TimeStamp;
                ++l_index;
            }

            if (_AddInFifo == true)
                _rParam[l_index + 3] = (byte)1;
            else
                _rParam[l_index + 3] = (byte)0;

            _rParam[l_index + 4] = _LsmSerialNum;
            _rParam[l_index + 5] = _Instance;
            // The user ID follows the instance directly at slot 6, or 7 with a time stamp.
            _rParam[l_index + 6] = _userID;
        }
        //CMD_REDO_V1
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode
            Redo(uint _MachineID, byte _ApplicationID, bool _AddInFifo, LsmSerialNum _LsmSerialNum, Byte _Instance, int _userID, out uint _Ticket)
        {
            // Passes null as the time stamp to the overload that takes one.
            return Redo(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _userID, out _Ticket);
        }
    }
}
