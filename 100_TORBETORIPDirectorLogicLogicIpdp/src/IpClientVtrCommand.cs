using System;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Sends VTR control commands as IPDP frames and decodes the replies for the application. Every
    /// command frame has the same layout: [0] the command byte 69, [1] a fresh ticket, [2] the
    /// action flag, [3] the timestamp when one is given, then the VTR mask and the action's
    /// parameters.
    /// </summary>
    [Serializable()]
    internal class IpClientVtrCommand : IpdpEncoder, ILogicIpClientVtrCommand
    {
        #region members

        /// <summary>
        /// Kept here as well as in the base class so the command methods can get tickets and queue
        /// outgoing buffers.
        /// </summary>
        private ILogicIpdpStaticPrivate _parent;

        #endregion

        #region constructors
        public IpClientVtrCommand(ILogicIpdpStaticPrivate parent) : base(parent)
        {
            // The same parent is passed to the encoder base, so both share one ticket source and
            // one send queue.
            _parent = parent;
        }
        #endregion

        #region ILogicIpClientVtrCommand Members

        /// <summary>
        ///  handles data received event from communication level. Data is decoded in accordance with IPDP protocol and raises an event to application level
        /// </summary>
        /// <param name="bufferIn">received data and some info (commande, application id, etc)</param>
        /// <returns>false if an error occured, true otherwise</returns>
        public bool DataReceived(IInfraDataBufferIn bufferIn)
        {
            // in any case, if an error occurs we send the message to application level, so these variables are defined out of the if section
            ReturnCodeGeneric<object[]> rc = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null); 
            // Stays null for an unknown reply code, so the error event then carries only the
            // return code.
            object[] objectsReceived = null;

            // With no data listener the reply is not decoded at all and the method reports
            // success. Error listeners are not told in that case either.
            if (!LogicStaticInternal.Instance.IpClientVtrCommandStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }
            // decode data in accordance with IPDP protocol
            switch (bufferIn.Commande)
            {
                // Reply codes match the flags sent in the command frames: 0x02 is Play's flag 2
                // and 0x26 is Record's flag 38. These replies carry only a status byte.
                case (byte)0x02: // ACT_PLAY
                case (byte)0x03: // ACT_STOP
                case (byte)0x04: // ACT_EJECT_VTR
                case (byte)0x05: // ACT_FAST_FORWARD
                case (byte)0x06: // ACT_REWIND
                case (byte)0x15: // ACT_ABORT
                case (byte)0x22: // ACT_IN_RESET_V1
                case (byte)0x23: // ACT_OUT_RESET_V1
                case (byte)0x26: // ACT_RECORD
                    rc = this.Decode(0, default(InfraSocketStaticType), 0, true, bufferIn, new IpdpType[] { Ipdp_byte });
                    objectsReceived = rc.ReturnValue;
                    break;

                // These codes are hex, but their flags are written in decimal in the frame
                // builders: 0x10 = 16 is VarRev and 0x11 = 17 is ShuttleFwd. A reply here holds a
                // status byte and an unsigned 32-bit value.
                case (byte)0x07: // ACT_JOG_FWD
                case (byte)0x08: // ACT_JOG_REV
                case (byte)0x09: // ACT_VAR_FWD
                case (byte)0x10: // ACT_VAR_REV
                case (byte)0x11: // ACT_SHUTTLE_FWD
                case (byte)0x12: // ACT_SHUTTLE_REV
                    rc = this.Decode(0, default(InfraSocketStaticType), 0, true, bufferIn, new IpdpType[] {Ipdp_byte, Ipdp_UInt32});
                    objectsReceived = rc.ReturnValue;
                    break;

                // 0x13 = 19, 0x14 = 20, 0x18 = 24 and 0x19 = 25 are the preset, preroll and cue-up
                // flags. The reply layout is the same as for the jog and shuttle group.
                case (byte)0x13: // ACT_IN_PRESET_V1
                case (byte)0x14: // ACT_OUT_PRESET_V1
                case (byte)0x18: // ACT_SET_PRE_ROLL_V1
                case (byte)0x19: // ACT_CUE_UP_WITH_DATA_V1
                    rc =  this.Decode(0, default(InfraSocketStaticType), 0, true, bufferIn, new IpdpType[] {Ipdp_byte,Ipdp_UInt32});
                    objectsReceived = rc.ReturnValue;
                    break;

                // Lock and unlock replies carry a signed 32-bit value, matching the Int32 user id
                // sent in the frame.
                case (byte)0x24: // ACT_LOCK_VTR
                case (byte)0x25: // ACT_UNLOCK_VTR
                    rc = this.Decode(0, default(InfraSocketStaticType), 0, true, bufferIn, new IpdpType[] { Ipdp_byte, Ipdp_Int32 });
                    objectsReceived = rc.ReturnValue;
                    break;

                // 0x27 = 39, the in/out preset flag. The reply holds two unsigned 32-bit values,
                // one more than the single preset replies.
                case (byte)0x27: // ACT_IN_OUT_PRESET_V1
                    rc = this.Decode(0, default(InfraSocketStaticType), 0, true, bufferIn, new IpdpType[] { Ipdp_byte, Ipdp_UInt32, Ipdp_UInt32 });
                    objectsReceived = rc.ReturnValue;
                    break;

                // 0x21 = 33, the set recorder flag. The reply follows the command's own order:
                // status, two unsigned 32-bit numbers, then a byte.
                case (byte)0x21: // ACT_SET_RECORDER_V1
                    rc = this.Decode(0, default(InfraSocketStaticType), 0, true, bufferIn,
						new IpdpType[] { Ipdp_byte, Ipdp_UInt32, Ipdp_UInt32, Ipdp_byte });
                    objectsReceived = rc.ReturnValue;
                    break;

                // 0x16 = 22 (batch digitize) and 0x20 = 32 (auto edit) both reply with a status
                // byte, a signed job id and a time code.
                case (byte)0x16: // ACT_BATCH_DIGITIZE
                case (byte)0x20: // ACT_AUTO_EDIT
                    rc = this.Decode(0, default(InfraSocketStaticType), 0, true, bufferIn, new IpdpType[] {Ipdp_byte, Ipdp_Int32, Ipdp_TimeCode});
                    objectsReceived = rc.ReturnValue;
                    break;

                // 0x28 = 40 matches the flag sent by ContinueBatchDigitize.
                case (byte)0x28: // IPDP_REPLY_CONTINUE_BATCH_DIGITIZE
                    rc = this.Decode(0, default(InfraSocketStaticType), 0, true, bufferIn, new IpdpType[] {Ipdp_byte});
                    objectsReceived = rc.ReturnValue;
                    break;

                // This is the only case that passes false for the fourth Decode argument. Its
                // reply starts with an unsigned 32-bit value instead of the status byte, matching
                // the frame layout of ForceStopDerush.
                case (byte)0x29: // ACT_FORCE_STOP_DERUSH
                    rc = this.Decode(0, default(InfraSocketStaticType), 0, false, bufferIn, new IpdpType[] { Ipdp_UInt32, Ipdp_byte });
                    objectsReceived = rc.ReturnValue;
                    break;

                // The return code is set directly, so the code below routes this reply to the
                // error event.
                default: // unknown to KnownCommande field
                    rc.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // after data decoding, if a client is listening to this event send back these necessaries (but general) informations
            if (LogicStaticInternal.Instance.IpClientVtrCommandStatic.IsSomeoneListeningDataReceived())
            {
                // An OK result is delivered only while a data listener is still registered at this
                // point. If none remains, an OK result falls through to the error path and the
                // method returns false.
                if (rc == ReturnCode.OK)
                {
                    // The message info is rebuilt from the incoming buffer, so the application can
                    // match the reply to its request through the ticket.
                    LogicStaticInternal.Instance.IpClientVtrCommandStatic.RaiseEventDataReceived
                        (this,
                         FactoryPrivate.Instance.CreateILogicEventData
                           (bufferIn.Commande,
                             LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", bufferIn.MachineID, ConvertSocketStaticType(bufferIn.ApplicationID), bufferIn.HasTimeStamp,
                                                                                FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue), bufferIn.Ticket),
                                                                                objectsReceived)
                        );
                    // Returning here keeps a successful reply from also raising the error event.
                    return true;
                }
            }

            // Reached on a decode failure, on an unknown reply code, or on an OK result with no
            // data listener left.
            if (LogicStaticInternal.Instance.IpClientVtrCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // The error event's payload is always a single element that holds the return code
                // object, not the decoded values.
                objectsReceived = new object[1];
                objectsReceived[0] = rc;
                LogicStaticInternal.Instance.IpClientVtrCommandStatic.RaiseEventDataReceivedError
                    (this,
                     FactoryPrivate.Instance.CreateILogicEventData
                       (bufferIn.Commande,
                         LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", bufferIn.MachineID, ConvertSocketStaticType(bufferIn.ApplicationID), bufferIn.HasTimeStamp,
                                                                            FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue), bufferIn.Ticket),
                                                                            objectsReceived)
                    );
            }
            // False is returned even when no error listener was registered to receive the failure.
            return false;
        }

        /// <summary>
        /// Makes a jog forward actions => Vtrs will go in forward mode and stop immediately when the force to jog will be released. Be careful: this 
        /// command is the only one in IPDP that does not take into account time code
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">jog's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode JogFwd(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Delegates with a null timestamp, so the frame is built without the timestamp slot
            // and without the 0x80 flag bit.
            return JogFwd(machineID, applicationID, null, maskVtr, speed, out ticket);
        }

        /// <summary>
        /// Makes a jog forward actions => Vtrs will go in forward mode and resume the previous mode when the force to jog will be released. Be careful: this 
        /// command is the only one in IPDP that does not take into account time code
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">jog's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode JogFwd(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Every public command follows the same steps: build the frame, encode it without a
            // checksum, queue it, and return the ticket from slot [1].
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_JOG_FWD_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, speed: speed);

                // encode data in bytes array (according to IPDP protocol)
                  ReturnCodeGeneric < byte[] > encoded =this.Encode(false, objectsToSend);
                  // The generic result converts to a plain return code, so an encoding failure is
                  // passed straight back to the caller.
                  rc = encoded;
                  if (rc == ReturnCode.OK)
                     {
                           buffer = encoded.ReturnValue;
                           // send data to dedicated communication services
                           _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut ("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));

                           // Slot [1] holds the ticket that GetNextTicket placed there, and
                           // replies are matched to requests by this ticket. It is set only after
                           // the buffer has been queued.
                           ticket = (UInt32)objectsToSend[1];
                           return ReturnCode.OK;
                    }
                    else
                    {
                        // The ticket was already taken from the parent when the frame was built,
                        // so a failed encode still uses up one ticket number.
                        ticket = 0;
                        return rc;
                    }
            }
            catch (System.Exception)
            {
                // Any exception while building, encoding or queuing becomes NOT_OK with a zero
                // ticket. A zero ticket therefore means that nothing was sent.
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Holds 5 slots without a timestamp and 6 with one: command, ticket, flag, optional
        /// timestamp, mask, speed.
        /// </summary>
        private void MakeFrame_CMD_JOG_FWD_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed)
        {
            // Later slots are indexed from this offset, so adding a timestamp shifts the mask and
            // speed one place to the right.
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)7;
            // Setting the top bit tells the receiver that a timestamp follows the flag: flag 7
            // becomes 0x87 = 135. Action flags must stay below 0x80 for this to work, and the
            // largest one used here is 41.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                // After this increment the mask goes to [4] and the speed to [5], which fill the
                // sixth slot allocated above.
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // speed
            objects[offset + 4] = speed;
        }

        /// <summary>
        /// Makes a jog reverse actions => Vtrs will go in reverse mode and stop immediately when the force to jog will be released. Be careful: this 
        /// command is the only one in IPDP that does not take into account time code
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">jog's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode JogRev(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Delegates with a null timestamp, giving a 5 slot frame.
            return JogRev(machineID, applicationID, null, maskVtr, speed, out ticket);
        }

        /// <summary>
        /// Makes a jog reverse actions => Vtrs will go in reverse mode and resume the previous mode when the force to jog will be released. Be careful: this 
        /// command is the only one in IPDP that does not take into account time code
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">jog's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode JogRev(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_JOG_REV_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, speed: speed);

                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded = this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                      buffer = encoded.ReturnValue;
                      // send data to dedicated communication services
                      _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                      ticket = (UInt32)objectsToSend[1];
                      return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Identical to the jog forward frame except for flag 8. The reply arrives as code 0x08.
        /// </summary>
        private void MakeFrame_CMD_JOG_REV_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)8;

            // Flag 8 becomes 0x88 = 136 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // speed
            objects[offset + 4] = speed;
        }

        /// <summary>
        /// Activates a shuttle forward (variable speed forward).
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">shuttle forward's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode ShuttleFwd(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return ShuttleFwd(machineID, applicationID, null, maskVtr, speed, out ticket);
        }

        /// <summary>
        /// Activates a shuttle forward (variable speed forward).
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">shuttle forward's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode ShuttleFwd(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_SHUTTLE_FWD_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, speed: speed);
                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded  = this.Encode(false, objectsToSend);
                rc=encoded;
                if (rc == ReturnCode.OK)
                {
                      buffer = encoded.ReturnValue; 
                      // send data to dedicated communication services
                      _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                      ticket = (UInt32)objectsToSend[1];
                      return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 17, which is 0x11 in the reply switch. Holds 5 or 6 slots with the speed last.
        /// </summary>
        private void MakeFrame_CMD_SHUTTLE_FWD_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)17;
            // Flag 17 becomes 0x91 = 145 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // speed
            objects[offset + 4] = speed;
        }

        /// <summary>
        /// Activates a shuttle reverse (variable speed reverse).
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">shuttle reverse's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode ShuttleRev(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return ShuttleRev(machineID, applicationID, null, maskVtr, speed, out ticket);
        }

        /// <summary>
        /// Activates a shuttle reverse (variable speed reverse).
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">shuttle reverse's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode ShuttleRev(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK; 
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_SHUTTLE_REV_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, speed: speed);
                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded = this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                     buffer = encoded.ReturnValue; 
                     // send data to dedicated communication services
                     _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 18, which is 0x12 in the reply switch.
        /// </summary>
        private void MakeFrame_CMD_SHUTTLE_REV_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)18;
            // Flag 18 becomes 0x92 = 146 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // speed
            objects[offset + 4] = speed;
        }

        /// <summary>
        /// Activates a variable speed forward (slow motion. The speed must be know in advance)
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">variable speed forward's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode VarFwd(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return VarFwd(machineID, applicationID, null, maskVtr, speed, out ticket);
        }

        /// <summary>
        /// Activates a variable speed forward (slow motion. The speed must be know in advance)
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">variable speed forward's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode VarFwd(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;  
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_VAR_FWD_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, speed: speed);
                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded = this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                    buffer = encoded.ReturnValue;
                    // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                    ticket = (UInt32)objectsToSend[1];
                    return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 9, the same value in hex and decimal.
        /// </summary>
        private void MakeFrame_CMD_VAR_FWD_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)9;
            // Flag 9 becomes 0x89 = 137 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // speed
            objects[offset + 4] = speed;
        }

        /// <summary>
        /// Activates a variable speed reverse (slow motion. The speed must be know in advance)
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">variable speed reverse's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode VarRev(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return VarRev(machineID, applicationID, null, maskVtr, speed, out ticket);
        }

        /// <summary>
        /// Activates a variable speed reverse (slow motion. The speed must be know in advance)
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="speed">variable speed reverse's speed</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode VarRev(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_VAR_REV_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, speed: speed);
                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded = this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                      buffer = encoded.ReturnValue;
                      // send data to dedicated communication services
                      _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 16, which shows as 0x10 in the reply switch. Do not confuse it with 9 plus 1.
        /// </summary>
        private void MakeFrame_CMD_VAR_REV_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 speed)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)16;
            // Flag 16 becomes 0x90 = 144 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // speed
            objects[offset + 4] = speed;
        }

        /// <summary>
        /// Activates a playback.
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Play(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return Play(machineID, applicationID, null, maskVtr, out ticket);
        }

        /// <summary>
        /// Activates a playback.
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Play(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK; 
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_PLAY_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr);
                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded = this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                    buffer = encoded.ReturnValue;
                    // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                      ticket = (UInt32)objectsToSend[1];
                      return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Commands without parameters hold 4 slots, or 5 with a timestamp: command, ticket, flag,
        /// optional timestamp, mask.
        /// </summary>
        private void MakeFrame_CMD_PLAY_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[4];
            else
                objects = new object[5];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)2;
            // Flag 2 becomes 0x82 = 130 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                // Moves the mask from slot [3] to slot [4].
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
        }

        /// <summary>
        /// Makes a stop (vtrs stop).
        /// </summary>
                /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Stop(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return Stop(machineID, applicationID, null, maskVtr, out ticket);
        }

        /// <summary>
        /// Makes a stop (vtrs stop).
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Stop(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_STOP_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                 rc = encoded;
                 if (rc == ReturnCode.OK)
                 {
                    buffer = encoded.ReturnValue;
                    // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                    ticket = (UInt32)objectsToSend[1];
                    return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 3. Holds 4 or 5 slots like Play.
        /// </summary>
        private void MakeFrame_CMD_STOP_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[4];
            else
                objects = new object[5];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)3;
            // Flag 3 becomes 0x83 = 131 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
        }

        /// <summary>
        /// Makes a rewind.
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Rewind(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return Rewind(machineID, applicationID, null, maskVtr, out ticket);
        }

        /// <summary>
        /// Makes a rewind.
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Rewind(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_REWIND_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                   buffer = encoded.ReturnValue;
                   // send data to dedicated communication services
                   _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                   ticket = (UInt32)objectsToSend[1];
                   return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 6. Holds 4 or 5 slots.
        /// </summary>
        private void MakeFrame_CMD_REWIND_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[4];
            else
                objects = new object[5];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)6;
            // Flag 6 becomes 0x86 = 134 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
        }

        /// <summary>
        /// Makes a fast forward
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode FastFwd(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return FastFwd(machineID, applicationID, null, maskVtr, out ticket);
        }

        /// <summary>
        /// Makes a fast forward
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode FastFwd(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_FAST_FWD_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                 rc = encoded;
                 if (rc == ReturnCode.OK)
                 {
                    buffer = encoded.ReturnValue;
                    // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                    ticket = (UInt32)objectsToSend[1];
                    return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 5. Holds 4 or 5 slots.
        /// </summary>
        private void MakeFrame_CMD_FAST_FWD_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[4];
            else
                objects = new object[5];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)5;
            // Flag 5 becomes 0x85 = 133 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
        }
        /// <summary>
        /// Makes an eject
        /// </summary>
            /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Eject(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return Eject(machineID, applicationID, null, maskVtr, out ticket);
        }

        /// <summary>
        /// Makes an eject
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Eject(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_EJECT_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded = this.Encode(false, objectsToSend);
                 rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                      buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                     _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 4. Holds 4 or 5 slots.
        /// </summary>
        private void MakeFrame_CMD_EJECT_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[4];
            else
                objects = new object[5];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)4;
            // Flag 4 becomes 0x84 = 132 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
        }

        /// <summary>
        /// Takes the current position as the top of the IN preset.  Vtr must be playing or paused for this to work.
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="tcIn">time code IN</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode InPreset(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 tcIn, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return InPreset(machineID, applicationID, null, maskVtr, tcIn, out ticket);
        }

        /// <summary>
        /// Takes the current position as the top of the IN preset.  Vtr must be playing or paused for this to work.
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="tcIn">time code IN</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode InPreset(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 tcIn, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_IN_PRESET_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, tcIn: tcIn);
                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded = this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                     buffer = encoded.ReturnValue;
                    // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 19 (0x13). Holds 5 or 6 slots with the time code as an unsigned 32-bit value in the
        /// last slot.
        /// </summary>
        private void MakeFrame_CMD_IN_PRESET_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 tcIn)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)19;
            // Flag 19 becomes 0x93 = 147 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // time code IN
            objects[offset + 4] = tcIn;
        }

        /// <summary>
        /// Takes the current position as the top of the OUT preset.  Vtr must be playing or paused for this to work
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="tcIn">time code IN</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode OutPreset(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 tcIn, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return OutPreset(machineID, applicationID, null, maskVtr, tcIn, out ticket);
        }

        /// <summary>
        /// Takes the current position as the top of the OUT preset.  Vtr must be playing or paused for this to work
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="tcIn">time code IN</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode OutPreset(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 tcIn, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK; 
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_OUT_PRESET_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, tcIn: tcIn);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                 rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                    buffer = encoded.ReturnValue;
                    // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 20 (0x14). The single time code parameter is named tcIn here as well and sits in
        /// the last slot.
        /// </summary>
        private void MakeFrame_CMD_OUT_PRESET_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 tcIn)
        {
             Int32 offset = 0;
           if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)20;
            // Flag 20 becomes 0x94 = 148 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // time code IN
            objects[offset + 4] = tcIn;
        }

        /// <summary>
        /// Takes the IN an OUT times as presets.
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="tcIn">time code IN</param>
        /// <param name="tcOut">time code OUT</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode InOutPreset(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 tcIn, UInt32 tcOut, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return InOutPreset(machineID, applicationID, null, maskVtr, tcIn, tcOut, out ticket);
        }

        /// <summary>
        /// Takes the IN an OUT times as presets.
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="tcIn">time code IN</param>
        /// <param name="tcOut">time code OUT</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode InOutPreset(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 tcIn, UInt32 tcOut, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_IN_OUT_PRESET_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, tcIn: tcIn, tcOut: tcOut);
                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                    buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                    ticket = (UInt32)objectsToSend[1];
                    return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 39 (0x27). Holds 6 slots, or 7 with a timestamp; IN comes before OUT.
        /// </summary>
        private void MakeFrame_CMD_IN_OUT_PRESET_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 tcIn, UInt32 tcOut)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[6];
            else
                objects = new object[7];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)39;
            // Flag 39 becomes 0xA7 = 167 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // time code IN
            objects[offset + 4] = tcIn;
            // time code OUT
            objects[offset + 5] = tcOut;
        }

        /// <summary>
        /// Makes an abort. Exemple simple: This command may be sent in the middle of a derush
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Abort(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return Abort(machineID, applicationID, null, maskVtr, out ticket);
        }

        /// <summary>
        /// Makes an abort. Exemple simple: This command may be sent in the middle of a derush
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Abort(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_ABORT_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                    buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                    ticket = (UInt32)objectsToSend[1];
                    return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 21 (0x15). Holds 4 or 5 slots.
        /// </summary>
        private void MakeFrame_CMD_ABORT_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[4];
            else
                objects = new object[5];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)21;
            // Flag 21 becomes 0x95 = 149 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
        }

        /// <summary>
        /// Makes a batch digitize (for each vtrs: load record source, mark in, load play source, record)
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="jobId">the job ID that the reply to this command should mention (exemple: 35)</param>
        /// <param name="tcIn">time code IN</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode BatchDigitize(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, Int32 jobId, TimeCode tcIn, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return BatchDigitize(machineID, applicationID, null, maskVtr, jobId, tcIn, out ticket);
        }

        /// <summary>
        /// Makes a batch digitize (for each vtrs: load record source, mark in, load play source, record)
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="jobId">the job ID that the reply to this command should mention (exemple: 35)</param>
        /// <param name="tcIn">time code IN</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode BatchDigitize(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 jobId, TimeCode tcIn, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_BATCH_DIGITIZE_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, jobId: jobId, tcIn: tcIn);
                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                    buffer = encoded.ReturnValue;
                    // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                    ticket = (UInt32)objectsToSend[1];
                    return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 22 (0x16). Holds 6 or 7 slots: the signed job id, then a TimeCode object rather
        /// than an unsigned 32-bit value.
        /// </summary>
        private void MakeFrame_CMD_BATCH_DIGITIZE_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 jobId, TimeCode tcIn)
            {
                Int32 offset = 0;
                if (_TimeStamp == null)
                    objects = new object[6];
                else
                    objects = new object[7];

                // Knowncommande
                objects[offset] = (byte)69;
                // Generate ticket
                objects[offset + 1] = this._parent.GetNextTicket();
                // Flag
                objects[offset + 2] = (byte)22;
                // Flag 22 becomes 0x96 = 150 when a timestamp is present.
                if (_TimeStamp != null)
                {
                    objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                    // Timestamp = Value
                    objects[offset + 3] = _TimeStamp;
                    offset++;
                }

                // mask
               objects[offset + 3] = maskVtr;

                // Job ID 
                 objects[offset + 4] = jobId;
                 // Time code tcIn
                 objects[offset + 5] = tcIn;
            }
        /// <summary>
        /// Repeats the batch digitize command. This command is informal and is not documented in Ipdp. For more information, ask to Torbetor about this command
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode ContinueBatchDigitize(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return ContinueBatchDigitize(machineID, applicationID, null, maskVtr, out ticket);
        }

        /// <summary>
        /// Repeats the batch digitize command. This command is informal and is not documented in Ipdp. For more information, ask to Torbetor about this command
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode ContinueBatchDigitize(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_CONTINUE_BATCH_DIGITIZE_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                 rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                    buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                    ticket = (UInt32)objectsToSend[1];
                    return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 40 (0x28). Holds 4 or 5 slots and carries only the mask.
        /// </summary>
        private void MakeFrame_CMD_CONTINUE_BATCH_DIGITIZE_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[4];
            else
                objects = new object[5];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)40;
            // Flag 40 becomes 0xA8 = 168 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
        }

        /// <summary>
        /// Makes an auto edit
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="jobId">the job ID that the reply to this command should mention (exemple: 35)</param>
        /// <param name="tcIn">time code IN</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode AutoEdit(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, Int32 jobId, TimeCode tcIn, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return AutoEdit(machineID, applicationID, null, maskVtr, jobId, tcIn, out ticket);
        }

        /// <summary>
        /// Makes an auto edit
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="jobId">the job ID that the reply to this command should mention (exemple: 35)</param>
        /// <param name="tcIn">time code IN</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode AutoEdit(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 jobId, TimeCode tcIn, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;  
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_AUTO_EDIT_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, jobId: jobId, tcIn: tcIn);
                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                     buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                     _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 32 (0x20). Same layout as batch digitize: job id, then TimeCode.
        /// </summary>
        private void MakeFrame_CMD_AUTO_EDIT_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 jobId, TimeCode tcIn)
        {
                Int32 offset = 0;
                if (_TimeStamp == null)
                    objects = new object[6];
                else
                    objects = new object[7];

                // Knowncommande
                objects[offset] = (byte)69;
                // Generate ticket
                objects[offset + 1] = this._parent.GetNextTicket();
                // Flag
                objects[offset + 2] = (byte)32;
                // Flag 32 becomes 0xA0 = 160 when a timestamp is present.
                if (_TimeStamp != null)
                {
                    objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                    // Timestamp = Value
                    objects[offset + 3] = _TimeStamp;
                    offset++;
                }

                // mask
              objects[offset + 3] = maskVtr;

                // Job ID 
                objects[offset + 4] = jobId;
                // Time code tcIn
                objects[offset + 5] = tcIn;
            }

        /// <summary>
        /// Attempt to configure a Vtr with the given tag and motor number.  The Vtr is enabled as a resource.
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="serialNumber">VTR's serial number</param>
        /// <param name="routingNumber">VTR's routing number</param>
        /// <param name="recorderNumber">VTR's recorder number</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode SetRecorder(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 serialNumber, UInt32 routingNumber, byte recorderNumber, out UInt32 ticket)
        {
            // No timestamp overload exists for this command, so the frame never carries the 0x80
            // bit.
            ReturnCode rc = ReturnCode.OK; 
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_SET_RECORDER_V1(objects: out objectsToSend, maskVtr: maskVtr, serialNumber: serialNumber, routingNumber: routingNumber, recorderNumber: recorderNumber);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                     buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                     _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Always 7 slots: command, ticket, flag 33 (0x21), mask, serial, routing, recorder byte.
        /// The decoder expects this same order in the reply.
        /// </summary>
        private void MakeFrame_CMD_SET_RECORDER_V1(out object[] objects, byte maskVtr, UInt32 serialNumber, UInt32 routingNumber, byte recorderNumber)
        {
            Int32 offset = 0;
            // Fixed size, because the no-timestamp layout is the only one.
            objects = new object[7];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)33;

            // mask
            objects[offset + 3] = maskVtr;
            // serial number
            objects[offset + 4] = serialNumber;
            // routing number
            objects[offset + 5] = routingNumber;
            // recorder numebr
            objects[offset + 6] = recorderNumber;
        }

        /// <summary>
        /// Makes in reset
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode InReset(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return InReset(machineID, applicationID, null, maskVtr, out ticket);
        }

        /// <summary>
        /// Makes in reset
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode InReset(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK; 
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_IN_RESET_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr);
                // encode data in bytes array (according to IPDP protocol)
               ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
               rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                     buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                     _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                    ticket = (UInt32)objectsToSend[1];
                    return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 34 (0x22). Holds 4 or 5 slots.
        /// </summary>
        private void MakeFrame_CMD_IN_RESET_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[4];
            else
                objects = new object[5];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)34;
            // Flag 34 becomes 0xA2 = 162 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
        }

        /// <summary>
        /// Makes out reset
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode OutReset(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return OutReset(machineID, applicationID, null, maskVtr, out ticket);
        }

        /// <summary>
        /// Makes out reset
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode OutReset(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_OUT_RESET_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                 rc = encoded;
                 if (rc == ReturnCode.OK)
                 {
                    buffer = encoded.ReturnValue;
                    // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                    ticket = (UInt32)objectsToSend[1];
                    return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 35 (0x23). Holds 4 or 5 slots.
        /// </summary>
        private void MakeFrame_CMD_OUT_RESET_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[4];
            else
                objects = new object[5];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)35;
            // Flag 35 becomes 0xA3 = 163 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
        }

        /// <summary>
        /// Makes record
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Record(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return Record(machineID, applicationID, null, maskVtr, out ticket);
        }

        /// <summary>
        /// Makes record
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode Record(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_RECORD_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                     buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                     _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 38 (0x26). Holds 4 or 5 slots.
        /// </summary>
        private void MakeFrame_CMD_RECORD_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[4];
            else
                objects = new object[5];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)38;
            // Flag 38 becomes 0xA6 = 166 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
        }

        /// <summary>
        /// Sets preroll TimeCode using current position
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="tcIn">time code IN</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode SetPreRoll(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 tcIn, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return SetPreRoll(machineID, applicationID, null, maskVtr, tcIn, out ticket);
        }

        /// <summary>
        /// Sets preroll TimeCode using current position
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="tcIn">time code IN</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode SetPreRoll(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 tcIn, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_SET_PRE_ROLL_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, tcIn: tcIn);
                // encode data in bytes array (according to IPDP protocol)
                ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                {
                    buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                     _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 24 (0x18). Holds 5 or 6 slots with the time code last.
        /// </summary>
        private void MakeFrame_CMD_SET_PRE_ROLL_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 tcIn)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)24;
            // Flag 24 becomes 0x98 = 152 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // time code IN
            objects[offset + 4] = tcIn;
        }

        /// <summary>
        /// Cues the Vtr to the given position, play source must be preset
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="tcIn">time code</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode CueUpWithData(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, UInt32 tcIn, out UInt32 ticket)
        {
            // Delegates with a null timestamp.
            return CueUpWithData(machineID, applicationID, null, maskVtr, tcIn, out ticket);
        }

        /// <summary>
        /// Cues the Vtr to the given position, play source must be preset
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="tcIn">time code</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode CueUpWithData(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 tcIn, out UInt32 ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_CUE_UP_WITH_DATA_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, tcIn: tcIn);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                    buffer = encoded.ReturnValue;
                      // send data to dedicated communication services
                     _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 25 (0x19). Holds 5 or 6 slots with the time code last.
        /// </summary>
        private void MakeFrame_CMD_CUE_UP_WITH_DATA_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, UInt32 tcIn)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)25;
            // Flag 25 becomes 0x99 = 153 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // time code
            objects[offset + 4] = tcIn;
        }

        /// <summary>
        /// Locks vtr to live. Need to Unclock command to unlock
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="userId">userId</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode LockVtr(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, Int32 userId, out uint ticket)
        {
            // Delegates with a null timestamp.
            return LockVtr(machineID, applicationID, null, maskVtr, userId, out ticket);
        }

        /// <summary>
        /// Locks vtr to live. Need to Unclock command to unlock
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="userId">userId</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode LockVtr(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 userId, out uint ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_LOCK_VTR_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, userId: userId);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                    buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                     _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                     return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 36 (0x24). The user id is a signed 32-bit value, matching Ipdp_Int32 in the reply
        /// decoding.
        /// </summary>
        private void MakeFrame_CMD_LOCK_VTR_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 userId)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)36;
            // Flag 36 becomes 0xA4 = 164 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // user id
            objects[offset + 4] = userId;
        }

        /// <summary>
        /// Unlocks vtr
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="userId">user id</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode UnlockVtr(UInt32 machineID, LogicSocketStaticType applicationID, byte maskVtr, Int32 userId, out uint ticket)
        {
            // Delegates with a null timestamp.
            return UnlockVtr(machineID, applicationID, null, maskVtr, userId, out ticket);
        }

        /// <summary>
        /// Unlocks vtr
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_TimeStamp">see ILogicMsgInfo. null means no TimeStamp is sent.</param>
        /// <param name="maskVtr">vtrs' mask which the command will be sent to</param>
        /// <param name="userId">user id</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode UnlockVtr(UInt32 machineID, LogicSocketStaticType applicationID, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 userId, out uint ticket)
        {
            // Same send sequence as JogFwd. Only the frame builder differs.
            ReturnCode rc = ReturnCode.OK; 
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_UNLOCK_VTR_V1(objects: out objectsToSend, _TimeStamp: _TimeStamp, maskVtr: maskVtr, userId: userId);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                    buffer = encoded.ReturnValue;
                     // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                     ticket = (UInt32)objectsToSend[1];
                    return ReturnCode.OK;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }
        /// <summary>
        /// Flag 37 (0x25). Same layout as the lock frame.
        /// </summary>
        private void MakeFrame_CMD_UNLOCK_VTR_V1(out object[] objects, ILogicTimeStamp _TimeStamp, byte maskVtr, Int32 userId)
        {
            Int32 offset = 0;
            if (_TimeStamp == null)
                objects = new object[5];
            else
                objects = new object[6];

            // Knowncommande
            objects[offset] = (byte)69;
            // Generate ticket
            objects[offset + 1] = this._parent.GetNextTicket();
            // Flag
            objects[offset + 2] = (byte)37;
            // Flag 37 becomes 0xA5 = 165 when a timestamp is present.
            if (_TimeStamp != null)
            {
                objects[offset + 2] = (Byte)(((Byte)objects[offset + 2]) | 0x80);
                // Timestamp = Value
                objects[offset + 3] = _TimeStamp;
                offset++;
            }

            // mask
            objects[offset + 3] = maskVtr;
            // user id
            objects[offset + 4] = userId;
        }

        /// <summary>
        /// Forces to stop derush
        /// </summary>
        /// <param name="machineID">the machine identification</param>
        /// <param name="applicationID">the software known by IPDP</param>
        /// <param name="_lsmSerialNum">lsm serial number</param>
        /// <param name="_recIndex">recorder index</param>
        /// <returns>a code corresponding to the command's emission  status</returns>
        public ReturnCode ForceStopDerush(UInt32 machineID, LogicSocketStaticType applicationID, UInt32 _lsmSerialNum, byte _recIndex, out uint ticket)
        {
            // No timestamp and no VTR mask. The target is chosen by the serial number and the
            // recorder index instead.
            ReturnCode rc = ReturnCode.OK;
            object[] objectsToSend = null;
            byte[] buffer = null;

            try
            {
                // make IPDP frame
                MakeFrame_CMD_FORCE_STOP_DERUSH(objects: out objectsToSend, _lsmSerialNum: _lsmSerialNum, _recIndex: _recIndex);
                // encode data in bytes array (according to IPDP protocol)
                 ReturnCodeGeneric<byte[]> encoded =this.Encode(false, objectsToSend);
                 rc = encoded;
                if (rc == ReturnCode.OK)
                 {
                    buffer = encoded.ReturnValue;
                    // send data to dedicated communication services
                    _parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", machineID, ConvertSocketStaticType(applicationID), buffer));
                    // This is the OK branch, so rc equals OK here, as the other commands return
                    // explicitly.
                    ticket = (uint)objectsToSend[1];
                    return rc;
                }
                else
                {
                    ticket = 0;
                    return rc;
                }
            }
            catch (System.Exception)
            {
                ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Always 5 slots with fixed indexes: command, ticket, flag 41 (0x29), serial number,
        /// index. No offset is needed because there is no optional slot.
        /// </summary>
        private void MakeFrame_CMD_FORCE_STOP_DERUSH(out object[] objects, UInt32 _lsmSerialNum, byte _recIndex)
        {
            objects = new object[5];

            // Knowncommande
            objects[0] = (byte)69;
            // Generate ticket
            objects[1] = this._parent.GetNextTicket();
            // Flag
            objects[2] = (byte)41;


            // lsm serial num
            objects[3] = _lsmSerialNum;
            // indx
            objects[4] = _recIndex;
        }
        #endregion
    }
}
