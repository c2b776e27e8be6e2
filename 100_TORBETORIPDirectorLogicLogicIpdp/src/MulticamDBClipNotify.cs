/*
 * Converts clip database notifications between typed calls and binary frames. On the way in,
 * DataReceived uses the frame's command byte to pick a list of field types. It decodes the payload
 * with the inherited Decode, then hands the values to DataReceived subscribers of the shared
 * MulticamDBClipNotifyStatic object, or raises that object's error event instead. On the way out,
 * each send method packs the byte 0x80, its command byte and its fields into an object array,
 * encodes it, and passes the bytes to the parent's EnqueueData for one machine and application. A
 * sender's field order lines up with the type list of the decode case for the same command, so the
 * two sides must change together.
 */
using System;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Decodes incoming clip notification frames and builds outgoing ones. The parent it is given
    /// serves both the base encoder and the send queue.
    /// </summary>
    [Serializable]
    internal class MulticamDBClipNotify : IpdpEncoder, ILogicMulticamDBClipNotify
    {
        /// <summary>
        /// Set once in the constructor and read by every send method to reach EnqueueData; nothing
        /// else in the class assigns it.
        /// </summary>
        private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
        
        /// <summary>
        /// The same parent object goes to the IpdpEncoder constructor and into m_LogicIpdp_Parent.
        /// </summary>
        public  MulticamDBClipNotify(ILogicIpdpStaticPrivate LogicIpdp_Parent) : base(LogicIpdp_Parent)
        {
            m_LogicIpdp_Parent = LogicIpdp_Parent;
        }
        
        #region ILogicMulticamDBClipNotify Members

        /// <summary>
        /// Returns true when the frame needs no work or was delivered to DataReceived subscribers.
        /// Returns false when the command is unknown, decoding failed, or no DataReceived
        /// subscriber is left at delivery time. The command byte alone picks the layout, so
        /// commands that share a layout, such as 0x04 and 0x06, are told apart by subscribers
        /// through the command carried in the event data.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no values, so the final check fails only when a case sets an error
            // code or Decode returns one.
            ReturnCodeGeneric<object[]> decodeResult = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            object[] data = null;
            // Exits before any decoding when nobody listens. The frame is dropped and reported as
            // handled, even for an unknown command, and the error event is not raised.
            if (LogicStaticInternal.Instance.MulticamDBClipNotifyStatic.IsSomeoneListeningDataReceived() == false)
                return true;

            // Each case lists the payload types in the order the matching send method below fills
            // its array after the two leading bytes. Every case passes the same four leading
            // arguments to Decode, so only the type list differs. For instance, makeClipError with
            // error -3 and ticket 7 queues [0x80, 0x02, (short)-3, (ushort)7, clip], and the 0x02
            // case reads Int16, UInt16, Clip back in that order.
            switch (_CDataBufferIn.Commande)
            {
            //------------------------
                case 0x01://1//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType) 0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_UInt16, Ipdp_Clip_V1, Ipdp_UInt32, Ipdp_byte);
                    // Layout sent by makeClipFinished: numOpDB, ticket, clip, an unsigned 32-bit
                    // value the sender fills with 0, and the restore flag byte.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x12://18//
            //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_UInt16, Ipdp_Clip_V1);
                    // Sent by reserveClipFinished: numOpDB, ticket and clip, without the two
                    // trailing fields of the 0x01 layout.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x02://2//
            //------------------------
                case 0x13://19//
            //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_Int16, Ipdp_UInt16, Ipdp_Clip_V1);
                    // 0x02 from makeClipError and 0x13 from reserveClipError share one case
                    // because both carry a signed error code, a ticket and a clip.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x03://3//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_Clip_V1, Ipdp_UInt32, Ipdp_byte);
                    // Sent by makeClipNotify: numOpDB, clip, then the 32-bit zero and zero byte
                    // that sender always writes.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x04://4//
            //------------------------
                case 0x06://6//
            //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_Clip_V1, Ipdp_Clip_V1);
                    // Serves 0x04 from updateClipFinished and 0x06 from updateClipNotify: numOpDB,
                    // the old clip, then the new clip. Both clip slots have the same type, so a
                    // sender that swapped them would still decode without error, with old and new
                    // reversed for subscribers.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x05://5//
            //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_Int16, Ipdp_Clip_V1, Ipdp_Clip_V1);
                    // Sent by updateClipError: the signed error code in place of numOpDB, then the
                    // old and new clips.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x07://7//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_UInt16, Ipdp_IDLSMEx, Ipdp_Clip_V1);
                    // Sent by moveClipFinished: numOpDB, ticket, the source as an IDLSMEx
                    // identifier, and the destination as a full clip.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x08://8//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_Int16, Ipdp_UInt16, Ipdp_IDLSMEx, Ipdp_IDLSMEx);
                    // Sent by moveClipError: error code, ticket, then source and destination, both
                    // as IDLSMEx identifiers, with no clip at all.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x09://9//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_IDLSMEx, Ipdp_Clip_V1);
                    // Sent by moveClipNotify: the 0x07 layout without the ticket.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x0A://10//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_Clip_V1);
                    // Sent by cancelClipFinished: the cancelled clip is the whole payload.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x0B://11//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_Int16, Ipdp_Clip_V1);
                    // Sent by cancelClipError: error code and clip.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x0C://12//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_IDLSMEx, Ipdp_byte);
                    // Sent by deleteClipFinished: numOpDB, IDLSMEx identifier and suppression type
                    // byte. The 0x0E case below uses the same list.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x0D://13//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_Int16, Ipdp_IDLSMEx);
                    // Sent by deleteClipError: error code and identifier, with no suppression
                    // byte.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x0E://14//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_IDLSMEx, Ipdp_byte);
                    // Sent by deleteClipNotify; the type list is identical to 0x0C, so subscribers
                    // tell the two apart only by the command.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x0F://15//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_LsmSerialNum);
                    // Sent by deleteAllClipFinished: numOpDB and the serial number, with no
                    // per-clip identifier.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x10://16//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_Int16, Ipdp_LsmSerialNum);
                    // Sent by deleteAllClipError: the error code takes the place of numOpDB.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x11://17//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_LsmSerialNum);
                    // Sent by deleteAllClipNotify; same layout as 0x0F.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x14://20//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_IDLSMEx, Ipdp_IDLSMEx, Ipdp_byte, Ipdp_Int32);
                    // No send method in this class builds 0x14 to 0x17. Each reads two IDLSMEx
                    // values, then a byte and a signed 32-bit value.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x15://21//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_IDLSMEx, Ipdp_IDLSMEx, Ipdp_byte, Ipdp_byte, Ipdp_Int32);
                    // 0x15 differs from its neighbours by one extra byte before the Int32.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x16://22//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_IDLSMEx, Ipdp_IDLSMEx, Ipdp_byte, Ipdp_Int32);
                    // 0x16 and 0x17 repeat the 0x14 list exactly.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x17://23//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_IDLSMEx, Ipdp_IDLSMEx, Ipdp_byte, Ipdp_Int32);
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x18://24//
            //------------------------
                case 0x19://25//
            //------------------------
                case 0x1A://26//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt16, Ipdp_Int32);
                    // One case serves 0x18, 0x19 and 0x1A: an unsigned 16-bit value and a signed
                    // 32-bit value. No send method in this class produces them.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x1B://27//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_LsmSerialNum, Ipdp_UInt16, Ipdp_UInt64, Ipdp_Clip_V1,
                                          Ipdp_Clip_V1);
                    // Sent by updateAllClipFinished: numOpDB, serial number, 16-bit page mask,
                    // 64-bit member mask, old clip, new clip.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x1C://28//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_LsmSerialNum, Ipdp_UInt16, Ipdp_UInt64, Ipdp_Clip_V1,
                                          Ipdp_Clip_V1, Ipdp_Int16);
                    // Sent by updateAllClipError: the 0x1B list with the error code appended last.
                    // The other error frames put it first in place of numOpDB.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x1D://29//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_LsmSerialNum, Ipdp_UInt16, Ipdp_UInt64, Ipdp_Clip_V1,
                                          Ipdp_Clip_V1);
                    // Sent by updateAllClipNotify; same layout as 0x1B.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x1E://30//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          Ipdp_UInt32, Ipdp_ZalneVelLoaded);
                    // An unsigned 32-bit value followed by an Ipdp_ZalneVelLoaded field; no send
                    // method in this class builds this command.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                case 0x1F://31//
                //------------------------
                    decodeResult = Decode((uint)0, (InfraSocketStaticType)0, (uint)0, false, _CDataBufferIn,
                                          new IpdpType(IpdpEncoderType.Ipdp_achar,8), Ipdp_byte);
                    // Sent by PlstElemRemovedDueToDeleteClipNotify. The first field uses an
                    // IpdpType built on the spot as Ipdp_achar with size 8 rather than a
                    // predefined field, and the suppression byte follows.
                    data = decodeResult.ReturnValue;
                    break;

            //------------------------
                default:
                    // An unlisted command leaves data null and sets IPDP_UNKNOWN_REPLY_TYPE, which
                    // sends the frame to the error branch below.
                    decodeResult.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // The subscriber check is repeated here. If no DataReceived subscriber is left by now,
            // a frame that decoded correctly still falls into the else branch and the method
            // returns false.
            if (LogicStaticInternal.Instance.MulticamDBClipNotifyStatic.IsSomeoneListeningDataReceived() && decodeResult == ReturnCode.OK)
            {
                // The event data holds the command byte and the decoded values. It also holds
                // message info tagged "LogicIpdp" with the sender's machine ID, the converted
                // application ID, the timestamp flag and value, and the ticket. Subscribers must
                // switch on the command to know how to read the value array.
                LogicStaticInternal.Instance.MulticamDBClipNotifyStatic.RaiseEventDataReceived(this,
                    FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                        LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID,
                                                                          ConvertSocketStaticType( _CDataBufferIn.ApplicationID),
                                                                                  _CDataBufferIn.HasTimeStamp,
                                                                                  FactoryPrivate.Instance.CreateILogicTimeStamp(
                                                                                      _CDataBufferIn.TimeStampValue),
                                                                                  _CDataBufferIn.Ticket),
                                                               data)
                                                               );
                return true;
            }
            else
                if (LogicStaticInternal.Instance.MulticamDBClipNotifyStatic.IsSomeoneListeningDataReceivedError())
                {
                    // The error payload is a one-element array holding the ReturnCodeGeneric
                    // result itself, in place of the decoded values.
                    data = new object[1];
                    data[0] = decodeResult;
                    LogicStaticInternal.Instance.MulticamDBClipNotifyStatic.RaiseEventDataReceivedError(this,
                        FactoryPrivate.Instance.CreateILogicEventData(_CDataBufferIn.Commande,
                            LogicFactoryInternal.Instance.CreateILogicMsgInfo("LogicIpdp", _CDataBufferIn.MachineID,
                                                                              ConvertSocketStaticType(
                                                                                  _CDataBufferIn.ApplicationID),
                                                                              _CDataBufferIn.HasTimeStamp,
                                                                              FactoryPrivate.Instance.
                                                                                  CreateILogicTimeStamp(
                                                                                      _CDataBufferIn.TimeStampValue),
                                                                              _CDataBufferIn.Ticket),
                                                                   data)
                        );
                }
            // Reached on an unknown command, a decode failure or a lost subscriber, whether or not
            // an error subscriber was told.
            return false;
        }

        /// <summary>
        /// Encodes command 0x01 as [0x80, 0x01, numOpDB, ticket, clip, 0, fromRestore], the layout
        /// the 0x01 case of DataReceived reads, and queues it for the given machine and
        /// application. Encoder failures are returned unchanged. Any exception, including a null
        /// clip, becomes NOT_OK, and nothing is queued in either case.
        /// </summary>
        public ReturnCode makeClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, ushort _Ticket, IDAClip _clipToNotify, byte _fromRestore)
        {
            // Receives the encoder's code and is returned as is when that code is not OK.
            ReturnCode result = ReturnCode.OK;
            // Seven slots: the two leading bytes plus the five payload fields, all passed to
            // Encode as one array.
            object[] data = new object[7];
            byte[] toSendByte = null;

            try
            {
                // Changes the caller's clip object, and the change is still there after the call
                // returns, whether or not the frame is queued.
                _clipToNotify.CodageStyle = DACodageStyle.Dacs_Private;

                // Every sender in this class starts with 0x80 and then the command byte that
                // becomes the receiver's Commande in DataReceived.
                data[0] = (byte)0x80;
                data[1] = (byte)0x01;

                data[2] = _numOpDB;
                data[3] = _Ticket;
                data[4] = _clipToNotify;
                // The cast makes the boxed value a uint, matching the UInt32 slot of the 0x01
                // layout; a bare 0 would box as int.
                data[5] = (uint)0;
                data[6] = _fromRestore;

                // Encode sees only the runtime types of the boxed values, in array order. Every
                // sender in this class passes true except PlstElemRemovedDueToDeleteClipNotify.
                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                // The implicit conversion takes the ReturnCode out of the generic result so it can
                // be compared and returned.
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    // Queued with the parent rather than sent here. The frame is addressed by
                    // machine ID and by the application ID converted to the socket type, and
                    // tagged "LogicIpdp".
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                // The exception itself is discarded; the caller only sees NOT_OK.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x02 from the error code, ticket and clip. Returns OK once queued, the
        /// encoder's code if encoding fails, and NOT_OK for any exception, including a null clip,
        /// which throws at the CodageStyle line before anything is encoded.
        /// </summary>
        public ReturnCode makeClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, ushort _Ticket, IDAClip _clipToNotify)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[5];
            byte[] toSendByte = null;

            try
            {
                // Sets private coding on the caller's clip, which keeps the setting after the
                // call.
                _clipToNotify.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x02;

                // Must stay a short, because the 0x02 decode reads Int16 at this position;
                // widening it would change the boxed type given to Encode.
                data[2] = _errorCode;
                // The ushort ticket matches the UInt16 slot that follows.
                data[3] = _Ticket;
                data[4] = _clipToNotify;

                // On a non-OK result nothing is queued and that code is returned below.
                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                // Catches exceptions from Encode and EnqueueData as well, with NOT_OK as the only
                // trace.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Encodes command 0x03 as [0x80, 0x03, numOpDB, clip, 0, 0 (not from a restore)], the
        /// layout the 0x03 case of DataReceived reads. This frame has no ticket, unlike the 0x01
        /// and 0x02 frames.
        /// </summary>
        public ReturnCode makeClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAClip _clipToNotify)
        {
            // Ends up either as the encoder's code or unused when the method returns OK directly.
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[6];
            byte[] toSendByte = null;

            try
            {
                // Only the clip is affected; the numOpDB and the trailing zeros need no coding
                // style.
                _clipToNotify.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x03;

                data[2] = _numOpDB;
                data[3] = _clipToNotify;
                // The uint cast matches the UInt32 slot of the 0x03 layout, as in
                // makeClipFinished.
                data[4] = (uint)0;
                // The byte cast matches the Ipdp_byte slot; makeClipFinished puts its _fromRestore
                // argument in the same place.
                data[5] = (byte)0;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    // Same queueing path as every other sender: no send happens in this method
                    // itself.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                // Any exception, such as a null clip, returns NOT_OK with nothing queued.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x04 from numOpDB, old clip and new clip. Both clips are switched to
        /// private coding first. If _newClip is null, the old clip's style has already changed when
        /// the exception reaches the catch and NOT_OK is returned.
        /// </summary>
        public ReturnCode updateClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAClip _oldClip, IDAClip _newClip)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[5];
            byte[] toSendByte = null;

            try
            {
                _oldClip.CodageStyle = DACodageStyle.Dacs_Private;
                _newClip.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x04;

                data[2] = _numOpDB;
                // The old clip comes before the new one. Both slots decode as Clip, so a swap
                // would go undetected on the receiving side.
                data[3] = _oldClip;
                data[4] = _newClip;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                // A non-OK encoder code is returned unchanged and nothing is queued.
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                // Any exception, including either clip being null, ends here as NOT_OK.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x05, the updateClipFinished layout with the short error code in place of
        /// numOpDB, matching the Int16 that the 0x05 decode reads first.
        /// </summary>
        public ReturnCode updateClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, IDAClip _oldClip, IDAClip _newClip)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[5];
            byte[] toSendByte = null;

            try
            {
                // Both clips get private coding, in this order, before the array is built.
                _oldClip.CodageStyle = DACodageStyle.Dacs_Private;
                _newClip.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x05;

                // A short error code, matching the leading Int16 of the 0x05 layout.
                data[2] = _errorCode;
                data[3] = _oldClip;
                data[4] = _newClip;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                // Any exception yields NOT_OK and nothing is queued.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x06. The payload is laid out exactly as in updateClipFinished, so only
        /// the command byte distinguishes the two.
        /// </summary>
        public ReturnCode updateClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAClip _oldClip, IDAClip _newClip)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[5];
            byte[] toSendByte = null;

            try
            {
                // Same style change on both caller-owned clips as in the other update senders.
                _oldClip.CodageStyle = DACodageStyle.Dacs_Private;
                _newClip.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                // 0x06 shares its decode case with 0x04 in DataReceived.
                data[1] = (byte)0x06;

                data[2] = _numOpDB;
                data[3] = _oldClip;
                data[4] = _newClip;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }
        
        /// <summary>
        /// Builds command 0x07: numOpDB, ticket, source identifier and destination clip. Only the
        /// destination's coding style is set, because the source is an IDAIDLSMEx and not a clip.
        /// </summary>
        public ReturnCode moveClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, ushort _Ticket, IDAIDLSMEx _idLsmSource, IDAClip _clipDestination)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[6];
            byte[] toSendByte = null;

            try
            {
                _clipDestination.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x07;

                data[2] = _numOpDB;
                data[3] = _Ticket;

                // The source goes before the destination to match the 0x07 decode order, IDLSMEx
                // then Clip. The two have different types, so swapping them would break the match.
                data[4] = _idLsmSource;
                data[5] = _clipDestination;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                // A null destination clip throws at the style line and is reported here as NOT_OK.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x08: error code, ticket, then source and destination identifiers. No
        /// clip is involved, so no coding style is set before encoding.
        /// </summary>
        public ReturnCode moveClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, ushort _Ticket, IDAIDLSMEx _idLsmSource, IDAIDLSMEx _idLsmDestination)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[6];
            byte[] toSendByte = null;

            try
            {
                data[0] = (byte)0x80;
                data[1] = (byte)0x08;

                // Short error code for the Int16 slot; the ticket follows as UInt16.
                data[2] = _errorCode;
                data[3] = _Ticket;

                data[4] = _idLsmSource;
                // The destination is an identifier here, not a clip as in the 0x07 and 0x09
                // frames, matching the two IDLSMEx slots of the 0x08 decode.
                data[5] = _idLsmDestination;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x09, the moveClipFinished layout without the ticket: numOpDB, source
        /// identifier, destination clip.
        /// </summary>
        public ReturnCode moveClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAIDLSMEx _idLsmSource, IDAClip _clipDestination)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[5];
            byte[] toSendByte = null;

            try
            {
                // As in moveClipFinished, only the destination clip carries a coding style.
                _clipDestination.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x09;

                data[2] = _numOpDB;

                data[3] = _idLsmSource;
                data[4] = _clipDestination;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                // Any exception returns NOT_OK, with nothing queued.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x0A with the cancelled clip as the only payload. No numOpDB or ticket is
        /// sent.
        /// </summary>
        public ReturnCode cancelClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, IDAClip _targetClipCancelled)
        {
            ReturnCode result = ReturnCode.OK;
            // Three slots: two leading bytes and one clip.
            object[] data = new object[3];
            byte[] toSendByte = null;

            try
            {
                // Private coding is set on the caller's clip before encoding and stays set
                // afterwards.
                _targetClipCancelled.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x0A;

                data[2] = _targetClipCancelled;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x0B: a short error code followed by the clip, matching the Int16, Clip
        /// list of the 0x0B decode.
        /// </summary>
        public ReturnCode cancelClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, IDAClip _targetClip)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[4];
            byte[] toSendByte = null;

            try
            {
                // A null clip throws here and is reported as NOT_OK by the catch below.
                _targetClip.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x0B;

                data[2] = _errorCode;
                data[3] = _targetClip;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x0C: numOpDB, the identifier and the suppression type byte. The byte is
        /// passed through as given, so any value from 0 to 255 is encoded.
        /// </summary>
        public ReturnCode deleteClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAIDLSMEx _idLsmToNotify, byte _suppressionType)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[5];
            byte[] toSendByte = null;

            try
            {
                data[0] = (byte)0x80;
                data[1] = (byte)0x0C;

                data[2] = _numOpDB;
                // An identifier, not a clip, so no coding style is set in this method.
                data[3] = _idLsmToNotify;
                // The byte type matches the trailing Ipdp_byte of the 0x0C decode.
                data[4] = _suppressionType;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x0D: error code and identifier, with no suppression byte, matching the
        /// two-field 0x0D decode.
        /// </summary>
        public ReturnCode deleteClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, IDAIDLSMEx _idLsm)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[4];
            byte[] toSendByte = null;

            try
            {
                data[0] = (byte)0x80;
                data[1] = (byte)0x0D;

                // The short error code occupies the slot that numOpDB takes in the success frame.
                data[2] = _errorCode;
                data[3] = _idLsm;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x0E. The fields are exactly those of deleteClipFinished, so only the
        /// command byte tells them apart.
        /// </summary>
        public ReturnCode deleteClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDAIDLSMEx _idLsmToNotify, byte _suppressionType)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[5];
            byte[] toSendByte = null;

            try
            {
                data[0] = (byte)0x80;
                data[1] = (byte)0x0E;

                data[2] = _numOpDB;
                data[3] = _idLsmToNotify;
                // The suppression byte is forwarded as given, as in the 0x0C frame.
                data[4] = _suppressionType;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x0F: numOpDB and the serial number. No per-clip identifier or
        /// suppression byte is sent.
        /// </summary>
        public ReturnCode deleteAllClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDALsmSerialNum _multicamSerialNum)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[4];
            byte[] toSendByte = null;

            try
            {
                data[0] = (byte)0x80;
                data[1] = (byte)0x0F;

                data[2] = _numOpDB;
                // The serial number fills the Ipdp_LsmSerialNum slot of the 0x0F decode.
                data[3] = _multicamSerialNum;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x10: the short error code in place of numOpDB, followed by the serial
        /// number.
        /// </summary>
        public ReturnCode deleteAllClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, IDALsmSerialNum _multicamSerialNum)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[4];
            byte[] toSendByte = null;

            try
            {
                data[0] = (byte)0x80;
                data[1] = (byte)0x10;

                data[2] = _errorCode;
                data[3] = _multicamSerialNum;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x11, the same two fields as deleteAllClipFinished under a different
        /// command byte.
        /// </summary>
        public ReturnCode deleteAllClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDALsmSerialNum _multicamSerialNum)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[4];
            byte[] toSendByte = null;

            try
            {
                data[0] = (byte)0x80;
                data[1] = (byte)0x11;

                data[2] = _numOpDB;
                data[3] = _multicamSerialNum;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x12: numOpDB, ticket and clip. This is the 0x01 layout without its
        /// trailing 32-bit zero and flag byte, which is why DataReceived gives 0x12 its own case.
        /// </summary>
        public ReturnCode reserveClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, ushort _Ticket, IDAClip _clipToNotify)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[5];
            byte[] toSendByte = null;

            try
            {
                // Private coding set on the caller's clip; a null clip throws here and is reported
                // as NOT_OK.
                _clipToNotify.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x12;

                data[2] = _numOpDB;
                data[3] = _Ticket;
                data[4] = _clipToNotify;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x13: error code, ticket and clip. This is the same list as
        /// makeClipError's 0x02 frame, so DataReceived decodes both in one case.
        /// </summary>
        public ReturnCode reserveClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, short _errorCode, ushort _Ticket, IDAClip _clipToNotify)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[5];
            byte[] toSendByte = null;

            try
            {
                _clipToNotify.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x13;

                // The short error code comes first, then the ushort ticket, for the Int16, UInt16
                // order.
                data[2] = _errorCode;
                data[3] = _Ticket;
                data[4] = _clipToNotify;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x1B, the widest success frame: numOpDB, serial number, a page mask, a
        /// member mask, then the old and new clips.
        /// </summary>
        public ReturnCode updateAllClipFinished(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDALsmSerialNum _multicamSerialNum, ushort _pageMask, ulong _memberMask, IDAClip _oldClip, IDAClip _newClip)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[8];
            byte[] toSendByte = null;

            try
            {
                _oldClip.CodageStyle = DACodageStyle.Dacs_Private;
                _newClip.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x1B;

                data[2] = _numOpDB;
                data[3] = _multicamSerialNum;
                // The ushort parameter boxes as UInt16 and the ulong below as UInt64, the types
                // the 0x1B decode expects at these positions.
                data[4] = _pageMask;
                data[5] = _memberMask;
                // The old clip comes before the new one, as in the single-clip update frames.
                data[6] = _oldClip;
                data[7] = _newClip;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                // A null clip or any encoder or queue exception returns NOT_OK.
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x1C: all the 0x1B fields, including numOpDB, followed by the error code
        /// as a final Int16. This differs from the other error frames, where the code replaces
        /// numOpDB.
        /// </summary>
        public ReturnCode updateAllClipError(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDALsmSerialNum _multicamSerialNum, ushort _pageMask, ulong _memberMask, IDAClip _oldClip, IDAClip _newClip, short _errorCode)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[9];
            byte[] toSendByte = null;

            try
            {
                // If _newClip is null, _oldClip has already been switched to private coding when
                // the exception is caught.
                _oldClip.CodageStyle = DACodageStyle.Dacs_Private;
                _newClip.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x1C;

                data[2] = _numOpDB;

                data[3] = _multicamSerialNum;
                data[4] = _pageMask;
                data[5] = _memberMask;

                data[6] = _oldClip;
                data[7] = _newClip;
                // The last slot matches the trailing Ipdp_Int16 of the 0x1C decode; moving it
                // forward would misalign every later field.
                data[8] = _errorCode;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x1D with the same eight-slot layout as updateAllClipFinished; only the
        /// command byte differs.
        /// </summary>
        public ReturnCode updateAllClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, uint _numOpDB, IDALsmSerialNum _multicamSerialNum, ushort _pageMask, ulong _memberMask, IDAClip _oldClip, IDAClip _newClip)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[8];
            byte[] toSendByte = null;

            try
            {
                _oldClip.CodageStyle = DACodageStyle.Dacs_Private;
                _newClip.CodageStyle = DACodageStyle.Dacs_Private;

                data[0] = (byte)0x80;
                data[1] = (byte)0x1D;

                data[2] = _numOpDB;

                // Serial number and both masks sit between numOpDB and the clips, in the 0x1B
                // order.
                data[3] = _multicamSerialNum;
                data[4] = _pageMask;
                data[5] = _memberMask;

                data[6] = _oldClip;
                data[7] = _newClip;

                ReturnCodeGeneric<byte[]> resultE = Encode(true, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                return ReturnCode.NOT_OK;
            }
        }

        /// <summary>
        /// Builds command 0x1F: a string identifier and the suppression type byte. No clip or
        /// identifier object is involved, so no coding style is set.
        /// </summary>
        public ReturnCode PlstElemRemovedDueToDeleteClipNotify(uint _MachineID, LogicSocketStaticType _ApplicationID, string _UmID, byte _suppressionType)
        {
            ReturnCode result = ReturnCode.OK;
            object[] data = new object[4];
            byte[] toSendByte = null;

            try
            {
                data[0] = (byte)0x80;
                data[1] = (byte)0x1F;

                // The string is placed as given with no length check here. The 0x1F decode reads
                // this field as Ipdp_achar with size 8.
                data[2] = _UmID;
                data[3] = _suppressionType;

                // The only call in this class that passes false to Encode; every other sender
                // passes true.
                ReturnCodeGeneric<byte[]> resultE = Encode(false, data);
                result = resultE;
                if (result == ReturnCode.OK)
                {
                    toSendByte = resultE.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                            "LogicIpdp", _MachineID, ConvertSocketStaticType( _ApplicationID), toSendByte));
                    return ReturnCode.OK;
                }

                return result;
            }
            catch (Exception)
            {
                // Any exception during encoding or queueing returns NOT_OK with nothing queued.
                return ReturnCode.NOT_OK;
            }
        }

        #endregion

    }
}
