/*
 * Builds timeline commands and queues them for a machine through the parent IPDP logic. The
 * commands are create, clear, delete, update, merge black clips, set config, copy and stop copy.
 * Each short overload passes a null timestamp to a full overload. The full overload sets its
 * argument object to AppliFormatWithHeader encoding, asks a private MakeFrame builder for an
 * object array, runs that array through the inherited Encode, and enqueues the bytes on the parent
 * for the given machine and converted application ID. Tickets come from the parent's GetNextTicket
 * while the frame is built; the caller gets that ticket on success and 0 on any failure or
 * exception.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using System.Net.Sockets;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    partial class IpClientTimeLineCommand : IpdpEncoder, ILogicIpClientTimeLineCommand
    {
        // Command codes of these frames (CMD_*_V1 of the older CAVSP part 008).
        private static class CMD_CREATE_TIMELINE_Version { internal const byte V1 = 0x03; }
        private static class CMD_CLEAR_TIMELINE_Version { internal const byte V1 = 0x04; }
        private static class CMD_DELETE_TIMELINE_Version { internal const byte V1 = 0x08; }
        private static class CMD_UPDATE_TIMELINE_Version { internal const byte V1 = 0x20; }
        private static class CMD_MERGE_BLACK_CLIPS_Version { internal const byte V1 = 0x23; }
        private static class CMD_SET_TIMELINE_CONFIG_Version { internal const byte V1 = 0x05; }
        /// <summary>
        /// The builders OR 0x80 into these codes when a timestamp is sent, so each V1 value has to
        /// stay below 0x80 for that flag bit to stay separate from the code.
        /// </summary>
        private static class CMD_COPY_TL_Version { internal const byte V1 = 0x35; }

        #region IFCT : CreateNewTimeline

        /// <summary>
        /// Short form: it passes a null timestamp, so the frame has no timestamp slot and the
        /// command byte keeps its high bit clear.
        /// </summary>
        public ReturnCode CreateNewTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            return this.CreateNewTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID, out _Ticket);
        }
        /// <summary>
        /// Returns OK with a ticket only after the encoded bytes are enqueued. It returns the
        /// encoder's own non-OK status, or NOT_OK on any exception, with ticket 0.
        /// </summary>
        public ReturnCode CreateNewTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] l_object = null;
            byte[] l_ByteBuffer = null;
            try
            {
                // This changes the caller's timeline object before framing, and the change stays
                // after the call. A null _Timeline throws here, and the catch turns that into
                // NOT_OK with ticket 0.
                _Timeline.CodageStyle = DACodageStyle.AppliFormatWithHeader;
                // The builder draws a ticket from the parent here, so a ticket number is used up
                // even if encoding fails later.
                MakeFrame_CMD_CREATE_TIMELINE_V1(out l_object, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID);

                ReturnCodeGeneric<byte[]> l_Return = this.Encode(false, l_object);

                // The implicit conversion keeps only the status of the encode result. The byte
                // payload is read from ReturnValue below, and only when that status is OK.
                l_ReturnCode = l_Return;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    l_ByteBuffer = l_Return.ReturnValue;
                    // Send Datas to LogicIpdp
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_ByteBuffer));
                    // Index 1 is the ticket slot in every layout, and it sits before the optional
                    // timestamp shifts later slots. The (UInt32) cast is an unboxing cast, so the
                    // boxed ticket has to be a uint.
                    _Ticket = (UInt32)l_object[1];
                    return ReturnCode.OK;
                }
                // When the encoder reports a non-OK status, nothing is enqueued and that status
                // goes back to the caller unchanged.
                _Ticket = 0;
                return l_ReturnCode;
            }
            catch (System.Exception)
            {
                // Any exception from framing, encoding or enqueueing becomes NOT_OK, and the
                // exception itself is dropped.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Fills the array in the order Encode receives it: constant 71, ticket, command byte,
        /// optional timestamp, fifo flag, serial number, instance, timeline, user ID. Without a
        /// timestamp there are 8 slots, fifo at 3 and user ID at 7. With one there are 9 slots:
        /// timestamp at 3, fifo at 4, user ID at 8.
        /// </summary>
        private void MakeFrame_CMD_CREATE_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID)
        {
            int l_Index = 0;
            // The length has to match the writes below. Without the extra slot, the final write
            // after the timestamp shift would fall past the end of the array.
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];
            // The same constant 71 opens every frame built in this class.
            _rParam[l_Index] = (byte)71;
            _rParam[l_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (byte)CMD_CREATE_TIMELINE_Version.V1;
            if (_TimeStamp != null)
            {
                // Setting bit 7 marks that a timestamp follows, so 0x03 becomes 0x83. The OR gives
                // an int that is at most 255, so Convert.ToByte accepts it.
                _rParam[l_Index + 2] = Convert.ToByte((byte)_rParam[l_Index + 2] | 128);// 1000 0000
                _rParam[l_Index + 3] = _TimeStamp;
                // Incrementing l_Index moves every later slot up by one, which leaves index 3 for
                // the timestamp.
                l_Index++;
            }
            // The fifo flag is stored as byte 1 or 0, not as a bool.
            if (_AddInFifo)
                _rParam[l_Index + 3] = (byte)1;
            else
                _rParam[l_Index + 3] = (byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _Timeline;
            _rParam[l_Index + 7] = _userID;
        }
        #endregion IFCT : CreateNewTimeline
        #region IFCT : ClearTimeline

        /// <summary>
        /// Short form of ClearTimeline. It sends no timestamp, so the command byte stays 0x04.
        /// </summary>
        public ReturnCode ClearTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            return this.ClearTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID, out _Ticket);
        }
        /// <summary>
        /// Follows the same set-style, build, encode and enqueue path as CreateNewTimeline. It
        /// differs only in the command code its builder writes.
        /// </summary>
        public ReturnCode ClearTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] l_object = null;
            byte[] l_ByteBuffer = null;
            try
            {
                // A null _Timeline fails here and gives NOT_OK with ticket 0. A non-null one is
                // left set to the header encoding style.
                _Timeline.CodageStyle = DACodageStyle.AppliFormatWithHeader;
                MakeFrame_CMD_CLEAR_TIMELINE_V1(out l_object, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID);

                ReturnCodeGeneric<byte[]> l_Return = this.Encode(false, l_object);

                l_ReturnCode = l_Return;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    l_ByteBuffer = l_Return.ReturnValue;
                    // Send Datas to LogicIpdp
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_ByteBuffer));

                    // Reads back the ticket the builder stored at index 1, so the caller can match
                    // replies to this request.
                    _Ticket = (UInt32)l_object[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ReturnCode;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Same 8- or 9-slot layout as the create frame, with command 0x04. With a timestamp the
        /// byte becomes 0x84.
        /// </summary>
        private void MakeFrame_CMD_CLEAR_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID)
        {
            int l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];
            _rParam[l_Index] = (byte)71;
            _rParam[l_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (byte)CMD_CLEAR_TIMELINE_Version.V1;
            if (_TimeStamp != null)
            {
                // With the high bit set, 0x04 becomes 0x84.
                _rParam[l_Index + 2] = Convert.ToByte((byte)_rParam[l_Index + 2] | 128);// 1000 0000
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index++;
            }
            if (_AddInFifo)
                _rParam[l_Index + 3] = (byte)1;
            else
                _rParam[l_Index + 3] = (byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _Timeline;
            _rParam[l_Index + 7] = _userID;
        }
        #endregion IFCT : ClearTimeline
        #region IFCT : DeleteTimeline

        /// <summary>
        /// Short form of DeleteTimeline. It also carries _TimelineID, which the other short forms
        /// do not have.
        /// </summary>
        public ReturnCode DeleteTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _TimelineID, int _userID, out uint _Ticket)
        {
            return this.DeleteTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _TimelineID, _userID, out _Ticket);
        }
        /// <summary>
        /// Same path as the other full overloads. The only extra input is _TimelineID, which the
        /// builder adds to the frame.
        /// </summary>
        public ReturnCode DeleteTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _TimelineID, int _userID, out uint _Ticket)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;

            object[] l_object = null;
            byte[] l_ByteBuffer = null;
            try
            {
                _Timeline.CodageStyle = DACodageStyle.AppliFormatWithHeader;
                // The timeline ID is passed apart from the timeline object and gets its own slot
                // in the frame.
                MakeFrame_CMD_DELETE_TIMELINE_V1(out l_object, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _TimelineID, _userID);

                ReturnCodeGeneric<byte[]> l_Return = this.Encode(false, l_object);

                l_ReturnCode = l_Return;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    l_ByteBuffer = l_Return.ReturnValue;
                    // Send Datas to LogicIpdp
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_ByteBuffer));
                    _Ticket = (UInt32)l_object[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ReturnCode;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// One slot longer than the create layout because _TimelineID sits after the timeline and
        /// before the user ID. That gives 9 slots without a timestamp and 10 with one.
        /// </summary>
        private void MakeFrame_CMD_DELETE_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _TimelineID, int _userID)
        {
            int l_Index = 0;
            // The sizes 10 and 9 match the last write at l_Index + 8. That write lands at index 8,
            // or at index 9 after the timestamp shift.
            if (_TimeStamp != null)
                _rParam = new object[10];
            else
                _rParam = new object[9];
            _rParam[l_Index] = (byte)71;
            _rParam[l_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (byte)CMD_DELETE_TIMELINE_Version.V1;
            if (_TimeStamp != null)
            {
                _rParam[l_Index + 2] = Convert.ToByte((byte)_rParam[l_Index + 2] | 128);// 1000 0000
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index++;
            }
            if (_AddInFifo)
                _rParam[l_Index + 3] = (byte)1;
            else
                _rParam[l_Index + 3] = (byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _Timeline;
            // This placement pushes the user ID to index 8 (9 with a timestamp), unlike the other
            // eight-field frames.
            _rParam[l_Index + 7] = _TimelineID;
            _rParam[l_Index + 8] = _userID;
        }
        #endregion IFCT : DeleteTimeline
        #region IFCT : UpdateTimeline

        /// <summary>
        /// Short form of UpdateTimeline. It forwards with a null timestamp and leaves the high bit
        /// of 0x20 clear.
        /// </summary>
        public ReturnCode UpdateTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline,  int _userID, out uint _Ticket)
        {
            return this.UpdateTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID, out _Ticket);
        }
        /// <summary>
        /// Same path as CreateNewTimeline, but its builder writes command 0x20.
        /// </summary>
        public ReturnCode UpdateTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline,  int _userID, out uint _Ticket)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] l_object = null;
            byte[] l_ByteBuffer = null;
            try
            {
                _Timeline.CodageStyle = DACodageStyle.AppliFormatWithHeader;
                MakeFrame_CMD_UPDATE_TIMELINE_V1(out l_object, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline,  _userID);

                ReturnCodeGeneric<byte[]> l_Return = this.Encode(false, l_object);

                l_ReturnCode = l_Return;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    l_ByteBuffer = l_Return.ReturnValue;
                    // Send Datas to LogicIpdp
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_ByteBuffer));
                    _Ticket = (UInt32)l_object[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ReturnCode;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Same 8- or 9-slot layout as the create frame. With a timestamp the command byte becomes
        /// 0xA0.
        /// </summary>
        private void MakeFrame_CMD_UPDATE_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline,  int _userID)
        {
            int l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];
            _rParam[l_Index] = (byte)71;
            _rParam[l_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (byte)CMD_UPDATE_TIMELINE_Version.V1;
            if (_TimeStamp != null)
            {
                // With the high bit set, 0x20 becomes 0xA0.
                _rParam[l_Index + 2] = Convert.ToByte((byte)_rParam[l_Index + 2] | 128);// 1000 0000
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index++;
            }
            if (_AddInFifo)
                _rParam[l_Index + 3] = (byte)1;
            else
                _rParam[l_Index + 3] = (byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _Timeline;
            _rParam[l_Index + 7] = _userID;
        }
        #endregion IFCT : UpdateTimeline
        #region IFCT : MergeBlackClips

        /// <summary>
        /// Short form of MergeBlackClips, with a null timestamp.
        /// </summary>
        public ReturnCode MergeBlackClips(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            return this.MergeBlackClips(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID, out _Ticket);
        }
        /// <summary>
        /// Sends the whole timeline argument with command 0x23, through the same encode and enqueue
        /// path as the other full overloads.
        /// </summary>
        public ReturnCode MergeBlackClips(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID, out uint _Ticket)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] l_object = null;
            byte[] l_ByteBuffer = null;
            try
            {
                _Timeline.CodageStyle = DACodageStyle.AppliFormatWithHeader;
                MakeFrame_CMD_MERGE_BLACK_CLIPS_V1(out l_object, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, _userID);

                ReturnCodeGeneric<byte[]> l_Return = this.Encode(false, l_object);

                l_ReturnCode = l_Return;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    l_ByteBuffer = l_Return.ReturnValue;
                    // Send Datas to LogicIpdp
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_ByteBuffer));
                    _Ticket = (UInt32)l_object[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ReturnCode;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Same 8- or 9-slot layout as the create frame, with command 0x23. With a timestamp the
        /// byte becomes 0xA3.
        /// </summary>
        private void MakeFrame_CMD_MERGE_BLACK_CLIPS_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, int _userID)
        {
            int l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];
            _rParam[l_Index] = (byte)71;
            _rParam[l_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (byte)CMD_MERGE_BLACK_CLIPS_Version.V1;
            if (_TimeStamp != null)
            {
                _rParam[l_Index + 2] = Convert.ToByte((byte)_rParam[l_Index + 2] | 128);// 1000 0000
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index++;
            }
            if (_AddInFifo)
                _rParam[l_Index + 3] = (byte)1;
            else
                _rParam[l_Index + 3] = (byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _Timeline;
            _rParam[l_Index + 7] = _userID;
        }
        #endregion IFCT : MergeBlackClips
        #region IFCT : SetTimelineConfig

        /// <summary>
        /// Short form of SetTimelineConfig. It takes a timeline config argument instead of a
        /// timeline.
        /// </summary>
        public ReturnCode SetTimelineConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConfigArg _TimelineConfig, int _userID, out uint _Ticket)
        {
            return this.SetTimelineConfig(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConfig, _userID, out _Ticket);
        }
        /// <summary>
        /// Same path as the other full overloads, but it sets the encoding style on
        /// _TimelineConfig, not on a timeline.
        /// </summary>
        public ReturnCode SetTimelineConfig(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConfigArg _TimelineConfig, int _userID, out uint _Ticket)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] l_object = null;
            byte[] l_ByteBuffer = null;
            try
            {
                // A null config throws here and the catch returns NOT_OK. A non-null config keeps
                // the header encoding style after the call.
                _TimelineConfig.CodageStyle = DACodageStyle.AppliFormatWithHeader;
                MakeFrame_CMD_SET_TIMELINE_CONFIG_V1(out l_object, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConfig, _userID);

                ReturnCodeGeneric<byte[]> l_Return = this.Encode(false, l_object);

                l_ReturnCode = l_Return;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    l_ByteBuffer = l_Return.ReturnValue;
                    // Send Datas to LogicIpdp
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_ByteBuffer));
                    _Ticket = (UInt32)l_object[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ReturnCode;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Same 8- or 9-slot layout as the create frame. The config object takes the slot the
        /// timeline uses in the others, and the command is 0x05.
        /// </summary>
        private void MakeFrame_CMD_SET_TIMELINE_CONFIG_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConfigArg _TimelineConfig, int _userID)
        {
            int l_Index = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];
            _rParam[l_Index] = (byte)71;
            _rParam[l_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (byte)CMD_SET_TIMELINE_CONFIG_Version.V1;
            if (_TimeStamp != null)
            {
                _rParam[l_Index + 2] = Convert.ToByte((byte)_rParam[l_Index + 2] | 128);// 1000 0000
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index++;
            }
            if (_AddInFifo)
                _rParam[l_Index + 3] = (byte)1;
            else
                _rParam[l_Index + 3] = (byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _TimelineConfig;
            _rParam[l_Index + 7] = _userID;
        }
        #endregion IFCT : SetTimelineConfig
        #region IFCT : CopyTimeline

        /// <summary>
        /// Short form of CopyTimeline. Every copy option is passed through unchanged, and only the
        /// timestamp is forced to null.
        /// </summary>
        public ReturnCode CopyTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, int _userID,int[] _binIds, bool _copyShortLong, bool _move, bool _moveForceDelete, uint _numMachineClientIPAlt, byte _applicationIDAlt, uint _ticketClient, out uint _Ticket)
        {
            return this.CopyTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, _userID, _binIds, _copyShortLong, _move, _moveForceDelete, _numMachineClientIPAlt, _applicationIDAlt, _ticketClient, out _Ticket);
        }
        /// <summary>
        /// Same encode and enqueue path, with the widest frame in this class. _ticketClient is only
        /// a frame field. The caller's out ticket is still the new one drawn by the builder.
        /// </summary>
        public ReturnCode CopyTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, int _userID, int[] _binIds, bool _copyShortLong, bool _move, bool _moveForceDelete, uint _numMachineClientIPAlt, byte _applicationIDAlt, uint _ticketClient, out uint _Ticket)
        {
            ReturnCode l_ReturnCode = ReturnCode.OK;
            object[] l_object = null;
            byte[] l_ByteBuffer = null;
            try
            {
                // The copy-info object gets the header encoding style, and like the timeline
                // objects it keeps it after the call.
                _TimelineInfoCopy.CodageStyle = DACodageStyle.AppliFormatWithHeader;
                MakeFrame_CMD_COPY_TL_V1(out l_object, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, _userID, _binIds, _copyShortLong, _move, _moveForceDelete, _numMachineClientIPAlt, _applicationIDAlt, _ticketClient);

                ReturnCodeGeneric<byte[]> l_Return = this.Encode(false, l_object);

                l_ReturnCode = l_Return;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    l_ByteBuffer = l_Return.ReturnValue;
                    // Send Datas to LogicIpdp
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_ByteBuffer));
                    _Ticket = (UInt32)l_object[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return l_ReturnCode;
            }
            catch (System.Exception)
            {
                _Ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Layout: 71, ticket, command, optional timestamp, fifo, serial, instance, copy info, user
        /// ID, three option bytes, bin IDs, alternate machine, alternate application ID, client
        /// ticket. That is 15 slots without a timestamp and 16 with one.
        /// </summary>
        private void MakeFrame_CMD_COPY_TL_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, int _userID,int[] _binIds, bool _copyShortLong, bool _move, bool _moveForceDelete, uint _numMachineClientIPAlt, byte _applicationIDAlt, uint _ticketClient)
        {
            int l_Index = 0;
            // The sizes 16 and 15 match the last write at l_Index + 14. That write lands at index
            // 14, or at index 15 after the timestamp shift.
            if (_TimeStamp != null)
                _rParam = new object[16];
            else
                _rParam = new object[15];
            _rParam[l_Index] = (byte)71;
            _rParam[l_Index + 1] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[l_Index + 2] = (byte)CMD_COPY_TL_Version.V1;
            if (_TimeStamp != null)
            {
                _rParam[l_Index + 2] = Convert.ToByte((byte)_rParam[l_Index + 2] | 128);// 1000 0000
                _rParam[l_Index + 3] = _TimeStamp;
                l_Index++;
            }
            if (_AddInFifo)
                _rParam[l_Index + 3] = (byte)1;
            else
                _rParam[l_Index + 3] = (byte)0;
            _rParam[l_Index + 4] = _LsmSerialNum;
            _rParam[l_Index + 5] = _Instance;
            _rParam[l_Index + 6] = _TimelineInfoCopy;
            _rParam[l_Index + 7] = _userID;
            // Each of the three booleans is sent as byte 1 or 0 through Convert.ToByte. For
            // example, _move true gives 1 at index 9, or at index 10 with a timestamp.
            _rParam[l_Index + 8] = Convert.ToByte(_copyShortLong);
            _rParam[l_Index + 9] = Convert.ToByte(_move);
            _rParam[l_Index + 10] = Convert.ToByte(_moveForceDelete);                      
            // The bin ID array goes after the three option bytes, even though it comes before them
            // in the parameter list. Encode sees the frame order, not the parameter order.
            _rParam[l_Index + 11] = _binIds;
            // The alternate machine number, alternate application byte and client ticket are
            // copied as given. Their types (uint, byte, uint) are the boxed types Encode receives.
            _rParam[l_Index + 12] = _numMachineClientIPAlt;
            _rParam[l_Index + 13] = _applicationIDAlt;
            _rParam[l_Index + 14] = _ticketClient;
        }
        #endregion IFCT : CopyTimeline
        #region IFCT : CopyTimelineStop

        /// <summary>
        /// Short form of CopyTimelineStop. It forwards its arguments with a null timestamp to the
        /// overload that takes one.
        /// </summary>
        public ReturnCode CopyTimelineStop(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInfoCopy _TimelineInfoCopy, int _userID, out uint _Ticket)
        {
            return this.CopyTimelineStop(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInfoCopy, _userID, out _Ticket);
        }
        #endregion IFCT : CopyTimelineStop
    }
}
