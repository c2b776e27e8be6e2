/*
 * Builds and sends encoder-control command frames for one client family, and decodes the replies
 * that come back into events. Each public command has an overload without a timestamp that
 * forwards null. The full overload fills an object array through a matching MakeFrame method,
 * passes it to the inherited Encode, queues the bytes on the parent and returns the ticket stored
 * in slot 1. Every outgoing frame has the same layout: frame type 70, ticket, command byte, an
 * optional timestamp flagged by bit 128 of the command byte, then the payload. DataReceived works
 * the other way: it picks a field list by command, decodes with the inherited Decode and raises a
 * data or error event through LogicStaticInternal.Instance.IpClientCdm2CommandStatic.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// The class's only state of its own is the parent reference. The parent supplies ticket
    /// numbers and the outgoing queue, and the same object is also handed to the IpdpEncoder base.
    /// </summary>
    [Serializable]
    internal class IpClientCdm2Command : IpdpEncoder, ILogicIpClientCdm2Command
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        internal enum CdmFrameTypeUp : byte
        {
            /// <summary>
            /// DataReceived casts the received command byte to this enum and dispatches on it. Any
            /// byte without a matching member goes to the default branch and is reported as an
            /// unknown reply type.
            /// </summary>
            CMD_START_ENCODER_V1 = 2, CMD_STOP_ENCODER_V1 = 7, CMD_START_ENCODER_TC_V1 = 6, CMD_STOP_ENCODER_TC_V1 = 5,
            CMD_GET_SERVER_STATUS_V1 = 1, CMD_GET_ENCODER_STATUS_V1 = 4, CMD_GET_AVH_STATUS_V1 = 3,
            CMD_ENCODER_PROFILE_SEND_V1 = 8
        }

        #region Class members

        /// <summary>
        /// Source of tickets through GetNextTicket and destination of encoded frames through
        /// EnqueueData. It is set once in the constructor and only read afterwards.
        /// </summary>
        private ILogicIpdpStaticPrivate m_Parent;

        #endregion
        #region Constructor

        /// <summary>
        /// The parent is kept here for ticket and queue access, and is also passed to the base
        /// encoder used by Encode and Decode.
        /// </summary>
        public IpClientCdm2Command(ILogicIpdpStaticPrivate parent)
            : base(parent)
        {
            this.m_Parent = parent;
        }

        #endregion
        #region Raisers

        /// <summary>
        /// Returns true when a data listener received the decoded reply, or when no data listener
        /// exists at all. Returns false when decoding fails or the command is unknown, whether or
        /// not an error listener took the failure.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn bufferIn)
        {
            // Starts as OK with no values, so only the default branch or a failing Decode can turn
            // the outcome into an error.
            ReturnCodeGeneric<object[]> ret = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] objects = null;

            // Tested before any decoding, so no work is done without a data listener. In that case
            // even a buffer with an unknown command is accepted with true.
            if (!LogicStaticInternal.Instance.IpClientCdm2CommandStatic.IsSomeoneListeningDataReceived())
            {
                // Nobody is listening
                return true;
            }

            // The command byte is cast straight to the enum. A value with no member, for example 0
            // or 9, reaches the default branch.
            switch ((CdmFrameTypeUp)bufferIn.Commande)
            {
                case CdmFrameTypeUp.CMD_START_ENCODER_V1:
                    // In every branch the four leading arguments are the same fixed values; only
                    // the field types after bufferIn differ, listed in the order the reply carries
                    // them. A start-encoder reply is two Int32 fields: CdmRef, then an error
                    // value.
                    ret = Decode(0,
                                InfraSocketStaticType.Undefined,
                                0,
                                false,
                                bufferIn,
                                // CdmRef
                                Ipdp_Int32,
                                //Error
                                Ipdp_Int32);
                    objects = ret.ReturnValue;
                    break;

                // These three commands share one reply layout holding only the Int32 CdmRef, so
                // they fall through to a single Decode call.
                case CdmFrameTypeUp.CMD_STOP_ENCODER_V1:
                case CdmFrameTypeUp.CMD_START_ENCODER_TC_V1:
                case CdmFrameTypeUp.CMD_STOP_ENCODER_TC_V1:
                    ret = Decode(0,
                                InfraSocketStaticType.Undefined,
                                0,
                                false,
                                bufferIn,
                                // CdmRef
                                Ipdp_Int32);
                    objects = ret.ReturnValue;
                    break;


                case CdmFrameTypeUp.CMD_GET_SERVER_STATUS_V1:
                    // SourceItemID is read as a fixed-length char array of Cdm2MaxFilenameLength.
                    // That is the same length the outgoing filename frames are padded or truncated
                    // to. An Int32 error field follows it.
                    ret = Decode(0,
                                InfraSocketStaticType.Undefined,
                                0,
                                false,
                                bufferIn,
                                // CdmRef
                                Ipdp_Int32,
                                // SourceItemID
                                  new IpdpType(IpdpEncoderType.Ipdp_achar, CIPRemoteConstants.Cdm2MaxFilenameLength),
                                // Error
                                Ipdp_Int32);
                    objects = ret.ReturnValue;
                    break;

                case CdmFrameTypeUp.CMD_GET_ENCODER_STATUS_V1:
                    // Same layout as the server status reply, except that the last field is an
                    // unsigned 32-bit value instead of the signed error field.
                    ret = Decode(0,
                                InfraSocketStaticType.Undefined,
                                0,
                                false,
                                bufferIn,
                                // CdmRef
                                Ipdp_Int32,
                                // SourceItemID
                                  new IpdpType(IpdpEncoderType.Ipdp_achar, CIPRemoteConstants.Cdm2MaxFilenameLength),
                                  Ipdp_UInt32);
                    objects = ret.ReturnValue;
                    break;

                case CdmFrameTypeUp.CMD_GET_AVH_STATUS_V1:
                    // Like the encoder status reply, plus a second unsigned 32-bit value at the
                    // end.
                    ret = Decode(0,
                                InfraSocketStaticType.Undefined,
                                0,
                                false,
                                bufferIn,
                                // CdmRef
                                Ipdp_Int32,
                                // SourceItemID
                                  new IpdpType(IpdpEncoderType.Ipdp_achar, CIPRemoteConstants.Cdm2MaxFilenameLength),
                                  Ipdp_UInt32,
                                  Ipdp_UInt32);
                    objects = ret.ReturnValue;
                    break;

                case CdmFrameTypeUp.CMD_ENCODER_PROFILE_SEND_V1:
                    // XmlConfig is read with Cdm2MaxEncoderProfileConfigLength, the same fixed
                    // length MakeFrame_CMD_ENCODER_PROFILE_SEND_V1 uses for the outgoing
                    // configuration.
                    ret = Decode(0,
                                InfraSocketStaticType.Undefined,
                                0,
                                false,
                                bufferIn,
                                // CdmRef
                                Ipdp_Int32,
                                // XmlConfig
                                  new IpdpType(IpdpEncoderType.Ipdp_achar, CIPRemoteConstants.Cdm2MaxEncoderProfileConfigLength));
                    objects = ret.ReturnValue;
                    break;

                default:
                    // objects stays null. The non-OK code makes the test below fail, so control
                    // moves to the error branch.
                    ret.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // Both conditions must hold: there must be a data listener, and the ReturnCodeGeneric,
            // converted to its ReturnCode, must be OK. A successful decode with no remaining data
            // listener also falls to the error branch check.
            if (LogicStaticInternal.Instance.IpClientCdm2CommandStatic.IsSomeoneListeningDataReceived() && ((ReturnCode)ret == ReturnCode.OK))
            {
                // The event data carries the raw command byte, a message info built from the
                // buffer's machine ID, converted application ID, timestamp flag, timestamp value
                // and ticket, and the decoded values in reply order.
                LogicStaticInternal.Instance.IpClientCdm2CommandStatic.RaiseEventDataReceived(this,
                    FactoryPrivate.Instance.CreateILogicEventData(
                        bufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                            bufferIn.MachineID,
                            ConvertSocketStaticType(bufferIn.ApplicationID),
                            bufferIn.HasTimeStamp,
                            FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue),
                            bufferIn.Ticket),
                        objects));

                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientCdm2CommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // On failure any decoded values are dropped. They are replaced by a one-element
                // array holding the whole ReturnCodeGeneric, so error listeners find the failure
                // code in slot 0.
                objects = new object[1];
                objects[0] = ret;
                LogicStaticInternal.Instance.IpClientCdm2CommandStatic.RaiseEventDataReceivedError(this,
                    FactoryPrivate.Instance.CreateILogicEventData(
                        bufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp",
                            bufferIn.MachineID,
                            ConvertSocketStaticType(bufferIn.ApplicationID),
                            bufferIn.HasTimeStamp,
                            FactoryPrivate.Instance.CreateILogicTimeStamp(bufferIn.TimeStampValue),
                            bufferIn.Ticket),
                        objects));
            }

            // Reached after an error event and also when no error listener exists, so any decode
            // failure or unknown command gives false.
            return false;
        }

        #endregion
        #region Commands

        public ReturnCode StartEncoder(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, string _fileName, int _AssetItemID, out uint _ticket)
        {
            // Forwards a null timestamp, so the frame gets no timestamp slot and bit 128 stays
            // clear on the command byte.
            return StartEncoder(_MachineID, _ApplicationID, null, _sourceItemID, _fileName, _AssetItemID, out _ticket);
        }

        public ReturnCode StartEncoder(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, string _fileName, int _AssetItemID, out uint _ticket)
        {
            ReturnCode retCode = ReturnCode.OK;
            object[] objects = null;
            byte[] buffer = null;
            try
            {
                // The builder draws a ticket from the parent before encoding. A ticket is
                // therefore used up even when Encode or a later step fails.
                MakeFrame_CMD_START_ENCODER_V1(out objects, _timeStamp, _sourceItemID, _fileName, _AssetItemID);
                ReturnCodeGeneric<byte[]> retCodeGen = Encode(false, objects);
                // The ReturnCodeGeneric converts to its plain ReturnCode for the test below, while
                // retCodeGen still holds the encoded bytes.
                retCode = retCodeGen;
                if (retCode == ReturnCode.OK)
                {
                    buffer = retCodeGen.ReturnValue;
                    // The frame is only queued on the parent. The method returns without waiting
                    // for a reply, which arrives separately through DataReceived.
                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    // Slot 1 holds the ticket from GetNextTicket. The unboxing cast needs that
                    // boxed value to be a uint. Replies expose their ticket as bufferIn.Ticket in
                    // the message info.
                    _ticket = (uint)objects[1];
                    return ReturnCode.OK;
                }
                else
                {
                    // On an encoder error nothing is queued, and the caller gets Encode's own
                    // return code with a zero ticket.
                    _ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                // Any exception from building, encoding, queuing or reading the ticket ends here.
                // For example, a null _fileName makes ToCharArray throw, so the caller gets NOT_OK
                // and a zero ticket.
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Fills the array with frame type 70, a fresh ticket, command byte 1, an optional
        /// timestamp, then SourceItemID, the padded filename and AssetItemID. The array has 6
        /// entries without a timestamp and 7 with one.
        /// </summary>
        private void MakeFrame_CMD_START_ENCODER_V1(out object[] objects, ILogicTimeStamp _timeStamp, int _sourceItemID, string _fileName, int _AssetItemID)
        {
            // i is the shift applied to every payload slot. It stays 0 without a timestamp and
            // becomes 1 when the timestamp takes slot 3.
            int i = 0;
            if (_timeStamp != null)
            {
                objects = new object[7];
            }
            else
            {
                objects = new object[6];
            }
            // Frame type
            objects[i] = (byte)70;
            //Ticket
            objects[i + 1] = m_Parent.GetNextTicket();
            // Command
            objects[i + 2] = (byte)1;
            // The OR with 128 yields an int, which Convert.ToByte narrows back to a byte. All
            // command values here are below 128, so this cannot overflow. Example: 1 | 128 gives
            // 129, the timestamp fills slot 3, i becomes 1, and SourceItemID, filename and
            // AssetItemID move to slots 4, 5 and 6.
            if (_timeStamp != null)
            {
                // Add Timestamp if available
                objects[i + 2] = Convert.ToByte((byte)objects[i + 2] | 128);
                objects[i + 3] = _timeStamp;
                i++;
            }
            // This array is named after SourceItemID, but it holds the characters of the filename.
            char[] arrayOfSourceItemID = _fileName.ToCharArray();
            // The target always has exactly Cdm2MaxFilenameLength chars. Slots not copied keep the
            // default '\0', so a shorter name is padded with nulls.
            char[] arrayOfSourceItemIDEnd = new char[CIPRemoteConstants.Cdm2MaxFilenameLength];
            // Copies the smaller of the name length and the maximum, so a longer name is cut off
            // at the maximum and never overruns the fixed-size target.
            Array.Copy(arrayOfSourceItemID, arrayOfSourceItemIDEnd, (_fileName.Length > CIPRemoteConstants.Cdm2MaxFilenameLength ? CIPRemoteConstants.Cdm2MaxFilenameLength : _fileName.Length));

            // SourceItemID
            objects[i + 3] = _sourceItemID;
            // Filename
            objects[i + 4] = arrayOfSourceItemIDEnd;
            // AssetItemID
            objects[i + 5] = _AssetItemID;
        }

        /// <summary>
        /// Forwards a null timestamp to the full overload, giving the six-entry frame without the
        /// timestamp flag.
        /// </summary>
        public ReturnCode StartEncoderTc(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, string _fileName, uint _tc, out uint _ticket)
        {
            return StartEncoderTc(_MachineID, _ApplicationID, null, _sourceItemID, _fileName, _tc, out _ticket);
        }

        /// <summary>
        /// Follows the same build, encode, queue and ticket sequence as StartEncoder. Only the
        /// frame builder differs.
        /// </summary>
        public ReturnCode StartEncoderTc(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, string _fileName, uint _tc, out uint _ticket)
        {
            ReturnCode retCode = ReturnCode.OK;
            object[] objects = null;
            byte[] buffer = null;
            try
            {
                // A null _fileName throws inside the builder and is reported as NOT_OK with a zero
                // ticket, after a ticket has already been drawn.
                MakeFrame_CMD_START_ENCODER_TC_V1(out objects, _timeStamp, _sourceItemID, _fileName, _tc);
                ReturnCodeGeneric<byte[]> retCodeGen = Encode(false, objects);
                retCode = retCodeGen;

                if (retCode == ReturnCode.OK)
                {
                    buffer = retCodeGen.ReturnValue;
                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    _ticket = (uint)objects[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Same layout as the start-encoder frame, but with command byte 3 and the unsigned
        /// timecode in the last payload slot where AssetItemID would be.
        /// </summary>
        private void MakeFrame_CMD_START_ENCODER_TC_V1(out object[] objects, ILogicTimeStamp _timeStamp, int _sourceItemID, string _fileName, uint _tc)
        {
            int i = 0;
            if (_timeStamp != null)
            {
                objects = new object[7];
            }
            else
            {
                objects = new object[6];
            }
            // Frame type
            objects[i] = (byte)70;
            //Ticket
            objects[i + 1] = m_Parent.GetNextTicket();
            // Command
            objects[i + 2] = (byte)3;
            // Example: 3 | 128 gives 131. The timestamp fills slot 3, and the timecode ends up in
            // slot 6 instead of 5.
            if (_timeStamp != null)
            {
                // Add Timestamp if available
                objects[i + 2] = Convert.ToByte((byte)objects[i + 2] | 128);
                objects[i + 3] = _timeStamp;
                i++;
            }
            char[] arrayOfSourceItemID = _fileName.ToCharArray();
            char[] arrayOfSourceItemIDEnd = new char[CIPRemoteConstants.Cdm2MaxFilenameLength];
            // The filename is truncated or null-padded to Cdm2MaxFilenameLength, exactly as in the
            // start-encoder frame.
            Array.Copy(arrayOfSourceItemID, arrayOfSourceItemIDEnd, (_fileName.Length > CIPRemoteConstants.Cdm2MaxFilenameLength ? CIPRemoteConstants.Cdm2MaxFilenameLength : _fileName.Length));

            // SourceItemID
            objects[i + 3] = _sourceItemID;
            // Filename
            objects[i + 4] = arrayOfSourceItemIDEnd;
            // tc
            objects[i + 5] = _tc;
        }

        /// <summary>
        /// Forwards a null timestamp, giving the five-entry frame.
        /// </summary>
        public ReturnCode StopEncoder(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, int _AssetItemID, out uint _ticket)
        {
            return StopEncoder(_MachineID, _ApplicationID, null, _sourceItemID, _AssetItemID, out _ticket);
        }

        /// <summary>
        /// Same send sequence as StartEncoder. This frame carries no string, so its builder does no
        /// character copying.
        /// </summary>
        public ReturnCode StopEncoder(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, int _AssetItemID, out uint _ticket)
        {
            ReturnCode retCode = ReturnCode.OK;
            object[] objects = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_STOP_ENCODER_V1(out objects, _timeStamp, _sourceItemID, _AssetItemID);
                ReturnCodeGeneric<byte[]> retCodeGen = Encode(false, objects);
                retCode = retCodeGen;

                if (retCode == ReturnCode.OK)
                {
                    buffer = retCodeGen.ReturnValue;
                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    _ticket = (uint)objects[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Command byte 2 with a two-field payload, SourceItemID then AssetItemID. That gives 5
        /// entries, or 6 with a timestamp.
        /// </summary>
        private void MakeFrame_CMD_STOP_ENCODER_V1(out object[] objects, ILogicTimeStamp _timeStamp, int _sourceItemID, int _AssetItemID)
        {
            int i = 0;
            // Timestamp
            if (_timeStamp != null)
            {
                objects = new object[6];
            }
            else
            {
                objects = new object[5];
            }
            // Frame type
            objects[i] = (byte)70;
            //Ticket
            objects[i + 1] = m_Parent.GetNextTicket();
            // Command
            objects[i + 2] = (byte)2;
            // 2 | 128 gives 130. With i at 1, SourceItemID and AssetItemID take slots 4 and 5.
            if (_timeStamp != null)
            {
                // Add Timestamp if available
                objects[i + 2] = Convert.ToByte((byte)objects[i + 2] | 128);
                objects[i + 3] = _timeStamp;
                i++;
            }

            objects[i + 3] = _sourceItemID;
            objects[i + 4] = _AssetItemID;
        }

        /// <summary>
        /// Forwards a null timestamp to the full overload.
        /// </summary>
        public ReturnCode StopEncoderTc(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, string _fileName, uint _tcEnd, out uint _ticket)
        {
            return StopEncoderTc(_MachineID, _ApplicationID, null, _sourceItemID, _fileName, _tcEnd, out _ticket);
        }

        /// <summary>
        /// Same send sequence as StartEncoder, with the end timecode in place of the asset
        /// identifier.
        /// </summary>
        public ReturnCode StopEncoderTc(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, string _fileName, uint _tcEnd, out uint _ticket)
        {
            ReturnCode retCode = ReturnCode.OK;
            object[] objects = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_STOP_ENCODER_TC_V1(out objects, _timeStamp, _sourceItemID, _fileName, _tcEnd);
                ReturnCodeGeneric<byte[]> retCodeGen = Encode(false, objects);
                retCode = retCodeGen;

                if (retCode == ReturnCode.OK)
                {
                    buffer = retCodeGen.ReturnValue;
                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    _ticket = (uint)objects[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Command byte 4 with SourceItemID, the filename and the end timecode. That gives 6
        /// entries, or 7 with a timestamp.
        /// </summary>
        private void MakeFrame_CMD_STOP_ENCODER_TC_V1(out object[] objects, ILogicTimeStamp _timeStamp, int _sourceItemID, string _fileName, uint _tcEnd)
        {
            int i = 0;
            // Timestamp
            if (_timeStamp != null)
            {
                objects = new object[7];
            }
            else
            {
                objects = new object[6];
            }
            // Frame type
            objects[i] = (byte)70;
            //Ticket
            objects[i + 1] = m_Parent.GetNextTicket();
            // Command
            objects[i + 2] = (byte)4;
            if (_timeStamp != null)
            {
                // Add Timestamp if available
                objects[i + 2] = Convert.ToByte((byte)objects[i + 2] | 128);
                // 4 | 128 gives 132. The payload then shifts to slots 4, 5 and 6.
                objects[i + 3] = _timeStamp;
                i++;
            }

            objects[i + 3] = _sourceItemID;
            // Here the filename goes into the array as the string itself, not as a fixed-length
            // char array. It is not truncated or padded in this method, and a null name is not
            // dereferenced here.
            objects[i + 4] = _fileName;
            objects[i + 5] = _tcEnd;
        }

        /// <summary>
        /// Forwards a null timestamp, giving the four-entry frame.
        /// </summary>
        public ReturnCode GetServerStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, out uint _ticket)
        {
            return GetServerStatus(_MachineID, _ApplicationID, null, _sourceItemID, out _ticket);
        }

        /// <summary>
        /// Same send sequence as StartEncoder, for the status query of one source item.
        /// </summary>
        public ReturnCode GetServerStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, out uint _ticket)
        {
            ReturnCode retCode = ReturnCode.OK;
            object[] objects = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_GET_SERVER_STATUS_V1(out objects, _timeStamp, _sourceItemID); ;
                ReturnCodeGeneric<byte[]> retCodeGen = Encode(false, objects);
                retCode = retCodeGen;

                if (retCode == ReturnCode.OK)
                {
                    buffer = retCodeGen.ReturnValue;
                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    _ticket = (uint)objects[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Smallest layout: command byte 7 and SourceItemID only. That gives 4 entries, or 5 with a
        /// timestamp, in which case SourceItemID moves to slot 4.
        /// </summary>
        private void MakeFrame_CMD_GET_SERVER_STATUS_V1(out object[] objects, ILogicTimeStamp _timeStamp, int _sourceItemID)
        {
            int i = 0;
            if (_timeStamp != null)
            {
                objects = new object[5];
            }
            else
            {
                objects = new object[4];
            }
            // Frame type
            objects[i] = (byte)70;
            //Ticket
            objects[i + 1] = m_Parent.GetNextTicket();
            // Command
            objects[i + 2] = (byte)7;
            // 7 | 128 gives 135.
            if (_timeStamp != null)
            {
                // Add Timestamp if available
                objects[i + 2] = Convert.ToByte((byte)objects[i + 2] | 128);
                objects[i + 3] = _timeStamp;
                i++;
            }
            objects[i + 3] = _sourceItemID;
        }

        /// <summary>
        /// Forwards a null timestamp to the full overload.
        /// </summary>
        public ReturnCode GetEncoderStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, out uint _ticket)
        {
            return GetEncoderStatus(_MachineID, _ApplicationID, null, _sourceItemID, out _ticket);
        }

        /// <summary>
        /// Same send sequence as GetServerStatus; only the command byte in the frame differs.
        /// </summary>
        public ReturnCode GetEncoderStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, out uint _ticket)
        {
            ReturnCode retCode = ReturnCode.OK;
            object[] objects = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_GET_ENCODER_STATUS_V1(out objects, _timeStamp, _sourceItemID); ;
                ReturnCodeGeneric<byte[]> retCodeGen = Encode(false, objects);
                retCode = retCodeGen;

                if (retCode == ReturnCode.OK)
                {
                    buffer = retCodeGen.ReturnValue;
                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    _ticket = (uint)objects[1];

                    return ReturnCode.OK;
                }
                else
                {
                    _ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Command byte 5, otherwise the same four- or five-entry layout as the server status
        /// frame.
        /// </summary>
        private void MakeFrame_CMD_GET_ENCODER_STATUS_V1(out object[] objects, ILogicTimeStamp _timeStamp, int _sourceItemID)
        {
            int i = 0;
            if (_timeStamp != null)
            {
                objects = new object[5];
            }
            else
            {
                objects = new object[4];
            }
            // Frame type
            objects[i] = (byte)70;
            //Ticket
            objects[i + 1] = m_Parent.GetNextTicket();
            // Command
            objects[i + 2] = (byte)5;
            // 5 | 128 gives 133.
            if (_timeStamp != null)
            {
                // Add Timestamp if available
                objects[i + 2] = Convert.ToByte((byte)objects[i + 2] | 128);
                objects[i + 3] = _timeStamp;
                i++;
            }
            objects[i + 3] = _sourceItemID;
        }

        /// <summary>
        /// Forwards a null timestamp to the full overload.
        /// </summary>
        public ReturnCode GetAvhStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, out uint _ticket)
        {
            return GetAvhStatus(_MachineID, _ApplicationID, null, _sourceItemID, out _ticket);
        }

        /// <summary>
        /// Same send sequence as GetServerStatus, using the AVH status frame builder.
        /// </summary>
        public ReturnCode GetAvhStatus(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, out uint _ticket)
        {
            ReturnCode retCode = ReturnCode.OK;
            object[] objects = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_GET_AVH_STATUS_V1(out objects, _timeStamp, _sourceItemID); ;
                ReturnCodeGeneric<byte[]> retCodeGen = Encode(false, objects);
                retCode = retCodeGen;

                if (retCode == ReturnCode.OK)
                {
                    buffer = retCodeGen.ReturnValue;
                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    _ticket = (uint)objects[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Command byte 6, otherwise the same four- or five-entry layout as the server status
        /// frame.
        /// </summary>
        private void MakeFrame_CMD_GET_AVH_STATUS_V1(out object[] objects, ILogicTimeStamp _timeStamp, int _sourceItemID)
        {
            int i = 0;
            if (_timeStamp != null)
            {
                objects = new object[5];
            }
            else
            {
                objects = new object[4];
            }
            // Frame type
            objects[i] = (byte)70;
            //Ticket
            objects[i + 1] = m_Parent.GetNextTicket();
            // Command
            objects[i + 2] = (byte)6;
            // 6 | 128 gives 134.
            if (_timeStamp != null)
            {
                // Add Timestamp if available
                objects[i + 2] = Convert.ToByte((byte)objects[i + 2] | 128);
                objects[i + 3] = _timeStamp;
                i++;
            }
            objects[i + 3] = _sourceItemID;
        }

        /// <summary>
        /// Forwards a null timestamp to the full overload.
        /// </summary>
        public ReturnCode EncoderProfileSend(uint _MachineID, LogicSocketStaticType _ApplicationID, int _sourceItemID, string _xmlConfig, out uint _ticket)
        {
            return EncoderProfileSend(_MachineID, _ApplicationID, null, _sourceItemID, _xmlConfig, out _ticket);
        }

        /// <summary>
        /// Same send sequence as StartEncoder. A null _xmlConfig throws in ToCharArray and is
        /// reported as NOT_OK with a zero ticket.
        /// </summary>
        public ReturnCode EncoderProfileSend(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _timeStamp, int _sourceItemID, string _xmlConfig, out uint _ticket)
        {
            ReturnCode retCode = ReturnCode.OK;
            object[] objects = null;
            byte[] buffer = null;

            try
            {
                MakeFrame_CMD_ENCODER_PROFILE_SEND_V1(out objects, _timeStamp, _sourceItemID, _xmlConfig); ;
                ReturnCodeGeneric<byte[]> retCodeGen = Encode(false, objects);
                retCode = retCodeGen;

                if (retCode == ReturnCode.OK)
                {
                    buffer = retCodeGen.ReturnValue;
                    m_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut("LogicIpdp", _MachineID, ConvertSocketStaticType(_ApplicationID), buffer));
                    _ticket = (uint)objects[1];
                    return ReturnCode.OK;
                }
                else
                {
                    _ticket = 0;
                    return retCode;
                }
            }
            catch (Exception)
            {
                _ticket = 0;
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Command byte 8 with SourceItemID, then the XML configuration as a fixed-length char
        /// array. That gives 5 entries, or 6 with a timestamp, where 8 | 128 gives 136.
        /// </summary>
        private void MakeFrame_CMD_ENCODER_PROFILE_SEND_V1(out object[] objects, ILogicTimeStamp _timeStamp, int _sourceItemID, string _xmlConfig)
        {
            int i = 0;
            if (_timeStamp != null)
            {
                objects = new object[6];
            }
            else
            {
                objects = new object[5];
            }
            // Frame type
            objects[i] = (byte)70;
            //Ticket
            objects[i + 1] = m_Parent.GetNextTicket();
            // Command
            objects[i + 2] = (byte)8;
            if (_timeStamp != null)
            {
                // Add Timestamp if available
                objects[i + 2] = Convert.ToByte((byte)objects[i + 2] | 128);
                objects[i + 3] = _timeStamp;
                i++;
            }
            // XmlConfig
            char[] arrayOfSourceItemID = _xmlConfig.ToCharArray();
            // The buffer holds exactly Cdm2MaxEncoderProfileConfigLength chars. A shorter
            // configuration leaves trailing '\0' chars.
            char[] arrayOfSourceItemIDEnd = new char[CIPRemoteConstants.Cdm2MaxEncoderProfileConfigLength];
            // Copies at most the maximum length, so XML longer than
            // Cdm2MaxEncoderProfileConfigLength is sent cut off at that length.
            Array.Copy(arrayOfSourceItemID, arrayOfSourceItemIDEnd, (_xmlConfig.Length > CIPRemoteConstants.Cdm2MaxEncoderProfileConfigLength ? CIPRemoteConstants.Cdm2MaxEncoderProfileConfigLength : _xmlConfig.Length));

            // SourceItemID comes before the configuration, at slot 3, or slot 4 with a timestamp.
            objects[i + 3] = _sourceItemID;
            objects[i + 4] = arrayOfSourceItemIDEnd;
        }
        #endregion
    }
}
