/*
 * Builds timeline editing commands as frames, encodes them and queues them for a remote machine
 * and application, handing each caller a ticket number that identifies the queued command. Every
 * public command follows the same sequence. It optionally marks the argument object with the BONE
 * coding style, fills an object array through a private MakeFrame method, passes that array to
 * Encode and, only when Encode returns OK, wraps the bytes in a CDataBufferOut and hands them to
 * m_CAVSP_Parent.EnqueueData. Most commands have a short overload that passes a null timestamp to
 * the full overload. Every frame starts with the 'G' tag, a ticket from the parent and a command
 * code byte. Bit 128 of that byte is set when a timestamp is inserted.
 */
using System;

namespace CAVSP
{
    public partial class IpClientTimeLineCommand : AVSPEncoder
    {

        /// <summary>
        /// Roll is the only command here with no timestamp-free overload, so callers pass null for
        /// _TimeStamp to get the 8-element frame. On success it returns OK and the frame's ticket.
        /// On an Encode failure it returns Encode's code with ticket 0. On any exception it returns
        /// NOT_OK with ticket 0.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Roll(uint _MachineID, byte _ApplicationID,
           IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.TimelineExtendArg _TimelineExtend, int _userID, out uint _Ticket)
        {

            // eResult captures Encode's code so that a non-OK encoding result reaches the caller
            // unchanged, instead of being replaced by NOT_OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eResult = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] buf = null;

            try
            {


                // The coding style is written onto the argument before framing, so the object
                // stored in the frame already carries BONE when Encode reads it. If the argument
                // object is null, this line throws before a ticket is drawn, and the catch returns
                // NOT_OK.
                _TimelineExtend.CodageStyle = IpdDataObject.CodageStyle.BONE;

                // *** Protocol Level 1 ***
                MakeFrame_CMD_ROLL_V1(out rParam, _TimeStamp, _AddInFifo,
                    _LsmSerialNum, _Instance, _TimelineExtend, _userID);

                // *** Encode ***
                if ((eResult = Encode(false, rParam, out buf)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Data is queued only after a successful encode. The buffer is addressed by
                    // _MachineID and _ApplicationID and holds exactly the bytes Encode produced.
                    // Nothing is queued on an encode failure or when an exception occurs before
                    // this call.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                      _ApplicationID, buf));
                    // The ticket is read back from slot 1 of the frame, where MakeFrame stored the
                    // value from GetNextTicket. The caller therefore receives the same number that
                    // was encoded into the queued frame.
                    _Ticket = (uint)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    // A ticket was already drawn from the parent while the frame was built, but it
                    // is not reported. The caller sees 0 and must rely on the returned code.
                    _Ticket = 0;
                    return eResult;
                }

            }
            catch (Exception)
            {
                // Any exception thrown by the style assignment, frame building, Encode,
                // EnqueueData or the ticket unboxing lands here. It is collapsed into NOT_OK with
                // ticket 0, and the exception object itself is discarded.
                _Ticket = 0;

                return TorvoLinReturnCode.General.Default.NOT_OK;
            }


        }

        /// <summary>
        /// The Roll frame layout is: slot 0 holds tag 71, slot 1 the ticket, slot 2 command code
        /// 31, then an optional timestamp, then the fifo flag, serial number, instance, extend
        /// argument and user id. Example: with a timestamp the array has 9 slots, the code becomes
        /// 159 and _userID lands in slot 8. Without one, the array has 8 slots, the code stays 31
        /// and _userID lands in slot 7.
        /// </summary>
        private void MakeFrame_CMD_ROLL_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp,
           bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineExtendArg _TimelineExtend,
            int _userID)
        {
            // iIndex stays 0 without a timestamp and becomes 1 with one. Every slot after the
            // timestamp is written as iIndex plus a fixed offset, so all later fields shift by one
            // together.
            int iIndex = 0;

            // The array is sized to the exact number of slots written, so every element is filled
            // and none is left null in either case.
            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            // Tag de debut de la trame ( 'G' )
            _rParam[iIndex] = (byte)71;

            // Each frame build consumes one ticket from the parent, even if encoding later fails.
            _rParam[iIndex + 1] = m_CAVSP_Parent.GetNextTicket();

            // The command code is written first and may be overwritten just below when the
            // timestamp flag is added.
            _rParam[iIndex + 2] = (byte)31;

            // OR-ing 128 sets the top bit of the code byte, for example 31 | 128 = 159. A value of
            // 255 or less cannot overflow Convert.ToByte, so this conversion cannot throw.
            if (_TimeStamp != null)
            {
                // Activation du flag d'ajout de timestamp dans l'entete de trame
                _rParam[iIndex + 2] = System.Convert.ToByte((byte)_rParam[iIndex + 2] | 128);
            }



            // This second check on the same condition inserts the timestamp at slot 3 and advances
            // iIndex. The fifo flag then moves from slot 3 to slot 4.
            if (_TimeStamp != null)
            {

                _rParam[iIndex + 3] = _TimeStamp;

                // On a ajouté 1 element dans la trame
                ++iIndex;
            }


            // The fifo choice is stored as the byte 1 or 0, not as a bool.
            if (_AddInFifo)
            {
                _rParam[iIndex + 3] = (byte)1;
            }
            else
            {
                _rParam[iIndex + 3] = (byte)0;
            }

            // Without a timestamp these fields occupy slots 4 to 7. With one they occupy slots 5
            // to 8, which is the last slot of the 9-element array.
            _rParam[iIndex + 4] = _LsmSerialNum;
            _rParam[iIndex + 5] = _Instance;
            _rParam[iIndex + 6] = _TimelineExtend;
            _rParam[iIndex + 7] = _userID;

        }



        /// <summary>
        /// This overload passes a null timestamp, which yields the 8-element move frame with code
        /// 28 and no flag bit set.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MoveElem(uint _MachineID, byte _ApplicationID,
            bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineMoveArg _TimelineMoveArg,
            int _userID, out uint _Ticket)
        {
            return MoveElem(_MachineID, _ApplicationID, null, _AddInFifo, _LsmSerialNum, _Instance,
                _TimelineMoveArg, _userID, out _Ticket);
        }

        /// <summary>
        /// This is the full move command. It follows the same style, frame, encode and enqueue
        /// sequence as Roll, and returns the frame's ticket only when Encode returns OK.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MoveElem(uint _MachineID, byte _ApplicationID,
           IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.TimelineMoveArg _TimelineMoveArg, int _userID, out uint _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eResult = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] buf = null;

            try
            {

                // The BONE style is set on the move argument before it is stored in the frame.
                _TimelineMoveArg.CodageStyle = IpdDataObject.CodageStyle.BONE;


                // *** Protocol Level 1 ***
                MakeFrame_CMD_MOVE_ELEM_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                  _TimelineMoveArg, _userID);

                // *** Encode ***
                if ((eResult = Encode(false, rParam, out buf)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Data is queued only on a successful encode. The ticket assigned below was
                    // encoded into this buffer.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                      _ApplicationID, buf));
                    _Ticket = (uint)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eResult;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;

                return TorvoLinReturnCode.General.Default.NOT_OK;
            }


        }

        /// <summary>
        /// The move frame uses the same layout as Roll but with command code 28. It sets the
        /// timestamp flag and inserts the timestamp in a single block. Example: with a timestamp
        /// the code becomes 28 | 128 = 156 and the move argument sits in slot 7.
        /// </summary>
        private void MakeFrame_CMD_MOVE_ELEM_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp,
           bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.TimelineMoveArg _TimelineMoveArg, int _userID)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            // Tag de debut de la trame ( 'G' )
            _rParam[iIndex] = (byte)71;

            _rParam[iIndex + 1] = m_CAVSP_Parent.GetNextTicket();

            // Move command code, before any timestamp flag is added.
            _rParam[iIndex + 2] = (byte)28;

            if (_TimeStamp != null)
            {
                // Activation du flag d'ajout de timestamp dans l'entete de trame
                _rParam[iIndex + 2] = System.Convert.ToByte((byte)_rParam[iIndex + 2] | 128);


                // The timestamp takes slot 3, and the increment below shifts the remaining fields
                // by one.
                _rParam[iIndex + 3] = _TimeStamp;

                // On a ajouté 1 element dans la trame
                ++iIndex;
            }

            // The fifo flag lands in slot 3, or in slot 4 when a timestamp was inserted.
            if (_AddInFifo)
            {
                _rParam[iIndex + 3] = (byte)1;
            }
            else
            {
                _rParam[iIndex + 3] = (byte)0;
            }

            _rParam[iIndex + 4] = _LsmSerialNum;
            _rParam[iIndex + 5] = _Instance;
            _rParam[iIndex + 6] = _TimelineMoveArg;
            _rParam[iIndex + 7] = _userID;

        }


        /// <summary>
        /// This overload passes a null timestamp, so the slip frame has 8 slots and code 29.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Slip(uint _MachineID, byte _ApplicationID,
           bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineSlipArg _TimelineSlip,
          int _userID, out uint _Ticket)
        {
            return Slip(_MachineID, _ApplicationID, null,
              _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlip, _userID, out _Ticket);
        }


        /// <summary>
        /// This is the full slip command, with the same sequence and return rules as Roll: OK with
        /// the frame's ticket, Encode's code with ticket 0, or NOT_OK with ticket 0 on an
        /// exception.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Slip(uint _MachineID, byte _ApplicationID,
           IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.TimelineSlipArg _TimelineSlip, int _userID, out uint _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eResult = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] buf = null;

            try
            {


                // The BONE style is set on the slip argument before framing, so Encode sees it.
                _TimelineSlip.CodageStyle = IpdDataObject.CodageStyle.BONE;

                // *** Protocol Level 1 ***
                MakeFrame_CMD_SLIP_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                  _TimelineSlip, _userID);

                // *** Encode ***
                if ((eResult = Encode(false, rParam, out buf)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                      _ApplicationID, buf));
                    _Ticket = (uint)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eResult;
                }

            }
            catch (Exception)
            {
                // Any exception, including one from a null slip argument, ends here with ticket 0.
                _Ticket = 0;

                return TorvoLinReturnCode.General.Default.NOT_OK;
            }


        }

        /// <summary>
        /// The slip frame uses the common layout with command code 29. Example: with a timestamp
        /// the code becomes 29 | 128 = 157, the array has 9 slots and the slip argument is in slot
        /// 7.
        /// </summary>
        private void MakeFrame_CMD_SLIP_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp,
          bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineSlipArg _TimelineSlip,
           int _userID)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            // Tag de debut de la trame ( 'G' )
            _rParam[iIndex] = (byte)71;

            _rParam[iIndex + 1] = m_CAVSP_Parent.GetNextTicket();

            // Slip command code, before any timestamp flag is added.
            _rParam[iIndex + 2] = (byte)29;

            if (_TimeStamp != null)
            {
                // Activation du flag d'ajout de timestamp dans l'entete de trame
                _rParam[iIndex + 2] = System.Convert.ToByte((byte)_rParam[iIndex + 2] | 128);


                _rParam[iIndex + 3] = _TimeStamp;

                // On a ajouté 1 element dans la trame
                ++iIndex;
            }

            if (_AddInFifo)
            {
                _rParam[iIndex + 3] = (byte)1;
            }
            else
            {
                _rParam[iIndex + 3] = (byte)0;
            }

            // The slip argument follows the instance and precedes the user id in the frame.
            _rParam[iIndex + 4] = _LsmSerialNum;
            _rParam[iIndex + 5] = _Instance;
            _rParam[iIndex + 6] = _TimelineSlip;
            _rParam[iIndex + 7] = _userID;

        }


        /// <summary>
        /// This overload passes a null timestamp, so the slide frame has 8 slots and code 30.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Slide(uint _MachineID, byte _ApplicationID,
           bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineSlideArg _TimelineSlide,
          int _userID, out uint _Ticket)
        {
            return Slide(_MachineID, _ApplicationID, null,
              _AddInFifo, _LsmSerialNum, _Instance, _TimelineSlide, _userID, out _Ticket);
        }


        /// <summary>
        /// This is the full slide command. It uses the same style, frame, encode and enqueue
        /// sequence, and the same ticket and error rules as the other commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Slide(uint _MachineID, byte _ApplicationID,
           IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.TimelineSlideArg _TimelineSlide, int _userID, out uint _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eResult = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] buf = null;

            try
            {


                // The BONE style is set on the slide argument before framing.
                _TimelineSlide.CodageStyle = IpdDataObject.CodageStyle.BONE;

                // *** Protocol Level 1 ***
                MakeFrame_CMD_SLIDE_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                  _TimelineSlide, _userID);

                // *** Encode ***
                if ((eResult = Encode(false, rParam, out buf)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Data is queued only when Encode returns OK.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                      _ApplicationID, buf));
                    _Ticket = (uint)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eResult;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;

                return TorvoLinReturnCode.General.Default.NOT_OK;
            }


        }

        /// <summary>
        /// The slide frame uses the common layout with command code 30. Example: with a timestamp
        /// the code becomes 30 | 128 = 158 and the user id moves from slot 7 to slot 8.
        /// </summary>
        private void MakeFrame_CMD_SLIDE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp,
          bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineSlideArg _TimelineSlide,
           int _userID)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            // Tag de debut de la trame ( 'G' )
            _rParam[iIndex] = (byte)71;

            _rParam[iIndex + 1] = m_CAVSP_Parent.GetNextTicket();

            // Slide command code, before any timestamp flag is added.
            _rParam[iIndex + 2] = (byte)30;

            if (_TimeStamp != null)
            {
                // Activation du flag d'ajout de timestamp dans l'entete de trame
                _rParam[iIndex + 2] = System.Convert.ToByte((byte)_rParam[iIndex + 2] | 128);


                _rParam[iIndex + 3] = _TimeStamp;

                // On a ajouté 1 element dans la trame
                ++iIndex;
            }


            // The fifo flag is written after the timestamp check, so its slot depends on iIndex.
            if (_AddInFifo)
            {
                _rParam[iIndex + 3] = (byte)1;
            }
            else
            {
                _rParam[iIndex + 3] = (byte)0;
            }

            _rParam[iIndex + 4] = _LsmSerialNum;
            _rParam[iIndex + 5] = _Instance;
            _rParam[iIndex + 6] = _TimelineSlide;
            _rParam[iIndex + 7] = _userID;

        }


        /// <summary>
        /// This overload passes a null timestamp, so the replace frame has 8 slots and code 37.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Replace(uint _MachineID, byte _ApplicationID,
           bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.TimelineReplaceArg _TimelineReplace, int _userID, out uint _Ticket)
        {
            return Replace(_MachineID, _ApplicationID, null,
              _AddInFifo, _LsmSerialNum, _Instance, _TimelineReplace, _userID, out _Ticket);
        }


        /// <summary>
        /// This is the full replace command, with the same sequence and ticket rules as the other
        /// commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Replace(uint _MachineID, byte _ApplicationID,
           IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.TimelineReplaceArg _TimelineReplace, int _userID, out uint _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eResult = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] buf = null;

            try
            {


                // The BONE style is set on the replace argument before framing.
                _TimelineReplace.CodageStyle = IpdDataObject.CodageStyle.BONE;

                // *** Protocol Level 1 ***
                MakeFrame_CMD_REPLACE_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Instance,
                  _TimelineReplace, _userID);

                // *** Encode ***
                if ((eResult = Encode(false, rParam, out buf)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                      _ApplicationID, buf));
                    _Ticket = (uint)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eResult;
                }

            }
            catch (Exception)
            {
                // Any exception ends here as NOT_OK with ticket 0.
                _Ticket = 0;

                return TorvoLinReturnCode.General.Default.NOT_OK;
            }


        }

        /// <summary>
        /// The replace frame uses the common layout with command code 37. Example: with a timestamp
        /// the code becomes 37 | 128 = 165 and the replace argument is in slot 7.
        /// </summary>
        private void MakeFrame_CMD_REPLACE_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
           IpdDataObject.TimelineReplaceArg _TimelineReplace, int _userID)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            // Tag de debut de la trame ( 'G' )
            _rParam[iIndex] = (byte)71;

            _rParam[iIndex + 1] = m_CAVSP_Parent.GetNextTicket();

            // Replace command code, before any timestamp flag is added.
            _rParam[iIndex + 2] = (byte)37;

            if (_TimeStamp != null)
            {
                // Activation du flag d'ajout de timestamp dans l'entete de trame
                _rParam[iIndex + 2] = System.Convert.ToByte((byte)_rParam[iIndex + 2] | 128);


                _rParam[iIndex + 3] = _TimeStamp;

                // On a ajouté 1 element dans la trame
                ++iIndex;
            }


            if (_AddInFifo)
            {
                _rParam[iIndex + 3] = (byte)1;
            }
            else
            {
                _rParam[iIndex + 3] = (byte)0;
            }

            // Serial number, instance, replace argument and user id follow the fifo flag in that
            // order.
            _rParam[iIndex + 4] = _LsmSerialNum;
            _rParam[iIndex + 5] = _Instance;
            _rParam[iIndex + 6] = _TimelineReplace;
            _rParam[iIndex + 7] = _userID;

        }

        /// <summary>
        /// This overload passes a null timestamp and _airEdit false, which selects effect code 36.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateEffect(uint _MachineID, byte _ApplicationID,
            bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
            IpdDataObject.TimelineEffectArg _TimelineEffect, int _userID, out uint _Ticket)
        {
            return UpdateEffect(_MachineID, _ApplicationID, null,
               _AddInFifo, _LsmSerialNum, _Instance, _TimelineEffect, _userID, out _Ticket, false);
        }

        /// <summary>
        /// This overload is identical to the plain effect update except that it passes _airEdit
        /// true. That selects code 105 and changes nothing else in the frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateEffectAirEdit(uint _MachineID, byte _ApplicationID,
            bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
            IpdDataObject.TimelineEffectArg _TimelineEffect, int _userID, out uint _Ticket)
        {
            return UpdateEffect(_MachineID, _ApplicationID, null,
               _AddInFifo, _LsmSerialNum, _Instance, _TimelineEffect, _userID, out _Ticket, true);
        }

        /// <summary>
        /// This is the full effect update. _airEdit is only forwarded to the frame builder, where
        /// it picks the command code. Style, encoding, queuing and ticket handling match the other
        /// commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateEffect(uint _MachineID, byte _ApplicationID,
           IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.TimelineEffectArg _TimelineEffect, int _userID, out uint _Ticket, bool _airEdit)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eResult = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] buf = null;

            try
            {


                // The BONE style is set on the effect argument before framing.
                _TimelineEffect.CodageStyle = IpdDataObject.CodageStyle.BONE;

                // *** Protocol Level 1 ***
                MakeFrame_CMD_UPDATE_EFFECT_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum,
                  _Instance, _TimelineEffect, _userID, _airEdit);

                // *** Encode ***
                if ((eResult = Encode(false, rParam, out buf)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                      _ApplicationID, buf));
                    // The ticket comes from slot 1 of the frame, whichever command code was
                    // chosen.
                    _Ticket = (uint)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eResult;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;

                return TorvoLinReturnCode.General.Default.NOT_OK;
            }


        }

        /// <summary>
        /// The effect frame uses the common 8 or 9 slot layout. Only the code byte in slot 2
        /// depends on _airEdit.
        /// </summary>
        private void MakeFrame_CMD_UPDATE_EFFECT_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
           IpdDataObject.TimelineEffectArg _TimelineEffect, int _userID, bool _airEdit)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            // Tag de debut de la trame ( 'G' )
            _rParam[iIndex] = (byte)71;

            _rParam[iIndex + 1] = m_CAVSP_Parent.GetNextTicket();

            // The code is 36 for a plain update and 105 for the air-edit variant. With a timestamp
            // these become 36 | 128 = 164 and 105 | 128 = 233.
            if (!_airEdit)
            {
                _rParam[iIndex + 2] = (byte)36;
            }
            else
            {
                _rParam[iIndex + 2] = (byte)105;
            }

            if (_TimeStamp != null)
            {
                // Activation du flag d'ajout de timestamp dans l'entete de trame
                _rParam[iIndex + 2] = System.Convert.ToByte((byte)_rParam[iIndex + 2] | 128);


                // The timestamp goes into slot 3 after the flag bit is set on the chosen code.
                _rParam[iIndex + 3] = _TimeStamp;

                // On a ajouté 1 element dans la trame
                ++iIndex;
            }



            if (_AddInFifo)
            {
                _rParam[iIndex + 3] = (byte)1;
            }
            else
            {
                _rParam[iIndex + 3] = (byte)0;
            }

            // The effect argument is in slot 6, or slot 7 when a timestamp is present.
            _rParam[iIndex + 4] = _LsmSerialNum;
            _rParam[iIndex + 5] = _Instance;
            _rParam[iIndex + 6] = _TimelineEffect;
            _rParam[iIndex + 7] = _userID;

        }

        /// <summary>
        /// This overload passes a null timestamp, giving the 9-element mute frame with code 57.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MuteTrack(uint _MachineID, byte _ApplicationID,
          bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Player, short _Tracks, byte _Muted,
         int _userID, out uint _Ticket)
        {
            return MuteTrack(_MachineID, _ApplicationID, null,
              _AddInFifo, _LsmSerialNum, _Player, _Tracks, _Muted, _userID, out _Ticket);
        }

        /// <summary>
        /// This is the full mute command. Unlike the argument-object commands, it sets no coding
        /// style because every payload field is a plain value. Encode, enqueue and ticket rules
        /// match the others.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode MuteTrack(uint _MachineID, byte _ApplicationID,
           IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Player,
          short _Tracks, byte _Muted, int _userID, out uint _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eResult = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] buf = null;

            // Any exception raised inside this block ends in the catch below as NOT_OK with ticket
            // 0.
            try
            {
                // *** Protocol Level 1 ***
                MakeFrame_CMD_MUTE_TRACK_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum, _Player,
                  _Tracks, _Muted, _userID);

                // *** Encode ***
                if ((eResult = Encode(false, rParam, out buf)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                      _ApplicationID, buf));
                    _Ticket = (uint)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eResult;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;

                return TorvoLinReturnCode.General.Default.NOT_OK;
            }


        }

        /// <summary>
        /// The mute frame carries one more slot than the argument-object frames: player, tracks and
        /// muted replace the single argument. That makes 9 slots, or 10 with a timestamp.
        /// </summary>
        private void MakeFrame_CMD_MUTE_TRACK_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Player, short _Tracks, byte _Muted, int _userID)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[10];
            }
            else
            {
                _rParam = new object[9];
            }

            // Tag de debut de la trame ( 'G' )
            _rParam[iIndex] = (byte)71;

            _rParam[iIndex + 1] = m_CAVSP_Parent.GetNextTicket();

            // With a timestamp the code becomes 57 | 128 = 185.
            _rParam[iIndex + 2] = (byte)57;

            if (_TimeStamp != null)
            {
                // Activation du flag d'ajout de timestamp dans l'entete de trame
                _rParam[iIndex + 2] = System.Convert.ToByte((byte)_rParam[iIndex + 2] | 128);


                _rParam[iIndex + 3] = _TimeStamp;

                // On a ajouté 1 element dans la trame
                ++iIndex;
            }


            if (_AddInFifo)
            {
                _rParam[iIndex + 3] = (byte)1;
            }
            else
            {
                _rParam[iIndex + 3] = (byte)0;
            }

            // Without a timestamp these fields occupy slots 4 to 8. With one they occupy slots 5
            // to 9, the last slot of the 10-element array. _Tracks is stored as a short and _Muted
            // as a byte.
            _rParam[iIndex + 4] = _LsmSerialNum;
            _rParam[iIndex + 5] = _Player;
            _rParam[iIndex + 6] = _Tracks;
            _rParam[iIndex + 7] = _Muted;
            _rParam[iIndex + 8] = _userID;

        }

        /// <summary>
        /// This overload takes _Tracks as a byte, which widens implicitly to short when passed to
        /// the full overload. The frame therefore always stores a boxed short. It passes a null
        /// timestamp, giving a 9-element frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TrackSelected(uint _MachineID, byte _ApplicationID,
           bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, byte _Player, byte _Tracks,
          int _userID, out uint _Ticket)
        {

            return TrackSelected(_MachineID, _ApplicationID, null,
              _AddInFifo, _LsmSerialNum, _Instance, _Player, _Tracks, _userID, out _Ticket);

        }

        /// <summary>
        /// This is the full track selection command. It sets no coding style, and otherwise follows
        /// the shared encode, enqueue and ticket sequence.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode TrackSelected(uint _MachineID, byte _ApplicationID,
            IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
           byte _Player, short _Tracks, int _userID, out uint _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eResult = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] buf = null;

            // The frame is built, encoded and queued inside the try, so any exception becomes
            // NOT_OK with ticket 0.
            try
            {
                // *** Protocol Level 1 ***
                MakeFrame_CMD_TRACK_SELECTED_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum,
                  _Instance, _Player, _Tracks, _userID);

                // *** Encode ***
                if ((eResult = Encode(false, rParam, out buf)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                      _ApplicationID, buf));
                    _Ticket = (uint)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eResult;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;

                return TorvoLinReturnCode.General.Default.NOT_OK;
            }


        }

        /// <summary>
        /// The track selection frame has 9 slots, or 10 with a timestamp. Instance and player both
        /// precede the tracks value.
        /// </summary>
        private void MakeFrame_CMD_TRACK_SELECTED_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp,
           bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          byte _Player, short _Tracks, int _userID)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[10];
            }
            else
            {
                _rParam = new object[9];
            }

            // Tag de debut de la trame ( 'G' )
            _rParam[iIndex] = (byte)71;

            _rParam[iIndex + 1] = m_CAVSP_Parent.GetNextTicket();

            // With a timestamp the code becomes 58 | 128 = 186.
            _rParam[iIndex + 2] = (byte)58;


            if (_TimeStamp != null)
            {
                // Activation du flag d'ajout de timestamp dans l'entete de trame
                _rParam[iIndex + 2] = System.Convert.ToByte((byte)_rParam[iIndex + 2] | 128);


                _rParam[iIndex + 3] = _TimeStamp;

                // On a ajouté 1 element dans la trame
                ++iIndex;
            }


            if (_AddInFifo)
            {
                _rParam[iIndex + 3] = (byte)1;
            }
            else
            {
                _rParam[iIndex + 3] = (byte)0;
            }

            // Without a timestamp the user id sits in slot 8. With one it sits in slot 9.
            _rParam[iIndex + 4] = _LsmSerialNum;
            _rParam[iIndex + 5] = _Instance;
            _rParam[iIndex + 6] = _Player;
            _rParam[iIndex + 7] = _Tracks;
            _rParam[iIndex + 8] = _userID;

        }

        /// <summary>
        /// This overload passes a null timestamp, so the speed frame has 8 slots and code 64.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateSpeed(uint _MachineID, byte _ApplicationID,
           bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.Classes.TimelineSpeedArg _TimelineSpeed, int _userID, out uint _Ticket)
        {
            return UpdateSpeed(_MachineID, _ApplicationID, null,
              _AddInFifo, _LsmSerialNum, _Instance, _TimelineSpeed, _userID, out _Ticket);
        }

        /// <summary>
        /// This is the full speed update. It uses the same style, frame, encode and enqueue
        /// sequence, and the same ticket and error rules as the other commands.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateSpeed(uint _MachineID, byte _ApplicationID,
           IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.Classes.TimelineSpeedArg _TimelineSpeed, int _userID, out uint _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eResult = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] buf = null;

            try
            {

                // The BONE style is set on the speed argument before framing.
                _TimelineSpeed.CodageStyle = IpdDataObject.CodageStyle.BONE;

                // *** Protocol Level 1 ***
                MakeFrame_CMD_UPDATE_SPEED_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum,
                  _Instance, _TimelineSpeed, _userID);

                // *** Encode ***
                if ((eResult = Encode(false, rParam, out buf)) == TorvoLinReturnCode.General.Default.OK)
                {
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                      _ApplicationID, buf));
                    _Ticket = (uint)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eResult;
                }

            }
            catch (Exception)
            {
                _Ticket = 0;

                return TorvoLinReturnCode.General.Default.NOT_OK;
            }


        }

        /// <summary>
        /// The speed frame uses the common layout with command code 64. Example: with a timestamp
        /// the code becomes 64 | 128 = 192 and the speed argument is in slot 7.
        /// </summary>
        private void MakeFrame_CMD_UPDATE_SPEED_V1(out object[] _rParam, IpdDataObject.TimeStamp _TimeStamp,
            bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.Classes.TimelineSpeedArg _TimelineSpeed, int _userID)
        {
            int iIndex = 0;

            if (_TimeStamp != null)
            {
                _rParam = new object[9];
            }
            else
            {
                _rParam = new object[8];
            }

            // Tag de debut de la trame ( 'G' )
            _rParam[iIndex] = (byte)71;

            _rParam[iIndex + 1] = m_CAVSP_Parent.GetNextTicket();

            // Speed command code, before any timestamp flag is added.
            _rParam[iIndex + 2] = (byte)64;

            if (_TimeStamp != null)
            {
                // Activation du flag d'ajout de timestamp dans l'entete de trame
                _rParam[iIndex + 2] = System.Convert.ToByte((byte)_rParam[iIndex + 2] | 128);


                _rParam[iIndex + 3] = _TimeStamp;

                // On a ajouté 1 element dans la trame
                ++iIndex;
            }


            if (_AddInFifo)
            {
                _rParam[iIndex + 3] = (byte)1;
            }
            else
            {
                _rParam[iIndex + 3] = (byte)0;
            }

            // Serial number, instance, speed argument and user id follow the fifo flag in that
            // order.
            _rParam[iIndex + 4] = _LsmSerialNum;
            _rParam[iIndex + 5] = _Instance;
            _rParam[iIndex + 6] = _TimelineSpeed;
            _rParam[iIndex + 7] = _userID;

        }


        /// <summary>
        /// This overload passes a null timestamp to the full tag command.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AddTag(uint _MachineID, byte _ApplicationID,
           bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance, IpdDataObject.TimelineTagArg _TimelineTag,
          int _userID, out uint _Ticket)
        {

            return AddTag(_MachineID, _ApplicationID, null,
              _AddInFifo, _LsmSerialNum, _Instance, _TimelineTag, _userID, out _Ticket);

        }

        /// <summary>
        /// This is the full tag command. It sets the style, builds the tag frame, encodes it and
        /// queues it only when Encode returns OK, then returns the ticket from slot 1 of the frame.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode AddTag(uint _MachineID, byte _ApplicationID,
           IpdDataObject.TimeStamp _TimeStamp, bool _AddInFifo, IpdDataObject.LsmSerialNum _LsmSerialNum, byte _Instance,
          IpdDataObject.TimelineTagArg _TimelineTag, int _userID, out uint _Ticket)
        {

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode eResult = TorvoLinReturnCode.General.Default.OK;
            object[] rParam = null;
            byte[] buf = null;

            try
            {
                // The BONE style is set on the tag argument before it is placed in the frame.
                _TimelineTag.CodageStyle = IpdDataObject.CodageStyle.BONE;
                // *** Protocol Level 1 ***
                MakeFrame_CMD_ADD_TAG_V1(out rParam, _TimeStamp, _AddInFifo, _LsmSerialNum,
                    _Instance, _TimelineTag, _userID);

                // *** Encode ***
                if ((eResult = Encode(false, rParam, out buf)) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Data is queued only after a successful encode, addressed by machine and
                    // application.
                    m_CAVSP_Parent.EnqueueData(new CIpRemoteCom.CDataBufferOut(_MachineID,
                      _ApplicationID, buf));
                    _Ticket = (uint)rParam[1];
                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    _Ticket = 0;
                    return eResult;
                }

            }
            catch (Exception)
            {
                // Any exception during the tag command is reported as NOT_OK with ticket 0.
                _Ticket = 0;

                return TorvoLinReturnCode.General.Default.NOT_OK;
            }


        }

    }
}
