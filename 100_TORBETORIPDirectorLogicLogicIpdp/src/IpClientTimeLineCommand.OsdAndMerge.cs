/*
 * Builds and queues request frames for one command family: timeline merge, commit, GC progress and
 * pull, and OSD display mode, set-in, set-out, clear in/out and on-air. Each public operation
 * comes in two overloads. The one without a timestamp passes null to the one that takes an
 * ILogicTimeStamp. That full overload has a private MakeFrame_ method fill an object array, passes
 * the array to the inherited Encode and, on OK, wraps the bytes in an outgoing buffer for the
 * target machine and queues it on m_LogicIpdp_Parent. The parent also supplies the ticket stored
 * in slot 1 of every array, and that same ticket is returned through _Ticket.
 */
using System;
using TORBETOR.IPDirector.Logic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal partial class IpClientTimeLineCommand : IpdpEncoder, TORBETOR.IPDirector.Logic.LogicIpdp.ILogicIpClientTimeLineCommand
    {
        // Family, command codes (values as in the older CAVSP part 008) and flags of these frames.
        private static class EnumsIpPro
        {
            /// <summary>
            /// Family byte written into slot 0 of every frame array built here; all the OSD and
            /// timeline request codes below travel under this single family.
            /// </summary>
            internal static class IP_COMMAND { internal const byte CMD_TIMELINE = 0x47; }
            /// <summary>
            /// Only the top bit; it is ORed into the request code when a timestamp is present.
            /// Every request code here is below 0x80, so the low seven bits still identify the
            /// request, e.g. 0x43 becomes 0xC3.
            /// </summary>
            internal static class CMD_FLAGS_MASK { internal const byte CMD_FLAGS_TIMESTAMP = 0x80; }
            internal static class CMD_TIMELINE_REQ
            {
                /// <summary>
                /// Timeline request codes share the family byte with the OSD codes below; the two
                /// sets do not overlap (0x43 to 0x46 here, 0x26 and 0x31 to 0x34 there), so the
                /// request byte alone tells them apart.
                /// </summary>
                internal const byte CMD_TIMELINE_MERGE = 0x43, CMD_TIMELINE_COMMIT = 0x44, CMD_TIMELINE_REQUEST_GC_PROGRESS = 0x45, CMD_TIMELINE_PULL = 0x46;
            }
            internal static class CMD_OSD_REQ
            {
                /// <summary>
                /// OSD request codes; each one is written into slot 2 by exactly one MakeFrame_
                /// method in this file.
                /// </summary>
                internal const byte CMD_OSD_DISPLAY_MODE_V1 = 0x26, CMD_OSD_SET_IN_V1 = 0x31, CMD_OSD_SET_OUT_V1 = 0x32, CMD_OSD_CLEAR_INOUT_V1 = 0x33,
                    CMD_OSD_ONAIR_V1 = 0x34;
            }
        }


        // CMD_OSD_DISPLAY_MODE_V1
        private void MakeFrame_CMD_OSD_DISPLAY_MODE_V1
            (
        out System.Object[] _rParam
                , ILogicTimeStamp _TimeStamp
                , System.Boolean _AddInFifo
                , IDALsmSerialNum _LsmSerialNum
                , System.Byte _Instance
                , System.Byte _Player
                , System.Byte _Mode
                , System.Int32 _userID

                        )
        {
            // nb is the offset added to every index after the request code. It starts at 0 in both
            // branches and becomes 1 only when a timestamp is inserted, so each later field moves
            // one slot to the right.
            int nb;
            // The array size has to match the number of fields written. Without a timestamp there
            // are nine: family, ticket, request, fifo flag, serial number, instance, player, mode
            // and user id. A timestamp adds a tenth, so indexing past nb + 8 would throw.
            if (_TimeStamp != null)
            {
                _rParam = new System.Object[10];
                nb = 0;
            }
            else
            {
                _rParam = new System.Object[9];
                nb = 0;
            }
            // Ip command code
            _rParam[nb] = (System.Byte)EnumsIpPro.IP_COMMAND.CMD_TIMELINE;

            // ticket
            _rParam[nb + 1] = m_LogicIpdp_Parent.GetNextTicket();

            // REQUEST_CODE
            _rParam[nb + 2] = (System.Byte)EnumsIpPro.CMD_OSD_REQ.CMD_OSD_DISPLAY_MODE_V1;
            // A non-null timestamp changes the frame in two ways: it sets the flag bit in the
            // request code and puts the timestamp object in slot 3, ahead of the fifo flag.
            if (_TimeStamp != null)
            {
                // ORing two bytes gives an int, so Convert.ToByte narrows it back; the result
                // always fits in a byte. Example: 0x26 | 0x80 = 0xA6.
                _rParam[nb + 2] = Convert.ToByte((System.Byte)_rParam[nb + 2] | (System.Byte)EnumsIpPro.CMD_FLAGS_MASK.CMD_FLAGS_TIMESTAMP);
                _rParam[nb + 3] = _TimeStamp;
                // From this point the fifo flag goes to slot 4 and the user id to slot 9, the last
                // slot of the ten-element array.
                nb += 1;
            }
            // add in fifo
            if (_AddInFifo)
            {
                // The boolean is stored as a byte, 1 for true and 0 for false, not as a bool
                // object, so the encoder gets a one-byte field.
                _rParam[nb + 3] = (Byte)1;
            }
            else
            {
                _rParam[nb + 3] = (Byte)0;
            }
            // Lsm serialnum
            _rParam[nb + 4] = _LsmSerialNum;
            // instance
            _rParam[nb + 5] = _Instance;
            // Player
            _rParam[nb + 6] = _Player;
            // mode
            _rParam[nb + 7] = _Mode;
            // userID
            _rParam[nb + 8] = _userID;
        }

        // CMD_OSD_SET_IN_V1
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode OSDSetIn(
                            System.UInt32 _MachineID
                            , LogicSocketStaticType _ApplicationID
                            , System.Boolean _AddInFifo
                            , IDALsmSerialNum _LsmSerialNum
                            , System.Byte _Instance
                            , System.Byte _Player
                            , System.UInt32 _IrqIn
                            , System.Int32 _userID
                            , out System.UInt32 _Ticket)
        {
            // call new version
            return OSDSetIn(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _IrqIn, _userID, out _Ticket);
        }

        /// <summary>
        /// On OK, returns OK with _Ticket set to the ticket carried in the queued frame. If Encode
        /// reports another code, nothing is queued and that code is returned with ticket 0. Any
        /// exception becomes NOT_OK with ticket 0. A null _TimeStamp gives the shorter frame
        /// without the flag bit.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode OSDSetIn(
                    System.UInt32 _MachineID
                    , LogicSocketStaticType _ApplicationID
                    , ILogicTimeStamp _TimeStamp
                    , System.Boolean _AddInFifo
                    , IDALsmSerialNum _LsmSerialNum
                    , System.Byte _Instance
                    , System.Byte _Player
                    , System.UInt32 _IrqIn
                    , System.Int32 _userID
                    , out System.UInt32 _Ticket)
        {
            // reply keeps the encoder's status so that a failed encode can be returned to the
            // caller unchanged.
            ReturnCode reply = ReturnCode.OK;
            Object[] param_ = null;
            Byte[] _frame = null;

            // Frame building, encoding, buffer creation, queuing and reading the ticket back all
            // run inside this try, so an exception from any of them ends up in the catch below.
            try
            {
                // Make frame
                MakeFrame_CMD_OSD_SET_IN_V1(out param_, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player, _IrqIn, _userID);
                // The ticket is drawn from the parent while the frame is being built, so it has
                // already been used by this point even if encoding then fails.
                ReturnCodeGeneric<byte[]> localEnumReply = this.Encode(false, param_);
                reply = localEnumReply;

                // Only an OK encode leads to sending; any other code skips the queue.
                if (reply == ReturnCode.OK)
                {
                    // The encoded bytes are handed to the parent's queue after they have been
                    // wrapped with the "LogicIpdp" tag, the machine id and the converted
                    // application id.
                    _frame = localEnumReply.ReturnValue;

                    // send buffer

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                    "LogicIpdp",
                                    _MachineID, ConvertSocketStaticType(
                                    _ApplicationID),
                                    _frame));

                    // Reads back the ticket placed in slot 1 by MakeFrame, so the value returned
                    // equals the one encoded in the queued frame. It is unboxed straight to
                    // UInt32.
                    _Ticket = (System.UInt32)param_[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // _Ticket is an out parameter and has to be assigned on every path, so a
                    // failed encode reports 0.
                    _Ticket = 0;
                    return reply;
                }
            }
            catch (System.Exception e)
            {
                // Any exception is reported as NOT_OK with ticket 0. The caller gets no other
                // detail about what failed.
                _Ticket = 0;
                return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Same layout as the display-mode frame, except that slot nb + 7 carries the UInt32 _IrqIn
        /// instead of a mode byte. The array has 9 elements without a timestamp and 10 with one.
        /// </summary>
        private void MakeFrame_CMD_OSD_SET_IN_V1
        (
        out System.Object[] _rParam
                , ILogicTimeStamp _TimeStamp
                , System.Boolean _AddInFifo
                , IDALsmSerialNum _LsmSerialNum
                , System.Byte _Instance
                , System.Byte _Player
                , System.UInt32 _IrqIn
                , System.Int32 _userID

                        )
        {
            int nb;
            // The size has to cover the nine fields written without a timestamp, or ten when the
            // timestamp slot is added.
            if (_TimeStamp != null)
            {
                _rParam = new System.Object[10];
                nb = 0;
            }
            else
            {
                _rParam = new System.Object[9];
                nb = 0;
            }
            // Ip command code
            _rParam[nb] = (System.Byte)EnumsIpPro.IP_COMMAND.CMD_TIMELINE;

            // ticket
            _rParam[nb + 1] = m_LogicIpdp_Parent.GetNextTicket();

            // REQUEST_CODE
            _rParam[nb + 2] = (System.Byte)EnumsIpPro.CMD_OSD_REQ.CMD_OSD_SET_IN_V1;
            if (_TimeStamp != null)
            {
                // With a timestamp the set-in request code 0x31 becomes 0x31 | 0x80 = 0xB1.
                _rParam[nb + 2] = Convert.ToByte((System.Byte)_rParam[nb + 2] | (System.Byte)EnumsIpPro.CMD_FLAGS_MASK.CMD_FLAGS_TIMESTAMP);
                _rParam[nb + 3] = _TimeStamp;
                // The shift moves _IrqIn from slot 7 to slot 8 and the user id from slot 8 to slot
                // 9.
                nb += 1;
            }
            // add in fifo
            if (_AddInFifo)
            {
                // The fifo flag always sits directly after the request code, or after the
                // timestamp when one is present.
                _rParam[nb + 3] = (Byte)1;
            }
            else
            {
                _rParam[nb + 3] = (Byte)0;
            }
            // Lsm serialnum
            _rParam[nb + 4] = _LsmSerialNum;
            // instance
            _rParam[nb + 5] = _Instance;
            // Player
            _rParam[nb + 6] = _Player;
            // _IrqIn
            _rParam[nb + 7] = _IrqIn;
            // userID
            _rParam[nb + 8] = _userID;
        }

        // CMD_OSD_SET_OUT_V1
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode OSDSetOut(
                            System.UInt32 _MachineID
                            , LogicSocketStaticType _ApplicationID
                            , System.Boolean _AddInFifo
                            , IDALsmSerialNum _LsmSerialNum
                            , System.Byte _Instance
                            , System.Byte _Player
                            , System.UInt32 _IrqOut
                            , System.Int32 _userID
                            , out System.UInt32 _Ticket)
        {
            // call new version
            return OSDSetOut(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _IrqOut, _userID, out _Ticket);
        }

        /// <summary>
        /// Same flow as OSDSetIn but with the set-out frame. Returns OK and the queued frame's
        /// ticket, the encoder's non-OK code with ticket 0, or NOT_OK with ticket 0 on any
        /// exception.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode OSDSetOut(
                            System.UInt32 _MachineID
                            , LogicSocketStaticType _ApplicationID
                            , ILogicTimeStamp _TimeStamp
                            , System.Boolean _AddInFifo
                            , IDALsmSerialNum _LsmSerialNum
                            , System.Byte _Instance
                            , System.Byte _Player
                            , System.UInt32 _IrqOut
                            , System.Int32 _userID
                            , out System.UInt32 _Ticket)
        {
            ReturnCode reply = ReturnCode.OK;
            Object[] param_ = null;
            Byte[] _frame = null;

            try
            {
                // Make frame
                MakeFrame_CMD_OSD_SET_OUT_V1(out param_,_TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player, _IrqOut, _userID);
                // Encode receives the array exactly as MakeFrame_CMD_OSD_SET_OUT_V1 laid it out;
                // the order of the slots is the only thing that marks which value is which.
                ReturnCodeGeneric<byte[]> localEnumReply = this.Encode(false, param_);
                reply = localEnumReply;

                if (reply == ReturnCode.OK)
                {
                    _frame = localEnumReply.ReturnValue;

                    // send buffer

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                    "LogicIpdp",
                                    _MachineID, ConvertSocketStaticType(
                                    _ApplicationID),
                                    _frame));

                    // Slot 1 holds the ticket in both layouts, because the timestamp is inserted
                    // only after the request code.
                    _Ticket = (System.UInt32)param_[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return reply;
                }
            }
            catch (System.Exception e)
            {
                // This also covers an exception thrown after the frame was queued, for example
                // while reading back the ticket; the result is still NOT_OK with ticket 0.
                _Ticket = 0;
                return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Mirrors the set-in frame, with _IrqOut in slot nb + 7. The array has 9 elements without
        /// a timestamp and 10 with one.
        /// </summary>
        private void MakeFrame_CMD_OSD_SET_OUT_V1
        (
        out System.Object[] _rParam
                , ILogicTimeStamp _TimeStamp
                , System.Boolean _AddInFifo
                , IDALsmSerialNum _LsmSerialNum
                , System.Byte _Instance
                , System.Byte _Player
                , System.UInt32 _IrqOut
                , System.Int32 _userID

                        )
        {
            int nb;
            // Nine fields without a timestamp, ten with it; both branches start with nb at 0.
            if (_TimeStamp != null)
            {
                _rParam = new System.Object[10];
                nb = 0;
            }
            else
            {
                _rParam = new System.Object[9];
                nb = 0;
            }
            // Ip command code
            _rParam[nb] = (System.Byte)EnumsIpPro.IP_COMMAND.CMD_TIMELINE;

            // ticket
            _rParam[nb + 1] = m_LogicIpdp_Parent.GetNextTicket();

            // REQUEST_CODE
            _rParam[nb + 2] = (System.Byte)EnumsIpPro.CMD_OSD_REQ.CMD_OSD_SET_OUT_V1;
            if (_TimeStamp != null)
            {
                // With a timestamp the set-out code 0x32 becomes 0xB2.
                _rParam[nb + 2] = Convert.ToByte((System.Byte)_rParam[nb + 2] | (System.Byte)EnumsIpPro.CMD_FLAGS_MASK.CMD_FLAGS_TIMESTAMP);
                _rParam[nb + 3] = _TimeStamp;
                // After the shift the last write, the user id, lands on index 9, the final slot of
                // the ten-element array.
                nb += 1;
            }
            // add in fifo
            if (_AddInFifo)
            {
                _rParam[nb + 3] = (Byte)1;
            }
            else
            {
                _rParam[nb + 3] = (Byte)0;
            }
            // Lsm serialnum
            _rParam[nb + 4] = _LsmSerialNum;
            // instance
            _rParam[nb + 5] = _Instance;
            // Player
            _rParam[nb + 6] = _Player;
            // _IrqOut
            _rParam[nb + 7] = _IrqOut;
            // userID
            _rParam[nb + 8] = _userID;
        }

        // CMD_OSD_CLEAR_INOUT_V1
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode OSDClearInOut(
                                    System.UInt32 _MachineID
                                    , LogicSocketStaticType _ApplicationID
                                    , System.Boolean _AddInFifo
                                    , IDALsmSerialNum _LsmSerialNum
                                    , System.Byte _Instance
                                    , System.Byte _Player
                                    , System.Int32 _userID
                                    , out System.UInt32 _Ticket)
        {
            // Passes a null timestamp, which selects the shorter frame with the unflagged request
            // code.
            return OSDClearInOut(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _Player, _userID, out _Ticket);
        }

        /// <summary>
        /// Same send flow as the other OSD operations. The frame has no player-specific value
        /// beyond _Player, so it is one field shorter than set-in or set-out.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode OSDClearInOut(
                                    System.UInt32 _MachineID
                                    , LogicSocketStaticType _ApplicationID
                                    , ILogicTimeStamp _TimeStamp
                                    , System.Boolean _AddInFifo
                                    , IDALsmSerialNum _LsmSerialNum
                                    , System.Byte _Instance
                                    , System.Byte _Player
                                    , System.Int32 _userID
                                    , out System.UInt32 _Ticket)
        {
            ReturnCode reply = ReturnCode.OK;
            Object[] param_ = null;
            Byte[] _frame = null;

            try
            {
                // Make frame
                MakeFrame_CMD_OSD_CLEAR_INOUT_V1(out param_, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _Player, _userID);
                // The clear frame has only eight fields, so Encode gets a shorter array than it
                // does for set-in and set-out.
                ReturnCodeGeneric<byte[]> localEnumReply = this.Encode(false, param_);
                reply = localEnumReply;

                if (reply == ReturnCode.OK)
                {
                    _frame = localEnumReply.ReturnValue;

                    // send buffer

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                    "LogicIpdp",
                                    _MachineID, ConvertSocketStaticType(
                                    _ApplicationID),
                                    _frame));

                    _Ticket = (System.UInt32)param_[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return reply;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are handled in the same way as every other send method in this file:
                // NOT_OK with ticket 0.
                _Ticket = 0;
                return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Lays out family, ticket, request code, the optional timestamp, fifo flag, serial number,
        /// instance, player and user id. That is 8 elements without a timestamp and 9 with one.
        /// </summary>
        private void MakeFrame_CMD_OSD_CLEAR_INOUT_V1
        (
        out System.Object[] _rParam
                , ILogicTimeStamp _TimeStamp
                , System.Boolean _AddInFifo
                , IDALsmSerialNum _LsmSerialNum
                , System.Byte _Instance
                , System.Byte _Player
                , System.Int32 _userID

                        )
        {
            int nb;
            // One field fewer than set-in, so the sizes drop to 9 with a timestamp and 8 without.
            if (_TimeStamp != null)
            {
                _rParam = new System.Object[9];
                nb = 0;
            }
            else
            {
                _rParam = new System.Object[8];
                nb = 0;
            }
            // Ip command code
            _rParam[nb] = (System.Byte)EnumsIpPro.IP_COMMAND.CMD_TIMELINE;

            // ticket
            _rParam[nb + 1] = m_LogicIpdp_Parent.GetNextTicket();

            // REQUEST_CODE
            _rParam[nb + 2] = (System.Byte)EnumsIpPro.CMD_OSD_REQ.CMD_OSD_CLEAR_INOUT_V1;
            if (_TimeStamp != null)
            {
                // With a timestamp the clear code 0x33 becomes 0xB3.
                _rParam[nb + 2] = Convert.ToByte((System.Byte)_rParam[nb + 2] | (System.Byte)EnumsIpPro.CMD_FLAGS_MASK.CMD_FLAGS_TIMESTAMP);
                _rParam[nb + 3] = _TimeStamp;
                // With the shift, the user id moves from slot 7, the last of eight, to slot 8, the
                // last of nine.
                nb += 1;
            }
            // add in fifo
            if (_AddInFifo)
            {
                _rParam[nb + 3] = (Byte)1;
            }
            else
            {
                _rParam[nb + 3] = (Byte)0;
            }
            // Lsm serialnum
            _rParam[nb + 4] = _LsmSerialNum;
            // instance
            _rParam[nb + 5] = _Instance;
            // Player
            _rParam[nb + 6] = _Player;
            // userID
            _rParam[nb + 7] = _userID;
        }

        // CMD_OSD_ONAIR_V1
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode OSDOnAir(
                                            System.UInt32 _MachineID
                                            , LogicSocketStaticType _ApplicationID
                                            , System.Boolean _AddInFifo
                                            , IDALsmSerialNum _LsmSerialNum
                                            , System.Byte _Instance
                                            , System.Byte _OnOff
                                            , System.Int32 _userID
                                            , out System.UInt32 _Ticket)
        {
            // Passes a null timestamp to the full overload, so the on-air request code goes out
            // without the flag bit.
            return OSDOnAir(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _OnOff, _userID, out _Ticket);
        }

        /// <summary>
        /// Sends the on-air frame built from _OnOff; no player byte is included. Result and ticket
        /// rules are the same as for the other send methods.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode OSDOnAir(
                                            System.UInt32 _MachineID
                                            , LogicSocketStaticType _ApplicationID
                                            , ILogicTimeStamp _TimeStamp
                                            , System.Boolean _AddInFifo
                                            , IDALsmSerialNum _LsmSerialNum
                                            , System.Byte _Instance
                                            , System.Byte _OnOff
                                            , System.Int32 _userID
                                            , out System.UInt32 _Ticket)
        {
            ReturnCode reply = ReturnCode.OK;
            Object[] param_ = null;
            Byte[] _frame = null;

            try
            {
                // Make frame
                MakeFrame_CMD_OSD_ONAIR_V1(out param_, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _OnOff, _userID);
                // The array has eight or nine entries, depending on whether a timestamp was
                // supplied.
                ReturnCodeGeneric<byte[]> localEnumReply = this.Encode(false, param_);
                reply = localEnumReply;

                if (reply == ReturnCode.OK)
                {
                    _frame = localEnumReply.ReturnValue;

                    // send buffer

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                    "LogicIpdp",
                                    _MachineID, ConvertSocketStaticType(
                                    _ApplicationID),
                                    _frame));

                    // The returned ticket is the one GetNextTicket produced for this frame in
                    // MakeFrame.
                    _Ticket = (System.UInt32)param_[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return reply;
                }
            }
            catch (System.Exception e)
            {
                _Ticket = 0;
                return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// _OnOff takes the slot after the instance, where the player byte sits in the other OSD
        /// frames, so the layout is family, ticket, code, optional timestamp, fifo flag, serial
        /// number, instance, on/off and user id.
        /// </summary>
        private void MakeFrame_CMD_OSD_ONAIR_V1
        (
        out System.Object[] _rParam
                , ILogicTimeStamp _TimeStamp
                , System.Boolean _AddInFifo
                , IDALsmSerialNum _LsmSerialNum
                , System.Byte _Instance
                , System.Byte _OnOff
                , System.Int32 _userID

                        )
        {
            int nb;
            // Eight fields without a timestamp, nine with it.
            if (_TimeStamp != null)
            {
                _rParam = new System.Object[9];
                nb = 0;
            }
            else
            {
                _rParam = new System.Object[8];
                nb = 0;
            }
            // Ip command code
            _rParam[nb] = (System.Byte)EnumsIpPro.IP_COMMAND.CMD_TIMELINE;

            // ticket
            _rParam[nb + 1] = m_LogicIpdp_Parent.GetNextTicket();

            // REQUEST_CODE
            _rParam[nb + 2] = (System.Byte)EnumsIpPro.CMD_OSD_REQ.CMD_OSD_ONAIR_V1;
            if (_TimeStamp != null)
            {
                // With a timestamp the on-air code 0x34 becomes 0xB4.
                _rParam[nb + 2] = Convert.ToByte((System.Byte)_rParam[nb + 2] | (System.Byte)EnumsIpPro.CMD_FLAGS_MASK.CMD_FLAGS_TIMESTAMP);
                _rParam[nb + 3] = _TimeStamp;
                // The shift moves the on/off byte from slot 6 to slot 7.
                nb += 1;
            }
            // add in fifo
            if (_AddInFifo)
            {
                _rParam[nb + 3] = (Byte)1;
            }
            else
            {
                _rParam[nb + 3] = (Byte)0;
            }
            // Lsm serialnum
            _rParam[nb + 4] = _LsmSerialNum;
            // instance
            _rParam[nb + 5] = _Instance;
            // _OnOff
            _rParam[nb + 6] = _OnOff;
            // userID
            _rParam[nb + 7] = _userID;
        }

        // CMD_TIMELINE_MERGE
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode MergeTimeline(
                                        System.UInt32 _MachineID
                                        , LogicSocketStaticType _ApplicationID
                                        , System.Boolean _AddInFifo
                                        , IDALsmSerialNum _LsmSerialNum
                                        , System.Byte _Instance
                                        , IDATimelineMergeArg _MergeArg
                                        , System.Int32 _userID
                                        , out System.UInt32 _Ticket)
        {
            // Passes a null timestamp; the merge argument object is handed on unchanged.
            return MergeTimeline(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _MergeArg, _userID, out _Ticket);
        }

        /// <summary>
        /// Sends a timeline merge request. _MergeArg is put into the array as an object, and
        /// turning it into bytes is left to Encode. Returns OK with the frame's ticket, the
        /// encoder's non-OK code, or NOT_OK with ticket 0.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode MergeTimeline(
                                        System.UInt32 _MachineID
                                        , LogicSocketStaticType _ApplicationID
                                        , ILogicTimeStamp _TimeStamp
                                        , System.Boolean _AddInFifo
                                        , IDALsmSerialNum _LsmSerialNum
                                        , System.Byte _Instance
                                        , IDATimelineMergeArg _MergeArg
                                        , System.Int32 _userID
                                        , out System.UInt32 _Ticket)
        {
            ReturnCode reply = ReturnCode.OK;
            Object[] param_ = null;
            Byte[] _frame = null;

            try
            {
                // Make frame
                MakeFrame_CMD_TIMELINE_MERGE(out param_, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _MergeArg, _userID);
                // Encode gets _MergeArg as an object in slot nb + 6, so the way it is encoded
                // depends on the encoder, not on this method.
                ReturnCodeGeneric<byte[]> localEnumReply = this.Encode(false, param_);
                reply = localEnumReply;

                if (reply == ReturnCode.OK)
                {
                    _frame = localEnumReply.ReturnValue;

                    // send buffer

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                    "LogicIpdp",
                                    _MachineID, ConvertSocketStaticType(
                                    _ApplicationID),
                                    _frame));

                    // Slot 1 is the ticket whether or not a timestamp was inserted.
                    _Ticket = (System.UInt32)param_[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return reply;
                }
            }
            catch (System.Exception e)
            {
                // A null _MergeArg that makes Encode throw ends here as NOT_OK rather than
                // escaping to the caller.
                _Ticket = 0;
                return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the merge frame: family, ticket, code, optional timestamp, fifo flag, serial
        /// number, instance, the merge argument object and user id. That is 8 elements without a
        /// timestamp and 9 with one.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_MERGE
        (
        out System.Object[] _rParam
                , ILogicTimeStamp _TimeStamp
                , System.Boolean _AddInFifo
                , IDALsmSerialNum _LsmSerialNum
                , System.Byte _Instance
                , IDATimelineMergeArg _MergeArg
                , System.Int32 _userID

                        )
        {
            int nb;
            // Eight fields without a timestamp, nine with it; the merge argument takes only one
            // slot however large it is.
            if (_TimeStamp != null)
            {
                _rParam = new System.Object[9];
                nb = 0;
            }
            else
            {
                _rParam = new System.Object[8];
                nb = 0;
            }
            // Ip command code
            _rParam[nb] = (System.Byte)EnumsIpPro.IP_COMMAND.CMD_TIMELINE;

            // ticket
            _rParam[nb + 1] = m_LogicIpdp_Parent.GetNextTicket();

            // REQUEST_CODE
            _rParam[nb + 2] = (System.Byte)EnumsIpPro.CMD_TIMELINE_REQ.CMD_TIMELINE_MERGE;
            if (_TimeStamp != null)
            {
                // With a timestamp the merge code 0x43 becomes 0xC3.
                _rParam[nb + 2] = Convert.ToByte((System.Byte)_rParam[nb + 2] | (System.Byte)EnumsIpPro.CMD_FLAGS_MASK.CMD_FLAGS_TIMESTAMP);
                _rParam[nb + 3] = _TimeStamp;
                nb += 1;
            }
            // add in fifo
            if (_AddInFifo)
            {
                _rParam[nb + 3] = (Byte)1;
            }
            else
            {
                _rParam[nb + 3] = (Byte)0;
            }
            // Lsm serialnum
            _rParam[nb + 4] = _LsmSerialNum;
            // instance
            _rParam[nb + 5] = _Instance;
            // _MergeArg
            _rParam[nb + 6] = _MergeArg;
            // userID
            _rParam[nb + 7] = _userID;
        }

        // CMD_TIMELINE_COMMIT
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode Commit(
                                        System.UInt32 _MachineID
                                        , LogicSocketStaticType _ApplicationID
                                        , System.Boolean _AddInFifo
                                        , IDALsmSerialNum _LsmSerialNum
                                        , System.Byte _Instance
                                        , IDATimelineCommitArg _CommitArg
                                        , System.Int32 _userID
                                        , out System.UInt32 _Ticket)
        {
            // Passes a null timestamp and hands _CommitArg on unchanged.
            return Commit(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _CommitArg, _userID, out _Ticket);
        }

        /// <summary>
        /// Sends a timeline commit request; it has the same shape as MergeTimeline, with a commit
        /// argument object in place of the merge argument.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode Commit(
                                        System.UInt32 _MachineID
                                        , LogicSocketStaticType _ApplicationID
                                        , ILogicTimeStamp _TimeStamp
                                        , System.Boolean _AddInFifo
                                        , IDALsmSerialNum _LsmSerialNum
                                        , System.Byte _Instance
                                        , IDATimelineCommitArg _CommitArg
                                        , System.Int32 _userID
                                        , out System.UInt32 _Ticket)
        {
            ReturnCode reply = ReturnCode.OK;
            Object[] param_ = null;
            Byte[] _frame = null;

            try
            {
                // Make frame
                MakeFrame_CMD_TIMELINE_COMMIT(out param_, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _CommitArg, _userID);
                // If encoding fails, nothing is queued and the encoder's code is returned with
                // ticket 0.
                ReturnCodeGeneric<byte[]> localEnumReply = this.Encode(false, param_);
                reply = localEnumReply;

                if (reply == ReturnCode.OK)
                {
                    _frame = localEnumReply.ReturnValue;

                    // send buffer

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                    "LogicIpdp",
                                    _MachineID, ConvertSocketStaticType(
                                    _ApplicationID),
                                    _frame));

                    // The ticket lets a later reply be matched to this commit, since it is the
                    // same value carried in the frame.
                    _Ticket = (System.UInt32)param_[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return reply;
                }
            }
            catch (System.Exception e)
            {
                _Ticket = 0;
                return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the commit frame with the same eight- or nine-slot layout as the merge frame;
        /// _CommitArg goes in the argument slot.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_COMMIT
        (
        out System.Object[] _rParam
                , ILogicTimeStamp _TimeStamp
                , System.Boolean _AddInFifo
                , IDALsmSerialNum _LsmSerialNum
                , System.Byte _Instance
                , IDATimelineCommitArg _CommitArg
                , System.Int32 _userID

                        )
        {
            int nb;
            // Eight fields without a timestamp, nine with it.
            if (_TimeStamp != null)
            {
                _rParam = new System.Object[9];
                nb = 0;
            }
            else
            {
                _rParam = new System.Object[8];
                nb = 0;
            }
            // Ip command code
            _rParam[nb] = (System.Byte)EnumsIpPro.IP_COMMAND.CMD_TIMELINE;

            // ticket
            _rParam[nb + 1] = m_LogicIpdp_Parent.GetNextTicket();

            // REQUEST_CODE
            _rParam[nb + 2] = (System.Byte)EnumsIpPro.CMD_TIMELINE_REQ.CMD_TIMELINE_COMMIT;
            if (_TimeStamp != null)
            {
                // With a timestamp the commit code 0x44 becomes 0xC4.
                _rParam[nb + 2] = Convert.ToByte((System.Byte)_rParam[nb + 2] | (System.Byte)EnumsIpPro.CMD_FLAGS_MASK.CMD_FLAGS_TIMESTAMP);
                _rParam[nb + 3] = _TimeStamp;
                nb += 1;
            }
            // add in fifo
            if (_AddInFifo)
            {
                _rParam[nb + 3] = (Byte)1;
            }
            else
            {
                _rParam[nb + 3] = (Byte)0;
            }
            // Lsm serialnum
            _rParam[nb + 4] = _LsmSerialNum;
            // instance
            _rParam[nb + 5] = _Instance;
            // _CommitArg
            _rParam[nb + 6] = _CommitArg;
            // userID
            _rParam[nb + 7] = _userID;
        }

        // CMD_TIMELINE_REQUEST_GC_PROGRESS
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode RequestGCProgress(
                                                System.UInt32 _MachineID
                                                , LogicSocketStaticType _ApplicationID
                                                , System.Boolean _AddInFifo
                                                , IDALsmSerialNum _LsmSerialNum
                                                , System.Byte _Instance
                                                , IDATimelineGrowingClipArg _GCArg
                                                , System.Int32 _userID
                                                , out System.UInt32 _Ticket)
        {
            // Passes a null timestamp and hands the GC argument on unchanged.
            return RequestGCProgress(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _GCArg, _userID, out _Ticket);
        }

        /// <summary>
        /// Sends a GC progress request with _GCArg; the flow and the return rules are the same as
        /// for Commit and MergeTimeline.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode RequestGCProgress(
                                                System.UInt32 _MachineID
                                                , LogicSocketStaticType _ApplicationID
                                                , ILogicTimeStamp _TimeStamp
                                                , System.Boolean _AddInFifo
                                                , IDALsmSerialNum _LsmSerialNum
                                                , System.Byte _Instance
                                                , IDATimelineGrowingClipArg _GCArg
                                                , System.Int32 _userID
                                                , out System.UInt32 _Ticket)
        {
            ReturnCode reply = ReturnCode.OK;
            Object[] param_ = null;
            Byte[] _frame = null;

            try
            {
                // Make frame
                MakeFrame_CMD_TIMELINE_REQUEST_GC_PROGRESS(out param_, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _GCArg, _userID);
                // The GC argument object is encoded from slot nb + 6, like the merge and commit
                // arguments.
                ReturnCodeGeneric<byte[]> localEnumReply = this.Encode(false, param_);
                reply = localEnumReply;

                if (reply == ReturnCode.OK)
                {
                    _frame = localEnumReply.ReturnValue;

                    // send buffer

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                    "LogicIpdp",
                                    _MachineID, ConvertSocketStaticType(
                                    _ApplicationID),
                                    _frame));

                    _Ticket = (System.UInt32)param_[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return reply;
                }
            }
            catch (System.Exception e)
            {
                // Any exception becomes NOT_OK with ticket 0, the same as in the other send
                // methods.
                _Ticket = 0;
                return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the GC progress frame: family, ticket, code, optional timestamp, fifo flag,
        /// serial number, instance, _GCArg and user id. That is 8 or 9 elements.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_REQUEST_GC_PROGRESS
        (
        out System.Object[] _rParam
                , ILogicTimeStamp _TimeStamp
                , System.Boolean _AddInFifo
                , IDALsmSerialNum _LsmSerialNum
                , System.Byte _Instance
                , IDATimelineGrowingClipArg _GCArg
                , System.Int32 _userID

                        )
        {
            int nb;
            // Eight fields without a timestamp, nine with it.
            if (_TimeStamp != null)
            {
                _rParam = new System.Object[9];
                nb = 0;
            }
            else
            {
                _rParam = new System.Object[8];
                nb = 0;
            }
            // Ip command code
            _rParam[nb] = (System.Byte)EnumsIpPro.IP_COMMAND.CMD_TIMELINE;

            // ticket
            _rParam[nb + 1] = m_LogicIpdp_Parent.GetNextTicket();

            // REQUEST_CODE
            _rParam[nb + 2] = (System.Byte)EnumsIpPro.CMD_TIMELINE_REQ.CMD_TIMELINE_REQUEST_GC_PROGRESS;
            if (_TimeStamp != null)
            {
                // With a timestamp the GC progress code 0x45 becomes 0xC5.
                _rParam[nb + 2] = Convert.ToByte((System.Byte)_rParam[nb + 2] | (System.Byte)EnumsIpPro.CMD_FLAGS_MASK.CMD_FLAGS_TIMESTAMP);
                _rParam[nb + 3] = _TimeStamp;
                nb += 1;
            }
            // add in fifo
            if (_AddInFifo)
            {
                _rParam[nb + 3] = (Byte)1;
            }
            else
            {
                _rParam[nb + 3] = (Byte)0;
            }
            // Lsm serialnum
            _rParam[nb + 4] = _LsmSerialNum;
            // instance
            _rParam[nb + 5] = _Instance;
            // _GCArg
            _rParam[nb + 6] = _GCArg;
            // userID
            _rParam[nb + 7] = _userID;
        }

        // CMD_TIMELINE_PULL
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode Pull(
                                   System.UInt32 _MachineID
                                   , LogicSocketStaticType _ApplicationID
                                   , System.Boolean _AddInFifo
                                   , IDALsmSerialNum _LsmSerialNum
                                   , System.Byte _Instance
                                   , IDATimelinePullArg _PullArg
                                   , System.UInt32 _serialNumMaster
                                   , System.Int32 _userID
                                   , out System.UInt32 _Ticket)
        {
            // Passes a null timestamp; the pull argument and the master serial number are handed
            // on unchanged.
            return Pull(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _PullArg, _serialNumMaster, _userID, out _Ticket);
        }

        /// <summary>
        /// Sends a timeline pull request. It is the only timeline request here with an extra field,
        /// _serialNumMaster, so its frame is one slot longer than merge, commit or GC progress.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode Pull(
                                   System.UInt32 _MachineID
                                   , LogicSocketStaticType _ApplicationID
                                   , ILogicTimeStamp _TimeStamp
                                   , System.Boolean _AddInFifo
                                   , IDALsmSerialNum _LsmSerialNum
                                   , System.Byte _Instance
                                   , IDATimelinePullArg _PullArg
                                   , System.UInt32 _serialNumMaster
                                   , System.Int32 _userID
                                   , out System.UInt32 _Ticket)
        {
            ReturnCode reply = ReturnCode.OK;
            Object[] param_ = null;
            Byte[] _frame = null;

            try
            {
                // Make frame
                MakeFrame_CMD_TIMELINE_PULL(out param_, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance, _PullArg, _serialNumMaster, _userID);
                // The array has nine entries without a timestamp and ten with one, like the set-in
                // and set-out frames.
                ReturnCodeGeneric<byte[]> localEnumReply = this.Encode(false, param_);
                reply = localEnumReply;

                if (reply == ReturnCode.OK)
                {
                    _frame = localEnumReply.ReturnValue;

                    // send buffer

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                    "LogicIpdp",
                                    _MachineID, ConvertSocketStaticType(
                                    _ApplicationID),
                                    _frame));

                    // Reads the ticket from slot 1, which MakeFrame filled before any other field
                    // after the family byte.
                    _Ticket = (System.UInt32)param_[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _Ticket = 0;
                    return reply;
                }
            }
            catch (System.Exception e)
            {
                // An exception during building, encoding or queuing returns NOT_OK with ticket 0.
                _Ticket = 0;
                return TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds the pull frame: family, ticket, code, optional timestamp, fifo flag, serial
        /// number, instance, _PullArg, master serial number and user id. That is 9 or 10 elements.
        /// The master serial number is stored as Int32, not UInt32. In an unchecked context, values
        /// above Int32.MaxValue wrap to negative, e.g. 0x80000000 becomes -2147483648, with the bit
        /// pattern kept.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_PULL
        (
        out System.Object[] _rParam
                , ILogicTimeStamp _TimeStamp
                , System.Boolean _AddInFifo
                , IDALsmSerialNum _LsmSerialNum
                , System.Byte _Instance
                , IDATimelinePullArg _PullArg
                , System.UInt32 _serialNumMaster
                , System.Int32 _userID

                        )
        {
            int nb;
            // Nine fields without a timestamp, ten with it, because of the extra master serial
            // number slot.
            if (_TimeStamp != null)
            {
                _rParam = new System.Object[10];
                nb = 0;
            }
            else
            {
                _rParam = new System.Object[9];
                nb = 0;
            }
            // Ip command code
            _rParam[nb] = (System.Byte)EnumsIpPro.IP_COMMAND.CMD_TIMELINE;

            // ticket
            _rParam[nb + 1] = m_LogicIpdp_Parent.GetNextTicket();

            // REQUEST_CODE
            _rParam[nb + 2] = (System.Byte)EnumsIpPro.CMD_TIMELINE_REQ.CMD_TIMELINE_PULL;
            if (_TimeStamp != null)
            {
                // With a timestamp the pull code 0x46 becomes 0xC6.
                _rParam[nb + 2] = Convert.ToByte((System.Byte)_rParam[nb + 2] | (System.Byte)EnumsIpPro.CMD_FLAGS_MASK.CMD_FLAGS_TIMESTAMP);
                _rParam[nb + 3] = _TimeStamp;
                // After the shift the master serial number moves to slot 8 and the user id to slot
                // 9.
                nb += 1;
            }
            // add in fifo
            if (_AddInFifo)
            {
                _rParam[nb + 3] = (Byte)1;
            }
            else
            {
                _rParam[nb + 3] = (Byte)0;
            }
            // Lsm serialnum
            _rParam[nb + 4] = _LsmSerialNum;
            // instance
            _rParam[nb + 5] = _Instance;
            // _PullArg
            _rParam[nb + 6] = _PullArg;
            // _serialNumMaster
            _rParam[nb + 7] = (System.Int32)_serialNumMaster;
            // userID
            _rParam[nb + 8] = _userID;
        }

        /// <summary>
        /// Passes a null timestamp to the SetE2A overload that takes an ILogicTimeStamp, with all
        /// other arguments unchanged, and returns that overload's result and ticket as they are.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode SetE2A(
                                        System.UInt32 _MachineID
                                        , LogicSocketStaticType _ApplicationID
                                        , System.Boolean _AddInFifo
                                        , IDALsmSerialNum _LsmSerialNum
                                        , System.Byte _Instance
                                        , System.Byte _OnOff
                                        , System.Int32 _userID
                                        , out System.UInt32 _Ticket)
        {
            return SetE2A(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance, _OnOff, _userID, out _Ticket);
        }
    }
}
