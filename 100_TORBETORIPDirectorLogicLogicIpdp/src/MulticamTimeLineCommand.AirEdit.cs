/*
 * Turns timeline and air-edit requests into encoded command frames and queues them for a given
 * machine and application socket. Each public command method first sets the argument object's
 * CodageStyle to Ipdp where there is one. It then has a private MakeFrame_ builder fill an object
 * array in a fixed order: a lead byte, a fresh ticket from m_LogicIpdp_Parent, a command byte, an
 * optional timestamp, a FIFO/replace flag, the serial number, the instance and an optional
 * payload. The array goes to the inherited Encode, and the resulting buffer is queued on the
 * parent. The overloads without a timestamp forward null, which yields the shorter frame. The
 * ticket placed in the frame is returned to the caller, or 0 when encoding fails or anything
 * throws.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using A = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region MulticamTimeLineCommand
    internal partial class MulticamTimeLineCommand : IpdpEncoder, ILogicMulticamTimeLineCommand
    {

        #region IpdpEncoder interface
        /// <summary>
        /// Sends a convert-playlist-into-timeline frame and returns its ticket; this method has no
        /// overload without a timestamp, so callers pass null themselves to get the shorter frame.
        /// </summary>
        public A.ReturnCode ConvertPlaylistIntoTimeline(uint _MachineID, LogicSocketStaticType _ApplicationID,ILogicTimeStamp  _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConvertPlaylistArg _TimelineConvertPlaylistArg, out uint _Ticket)
        {
            // Starts as OK but is overwritten by the encoder's result before it is ever tested.
            A.ReturnCode l_ReturnCode = A.ReturnCode.OK;
            // This is the list of parameter coded in the frame.
            Object[] l_arg_encodeList = null;
            // This is the encoded buffer.
            byte[] l_buffer = null;

            // Every step sits inside this try: the CodageStyle assignment, frame building,
            // encoding, queueing and the ticket unboxing. A null argument object or any other
            // exception therefore ends in NOT_OK with a ticket of 0 rather than an exception
            // reaching the caller.
            try
            {
                // Set CodageStyle of DataAccessObject to DACodageStyle.Ipdp to encode the TimelineArg array with the good message
                _TimelineConvertPlaylistArg.CodageStyle = DACodageStyle.Ipdp;

                // Construction list of parameter to encode into the frame
                MakeFrame_CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1(out l_arg_encodeList, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineConvertPlaylistArg);

                // Encodage of parameter list in a bufffer
                A.ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = Encode(false, l_arg_encodeList);
                // The generic result is assigned to the plain return code, so only its status is
                // compared with OK; the encoded bytes are read from ReturnValue afterwards.
                l_ReturnCode = l_ReturnCodeGeneric;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    // encoded buffer
                    l_buffer = l_ReturnCodeGeneric.ReturnValue;

                    // Enqueue data with the LogicIpdp factory
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_buffer));

                    // The ticket is read back from slot 1 of the array the builder filled, so the
                    // value given to the caller is the one carried inside the queued frame.
                    // Replies can then be matched to this request.
                    _Ticket = (uint)l_arg_encodeList[1];

                    // return code
                    return ReturnCode.OK;
                }
                else
                {
                    // When encoding fails, nothing is queued and the encoder's own non-OK code is
                    // passed through unchanged, so the caller can tell an encoding failure from
                    // the generic NOT_OK of the catch block.
                    _Ticket = 0;
                    return l_ReturnCode;
                }
            }
            catch (Exception ex)
            {
                // Ticket 0 is the value every failure path reports, so callers should treat 0 as
                // "no frame queued".
                _Ticket = 0;

                // return code
                return ReturnCode.NOT_OK;
            }
        }
        //38 42 TTTT OOOO BBBB P O TTTT IIII SS II LLLLLLPPPPPPPP PPPPPPPC  :ConvertPlaylistIntoTimeline_V1
        private void MakeFrame_CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineConvertPlaylistArg _TimelineConvertPlaylistArg)
        {
            // l_Indice stays 0 without a timestamp and becomes 1 with one, shifting every slot
            // after the command byte by one position.
            int l_Indice = 0;
            // The array has one more slot when a timestamp is present. Without one, slots 0 to 6
            // hold lead byte, ticket, command, flag, serial, instance and payload. With one, the
            // timestamp takes slot 3 and the rest move to slots 4 to 7.
            if (_TimeStamp != null)
            {
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }

            // Slot 0 receives the same lead byte, 0x2A, in every builder shown here; only the
            // command byte in slot 2 differs between commands.
            _rParam[l_Indice] = (byte)0x2A;
            // A ticket is requested from the parent while the frame is built, before Encode runs,
            // so GetNextTicket is called even when encoding later fails and 0 is reported.
            _rParam[l_Indice+1] = (uint) m_LogicIpdp_Parent.GetNextTicket();
            // The command byte is written plain first and modified only when a timestamp follows.
            _rParam[l_Indice+2] = (byte)0x42;
            if (_TimeStamp != null)
            {
                // The | yields an int, so Convert.ToByte narrows it back; for example 0x42 | 0x80
                // gives 0xC2, which fits in a byte. The high bit is set only when a timestamp is
                // present.
                _rParam[l_Indice+2] = Convert.ToByte((byte)_rParam[l_Indice+2] | 0x80);
                _rParam[l_Indice+3] = _TimeStamp;
                // The increment must come after the timestamp is written at slot 3, so that the
                // flag that follows lands at slot 4 instead of overwriting it.
                l_Indice++;
            }
            // The flag is stored as a byte 1 or 0 rather than as a bool, so Encode sees a
            // byte-typed value in this slot.
            if (_AddInFifo == true)
            {
                _rParam[l_Indice+3] = (byte)1; //Add in FiFo
            }
            else
            {
                _rParam[l_Indice+3] = (byte)0; //Replace
            }
            // The serial number and instance follow the flag unchanged; their encoding is left to
            // Encode.
            _rParam[l_Indice+4] = _LsmSerialNum;
            _rParam[l_Indice+5] = _Instance;
            // The payload goes last, after its CodageStyle was set to Ipdp by the caller method,
            // so Encode serialises it in that style.
            _rParam[l_Indice+6] = _TimelineConvertPlaylistArg;
        }

        /// <summary>
        /// Forwards with a null timestamp, so the 7-slot frame without a timestamp is built.
        /// </summary>
        public A.ReturnCode SetOwnership(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, uint _owner, out uint _Ticket)
        {
            return SetOwnership(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _owner, out _Ticket);
        }

        /// <summary>
        /// Sends a set-ownership frame. The owner is a plain uint, so no CodageStyle step is needed
        /// before building, unlike the timeline commands.
        /// </summary>
        public A.ReturnCode SetOwnership(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, uint _owner, out uint _Ticket)
        {
            // Overwritten by the encode result before it is compared; its initial OK value is
            // never returned on its own.
            A.ReturnCode l_ReturnCode = A.ReturnCode.OK;
            // This is the list of parameter coded in the frame.
            Object[] l_arg_encodeList = null;
            // This is the encoded buffer.
            byte[] l_buffer = null;

            // Any exception from building, encoding, queueing or unboxing the ticket is caught
            // below and becomes NOT_OK with ticket 0.
            try
            {
                // Construction list of parameter to encode into the frame
                MakeFrame_CMD_SET_OWNERSHIP_V1(out l_arg_encodeList, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _owner);

                // Encodage of parameter list in a bufffer
                A.ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = Encode(false, l_arg_encodeList);
                // Only the status part of the generic result is compared; the byte buffer is taken
                // from ReturnValue once the status is OK.
                l_ReturnCode = l_ReturnCodeGeneric;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    // encoded buffer
                    l_buffer = l_ReturnCodeGeneric.ReturnValue;

                    // Enqueue data with the LogicIpdp factory
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_buffer));

                    // Slot 1 is unboxed as uint here; in this builder the ticket is stored without
                    // an explicit cast, so its boxed type is whatever GetNextTicket returns.
                    _Ticket = (uint)l_arg_encodeList[1];

                    // return code
                    return ReturnCode.OK;
                }
                else
                {
                    // An encoding failure queues nothing and passes on the encoder's own code
                    // instead of NOT_OK.
                    _Ticket = 0;
                    return l_ReturnCode;
                }
            }
            catch (Exception ex)
            {
                // Same failure contract as the other commands: ticket 0 and NOT_OK.
                _Ticket = 0;

                // return code
                return ReturnCode.NOT_OK;
            }
        }
        //38 41 TTTT OOOO BBBB P O TTTT IIII SS III/owner  :SetOwnership
        private void MakeFrame_CMD_SET_OWNERSHIP_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, uint _owner)
        {
            // Shift for the slots after the command byte: 0 without a timestamp, 1 with one.
            int l_Indice = 0;
            // The owner takes the last slot, so the array has 8 slots with a timestamp and 7
            // without.
            if (_TimeStamp != null)
            {
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }

            _rParam[l_Indice] = (byte)0x2A;
            _rParam[l_Indice + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // With a timestamp the command byte becomes 0x41 | 0x80 = 0xC1.
            _rParam[l_Indice + 2] = (byte)0x41;
            if (_TimeStamp != null)
            {
                _rParam[l_Indice+2] = Convert.ToByte((byte)_rParam[l_Indice+2] | 0x80);
                // Timestamp first at slot 3, then the shift, so the flag moves to slot 4.
                _rParam[l_Indice+3] = _TimeStamp;
                l_Indice++;
            }
            // Byte 1 for add-in-FIFO, byte 0 for replace, placed right after the command byte or
            // the timestamp.
            if (_AddInFifo == true)
            {
                _rParam[l_Indice+3] = (byte)1; //Add in FiFo
            }
            else
            {
                _rParam[l_Indice+3] = (byte)0; //Replace
            }
            _rParam[l_Indice+4] = _LsmSerialNum;
            _rParam[l_Indice+5] = _Instance;
            // The owner is boxed as a uint, and with a timestamp it lands at slot 7.
            _rParam[l_Indice + 6] = _owner;
        }



        /// <summary>
        /// Forwards with a null timestamp, giving the 6-slot frame with no timestamp.
        /// </summary>
        public A.ReturnCode EndMultipleCommand(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            return EndMultipleCommand(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, out _Ticket);
        }

        /// <summary>
        /// Sends an end-multiple-command frame. It carries no payload object, so there is no
        /// CodageStyle step before the builder.
        /// </summary>
        public A.ReturnCode EndMultipleCommand(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, out uint _Ticket)
        {
            A.ReturnCode l_ReturnCode = A.ReturnCode.OK;
            // This is the list of parameter coded in the frame.
            Object[] l_arg_encodeList = null;
            // This is the encoded buffer.
            byte[] l_buffer = null;

            // Exceptions from any stage become NOT_OK with ticket 0.
            try
            {
                // Construction list of parameter to encode into the frame
                MakeFrame_CMD_END_MULTIPLE_COMMAND(out l_arg_encodeList, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance);

                // Encodage of parameter list in a bufffer
                A.ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = Encode(false, l_arg_encodeList);
                // Status of the encode result, compared with OK before the buffer is used.
                l_ReturnCode = l_ReturnCodeGeneric;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    // encoded buffer
                    l_buffer = l_ReturnCodeGeneric.ReturnValue;

                    // Enqueue data with the LogicIpdp factory
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_buffer));

                    // The ticket comes from the frame itself, so the reported value matches the
                    // queued bytes.
                    _Ticket = (uint)l_arg_encodeList[1];

                    // return code
                    return ReturnCode.OK;
                }
                else
                {
                    // Encoding failed: nothing queued, encoder's code returned.
                    _Ticket = 0;
                    return l_ReturnCode;
                }
            }
            catch (Exception ex)
            {
                // Catch-all failure path: ticket 0 and NOT_OK.
                _Ticket = 0;
                
                // return code
                return ReturnCode.NOT_OK;
            }
        }
        //38 47 TTTT OOOO BBBB P O TTTT IIII SS  :EndMultipleCommand
        private void MakeFrame_CMD_END_MULTIPLE_COMMAND(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance)
        {
            // Same shift scheme as the other builders, but the frame ends at the instance.
            int l_Indice = 0;
            // One slot fewer than the payload-carrying builders: 7 with a timestamp, 6 without.
            if (_TimeStamp != null)
            {
                _rParam = new Object[7];
            }
            else
            {
                _rParam = new Object[6];
            }

            _rParam[l_Indice] = (byte)0x2A;
            _rParam[l_Indice + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // With a timestamp this becomes 0x47 | 0x80 = 0xC7.
            _rParam[l_Indice + 2] = (byte)0x47;
            if (_TimeStamp != null)
            {
                _rParam[l_Indice+2] = Convert.ToByte((byte)_rParam[l_Indice+2] | 0x80);
                // Slot 3 holds the timestamp; the shift then moves the flag, serial and instance
                // to slots 4, 5 and 6.
                _rParam[l_Indice+3] = _TimeStamp;
                l_Indice++;
            }
            if (_AddInFifo == true)
            {
                _rParam[l_Indice+3] = (byte)1; //Add in FiFo
            }
            else
            {
                _rParam[l_Indice+3] = (byte)0; //Replace
            }
            _rParam[l_Indice+4] = _LsmSerialNum;
            // The instance is the last element, at index 5 without a timestamp or 6 with one,
            // which fills the array exactly.
            _rParam[l_Indice+5] = _Instance;
        }



        /// <summary>
        /// Forwards with a null timestamp, selecting the 7-slot frame.
        /// </summary>
        public A.ReturnCode CreateNewTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            return CreateNewTimelineAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// Sends a create-timeline air-edit frame built from a timeline argument.
        /// </summary>
        public A.ReturnCode CreateNewTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            // Replaced by the encode status before it is compared.
            A.ReturnCode l_ReturnCode = A.ReturnCode.OK;
            // This is the list of parameter coded in the frame.
            Object[] l_arg_encodeList = null;
            // This is the encoded buffer.
            byte[] l_buffer = null;

            // A null _Timeline throws on the CodageStyle assignment and ends in the catch, with
            // NOT_OK and ticket 0.
            try
            {
                // Set CodageStyle of DataAccessObject to DACodageStyle.Ipdp to encode the TimelineArg array with the good message
                _Timeline.CodageStyle = DACodageStyle.Ipdp;
                
                // Construction list of parameter to encode into the frame
                MakeFrame_CMD_CREATE_TIMELINE_AIREDIT(out l_arg_encodeList, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);

                // Encodage of parameter list in a bufffer
                A.ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = Encode(false, l_arg_encodeList);
                // Only the status of the generic encode result is compared here.
                l_ReturnCode = l_ReturnCodeGeneric;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    // encoded buffer
                    l_buffer = l_ReturnCodeGeneric.ReturnValue;

                    // Enqueue data with the LogicIpdp factory
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_buffer));

                    // The returned ticket is the one inside the queued frame.
                    _Ticket = (uint)l_arg_encodeList[1];

                    // return code
                    return ReturnCode.OK;
                }
                else
                {
                    // Encode failure: no buffer is queued and the encoder's code is returned.
                    _Ticket = 0;
                    return l_ReturnCode;
                }
            }
            catch (Exception ex)
            {
                // Any exception gives ticket 0 and NOT_OK.
                _Ticket = 0;

                // return code
                return ReturnCode.NOT_OK;
            }
        }
        //38 60 TTTT OOOO BBBB P O TTTT IIII SS IIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIII  :CreateNewTimelineAirEdit
        private void MakeFrame_CMD_CREATE_TIMELINE_AIREDIT(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline)
        {
            // 0 or 1, depending on whether a timestamp precedes the flag.
            int l_Indice = 0;
            // With a timestamp the timeline ends up at slot 7; without one, at slot 6.
            if (_TimeStamp != null)
            {
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }

            _rParam[l_Indice] = (byte)0x2A;
            _rParam[l_Indice + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // With a timestamp the command byte becomes 0x60 | 0x80 = 0xE0.
            _rParam[l_Indice + 2] = (byte)0x60;
            if (_TimeStamp != null)
            {
                _rParam[l_Indice+2] = Convert.ToByte((byte)_rParam[l_Indice+2] | 0x80);
                _rParam[l_Indice+3] = _TimeStamp;
                // The shift moves every later slot, including the timeline, one position along.
                l_Indice++;
            }
            if (_AddInFifo == true)
            {
                _rParam[l_Indice+3] = (byte)1; //Add in FiFo
            }
            else
            {
                _rParam[l_Indice+3] = (byte)0; //Replace
            }
            _rParam[l_Indice+4] = _LsmSerialNum;
            _rParam[l_Indice+5] = _Instance;
            // The timeline argument is stored as the object itself; Encode serialises it using the
            // Ipdp style set by the caller.
            _rParam[l_Indice+6] = _Timeline;
        }



        /// <summary>
        /// Null-timestamp overload; builds the 7-slot delete frame.
        /// </summary>
        public A.ReturnCode DeleteTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            return DeleteTimelineAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// Sends a delete-timeline air-edit frame with the same flow as create, differing only in
        /// the command byte.
        /// </summary>
        public A.ReturnCode DeleteTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            A.ReturnCode l_ReturnCode = A.ReturnCode.OK;
            // This is the list of parameter coded in the frame.
            Object[] l_arg_encodeList = null;
            // This is the encoded buffer.
            byte[] l_buffer = null;

            // Everything up to the ticket unboxing is guarded; any failure returns NOT_OK with
            // ticket 0.
            try
            {
                // Set CodageStyle of DataAccessObject to DACodageStyle.Ipdp to encode the TimelineArg array with the good message
                _Timeline.CodageStyle = DACodageStyle.Ipdp;
                
                // Construction list of parameter to encode into the frame
                MakeFrame_CMD_DELETE_TIMELINE_AIREDIT(out l_arg_encodeList, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);

                // Encodage of parameter list in a bufffer
                A.ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = Encode(false, l_arg_encodeList);
                // Encoder status, tested before the buffer is read.
                l_ReturnCode = l_ReturnCodeGeneric;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    // encoded buffer
                    l_buffer = l_ReturnCodeGeneric.ReturnValue;

                    // Enqueue data with the LogicIpdp factory
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_buffer));
                    
                    // The ticket from slot 1 is handed back so the caller can match replies.
                    _Ticket = (uint)l_arg_encodeList[1];

                    // return code
                    return ReturnCode.OK;
                }
                else
                {
                    // Nothing is queued on encode failure; the encoder's code is returned.
                    _Ticket = 0;
                    return l_ReturnCode;
                }
            }
            catch (Exception ex)
            {
                // Failure path shared by all commands here.
                _Ticket = 0;

                // return code
                return ReturnCode.NOT_OK;
            }
        }
        //38 6C TTTT OOOO BBBB P O TTTT IIII SS IIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIII
        private void MakeFrame_CMD_DELETE_TIMELINE_AIREDIT(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline)
        {
            // Position shift for slots after the command byte.
            int l_Indice = 0;
            // 8 slots with a timestamp, 7 without, as for create.
            if (_TimeStamp != null)
            {
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }
            
            _rParam[l_Indice] = (byte)0x2A;
            _rParam[l_Indice + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // With a timestamp this becomes 0x6C | 0x80 = 0xEC.
            _rParam[l_Indice + 2] = (byte)0x6C;
            if (_TimeStamp != null)
            {
                _rParam[l_Indice+2] = Convert.ToByte((byte)_rParam[l_Indice+2] | 0x80);
                _rParam[l_Indice+3] = _TimeStamp;
                l_Indice++;
            }
            if (_AddInFifo == true)
            {
                _rParam[l_Indice+3] = (byte)1; //Add in FiFo
            }
            else
            {
                _rParam[l_Indice+3] = (byte)0; //Replace
            }
            _rParam[l_Indice+4] = _LsmSerialNum;
            _rParam[l_Indice+5] = _Instance;
            // Timeline last, at slot 6 or slot 7.
            _rParam[l_Indice+6] = _Timeline;
        }



        /// <summary>
        /// Null-timestamp overload for flush.
        /// </summary>
        public A.ReturnCode FlushTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            return FlushTimelineAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Timeline, out _Ticket);
        }

        /// <summary>
        /// Sends a flush-timeline air-edit frame; the flow matches create and delete, with its own
        /// command byte.
        /// </summary>
        public A.ReturnCode FlushTimelineAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline, out uint _Ticket)
        {
            A.ReturnCode l_ReturnCode = A.ReturnCode.OK;
            // This is the list of parameter coded in the frame.
            Object[] l_arg_encodeList = null;
            // This is the encoded buffer.
            byte[] l_buffer = null;

            // A null _Timeline or any later failure ends in NOT_OK with ticket 0.
            try
            {
                // Set CodageStyle of DataAccessObject to DACodageStyle.Ipdp to encode the TimelineArg array with the good message
                _Timeline.CodageStyle = DACodageStyle.Ipdp;

                // Construction list of parameter to encode into the frame
                MakeFrame_CMD_FLUSH_TIMELINE_AIREDIT(out l_arg_encodeList, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Timeline);

                // Encodage of parameter list in a bufffer
                A.ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = Encode(false, l_arg_encodeList);
                // Encoder status is compared with OK before the buffer is used.
                l_ReturnCode = l_ReturnCodeGeneric;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    // encoded buffer
                    l_buffer = l_ReturnCodeGeneric.ReturnValue;

                    // Enqueue data with the LogicIpdp factory
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_buffer));

                    // The returned ticket is the one the builder placed in slot 1.
                    _Ticket = (uint)l_arg_encodeList[1];

                    // return code
                    return ReturnCode.OK;
                }
                else
                {
                    // Encode failure path: nothing queued, encoder code returned.
                    _Ticket = 0;
                    return l_ReturnCode;
                }
            }
            catch (Exception ex)
            {
                // Exception path: ticket 0 and NOT_OK.
                _Ticket = 0;
                
                // return code
                return ReturnCode.NOT_OK;
            }
        }
        //38 6B TTTT OOOO BBBB P O TTTT IIII SS IIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIII  :FlushTimelineAirEdit
        private void MakeFrame_CMD_FLUSH_TIMELINE_AIREDIT(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineArg _Timeline)
        {
            // Becomes 1 once a timestamp occupies slot 3.
            int l_Indice = 0;
            if (_TimeStamp != null)
            {
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }
            
            _rParam[l_Indice] = (byte)0x2A;
            _rParam[l_Indice + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // With a timestamp this becomes 0x6B | 0x80 = 0xEB.
            _rParam[l_Indice + 2] = (byte)0x6B;
            if (_TimeStamp != null)
            {
                _rParam[l_Indice+2] = Convert.ToByte((byte)_rParam[l_Indice+2] | 0x80);
                _rParam[l_Indice+3] = _TimeStamp;
                l_Indice++;
            }
            if (_AddInFifo == true)
            {
                _rParam[l_Indice+3] = (byte)1; //Add in FiFo
            }
            else
            {
                _rParam[l_Indice+3] = (byte)0; //Replace
            }
            _rParam[l_Indice+4] = _LsmSerialNum;
            _rParam[l_Indice+5] = _Instance;
            // Timeline last, shifted to slot 7 when a timestamp is present.
            _rParam[l_Indice+6] = _Timeline;
        }



        /// <summary>
        /// Null-timestamp overload for overwrite-insert.
        /// </summary>
        public A.ReturnCode InsertElemOverwriteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            return InsertElemOverwriteAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, out _Ticket);
        }
       
        /// <summary>
        /// Sends an air-edit element insert in overwrite form, carrying an insert-argument object
        /// instead of a timeline argument.
        /// </summary>
        public A.ReturnCode InsertElemOverwriteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            A.ReturnCode l_ReturnCode = A.ReturnCode.OK;
            // This is the list of parameter coded in the frame.
            Object[] l_arg_encodeList = null;
            // This is the encoded buffer.
            byte[] l_buffer = null;

            // A null _TimelineInsert throws on the CodageStyle assignment, which the catch turns
            // into NOT_OK with ticket 0.
            try
            {
                // Set CodageStyle of DataAccessObject to DACodageStyle.Ipdp to encode the TimelineArg array with the good message
                _TimelineInsert.CodageStyle = DACodageStyle.Ipdp;
                
                // Construction list of parameter to encode into the frame
                MakeFrame_CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1(out l_arg_encodeList, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert);

                // Encodage of parameter list in a bufffer
                A.ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = Encode(false, l_arg_encodeList);
                // The generic encode result reduced to its status.
                l_ReturnCode = l_ReturnCodeGeneric;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    // encoded buffer
                    l_buffer = l_ReturnCodeGeneric.ReturnValue;

                    // Enqueue data with the LogicIpdp factory
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_buffer));

                    // Ticket taken from the frame so the caller and the queued bytes agree.
                    _Ticket = (uint)l_arg_encodeList[1];

                    // return code
                    return ReturnCode.OK;
                }
                else
                {
                    // Encoding failed, so nothing is queued and the encoder's code is returned.
                    _Ticket = 0;
                    return l_ReturnCode;
                }
            }
            catch (Exception ex)
            {
                // Any exception: ticket 0 and NOT_OK.
                _Ticket = 0;
                
                // return code
                return ReturnCode.NOT_OK;
            }
        }
        //38 62 TTTT OOOO BBBB P O TTTT IIII SS   IIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIII  :InsertElmOverwriteAirEdit
        private void MakeFrame_CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert)
        {
            // Shift for the timestamp case.
            int l_Indice = 0;
            if (_TimeStamp != null)
            {
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }

            _rParam[l_Indice] = (byte)0x2A;
            _rParam[l_Indice + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // With a timestamp this becomes 0x62 | 0x80 = 0xE2.
            _rParam[l_Indice + 2] = (byte)0x62;
            if (_TimeStamp != null)
            {
                _rParam[l_Indice+2] = Convert.ToByte((byte)_rParam[l_Indice+2] | 0x80);
                _rParam[l_Indice+3] = _TimeStamp;
                l_Indice++;
            }
            if (_AddInFifo == true)
            {
                _rParam[l_Indice+3] = (byte)1; //Add in FiFo
            }
            else
            {
                _rParam[l_Indice+3] = (byte)0; //Replace
            }
            _rParam[l_Indice+4] = _LsmSerialNum;
            _rParam[l_Indice+5] = _Instance;
            // Insert argument last, at slot 6 or 7.
            _rParam[l_Indice+6] = _TimelineInsert;
        }



        /// <summary>
        /// Null-timestamp overload for the insert form.
        /// </summary>
        public A.ReturnCode InsertElemInsertAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            return InsertElemInsertAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, out _Ticket);
        }

        /// <summary>
        /// Sends the insert form of the air-edit element insert; it has the same layout as the
        /// overwrite form, and only the command byte differs.
        /// </summary>
        public A.ReturnCode InsertElemInsertAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            A.ReturnCode l_ReturnCode = A.ReturnCode.OK;
            // This is the list of parameter coded in the frame.
            Object[] l_arg_encodeList = null;
            // This is the encoded buffer.
            byte[] l_buffer = null;

            // Guarded like the others: any exception gives NOT_OK with ticket 0.
            try
            {
                // Set CodageStyle of DataAccessObject to DACodageStyle.Ipdp to encode the TimelineArg array with the good message
                _TimelineInsert.CodageStyle = DACodageStyle.Ipdp;
                
                // Construction list of parameter to encode into the frame
                MakeFrame_CMD_INSERT_ELEM_INSERT_AIREDIT_V1(out l_arg_encodeList, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert);

                // Encodage of parameter list in a bufffer
                A.ReturnCodeGeneric<byte[]> l_ReturnCodeGeneric = Encode(false, l_arg_encodeList);
                // Status of encoding, compared with OK before the buffer is used.
                l_ReturnCode = l_ReturnCodeGeneric;
                if (l_ReturnCode == ReturnCode.OK)
                {
                    // encoded buffer
                    l_buffer = l_ReturnCodeGeneric.ReturnValue;

                    // Enqueue data with the LogicIpdp factory
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), l_buffer));

                    // Ticket read back from slot 1 of the built array.
                    _Ticket = (uint)l_arg_encodeList[1];

                    // return code
                    return ReturnCode.OK;
                }
                else
                {
                    // Encode failure: encoder code returned, nothing queued.
                    _Ticket = 0;
                    return l_ReturnCode;
                }
            }
            catch (Exception ex)
            {
                // Exception path: ticket 0.
                _Ticket = 0;
                
                // return code
                return ReturnCode.NOT_OK;
            }
        }
        //38 63 TTTT OOOO BBBB P O TTTT IIII SS   IIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIIII  :InsertElmInsertAirEdit
        private void MakeFrame_CMD_INSERT_ELEM_INSERT_AIREDIT_V1(out object[] _rParam, ILogicTimeStamp _TimeStamp, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert)
        {
            // Shift for the timestamp case.
            int l_Indice = 0;
            if (_TimeStamp != null)
            {
                _rParam = new Object[8];
            }
            else
            {
                _rParam = new Object[7];
            }

            _rParam[l_Indice] = (byte)0x2A;
            _rParam[l_Indice + 1] = m_LogicIpdp_Parent.GetNextTicket();
            // With a timestamp this becomes 0x63 | 0x80 = 0xE3.
            _rParam[l_Indice + 2] = (byte)0x63;
            if (_TimeStamp != null)
            {
                _rParam[l_Indice+2] = Convert.ToByte((byte)_rParam[l_Indice+2] | 0x80);
                _rParam[l_Indice+3] = _TimeStamp;
                l_Indice++;
            }
            if (_AddInFifo == true)
            {
                _rParam[l_Indice+3] = (byte)1; //Add in FiFo
            }
            else
            {
                _rParam[l_Indice+3] = (byte)0; //Replace
            }
            _rParam[l_Indice+4] = _LsmSerialNum;
            _rParam[l_Indice+5] = _Instance;
            // Insert argument in the final slot.
            _rParam[l_Indice+6] = _TimelineInsert;
        }

        
        
        /// <summary>
        /// Forwards to the timestamped MuteAirEdit overload with a null timestamp, passing the
        /// insert argument and the out ticket through unchanged.
        /// </summary>
        public A.ReturnCode MuteAirEdit(uint _MachineID, LogicSocketStaticType _ApplicationID, bool _AddInFifo, IDALsmSerialNum _LsmSerialNum, byte _Instance, IDATimelineInsertAirEditArg _TimelineInsert, out uint _Ticket)
        {
            return MuteAirEdit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _TimelineInsert, out _Ticket);
        }
        #endregion IpdpEncoder interface
    }
    #endregion MulticamTimeLineCommand

}
