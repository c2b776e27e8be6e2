/*
 * Builds and sends the multicam play command family of a binary request protocol, and decodes the
 * replies to it. Each public command method has a private MakeFrame_ helper fill an object array
 * in a fixed order: family byte, ticket, command byte, an optional timestamp (with a flag bit
 * OR-ed into the command byte), then the command's own arguments. The method passes that array to
 * the inherited Encode and, when Encode returns OK, wraps the bytes in an outgoing buffer queued
 * on the parent object. The ticket stored in slot 1 is handed back to the caller, and DataReceived
 * copies each incoming buffer's ticket into the event data it raises. DataReceived works the other
 * way round: it picks a field layout from the reply's command byte, decodes with it, and reports
 * through a shared static hub as either a data event or an error event.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Command object for the multicam play family. Encode, Decode and the Ipdp_ field descriptors
	/// come from the IpdpEncoder base. The parent given at construction supplies tickets, takes the
	/// queued output and keeps field-selector records, so an instance only prepares frames and
	/// hands them to that parent.
	/// </summary>
	[Serializable]
	internal class MulticamPlayCommand : IpdpEncoder, ILogicMulticamPlayCommand
	{
		#region Internal Members

		#region Define

        /// <summary>
        /// Family byte written into slot 0 of every frame built here. It is also passed as the
        /// family of the field-selector records that GetInfoPlay, SetAutoNotifyInfoPlay and
        /// GetAudioOutputLevel register.
        /// </summary>
        private const byte MPC_FAMILY = 36;
        /// <summary>
        /// Flag OR-ed into the command byte when a timestamp travels in the frame. Every numbered
        /// command code below is under 128, so the OR only sets the top bit: MPC_SET_LOOP (2)
        /// becomes 130 and MPC_TIMELINE_PLAYSYNC (54) becomes 182.
        /// </summary>
        private const byte MPC_TIME_STAMP_ON = 128;
        /// <summary>
        /// Sent in the command slot by SetAutoNotifyInfoPlay instead of a numbered code. That
        /// method takes no timestamp, so this byte never gets the flag, and DataReceived has no
        /// case for it.
        /// </summary>
        private const byte MPC_AUTO_NOTIFY = 80;

        /// <summary>
        /// The codes from here down go into slot 2 of a request frame. DataReceived matches the
        /// same values against the command byte of incoming replies to choose a decode layout, but
        /// some of them (25, 34, 35, 36, 38 and 39) have no reply case there.
        /// </summary>
        private const byte MPC_GET_INFO_PLAY = 1;
        private const byte MPC_SET_LOOP = 2;
        private const byte MPC_SET_LOOP_HARDWARE = 3;
        private const byte MPC_SET_AUX_TRACK_SYNCHRO = 4;
        private const byte MPC_SET_BLACK_SCREEN = 5;
        private const byte MPC_SET_VALID_CLIP_AUTO_SEARCH = 6;
        private const byte MPC_SET_MUTE = 7;
        private const byte MPC_TXT_CLEAR = 8;
        private const byte MPC_TXT_SET = 9;
        private const byte MPC_TXT_VALID = 10;
        private const byte MPC_LIVE = 11;
        private const byte MPC_PLAY = 12;
        private const byte MPC_CHAIN = 13;
        private const byte MPC_JUMP = 14;
        private const byte MPC_STEP = 15;
        private const byte MPC_PRELOAD_CLIP = 16;
        private const byte MPC_PRELOAD_PLST = 17;
        private const byte MPC_TAKE = 18;
        private const byte MPC_SYNC_FROM = 19;
        private const byte MPC_NEXT = 20;
        private const byte MPC_SKIP = 21;
        private const byte MPC_STOP_PLAY = 22;
        private const byte MPC_SET_LIMIT = 23;
        private const byte MPC_GET_AUDIO_OUTPUT_LEVEL = 24;
        private const byte MPC_GET_EVENT_PLAY = 25;
        private const byte MPC_PRELOAD_CLIP_BY_TC = 26;
        private const byte MPC_SET_LOOP_CLIP = 27;
        private const byte MPC_SNAP_TO_LIVE = 28;
        private const byte MPC_SET_IN = 29;
        private const byte MPC_SET_OUT = 30;
        private const byte MPC_RESET_IN_OUT = 31;
        private const byte MPC_GET_INFO_TIME_LINE = 32;
        private const byte MPC_SET_NEXT_CLIP = 34;
        private const byte MPC_CLEAR_NEXT_CLIP = 35;
        private const byte MPC_SET_IMG_MODE = 36;
        private const byte MPC_PRELOAD_TL = 37;
        private const byte MPC_SET_IN_ONTHEFLY_PL = 38;
        private const byte MPC_SET_OUT_ONTHEFLY_PL = 39;
        private const byte MPC_START_AS_RUN_LOG = 40;
        private const byte MPC_STOP_AS_RUN_LOG = 41;
        private const byte MPC_SET_PLST_POSTROLL = 48;
        private const byte MPC_SET_PLST_POSTROLL_DURATION = 49;
        private const byte MPC_SET_PLST_END_CUE = 50;
        private const byte MPC_SET_PLST_END_CUE_PARAMS = 51;
        private const byte MPC_SET_PLST_END_CUE_PREROLL = 52;
        private const byte MPC_SET_PLST_RESYNC_PLAYER = 53;
        private const byte MPC_TIMELINE_PLAYSYNC = 54;

        #endregion

		#endregion		
		
		
		#region Attributes
		
		#region Private Attributes

		/// <summary>
		/// Parent given to the constructor. Command methods take their ticket from it through
		/// GetNextTicket and queue the encoded buffer with EnqueueData. A few also register the
		/// request with AddfieldSelectorCommandSend.
		/// </summary>
		private ILogicIpdpStaticPrivate m_LogicIpdp_Parent;
		
		#endregion

		#endregion


		#region Constructeur/Destructeur
		
		/// <summary>
		/// The same parent object goes to the IpdpEncoder base and is also kept in
		/// m_LogicIpdp_Parent, where the command methods use it.
		/// </summary>
		public MulticamPlayCommand(ILogicIpdpStaticPrivate LogicIpdp_Parent)
			: base(LogicIpdp_Parent)
		{
			m_LogicIpdp_Parent = LogicIpdp_Parent;
		}
		
		#endregion

		#region Fonctions Publiques
        /// <summary>
        /// Decodes one incoming reply of this family and raises the matching event. It returns true
        /// when no one listens for data, in which case nothing is decoded, and also when a data
        /// event was raised. It returns false otherwise, which covers a failed decode, an unknown
        /// command byte, and a data listener that went away between the two checks.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with a null value. Each known case replaces the whole object with
            // Decode's result. The default branch only overwrites the code, so an unknown reply
            // ends with a null value and IPDP_UNKNOWN_REPLY_TYPE.
            ReturnCodeGeneric<object[]> Result = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            // Stays null unless a case runs. On success it becomes the payload of the data event.
            object[] ExtractedInfo = null;

            // Without a data listener the reply is dropped before decoding and the method reports
            // true. The error event is not raised on this path, even when someone listens for it.
            if (!LogicStaticInternal.Instance.MulticamPlayCommandStatic.IsSomeoneListeningDataReceived())
            {
                return true;
            }
            // The command byte selects an ordered list of field descriptors, and Decode reads the
            // fields in that order into an object array. For MPC_PLAY the list byte, Int16, UInt16
            // yields a three-element array. A command value with the top bit set, such as 140,
            // matches no case and falls to default.
            switch (_CDataBufferIn.Commande)
            {
                // A single byte. MPC_STOP_PLAY, MPC_SNAP_TO_LIVE and the two as-run log codes
                // further down use the same one-field shape.
                case MPC_GET_INFO_PLAY:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Jump and step replies share one layout: a byte followed by a signed 32-bit
                // value, giving two decoded elements.
                case MPC_JUMP:
                case MPC_STEP:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_Int32);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Eight codes share this two-byte layout, so each of their payloads has two
                // elements. MPC_RESET_IN_OUT also decodes two bytes but has its own case further
                // down.
                case MPC_SET_LOOP:
                case MPC_SET_LOOP_HARDWARE:
                case MPC_SET_AUX_TRACK_SYNCHRO:
                case MPC_SET_VALID_CLIP_AUTO_SEARCH:
                case MPC_SET_MUTE:
                case MPC_TXT_CLEAR:
                case MPC_GET_AUDIO_OUTPUT_LEVEL:
                case MPC_SET_LOOP_CLIP:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Five consecutive bytes, giving a five-element payload.
                case MPC_SET_BLACK_SCREEN:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Five bytes followed by a character-array field. That field is described by its
                // own IpdpType instance rather than one of the shared static descriptors.
                case MPC_TXT_SET:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, new IpdpType(IpdpEncoder.IpdpEncoderType.Ipdp_achar, -1));
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Three bytes.
                case MPC_TXT_VALID:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // A byte followed by an IDLSMEx identifier.
                case MPC_LIVE:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_IDLSMEx);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // A byte, a signed 16-bit value and an unsigned 16-bit value.
                case MPC_PLAY:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_Int16, IpdpEncoder.Ipdp_UInt16);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Chain and sync-from replies share an eight-field layout: byte, IDLSMEx, Int32,
                // two Int16, byte, and two Int32.
                case MPC_CHAIN:
                case MPC_SYNC_FROM:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_IDLSMEx, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int16, IpdpEncoder.Ipdp_Int16, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Eight fields: the three unsigned 32-bit values sit between the identifier and
                // three trailing bytes.
                case MPC_PRELOAD_CLIP:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_IDLSMEx, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // The same eight-field shape as MPC_PRELOAD_CLIP, with three TimeCode fields in
                // place of the three unsigned 32-bit values.
                case MPC_PRELOAD_CLIP_BY_TC:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_IDLSMEx, IpdpEncoder.Ipdp_TimeCode, IpdpEncoder.Ipdp_TimeCode, IpdpEncoder.Ipdp_TimeCode, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Seven fields: two bytes, an Int16, an Int32 and three bytes.
                case MPC_PRELOAD_PLST:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_Int16, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // The same seven-field layout as MPC_PRELOAD_PLST, kept as a separate case.
                case MPC_PRELOAD_TL:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_Int16, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // A byte followed by a take-infos structure.
                case MPC_TAKE:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_CTakeInfos);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Next and skip replies decode a byte and an unsigned 32-bit value.
                case MPC_NEXT:
                case MPC_SKIP:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_UInt32);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Stop and snap-to-live replies carry one byte only.
                case MPC_STOP_PLAY:
                case MPC_SNAP_TO_LIVE:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Two bytes followed by two signed 32-bit values.
                case MPC_SET_LIMIT:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_Int32, IpdpEncoder.Ipdp_Int32);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Set-in and set-out replies decode byte, TimeCode, byte.
                case MPC_SET_IN:
                case MPC_SET_OUT:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_TimeCode, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Two bytes, the same shape as the eight-code group above.
                case MPC_RESET_IN_OUT:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // An empty descriptor list, so no fields are read and the payload is whatever
                // Decode returns for zero fields.
                case MPC_GET_INFO_TIME_LINE:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, new IpdpType[0]);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // A byte, an unsigned 16-bit value and a boolean.
                case MPC_SET_PLST_POSTROLL:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_UInt16, IpdpEncoder.Ipdp_Boolean);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // One byte, the same as the MPC_STOP_PLAY case.
                case MPC_START_AS_RUN_LOG:
                case MPC_STOP_AS_RUN_LOG:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // A byte and an unsigned 16-bit value, the same shape as
                // MPC_SET_PLST_END_CUE_PREROLL.
                case MPC_SET_PLST_POSTROLL_DURATION:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_UInt16);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // A byte and a boolean.
                case MPC_SET_PLST_END_CUE:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_Boolean);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Three bytes followed by an unsigned 16-bit value.
                case MPC_SET_PLST_END_CUE_PARAMS:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_UInt16);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // A byte and an unsigned 16-bit value.
                case MPC_SET_PLST_END_CUE_PREROLL:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_UInt16);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // A byte and an unsigned 32-bit value, the same shape as next and skip.
                case MPC_SET_PLST_RESYNC_PLAYER:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_UInt32);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Byte, byte, unsigned 32-bit value, byte, byte.
                case MPC_TIMELINE_PLAYSYNC:
                    Result = Decode(0, 0, 0, false, _CDataBufferIn, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_UInt32, IpdpEncoder.Ipdp_byte, IpdpEncoder.Ipdp_byte);
                    ExtractedInfo = Result.ReturnValue;
                    break;

                // Any code without a case lands here, for example 25, 34, 35, 36, 38, 39 or 80.
                // ExtractedInfo stays null, and the reply can reach only the error event.
                default:
                    Result.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }

            // RaiseEventDataReceived
            if (LogicStaticInternal.Instance.MulticamPlayCommandStatic.IsSomeoneListeningDataReceived() && Result == ReturnCode.OK)
            {
                // Raised only when a data listener still exists and Result compares equal to OK.
                // The event data holds three things: the command byte; a message info built from
                // the buffer's machine id, converted application id, timestamp flag, timestamp
                // value and ticket; and the decoded array.
                LogicStaticInternal.Instance.MulticamPlayCommandStatic.RaiseEventDataReceived(this,
                            FactoryPrivate.Instance.CreateILogicEventData(
                                                _CDataBufferIn.Commande,
                                                    LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                                                                                        "LogicIpdp",
                                                                                        _CDataBufferIn.MachineID,
                                                                                        IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                        _CDataBufferIn.HasTimeStamp,
                                                                                        FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                        _CDataBufferIn.Ticket),
                                                    ExtractedInfo));

                // True tells the caller that the reply was decoded and delivered to a data
                // listener.
                return true;
            }

            // Reached after a failed decode, after an unknown code, or when the data listener went
            // away after the first check. Without an error listener nothing is raised, and the
            // method still returns false.
            if (LogicStaticInternal.Instance.MulticamPlayCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // The decoded values are replaced by a one-element array holding the failed result
                // object itself. An error handler therefore reads the return code from element 0,
                // not field values.
                ExtractedInfo = new object[1];
                ExtractedInfo[0] = Result;
                LogicStaticInternal.Instance.MulticamPlayCommandStatic.RaiseEventDataReceivedError(this,
                                FactoryPrivate.Instance.CreateILogicEventData(
                                                    _CDataBufferIn.Commande,
                                                        LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                                                                                            "LogicIpdp",
                                                                                            _CDataBufferIn.MachineID,
                                                                                            IpdpEncoder.ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                                            _CDataBufferIn.HasTimeStamp,
                                                                                            FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                                            _CDataBufferIn.Ticket),
                                                        ExtractedInfo));
            }

            // False on every path that did not raise the data event.
            return false;
        }

        /// <summary>
        /// Form without a timestamp. Passing null gives a four-slot frame and leaves the command
        /// byte at 1.
        /// </summary>
        public ReturnCode GetInfoPlay(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, out uint _Ticket)
        {
            return GetInfoPlay(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
        }

        /// <summary>
        /// Queues a get-info-play request for the players in _maskPlayer and, once it is queued,
        /// registers a field-selector record under the same ticket. It returns OK with that ticket,
        /// the encoder's code with ticket 0 when encoding fails, or NOT_OK with ticket 0 on any
        /// exception. A ticket already taken from the parent is not given back when a later step
        /// fails.
        /// </summary>
        public ReturnCode GetInfoPlay(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_GET_INFO_PLAY_V1

                // The frame is built first, so a ticket is taken from the parent even if encoding
                // then fails.
                MakeFrame_CMD_GET_INFO_PLAY_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                );

                // Encode turns the slot array into bytes. Its result converts to a ReturnCode on
                // the next line and carries the bytes in ReturnValue.
                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                // Only an OK encode leads to queuing. Any other code is returned unchanged, with a
                // zero ticket.
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    // This buffer overload takes an extra byte argument, set to 0 here. The
                    // timestamp must implement ILogicTimeStampPrivate; otherwise the cast throws
                    // before EnqueueData runs, nothing is queued, and the catch returns NOT_OK.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                (byte)0,
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    // Nine-byte selector whose first byte is the player mask; the other eight
                    // bytes stay zero. With mask 0x03 the record is {3,0,0,0,0,0,0,0,0}.
                    byte[] ExtractedInfo = new byte[9];
                    ExtractedInfo[0] = _maskPlayer;
                    // Registered only after the frame is queued. It is keyed by the frame's
                    // ticket, the target machine and application ids and the family byte, with an
                    // empty extra-argument array. A failed encode registers nothing.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)rParam[1], ExtractedInfo, _MachineID, _ApplicationID, MPC_FAMILY, new object[0]));
                    // Slot 1 is unboxed as uint, which requires that the ticket was stored there
                    // as a uint value.
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                // Any exception from framing, encoding, the timestamp cast or the parent ends
                // here, unlogged, with ticket 0 and NOT_OK.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }


        }

        /// <summary>
        /// Fills the slots in the order family, ticket, command, optional timestamp, mask. The
        /// array is sized exactly, four slots without a timestamp and five with one, so no slot is
        /// left unfilled.
        /// </summary>
        private void MakeFrame_CMD_GET_INFO_PLAY_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            )
        {
            int index = 0;
            // There is one extra slot only when a timestamp is present.
            if (_TimeStamp != null)
                _rParam = new object[5];
            else
                _rParam = new object[4];

            _rParam[index++] = MPC_FAMILY;
            // Taking the ticket here advances the parent's sequence each time a frame is built,
            // whether or not the frame is later sent.
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_GET_INFO_PLAY;

            if (_TimeStamp != null)
            {
                // The index has already moved past the command byte, so index - 1 addresses it.
                // OR-ing the flag turns 1 into 129, and Convert.ToByte brings the int result of
                // the OR back to a byte.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                // The timestamp object sits directly after the command byte, which pushes the mask
                // to slot 4.
                _rParam[index++] = _TimeStamp;
            }

            // The mask is the last slot: index 3 without a timestamp, 4 with one.
            _rParam[index++] = _maskPlayer;
        }

        /// <summary>
        /// Queues the auto-notify request (command byte 80) for the masked players, with the
        /// interval byte as its only other argument; there is no timestamp form. It registers the
        /// same nine-byte field-selector record as GetInfoPlay, and unlike the other command
        /// methods it logs any exception before returning NOT_OK with ticket 0.
        /// </summary>
        public ReturnCode SetAutoNotifyInfoPlay(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _nbItTaskInterval, out uint _Ticket)
        {
            try
            {
                #region CMD_SET_INFO_PLAY_AUTO_NOTIFY

                object[] rParam = null;
                byte[] m_MyFrame = null;

                MakeFrame_CMD_SET_INFO_PLAY_AUTO_NOTIFY(out rParam
                                , _maskPlayer
                                , _nbItTaskInterval
                                );

                // On a non-OK encode the code is returned with a zero ticket, and no record is
                // registered.
                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                ReturnCode Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    // Uses the same extra-byte buffer overload as GetInfoPlay. The typed null
                    // fills the timestamp argument, so no timestamp travels with this request.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                (byte)0,
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                (IInfraTimeStamp)null
                                                                        ));
                    // Same nine-byte layout as GetInfoPlay's record: the mask in byte 0 and zeros
                    // elsewhere. The interval value is not recorded.
                    byte[] ExtractedInfo = new byte[9];
                    ExtractedInfo[0] = _maskPlayer;
                    // Keyed by the ticket in slot 1 together with the target machine and
                    // application ids and the family byte.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)rParam[1], ExtractedInfo, _MachineID, _ApplicationID, MPC_FAMILY, new object[0]));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception e)
            {
                #region Log
                // The exception goes to the shared log under the encoder's log type before the
                // zero ticket and NOT_OK are returned.
                InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, e);
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Always five slots: family, ticket, code 80, mask and interval. Its own catch logs and
        /// swallows any exception, so the caller always receives the array, whether or not every
        /// slot was filled.
        /// </summary>
        private void MakeFrame_CMD_SET_INFO_PLAY_AUTO_NOTIFY(out object[] _rParam
                            , byte _maskPlayer
                            , byte _nbItTaskInterval
                            )
        {
            // Allocated before the try so that the out parameter is assigned on every path.
            _rParam = new object[5];

            try
            {
                int index = 0;

                _rParam[index++] = MPC_FAMILY;
                _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
                // The auto-notify code takes the command slot; no timestamp flag is ever applied
                // to it.
                _rParam[index++] = MPC_AUTO_NOTIFY;

                _rParam[index++] = _maskPlayer;
                // The interval byte is the last slot, passed through unchanged.
                _rParam[index++] = _nbItTaskInterval;
            }
            catch (Exception e)
            {
                #region Log
                InfraStaticPublic.Instance.Log.AddException(IpdpEncoder.m_LogType, e);
                #endregion
            }
        }

        /// <summary>
        /// Form without a timestamp. It forwards null, so the frame has five slots.
        /// </summary>
        public ReturnCode SetLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _loop, out uint _Ticket)
        {
            return SetLoop(_MachineID, _ApplicationID, null, _maskPlayer, _loop, out _Ticket);
        }


        /// <summary>
        /// Queues a set-loop request for the masked players. It returns OK with the ticket, the
        /// encoder's code with ticket 0, or NOT_OK with ticket 0 on any exception; no
        /// field-selector record is kept for this command.
        /// </summary>
        public ReturnCode SetLoop(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _loop, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_LOOP_V1

                MakeFrame_CMD_SET_LOOP_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _loop
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    // This buffer overload has no extra byte argument, unlike the one GetInfoPlay
                    // uses. A timestamp that is not an ILogicTimeStampPrivate makes the cast throw
                    // before queuing.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                // Exceptions are swallowed without logging; the caller sees only NOT_OK and a zero
                // ticket.
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, MPC_SET_LOOP, optional timestamp, mask and loop
        /// value.
        /// </summary>
        private void MakeFrame_CMD_SET_LOOP_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _loop
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_LOOP;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 2 becomes 130.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // The loop byte goes out unchanged as the last slot.
            _rParam[index++] = _loop;
        }

        /// <summary>
        /// Form without a timestamp of the hardware loop request; it forwards null.
        /// </summary>
        public ReturnCode SetLoopHardware(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _loop, out uint _Ticket)
        {
            return SetLoopHardware(_MachineID, _ApplicationID, null, _maskPlayer, _loop, out _Ticket);
        }

        /// <summary>
        /// Same flow as SetLoop but sends command 3. Return values and ticket handling follow the
        /// same rules, and no field-selector record is kept.
        /// </summary>
        public ReturnCode SetLoopHardware(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _loop, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_LOOP_HARDWARE_V1

                MakeFrame_CMD_SET_LOOP_HARDWARE_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _loop
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots ending with the mask and the loop byte.
        /// </summary>
        private void MakeFrame_CMD_SET_LOOP_HARDWARE_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _loop
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_LOOP_HARDWARE;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 3 becomes 131.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _loop;
        }

        /// <summary>
        /// Form without a timestamp; null keeps the frame at five slots.
        /// </summary>
        public ReturnCode SetAuxTrackSyncro(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _syncro, out uint _Ticket)
        {
            return SetAuxTrackSyncro(_MachineID, _ApplicationID, null, _maskPlayer, _syncro, out _Ticket);
        }

        /// <summary>
        /// Queues the aux-track synchro request with the _syncro byte for the masked players. It
        /// returns OK with the ticket, or a zero ticket together with the encoder's code or NOT_OK.
        /// </summary>
        public ReturnCode SetAuxTrackSyncro(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _syncro, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_AUX_TRACK_SYNCHRO_V1

                MakeFrame_CMD_SET_AUX_TRACK_SYNCHRO_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _syncro
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 4, optional timestamp, mask and the synchro
        /// byte.
        /// </summary>
        private void MakeFrame_CMD_SET_AUX_TRACK_SYNCHRO_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _syncro
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_AUX_TRACK_SYNCHRO;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 4 becomes 132.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // The synchro byte goes out unchanged.
            _rParam[index++] = _syncro;
        }

        /// <summary>
        /// Form without a timestamp; it forwards all four value bytes unchanged.
        /// </summary>
        public ReturnCode SetBlackScreen(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _black
                                                , byte _wallColorY, byte _wallColorU, byte _wallColorV, out uint _Ticket)
        {
            return SetBlackScreen(_MachineID, _ApplicationID, null, _maskPlayer, _black
                                                , _wallColorY, _wallColorU, _wallColorV, out _Ticket);
        }

        /// <summary>
        /// Queues the black-screen request with the _black flag byte and three wall colour bytes
        /// for the masked players. Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode SetBlackScreen(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _black
                                                , byte _wallColorY, byte _wallColorU, byte _wallColorV, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_BLACK_SCREEN_V1

                MakeFrame_CMD_SET_BLACK_SCREEN_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _black
                                , _wallColorY, _wallColorU, _wallColorV
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Eight slots without a timestamp and nine with one. The mask is followed by the black
        /// byte and the Y, U and V bytes, in that order.
        /// </summary>
        private void MakeFrame_CMD_SET_BLACK_SCREEN_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _black, byte _wallColorY, byte _wallColorU, byte _wallColorV
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_BLACK_SCREEN;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 5 becomes 133.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // The black byte comes right after the mask and before the three colour bytes.
            _rParam[index++] = _black;
            // The colour bytes follow in Y, U, V order, whatever the call site names them.
            _rParam[index++] = _wallColorY;
            _rParam[index++] = _wallColorU;
            _rParam[index++] = _wallColorV;
        }

        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode SetValidClipAutoSearch(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _auto, out uint _Ticket)
        {
            return SetValidClipAutoSearch(_MachineID, _ApplicationID, null, _maskPlayer, _auto, out _Ticket);
        }

        /// <summary>
        /// Queues the valid-clip auto-search request with the _auto byte. It returns OK with the
        /// ticket, or a zero ticket together with the encoder's code or NOT_OK.
        /// </summary>
        public ReturnCode SetValidClipAutoSearch(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _auto, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_VALID_CLIP_AUTO_SEARCH_V1

                MakeFrame_CMD_SET_VALID_CLIP_AUTO_SEARCH_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _auto
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 6, optional timestamp, mask and the auto
        /// byte.
        /// </summary>
        private void MakeFrame_CMD_SET_VALID_CLIP_AUTO_SEARCH_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _auto
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_VALID_CLIP_AUTO_SEARCH;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 6 becomes 134.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _auto;
        }

        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode SetMute(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _mute, out uint _Ticket)
        {
            return SetMute(_MachineID, _ApplicationID, null, _maskPlayer, _mute, out _Ticket);
        }

        /// <summary>
        /// Queues the mute request with the _mute byte for the masked players. Return and ticket
        /// rules match the other command methods.
        /// </summary>
        public ReturnCode SetMute(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _mute, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_MUTE_V1

                MakeFrame_CMD_SET_MUTE_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _mute
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 7, optional timestamp, mask and the mute
        /// byte.
        /// </summary>
        private void MakeFrame_CMD_SET_MUTE_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _mute
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_MUTE;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 7 becomes 135.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _mute;
        }

        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode TxtClear(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _prv, out uint _Ticket)
        {
            return TxtClear(_MachineID, _ApplicationID, null, _maskPlayer, _prv, out _Ticket);
        }

        /// <summary>
        /// Queues the text-clear request with the _prv byte. It returns OK with the ticket, or a
        /// zero ticket together with the encoder's code or NOT_OK.
        /// </summary>
        public ReturnCode TxtClear(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _prv, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_TXT_CLEAR_V1

                MakeFrame_CMD_TXT_CLEAR_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _prv
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 8, optional timestamp, mask and the prv byte.
        /// </summary>
        private void MakeFrame_CMD_TXT_CLEAR_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _prv
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_TXT_CLEAR;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 8 becomes 136.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _prv;
        }

        /// <summary>
        /// Form without a timestamp; the text is passed on unchanged.
        /// </summary>
        public ReturnCode TxtSet(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _prv
                                            , byte _x, byte _y, byte _lenght, string _Text, out uint _Ticket)
        {
            return TxtSet(_MachineID, _ApplicationID, null, _maskPlayer, _prv
                                            , _x, _y, _lenght, _Text, out _Ticket);
        }

        /// <summary>
        /// Queues a text-set request whose text field is always exactly _lenght characters. Longer
        /// text is cut and shorter text is padded with '\0'. A null _Text throws on ToCharArray and
        /// returns NOT_OK before any ticket is taken.
        /// </summary>
        public ReturnCode TxtSet(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _prv
                                            , byte _x, byte _y, byte _lenght, string _Text, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_TXT_SET_V1

                char[] comparator;
                // The array length is fixed by _lenght; a length of 0 gives an empty array, so no
                // characters are sent.
                char[] txtText = new char[_lenght];

                // Called before the frame is built, so a null string fails before the parent's
                // ticket sequence moves.
                comparator = _Text.ToCharArray();
                // Copies the shorter of the two lengths. With _lenght 5, "Hi" becomes H,i,\0,\0,\0
                // and "Hello world" becomes Hello.
                if (comparator.Length < _lenght)
                    Array.Copy(comparator, 0, txtText, 0, comparator.Length);
                else
                    Array.Copy(comparator, 0, txtText, 0, _lenght);

                // The padded array goes to the frame, not the original string, while _lenght is
                // also sent as its own byte.
                MakeFrame_CMD_TXT_SET_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _prv
                                , _x, _y, _lenght
                                , txtText
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Nine or ten slots: family, ticket, command 9, optional timestamp, mask, prv, x, y,
        /// length and the character array last.
        /// </summary>
        private void MakeFrame_CMD_TXT_SET_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer, byte _prv
                            , byte _x, byte _y, byte _lenght
                            , char[] _Text
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[10];
            else
                _rParam = new object[9];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_TXT_SET;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 9 becomes 137.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _prv;
            _rParam[index++] = _x;
            _rParam[index++] = _y;
            // The length byte is sent as given; the array in the next slot already has exactly
            // this many characters.
            _rParam[index++] = _lenght;

            // The whole character array fills one slot and Encode expands it.
            _rParam[index++] = _Text;
        }

        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode TxtValid(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _prv, byte _on, out uint _Ticket)
        {
            return TxtValid(_MachineID, _ApplicationID, null, _maskPlayer, _prv, _on, out _Ticket);
        }

        /// <summary>
        /// Queues the text-valid request with the prv and on bytes for the masked players. Return
        /// and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode TxtValid(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _prv, byte _on, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_TXT_VALID_V1

                MakeFrame_CMD_TXT_VALID_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _prv
                                , _on
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Six or seven slots: family, ticket, command 10, optional timestamp, mask, prv and on.
        /// </summary>
        private void MakeFrame_CMD_TXT_VALID_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _prv
                            , byte _on
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[7];
            else
                _rParam = new object[6];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_TXT_VALID;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 10 becomes 138.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _prv;
            _rParam[index++] = _on;
        }

        /// <summary>
        /// Form without a timestamp; it forwards the identifier and field count unchanged.
        /// </summary>
        public ReturnCode Live(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                        , IDAIDLSMEx _IdTrain, uint _NbrField, out uint _Ticket)
        {
            return Live(_MachineID, _ApplicationID, null, _maskPlayer, _IdTrain, _NbrField, out _Ticket);
        }

        /// <summary>
        /// Queues the live request for the masked players with an IDAIDLSMEx identifier and a field
        /// count. It returns OK with the ticket, or a zero ticket together with the encoder's code
        /// or NOT_OK.
        /// </summary>
        public ReturnCode Live(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                        , IDAIDLSMEx _IdTrain, uint _NbrField, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_LIVE_V1

                MakeFrame_CMD_LIVE_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _IdTrain
                                , _NbrField
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Six or seven slots: family, ticket, command 11, optional timestamp, mask, identifier and
        /// field count.
        /// </summary>
        private void MakeFrame_CMD_LIVE_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , IDAIDLSMEx _IdTrain
                            , uint _NbrField
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[7];
            else
                _rParam = new object[6];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_LIVE;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 11 becomes 139.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // The identifier object is stored as is; Encode handles its layout.
            _rParam[index++] = _IdTrain;
            // The field count stays a uint here, with no cast to int as in the chain frame.
            _rParam[index++] = _NbrField;
        }

        /// <summary>
        /// Shortest form: no timestamp, instance 0 and no FIFO flag.
        /// </summary>
        public ReturnCode Play(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, short _speedN, ushort _speedD, bool _HiPriority, out uint _Ticket)
        {
            return Play(_MachineID, _ApplicationID, null, _maskPlayer, _speedN, _speedD, _HiPriority, 0, false, out _Ticket);
        }


        /// <summary>
        /// Adds the instance and FIFO arguments but still sends no timestamp.
        /// </summary>
        public ReturnCode Play(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, short _speedN, ushort _speedD, bool _HiPriority, byte _instance, bool _addInFifo, out uint _Ticket)
        {
            return Play(_MachineID, _ApplicationID, null, _maskPlayer, _speedN, _speedD, _HiPriority, _instance, _addInFifo, out _Ticket);
        }

        /// <summary>
        /// Timestamped form with instance 0 and no FIFO flag.
        /// </summary>
        public ReturnCode Play(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, short _speedN, ushort _speedD, bool _HiPriority, out uint _Ticket)
        {
            return Play(_MachineID, _ApplicationID, _TimeStamp, _maskPlayer, _speedN, _speedD, _HiPriority, 0, false, out _Ticket);
        }

        /// <summary>
        /// Queues a play request with a signed speed numerator, an unsigned denominator, a priority
        /// flag, an instance byte and a FIFO flag. Each shorter form ends here, and the return and
        /// ticket rules match the other command methods.
        /// </summary>
        public ReturnCode Play(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, short _speedN, ushort _speedD, bool _HiPriority, byte _instance, bool _addInFifo, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_PLAY_V1

                MakeFrame_CMD_PLAY_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _speedN
                                , _speedD
                                , _HiPriority
                                , _instance
                                , _addInFifo
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Nine or ten slots: family, ticket, command 12, optional timestamp, mask, speedN, speedD,
        /// priority byte, instance and FIFO byte.
        /// </summary>
        private void MakeFrame_CMD_PLAY_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , short _speedN
                            , ushort _speedD
                            , bool _HiPriority
                            , byte _instance
                            , bool _addInFifo
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[10];
            else
                _rParam = new object[9];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_PLAY;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 12 becomes 140.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // The numerator keeps its short type and sign; a speed of -1/1 goes out as -1 and 1.
            _rParam[index++] = _speedN;
            _rParam[index++] = _speedD;

            // The priority flag is sent as byte 1 or 0, not as a boolean.
            if (_HiPriority)
                _rParam[index++] = (byte)1;
            else
                _rParam[index++] = (byte)0;

            // The instance byte sits between the two flag bytes.
            _rParam[index++] = _instance;

            // The FIFO flag is also turned into byte 1 or 0, as the last slot.
            if (_addInFifo)
                _rParam[index++] = (byte)1;
            else
                _rParam[index++] = (byte)0;
        }

        /// <summary>
        /// Form without a timestamp; it forwards every argument unchanged.
        /// </summary>
        public ReturnCode Chain(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, IDAIDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut, out uint _Ticket)
        {
            return Chain(_MachineID, _ApplicationID, null, _maskPlayer, _IdLSM, _field, _speedN, _speedD, _borneType, _borneIn, _borneOut, out _Ticket);
        }

        /// <summary>
        /// Queues the chain request with clip identifier, field, speed pair, bound type and in/out
        /// bounds. The unsigned values are reinterpreted as signed in the frame. Return and ticket
        /// rules match the other command methods.
        /// </summary>
        public ReturnCode Chain(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, IDAIDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_CHAIN_V1

                MakeFrame_CMD_CHAIN_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _IdLSM
                                , _field
                                , _speedN
                                , _speedD
                                , _borneType
                                , _borneIn
                                , _borneOut
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Eleven or twelve slots: family, ticket, command 13, optional timestamp, mask,
        /// identifier, field, speedN, speedD, bound type, bound in and bound out.
        /// </summary>
        private void MakeFrame_CMD_CHAIN_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , IDAIDLSMEx _IdLSM
                            , uint _field
                            , ushort _speedN
                            , ushort _speedD
                            , byte _borneType
                            , uint _borneIn
                            , uint _borneOut
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[12];
            else
                _rParam = new object[11];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_CHAIN;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 13 becomes 141.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _IdLSM;
            // The uint field is cast to int, which keeps the bits and changes the sign for large
            // values. In the default unchecked context 3000000000 becomes -1294967296.
            _rParam[index++] = (int)_field;
            // Both ushort speeds are cast to short; 40000 becomes -25536, while values up to 32767
            // are unchanged.
            _rParam[index++] = (short)_speedN;
            _rParam[index++] = (short)_speedD;

            // The bound type byte precedes the two bounds it qualifies.
            _rParam[index++] = _borneType;
            // Both bounds are cast from uint to int the same way as the field, so 0xFFFFFFFF goes
            // out as -1.
            _rParam[index++] = (int)_borneIn;
            _rParam[index++] = (int)_borneOut;
        }



        /// <summary>
        /// Form without a timestamp; it forwards the signed increment.
        /// </summary>
        public ReturnCode Jump(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, int _inc, out uint _Ticket)
        {
            return Jump(_MachineID, _ApplicationID, null, _maskPlayer, _inc, out _Ticket);
        }

        /// <summary>
        /// Queues the jump request with a signed increment, so negative values are allowed. Return
        /// and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode Jump(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, int _inc, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_JUMP_V1

                MakeFrame_CMD_JUMP_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _inc
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 14, optional timestamp, mask and increment.
        /// </summary>
        private void MakeFrame_CMD_JUMP_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , int _inc
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_JUMP;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 14 becomes 142.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // The increment stays a signed int; -10 goes out as -10.
            _rParam[index++] = _inc;
        }

        /// <summary>
        /// Form without a timestamp; it forwards the signed increment.
        /// </summary>
        public ReturnCode Step(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, int _inc, out uint _Ticket)
        {
            return Step(_MachineID, _ApplicationID, null, _maskPlayer, _inc, out _Ticket);
        }

        /// <summary>
        /// Queues the step request; it has the same frame shape as Jump, differing only in command
        /// byte 15.
        /// </summary>
        public ReturnCode Step(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, int _inc, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_STEP_V1

                MakeFrame_CMD_STEP_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _inc
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 15, optional timestamp, mask and increment.
        /// </summary>
        private void MakeFrame_CMD_STEP_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , int _inc
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_STEP;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 15 becomes 143.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // The increment is sent as a signed int.
            _rParam[index++] = _inc;
        }

        /// <summary>
        /// Form without a timestamp; it forwards every argument, including the load-on-train flag.
        /// </summary>
        public ReturnCode PreloadClip(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                        , IDAIDLSMEx _IdLSM, uint _field, byte _borneType, uint _borneIn, uint _borneOut
                                        , byte _loopType, byte _Play, short _speedN, ushort _speedD, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible
                                        , out uint _Ticket)
        {
            return PreloadClip(_MachineID, _ApplicationID, null, _maskPlayer, _IdLSM, _field, _borneType, _borneIn, _borneOut
                                        , _loopType, _Play, _speedN, _speedD, _ResetInOutSetByUser, _loadOnTrainIfPossible, out _Ticket);
        }
        /// <summary>
        /// Queues a clip preload with identifier, field, bounds, loop type, play byte, speed pair
        /// and two flags. A loop type of 0xFF is sent as 0, so 0xFF and 0 produce identical frames.
        /// Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode PreloadClip(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                        , IDAIDLSMEx _IdLSM, uint _field, byte _borneType, uint _borneIn, uint _borneOut
                                        , byte _loopType, byte _Play, short _speedN, ushort _speedD, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible,
                                        out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_PRELOAD_CLIP_V1
                //
                // On rebascule le loopType sur 0 ( Cf loopMode de clip )
                //
                if (_loopType == 0xFF)
                    _loopType = 0;

                // The loop type is normalised before framing, so the frame never carries 0xFF in
                // that slot.
                MakeFrame_CMD_PRELOAD_CLIP_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _IdLSM, _field, _borneType, _borneIn, _borneOut
                                , _loopType, _Play, _speedN, _speedD, _ResetInOutSetByUser, _loadOnTrainIfPossible
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Fifteen or sixteen slots: family, ticket, command 16, optional timestamp, mask,
        /// identifier, field, bound type, in, out, loop type, play, speedN, speedD, reset flag and
        /// load flag.
        /// </summary>
        private void MakeFrame_CMD_PRELOAD_CLIP_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , IDAIDLSMEx _IdLSM, uint _field, byte _borneType, uint _borneIn, uint _borneOut
                            , byte _loopType, byte _Play, short _speedN, ushort _speedD, bool _ResetInOutSetByUser, bool _loadOnTrainIfPossible
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[16];
            else
                _rParam = new object[15];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_PRELOAD_CLIP;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 16 becomes 144.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _IdLSM;
            // The field is reinterpreted as int; values above int.MaxValue go out negative.
            _rParam[index++] = (int)_field;

            _rParam[index++] = _borneType;
            // Both bounds are reinterpreted as int in the default unchecked context, so 0xFFFFFFFF
            // becomes -1.
            _rParam[index++] = (int)_borneIn;
            _rParam[index++] = (int)_borneOut;

            // The loop type comes after the bounds here, ahead of play and the speeds.
            _rParam[index++] = _loopType;
            _rParam[index++] = _Play;
            // The numerator is already short and the denominator ushort, so neither is cast.
            _rParam[index++] = _speedN;
            _rParam[index++] = _speedD;
            // The reset flag is stored as a bool, while the load flag on the next line is turned
            // into a byte.
            _rParam[index++] = _ResetInOutSetByUser;
            // The load flag becomes byte 1 or 0 and ends the frame.
            _rParam[index++] = (byte)(_loadOnTrainIfPossible ? 1 : 0);
        }

        /// <summary>
        /// Form without a timestamp; it forwards every argument unchanged.
        /// </summary>
        public ReturnCode PreloadPLst(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                        , byte _numPLst, ushort _position, uint _field
                                        , byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff
                                        , byte _Play, short _speedN, ushort _speedD, byte _loopType, out uint _Ticket)
        {
            return PreloadPLst(_MachineID, _ApplicationID, null, _maskPlayer, _numPLst, _position, _field
                                        , _modeSwitch2Diff, _modeEdit, _modeDiff
                                        , _Play, _speedN, _speedD, _loopType, out _Ticket);
        }

        /// <summary>
        /// Queues a playlist preload with playlist number, position, field, three mode bytes, play
        /// byte, speed pair and loop type. A loop type of 0xFF is sent as 0. Return and ticket
        /// rules match the other command methods.
        /// </summary>
        public ReturnCode PreloadPLst(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                        , byte _numPLst, ushort _position, uint _field
                                        , byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff
                                        , byte _Play, short _speedN, ushort _speedD, byte _loopType, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_PRELOAD_PLST_V1
                //
                // On rebascule le loopType sur 0 ( cf: Loopmode de la PlayList )
                //
                if (_loopType == 0xFF)
                    _loopType = 0;


                // The ushort position is cast to short before framing; 40000 becomes -25536 and
                // 100 stays 100.
                MakeFrame_CMD_PRELOAD_PLST_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _numPLst, (short)_position, _field
                                , _modeSwitch2Diff, _modeEdit, _modeDiff
                                , _Play, _speedN, _speedD, _loopType
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Fifteen or sixteen slots. The slot after the position is skipped and so holds null; the
        /// array size counts that slot.
        /// </summary>
        private void MakeFrame_CMD_PRELOAD_PLST_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _numPLst, short _position, uint _field
                            , byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff
                            , byte _Play, short _speedN, ushort _speedD, byte _loopType
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[16];
            else
                _rParam = new object[15];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_PRELOAD_PLST;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 17 becomes 145.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _numPLst;
            // Position is stored as a short; the repeated cast does not change a value that is
            // already short.
            _rParam[index++] = (short)_position;
            // Advances the index past one slot without storing anything, so that element of the
            // array stays null.
            index++;
            // The field is reinterpreted as int, as in the other preload frames.
            _rParam[index++] = (int)_field;
            _rParam[index++] = _modeSwitch2Diff;
            // The frame order is switch, diff, edit, which differs from the parameter order
            // switch, edit, diff.
            _rParam[index++] = _modeDiff;
            _rParam[index++] = _modeEdit;

            _rParam[index++] = _Play;
            _rParam[index++] = _speedN;
            _rParam[index++] = _speedD;
            // The loop type, already normalised by the caller, ends the frame.
            _rParam[index++] = _loopType;
        }

        /// <summary>
        /// Form without a timestamp; it forwards every argument, including the FIFO flag and
        /// instance.
        /// </summary>
        public ReturnCode PreloadTL(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                        , byte _numPLst, ushort _position, uint _field
                                        , byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff
                                        , byte _Play, short _speedN, ushort _speedD, bool _AddInFifo, byte _Instance
                                        , out uint _Ticket)
        {
            return PreloadTL(_MachineID, _ApplicationID, null, _maskPlayer, _numPLst, _position, _field
                                        , _modeSwitch2Diff, _modeEdit, _modeDiff
                                        , _Play, _speedN, _speedD, _AddInFifo, _Instance
                                        , out _Ticket);
        }

        /// <summary>
        /// Queues a timeline preload. The arguments are the same as the playlist preload, minus the
        /// loop type and plus an instance byte and a FIFO flag, under command 37. The ushort
        /// position passes through unchanged here and is cast only inside the frame. Return and
        /// ticket rules match the other command methods.
        /// </summary>
        public ReturnCode PreloadTL(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                        , byte _numPLst, ushort _position, uint _field
                                        , byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff
                                        , byte _Play, short _speedN, ushort _speedD, bool _AddInFifo, byte _Instance
                                        , out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_PRELOAD_TL_V1
                MakeFrame_CMD_PRELOAD_TL_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _numPLst, _position, _field
                                , _modeSwitch2Diff, _modeEdit, _modeDiff
                                , _Play, _speedN, _speedD, _AddInFifo, _Instance
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Sixteen or seventeen slots. Like the playlist preload, it skips one slot after the
        /// position and orders the mode bytes switch, diff, edit.
        /// </summary>
        private void MakeFrame_CMD_PRELOAD_TL_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _numPLst, ushort _position, uint _field
                            , byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff
                            , byte _Play, short _speedN, ushort _speedD, bool _AddInFifo, byte _Instance
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[17];
            else
                _rParam = new object[16];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_PRELOAD_TL;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 37 becomes 165.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _numPLst;
            // The ushort position is cast to short here, so 40000 goes out as -25536.
            _rParam[index++] = (short)_position;
            // Skips one slot without storing anything, leaving that element null.
            index++;
            _rParam[index++] = (int)_field;
            _rParam[index++] = _modeSwitch2Diff;
            _rParam[index++] = _modeDiff;
            _rParam[index++] = _modeEdit;

            _rParam[index++] = _Play;
            _rParam[index++] = _speedN;
            _rParam[index++] = _speedD;
            // The instance byte comes before the FIFO flag, the reverse of the parameter order.
            _rParam[index++] = _Instance;

            // The FIFO flag becomes byte 1 or 0 as the last slot.
            if (_AddInFifo)
                _rParam[index++] = (byte)1;
            else
                _rParam[index++] = (byte)0;
        }

        /// <summary>
        /// Form without a timestamp of the timeline preload with a caller-chosen ticket; _userID is
        /// forwarded as is.
        /// </summary>
        public ReturnCode PreloadTL(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                        , byte _numPLst, ushort _position, uint _field
                                        , byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff
                                        , byte _Play, short _speedN, ushort _speedD, bool _AddInFifo, byte _Instance, int _userID
                                        , out uint _Ticket)
        {
            return PreloadTL(_MachineID, _ApplicationID, null, _maskPlayer, _numPLst, _position, _field
                                        , _modeSwitch2Diff, _modeEdit, _modeDiff
                                        , _Play, _speedN, _speedD, _AddInFifo, _Instance, _userID
                                        , out _Ticket);
        }

        /// <summary>
        /// Same as the other timeline preload, except that the frame builder may use _userID as the
        /// ticket. The ticket returned to the caller is whatever slot 1 holds, so a supplied id
        /// comes back unchanged. Return rules otherwise match the other command methods.
        /// </summary>
        public ReturnCode PreloadTL(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                        , byte _numPLst, ushort _position, uint _field
                                        , byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff
                                        , byte _Play, short _speedN, ushort _speedD, bool _AddInFifo, byte _Instance, int _userID
                                        , out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_PRELOAD_TL_V1
                // _userID chooses what goes into the ticket slot; every other slot is built as in
                // the overload without it.
                MakeFrame_CMD_PRELOAD_TL_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _numPLst, _position, _field
                                , _modeSwitch2Diff, _modeEdit, _modeDiff
                                , _Play, _speedN, _speedD, _AddInFifo, _Instance
                                , _userID
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Same layout as the other timeline preload frame, with the ticket slot chosen from
        /// _userID.
        /// </summary>
        private void MakeFrame_CMD_PRELOAD_TL_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _numPLst, ushort _position, uint _field
                            , byte _modeSwitch2Diff, byte _modeEdit, byte _modeDiff
                            , byte _Play, short _speedN, ushort _speedD, bool _AddInFifo, byte _Instance
                            , int _userID
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[17];
            else
                _rParam = new object[16];

            _rParam[index++] = MPC_FAMILY;
            // -1 means that a fresh ticket is taken from the parent. Any other value is
            // reinterpreted as uint, so 42 stays 42 and -2 becomes 4294967294, and the parent's
            // sequence does not advance.
            if (_userID != -1)
                _rParam[index++] = (uint)_userID;
            else
                _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();

            _rParam[index++] = MPC_PRELOAD_TL;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 37 becomes 165, as in the other overload.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _numPLst;
            _rParam[index++] = (short)_position;
            // Skips one slot after the position, leaving it null.
            index++;
            _rParam[index++] = (int)_field;
            _rParam[index++] = _modeSwitch2Diff;
            _rParam[index++] = _modeDiff;
            _rParam[index++] = _modeEdit;

            _rParam[index++] = _Play;
            _rParam[index++] = _speedN;
            _rParam[index++] = _speedD;
            _rParam[index++] = _Instance;

            // The FIFO flag becomes byte 1 or 0 as the last slot.
            if (_AddInFifo)
                _rParam[index++] = (byte)1;
            else
                _rParam[index++] = (byte)0;
        }


        /// <summary>
        /// Form without a timestamp; the take-infos object is passed through and will be changed by
        /// the full method.
        /// </summary>
        public ReturnCode Take(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                    , IDATakeInfos _TakeInfos, out uint _Ticket)
        {
            return Take(_MachineID, _ApplicationID, null, _maskPlayer, _TakeInfos, out _Ticket);
        }

        /// <summary>
        /// Queues a take request carrying an IDATakeInfos object. Before framing, it writes the
        /// player mask into the first FieldSelector element of the caller's object, so the caller's
        /// instance is changed even if sending fails later. Return and ticket rules match the other
        /// command methods.
        /// </summary>
        public ReturnCode Take(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                    , IDATakeInfos _TakeInfo, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_TAKE_V1
                // The mask is copied into the take info before the frame is built. An exception
                // here reaches the catch before any ticket is taken.
                _TakeInfo.FieldSelector[0] = _maskPlayer;

                MakeFrame_CMD_TAKE_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _TakeInfo
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 18, optional timestamp, mask and the
        /// take-infos object.
        /// </summary>
        private void MakeFrame_CMD_TAKE_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , IDATakeInfos _TakeInfo
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];


            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_TAKE;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 18 becomes 146.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // The take-infos object, now holding the mask in FieldSelector[0], fills the last
            // slot.
            _rParam[index++] = _TakeInfo;
        }

        /// <summary>
        /// Form without a timestamp; it forwards every argument unchanged.
        /// </summary>
        public ReturnCode SyncFrom(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                        , IDAIDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut, out uint _Ticket)
        {
            return SyncFrom(_MachineID, _ApplicationID, null, _maskPlayer, _IdLSM, _field, _speedN, _speedD, _borneType, _borneIn, _borneOut, out _Ticket);
        }

        /// <summary>
        /// Queues a sync-from request. It takes the same arguments and casts as Chain, under
        /// command 19. Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode SyncFrom(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                        , IDAIDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SYNC_FROM_V1

                MakeFrame_CMD_SYNC_FROM_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _IdLSM
                                , _field
                                , _speedN
                                , _speedD
                                , _borneType
                                , _borneIn
                                , _borneOut
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Eleven or twelve slots, in the same order as the chain frame.
        /// </summary>
        private void MakeFrame_CMD_SYNC_FROM_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , IDAIDLSMEx _IdLSM
                            , uint _field
                            , ushort _speedN
                            , ushort _speedD
                            , byte _borneType
                            , uint _borneIn
                            , uint _borneOut
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[12];
            else
                _rParam = new object[11];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SYNC_FROM;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 19 becomes 147.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _IdLSM;
            // The field is reinterpreted as int; large uint values go out negative.
            _rParam[index++] = (int)_field;
            // The ushort speeds become short, so 40000 goes out as -25536.
            _rParam[index++] = (short)_speedN;
            _rParam[index++] = (short)_speedD;

            _rParam[index++] = _borneType;
            // The bounds are reinterpreted as int, so 0xFFFFFFFF becomes -1.
            _rParam[index++] = (int)_borneIn;
            _rParam[index++] = (int)_borneOut;
        }

        /// <summary>
        /// Form without a timestamp; it forwards the element id.
        /// </summary>
        public ReturnCode Next(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                        , uint _IDElem, out uint _Ticket)
        {
            return Next(_MachineID, _ApplicationID, null, _maskPlayer, _IDElem, out _Ticket);
        }

        /// <summary>
        /// Queues a next request naming an element id. Return and ticket rules match the other
        /// command methods.
        /// </summary>
        public ReturnCode Next(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                        , uint _IDElem, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_NEXT_V1

                MakeFrame_CMD_NEXT_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _IDElem
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 20, optional timestamp, mask and element id.
        /// </summary>
        private void MakeFrame_CMD_NEXT_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , uint _IDElem
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_NEXT;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 20 becomes 148.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // The element id stays an unsigned int, with no cast.
            _rParam[index++] = _IDElem;
        }

        /// <summary>
        /// Form without a timestamp; it forwards the element id.
        /// </summary>
        public ReturnCode Skip(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                        , uint _IDElem, out uint _Ticket)
        {
            return Skip(_MachineID, _ApplicationID, null, _maskPlayer, _IDElem, out _Ticket);
        }

        /// <summary>
        /// Queues a skip request. It has the same shape as Next and sends command 21.
        /// </summary>
        public ReturnCode Skip(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                        , uint _IDElem, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SKIP_V1

                MakeFrame_CMD_SKIP_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _IDElem
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 21, optional timestamp, mask and element id.
        /// </summary>
        private void MakeFrame_CMD_SKIP_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , uint _IDElem
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SKIP;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 21 becomes 149.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _IDElem;
        }

        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode StopPlay(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, out uint _Ticket)
        {
            return StopPlay(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
        }

        /// <summary>
        /// Queues a stop-play request whose only argument is the player mask. Return and ticket
        /// rules match the other command methods.
        /// </summary>
        public ReturnCode StopPlay(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_STOP_PLAY_V1

                MakeFrame_CMD_STOP_PLAY_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Four or five slots: family, ticket, command 22, optional timestamp and mask.
        /// </summary>
        private void MakeFrame_CMD_STOP_PLAY_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[5];
            else
                _rParam = new object[4];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_STOP_PLAY;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 22 becomes 150.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
        }

        /// <summary>
        /// Form without a timestamp; the zero-bound rule of the full method still applies.
        /// </summary>
        public ReturnCode SetLimit(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                    , byte _borneType, uint _borneIn, uint _borneOut, out uint _Ticket)
        {
            return SetLimit(_MachineID, _ApplicationID, null, _maskPlayer
                                    , _borneType, _borneIn, _borneOut, out _Ticket);
        }

        /// <summary>
        /// Queues a set-limit request with a bound type and in/out bounds. When all three are zero,
        /// both bounds are replaced before framing. Return and ticket rules match the other command
        /// methods.
        /// </summary>
        public ReturnCode SetLimit(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                    , byte _borneType, uint _borneIn, uint _borneOut, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_LIMIT_V1
                // The replacement happens only when type, in and out are all 0. Type 0 with in 0
                // and out 5 goes out unchanged.
                if ((_borneIn == 0) && (_borneOut == 0) && (_borneType == 0))
                {
                    // 0xFFFFFFFF becomes -1 once the frame casts it to int, so the all-zero call
                    // sends -1 for both bounds.
                    _borneIn = 0xFFFFFFFF;
                    _borneOut = 0xFFFFFFFF;
                }

                MakeFrame_CMD_SET_LIMIT_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _borneType, _borneIn, _borneOut
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Seven or eight slots: family, ticket, command 23, optional timestamp, mask, bound type,
        /// in and out.
        /// </summary>
        private void MakeFrame_CMD_SET_LIMIT_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _borneType, uint _borneIn, uint _borneOut
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[8];
            else
                _rParam = new object[7];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_LIMIT;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 23 becomes 151.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _borneType;
            // Both bounds are reinterpreted as int in the default unchecked context.
            _rParam[index++] = (int)_borneIn;
            _rParam[index++] = (int)_borneOut;
        }

        /// <summary>
        /// Form without a timestamp; it forwards both masks.
        /// </summary>
        public ReturnCode GetAudioOutputLevel(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _maskMono, out uint _Ticket)
        {
            return GetAudioOutputLevel(_MachineID, _ApplicationID, null, _maskPlayer, _maskMono, out _Ticket);
        }

        /// <summary>
        /// Queues an audio output level request for the masked players and mono channels. After
        /// queuing, it registers a two-byte field-selector record holding both masks. Return and
        /// ticket rules match the other command methods.
        /// </summary>
        public ReturnCode GetAudioOutputLevel(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _maskMono, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_GET_AUDIO_OUTPUT_LEVEL_V1

                MakeFrame_CMD_GET_AUDIO_OUTPUT_LEVEL_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _maskMono
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    // Unlike the nine-byte records elsewhere, this record is two bytes: the player
                    // mask followed by the mono mask. Masks 0x01 and 0x0F give {1, 15}.
                    byte[] ExtractedInfo = new byte[2];
                    ExtractedInfo[0] = _maskPlayer;
                    ExtractedInfo[1] = _maskMono;
                    // Registered only after the frame is queued, under the same ticket and family
                    // byte as the request.
                    m_LogicIpdp_Parent.AddfieldSelectorCommandSend(new InfoFieldSelectorCommandSend((uint)rParam[1], ExtractedInfo, _MachineID, _ApplicationID, MPC_FAMILY, new object[0]));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 24, optional timestamp, player mask and mono
        /// mask.
        /// </summary>
        private void MakeFrame_CMD_GET_AUDIO_OUTPUT_LEVEL_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _maskMono
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_GET_AUDIO_OUTPUT_LEVEL;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 24 becomes 152.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _maskMono;
        }

        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode GetEventPlay(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, out uint _Ticket)
        {
            return GetEventPlay(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
        }

        /// <summary>
        /// Queues a get-event-play request for the masked players. No field-selector record is
        /// kept. Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode GetEventPlay(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_GET_EVENT_PLAY_V1

                MakeFrame_CMD_GET_EVENT_PLAY_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Four or five slots: family, ticket, command 25, optional timestamp and mask.
        /// </summary>
        private void MakeFrame_CMD_GET_EVENT_PLAY_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[5];
            else
                _rParam = new object[4];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_GET_EVENT_PLAY;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 25 becomes 153.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
        }
        #region CMD_PRELOAD_CLIP_BY_TC_V1 et CMD_PRELOAD_TL_BY_TC_V1

        /// <summary>
        /// Marked obsolete as an error, so any call to it fails to compile. It still forwards to
        /// the timestamped obsolete overload.
        /// </summary>
        [Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
        public ReturnCode PreloadClipByTC(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                        , IDAIDLSMEx _IdLSM
                                        , IDALsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef
                                        , TimeCode _TC, TimeCode _TCIn, TimeCode _TCOut
                                        , byte _loopType, byte _TCType
                                        , byte _Play, short _speedN, ushort _speedD, bool _ResetInOutSetByUser, out uint _Ticket)
        {
            return PreloadClipByTC(_MachineID, _ApplicationID, null, _maskPlayer
                                        , _IdLSM
                                        , _LsmSerialNumTCRef, _idxCamTCRef
                                        , _TC, _TCIn, _TCOut
                                        , _loopType, _TCType
                                        , _Play, _speedN, _speedD, _ResetInOutSetByUser
                                        , out _Ticket);
        }

        /// <summary>
        /// Also a compile-time error to call. It drops the serial number and camera index and
        /// forwards to the current overload with the load-on-train flag set to false.
        /// </summary>
        [Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
        public ReturnCode PreloadClipByTC(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                        , IDAIDLSMEx _IdLSM
                                        , IDALsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef
                                        , TimeCode _TC, TimeCode _TCIn, TimeCode _TCOut
                                        , byte _loopType, byte _TCType
                                        , byte _Play, short _speedN, ushort _speedD, bool _ResetInOutSetByUser, out uint _Ticket)
        {
            return PreloadClipByTC(_MachineID, _ApplicationID, _TimeStamp, _maskPlayer, _IdLSM
                                        , _TC, _TCIn, _TCOut
                                        , _loopType, _TCType, _Play
                                        , _speedN, _speedD, _ResetInOutSetByUser, false, out _Ticket);
        }

        /// <summary>
        /// Form without a timestamp; it forwards the load-on-train flag unchanged.
        /// </summary>
        public ReturnCode PreloadClipByTC(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, IDAIDLSMEx _IdLSM
                                        , TimeCode _TC
                                        , TimeCode _TCIn, TimeCode _TCOut
                                        , byte _loopType, byte _TCType
                                        , byte _Play, short _speedN, ushort _speedD
                                        , bool _ResetInOutSetByUser
                                        , bool _loadOnTrainIfPossible
                                        , out uint _Ticket)
        {
            return PreloadClipByTC(_MachineID, _ApplicationID, null, _maskPlayer
                                        , _IdLSM
                                        , _TC
                                        , _TCIn, _TCOut
                                        , _loopType, _TCType
                                        , _Play, _speedN, _speedD
                                        , _ResetInOutSetByUser
                                        , _loadOnTrainIfPossible
                                        , out _Ticket);
        }

        /// <summary>
        /// Queues a clip preload whose position and bounds are time codes rather than field counts,
        /// under command 26. A loop type of 0xFF is sent as 0. Return and ticket rules match the
        /// other command methods.
        /// </summary>
        public ReturnCode PreloadClipByTC(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                        , IDAIDLSMEx _IdLSM
                                        , TimeCode _TC
                                        , TimeCode _TCIn, TimeCode _TCOut
                                        , byte _loopType, byte _TCType
                                        , byte _Play, short _speedN, ushort _speedD
                                        , bool _ResetInOutSetByUser
                                        , bool _loadOnTrainIfPossible,
                                        out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_PRELOAD_CLIP_BY_TC_V1
                //
                // On rebascule le loopType sur 0 ( Cf loopMode de clip )
                //
                if (_loopType == 0xFF)
                    _loopType = 0;

                // The loop type is normalised before framing, as in PreloadClip.
                MakeFrame_CMD_PRELOAD_CLIP_BY_TC_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _IdLSM
                                , _TC, _TCIn, _TCOut
                                , _loopType, _TCType
                                , _Play, _speedN, _speedD, _ResetInOutSetByUser
                                , _loadOnTrainIfPossible
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Fifteen or sixteen slots: family, ticket, command 26, optional timestamp, mask,
        /// identifier, three time codes, TC type, loop type, play, speedN, speedD, reset flag and
        /// load flag.
        /// </summary>
        private void MakeFrame_CMD_PRELOAD_CLIP_BY_TC_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , IDAIDLSMEx _IdLSM
                            , TimeCode _TC, TimeCode _TCIn, TimeCode _TCOut
                            , byte _loopType, byte _TCType
                            , byte _Play, short _speedN, ushort _speedD, bool _ResetInOutSetByUser
                            , bool _loadOnTrainIfPossible
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[16];
            else
                _rParam = new object[15];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_PRELOAD_CLIP_BY_TC;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 26 becomes 154.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _IdLSM;

            // The three time code objects are stored in the order position, in, out, without
            // copying.
            _rParam[index++] = _TC;
            _rParam[index++] = _TCIn;
            _rParam[index++] = _TCOut;

            // The TC type precedes the loop type in the frame, although the parameters list the
            // loop type first.
            _rParam[index++] = _TCType;
            _rParam[index++] = _loopType;
            _rParam[index++] = _Play;
            _rParam[index++] = _speedN;
            _rParam[index++] = _speedD;
            // The reset flag stays a bool, while the load flag on the next line becomes byte 1 or
            // 0.
            _rParam[index++] = _ResetInOutSetByUser;
            _rParam[index++] = (byte)(_loadOnTrainIfPossible ? 1 : 0);
        }

        #endregion
        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode SetLoopClip(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _loop, out uint _Ticket)
        {
            return SetLoopClip(_MachineID, _ApplicationID, null, _maskPlayer, _loop, out _Ticket);
        }

        /// <summary>
        /// Queues the clip loop request with the loop byte. Return and ticket rules match the other
        /// command methods.
        /// </summary>
        public ReturnCode SetLoopClip(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _loop, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_LOOP_CLIP_V1

                MakeFrame_CMD_SET_LOOP_CLIP_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _loop
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 27, optional timestamp, mask and loop byte.
        /// </summary>
        private void MakeFrame_CMD_SET_LOOP_CLIP_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _loop
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_LOOP_CLIP;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 27 becomes 155.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _loop;
        }

        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode SnapToLive(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, out uint _Ticket)
        {
            return SnapToLive(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
        }

        /// <summary>
        /// Queues a snap-to-live request whose only argument is the player mask. Return and ticket
        /// rules match the other command methods.
        /// </summary>
        public ReturnCode SnapToLive(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SNAP_TO_LIVE_V1

                MakeFrame_CMD_SNAP_TO_LIVE_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Four or five slots: family, ticket, command 28, optional timestamp and mask.
        /// </summary>
        private void MakeFrame_CMD_SNAP_TO_LIVE_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[5];
            else
                _rParam = new object[4];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SNAP_TO_LIVE;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 28 becomes 156.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
        }

        /// <summary>
        /// A compile-time error to call. It drops the serial number and camera index and sends a
        /// set-in without a timestamp.
        /// </summary>
        [Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
        public ReturnCode setIn(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                        , IDALsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef
                        , TimeCode _TC
                        , byte _TCType, out uint _Ticket)
        {
            return setIn(_MachineID, _ApplicationID, null, _maskPlayer, _TC, _TCType, out _Ticket);
        }

        /// <summary>
        /// A compile-time error to call. It drops the two ignored arguments and forwards the
        /// timestamp, time code and type.
        /// </summary>
        [Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
        public ReturnCode setIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                        , IDALsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TC, byte _TCType, out uint _Ticket)
        {
            return setIn(_MachineID, _ApplicationID, _TimeStamp, _maskPlayer, _TC, _TCType, out _Ticket);
        }

        /// <summary>
        /// Form without a timestamp of the current set-in request.
        /// </summary>
        public ReturnCode setIn(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                        , TimeCode _TC, byte _TCType, out uint _Ticket)
        {
            return setIn(_MachineID, _ApplicationID, null, _maskPlayer, _TC, _TCType, out _Ticket);
        }

        /// <summary>
        /// Queues a set-in request with a time code and its type byte. A null _TC throws on Clone
        /// before any ticket is taken. Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode setIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                        , TimeCode _TC, byte _TCType, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_IN_V1

                // A clone of the time code goes into the frame, so the frame does not share the
                // caller's TimeCode instance.
                MakeFrame_CMD_SET_IN_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , (TimeCode)_TC.Clone()
                                , _TCType
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Six or seven slots: family, ticket, command 29, optional timestamp, mask, time code and
        /// type.
        /// </summary>
        private void MakeFrame_CMD_SET_IN_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , TimeCode _TimeCodeIn
                            , byte _TCType
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[7];
            else
                _rParam = new object[6];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_IN;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 29 becomes 157.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _TimeCodeIn;
            _rParam[index++] = _TCType;
        }

        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode MarkIn(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, out uint _Ticket)
        {
            return MarkIn(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
        }

        /// <summary>
        /// Marks an in point without a time code. It sends command 38, whose frame carries an empty
        /// time code and type 0 in place of the values SetIn takes. Return and ticket rules match
        /// the other command methods.
        /// </summary>
        public ReturnCode MarkIn(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_IN_ONTHEFLY_PL_V1

                MakeFrame_CMD_SET_IN_ONTHEFLY_PL_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;

                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Six or seven slots, the same shape as the set-in frame, with the time code and type
        /// slots fixed.
        /// </summary>
        private void MakeFrame_CMD_SET_IN_ONTHEFLY_PL_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[7];
            else
                _rParam = new object[6];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_IN_ONTHEFLY_PL;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 38 becomes 166.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // TimeCode.Empty fills the time code position, so this frame has the same size as a
            // set-in frame.
            _rParam[index++] = TimeCode.Empty;
            // The type byte is always 0 for this command.
            _rParam[index++] = (byte)0;
        }

        /// <summary>
        /// A compile-time error to call. It drops the serial number and camera index and sends a
        /// set-out without a timestamp.
        /// </summary>
        [Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
        public ReturnCode setOut(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                        , IDALsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef
                        , TimeCode _TC
                        , byte _TCType, out uint _Ticket)
        {
            return setOut(_MachineID, _ApplicationID, null, _maskPlayer, _TC, _TCType, out _Ticket);
        }

        /// <summary>
        /// A compile-time error to call. It forwards the timestamp, time code and type, and drops
        /// the two ignored arguments.
        /// </summary>
        [Obsolete("_LsmSerialNumTCRef et _idxCamTCRef ne sont plus utilisés par le multicam", true)]
        public ReturnCode setOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                        , IDALsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TC, byte _TCType, out uint _Ticket)
        {
            return setOut(_MachineID, _ApplicationID, _TimeStamp, _maskPlayer, _TC, _TCType, out _Ticket);
        }

        /// <summary>
        /// Form without a timestamp of the current set-out request.
        /// </summary>
        public ReturnCode setOut(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                        , TimeCode _TC, byte _TCType, out uint _Ticket)
        {
            return setOut(_MachineID, _ApplicationID, null, _maskPlayer, _TC, _TCType, out _Ticket);
        }

        /// <summary>
        /// Queues a set-out request with a time code and its type byte. Return and ticket rules
        /// match the other command methods.
        /// </summary>
        public ReturnCode setOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                        , TimeCode _TC, byte _TCType, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_OUT_V1

                // The caller's TimeCode instance is placed in the frame directly, without cloning.
                MakeFrame_CMD_SET_OUT_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _TC
                                , _TCType
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Six or seven slots: family, ticket, command 30, optional timestamp, mask, time code and
        /// type.
        /// </summary>
        private void MakeFrame_CMD_SET_OUT_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , TimeCode _TimeCodeOut
                            , byte _TCType
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[7];
            else
                _rParam = new object[6];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_OUT;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 30 becomes 158.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _TimeCodeOut;
            _rParam[index++] = _TCType;
        }

        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode MarkOut(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, out uint _Ticket)
        {
            return MarkOut(_MachineID, _ApplicationID, null, _maskPlayer, out _Ticket);
        }

        /// <summary>
        /// Marks an out point without a time code. It sends command 39 with an empty time code and
        /// type 0. Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode MarkOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_OUT_ONTHEFLY_PL_V1

                MakeFrame_CMD_SET_OUT_ONTHEFLY_PL_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Six or seven slots, the same shape as the set-out frame, with fixed time code and type.
        /// </summary>
        private void MakeFrame_CMD_SET_OUT_ONTHEFLY_PL_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[7];
            else
                _rParam = new object[6];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_OUT_ONTHEFLY_PL;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 39 becomes 167.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            // An empty time code and a zero type fill the last two slots.
            _rParam[index++] = TimeCode.Empty;
            _rParam[index++] = (byte)0;
        }

        /// <summary>
        /// Form without a timestamp; it forwards the reset mask.
        /// </summary>
        public ReturnCode ResetInOut(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _maskReset, out uint _Ticket)
        {
            return ResetInOut(_MachineID, _ApplicationID, null, _maskPlayer, _maskReset, out _Ticket);
        }

        /// <summary>
        /// Queues a reset-in-out request with a reset mask byte beside the player mask. Return and
        /// ticket rules match the other command methods.
        /// </summary>
        public ReturnCode ResetInOut(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, byte _maskReset, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_RESET_IN_OUT_V1

                MakeFrame_CMD_RESET_IN_OUT_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _maskReset
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 31, optional timestamp, player mask and reset
        /// mask.
        /// </summary>
        private void MakeFrame_CMD_RESET_IN_OUT_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _maskReset
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_RESET_IN_OUT;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 31 becomes 159.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _maskReset;
        }

        /// <summary>
        /// Form without a timestamp; it forwards null.
        /// </summary>
        public ReturnCode GetInfoTimeLine(uint _MachineID, LogicSocketStaticType _ApplicationID, out uint _Ticket)
        {
            return GetInfoTimeLine(_MachineID, _ApplicationID, null, out _Ticket);
        }

        /// <summary>
        /// Queues a timeline info request. It carries no player mask and no arguments, only the
        /// header. Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode GetInfoTimeLine(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_GET_INFO_TIME_LINE_V1

                MakeFrame_CMD_GET_INFO_TIME_LINE_V1(out rParam
                                , _TimeStamp
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Three or four slots: family, ticket, command 32 and optional timestamp. This is the only
        /// frame here with nothing after the header.
        /// </summary>
        private void MakeFrame_CMD_GET_INFO_TIME_LINE_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[4];
            else
                _rParam = new object[3];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_GET_INFO_TIME_LINE;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 32 becomes 160.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }
        }

        /// <summary>
        /// Form without a timestamp; it forwards every argument.
        /// </summary>
        public ReturnCode SetNextClip(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Mask, IDAIDLSMEx _IdLsmEx, byte _TypeNext, ushort _speedN, ushort _speedD, uint _IrqDelay, uint _borneIn, uint _borneOut, out uint _Ticket)
        {
            return SetNextClip(_MachineID, _ApplicationID, null, _Mask, _IdLsmEx, _TypeNext, _speedN, _speedD, _IrqDelay, _borneIn, _borneOut, out _Ticket);
        }

        /// <summary>
        /// Queues a set-next-clip request with identifier, next type, speed pair, delay and bounds,
        /// stored with their declared types. Return and ticket rules match the other command
        /// methods.
        /// </summary>
        public ReturnCode SetNextClip(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _Mask, IDAIDLSMEx _IdLsmEx, byte _TypeNext, ushort _speedN, ushort _speedD, uint _IrqDelay, uint _borneIn, uint _borneOut, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_NEXT_CLIP_V1

                MakeFrame_CMD_SET_NEXT_CLIP_V1(out rParam
                                , _TimeStamp
                                , _Mask
                                , _IdLsmEx
                                , _TypeNext
                                , _speedN
                                , _speedD
                                , _IrqDelay
                                , _borneIn
                                , _borneOut
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Eleven or twelve slots: family, ticket, command 34, optional timestamp, mask,
        /// identifier, type, speedN, speedD, delay, in and out.
        /// </summary>
        private void MakeFrame_CMD_SET_NEXT_CLIP_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _Mask, IDAIDLSMEx _IdLsmEx, byte _TypeNext, ushort _speedN, ushort _speedD, uint _IrqDelay, uint _borneIn, uint _borneOut
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[12];
            else
                _rParam = new object[11];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_NEXT_CLIP;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 34 becomes 162.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _Mask;
            _rParam[index++] = _IdLsmEx;
            _rParam[index++] = _TypeNext;
            // Unlike the chain frame, both speeds stay ushort here, with no cast to short.
            _rParam[index++] = _speedN;
            _rParam[index++] = _speedD;
            // The delay and both bounds stay uint, so 0xFFFFFFFF is stored as is rather than as
            // -1.
            _rParam[index++] = _IrqDelay;
            _rParam[index++] = _borneIn;
            _rParam[index++] = _borneOut;
        }

        /// <summary>
        /// Form without a timestamp; it forwards the mask.
        /// </summary>
        public ReturnCode ClearNextClip(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _Mask, out uint _Ticket)
        {
            return ClearNextClip(_MachineID, _ApplicationID, null, _Mask, out _Ticket);
        }

        /// <summary>
        /// Queues a clear-next-clip request with only the mask. Return and ticket rules match the
        /// other command methods.
        /// </summary>
        public ReturnCode ClearNextClip(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _Mask, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_CLEAR_NEXT_CLIP_V1

                MakeFrame_CMD_CLEAR_NEXT_CLIP_V1(out rParam
                                , _TimeStamp
                                , _Mask
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Four or five slots: family, ticket, command 35, optional timestamp and mask.
        /// </summary>
        private void MakeFrame_CMD_CLEAR_NEXT_CLIP_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _Mask
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[5];
            else
                _rParam = new object[4];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_CLEAR_NEXT_CLIP;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 35 becomes 163.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _Mask;
        }

        /// <summary>
        /// Queues the image-mode request with the mode byte; there is no timestamp form. It returns
        /// OK with the ticket, or a zero ticket together with the encoder's code or NOT_OK.
        /// </summary>
        public ReturnCode SetImgMode(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _imgMode, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_IMG_MODE_V1

                MakeFrame_CMD_SET_IMG_MODE_V1(out rParam
                                , _maskPlayer
                                , _imgMode
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    // This buffer overload takes no timestamp argument at all.
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Always five slots: family, ticket, command 36, mask and mode byte.
        /// </summary>
        private void MakeFrame_CMD_SET_IMG_MODE_V1(out object[] _rParam
                            , byte _maskPlayer
                            , byte _imgMode
                            )
        {
            int index = 0;
            _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_IMG_MODE;
            _rParam[index++] = _maskPlayer;

            _rParam[index++] = _imgMode;
        }

        /// <summary>
        /// Queues the playlist post-roll request with a 16-bit post-roll type and a next-break
        /// flag; there is no timestamp form. Return and ticket rules match the other command
        /// methods.
        /// </summary>
        public ReturnCode SetPostRoll(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, ushort _postRollType, bool _nextBreak, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_PLST_POSTROLL_V1

                MakeFrame_CMD_SET_PLST_POSTROLL_V1(out rParam
                                , _maskPlayer
                                , _postRollType
                                , _nextBreak
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Always six slots: family, ticket, command 48, mask, post-roll type and flag.
        /// </summary>
        private void MakeFrame_CMD_SET_PLST_POSTROLL_V1(out object[] _rParam
                            , byte _maskPlayer
                            , ushort _postRollType
                            , bool _nextBreak
                            )
        {
            int index = 0;
            _rParam = new object[6];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_PLST_POSTROLL;
            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _postRollType;
            // The flag is stored as a bool, not turned into a byte as in the play frame.
            _rParam[index++] = _nextBreak;
        }

        /// <summary>
        /// Queues the start as-run log request for the masked players; there is no timestamp form.
        /// Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode SetStartAsRunLog(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_START_AS_RUN_LOG_V1

                MakeFrame_CMD_START_AS_RUN_LOG_V1(out rParam
                                , _maskPlayer
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Always four slots: family, ticket, command 40 and mask.
        /// </summary>
        private void MakeFrame_CMD_START_AS_RUN_LOG_V1(out object[] _rParam
                            , byte _maskPlayer
                            )
        {
            int index = 0;
            _rParam = new object[4];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_START_AS_RUN_LOG;
            _rParam[index++] = _maskPlayer;
        }

        /// <summary>
        /// Queues the stop as-run log request; it has the same shape as the start request under
        /// command 41.
        /// </summary>
        public ReturnCode SetStopAsRunLog(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_STOP_AS_RUN_LOG_V1

                MakeFrame_CMD_STOP_AS_RUN_LOG_V1(out rParam
                                , _maskPlayer
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Always four slots: family, ticket, command 41 and mask.
        /// </summary>
        private void MakeFrame_CMD_STOP_AS_RUN_LOG_V1(out object[] _rParam
                            , byte _maskPlayer
                            )
        {
            int index = 0;
            _rParam = new object[4];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_STOP_AS_RUN_LOG;
            _rParam[index++] = _maskPlayer;
        }

        /// <summary>
        /// Queues the post-roll duration request with a signed 16-bit duration; there is no
        /// timestamp form. Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode SetPostRollDuration(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, short _postRollDuration, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_PLST_POSTROLL_DURATION_V1

                MakeFrame_CMD_SET_PLST_POSTROLL_DURATION_V1(out rParam
                                , _maskPlayer
                                , _postRollDuration
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Always five slots: family, ticket, command 49, mask and duration.
        /// </summary>
        private void MakeFrame_CMD_SET_PLST_POSTROLL_DURATION_V1(out object[] _rParam
                            , byte _maskPlayer
                            , short _postRollDuration
                            )
        {
            int index = 0;
            _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_PLST_POSTROLL_DURATION;
            _rParam[index++] = _maskPlayer;
            // The duration keeps its short type, so negative values are sent signed.
            _rParam[index++] = _postRollDuration;
        }

        /// <summary>
        /// Queues the end-cue on/off request; there is no timestamp form. Return and ticket rules
        /// match the other command methods.
        /// </summary>
        public ReturnCode SetEndCue(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, bool endCueOn_B, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_PLST_END_CUE_V1

                MakeFrame_CMD_SET_PLST_END_CUE_V1(out rParam
                                , _maskPlayer
                                , endCueOn_B
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Always five slots: family, ticket, command 50, mask and the on flag as a bool.
        /// </summary>
        private void MakeFrame_CMD_SET_PLST_END_CUE_V1(out object[] _rParam
                            , byte _maskPlayer
                            , bool endCueOn_B
                            )
        {
            int index = 0;
            _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_PLST_END_CUE;
            _rParam[index++] = _maskPlayer;
            _rParam[index++] = endCueOn_B;
        }

        /// <summary>
        /// Queues the end-cue parameters: a GPI number, a GPI type byte and a 16-bit duration, with
        /// no timestamp form. Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode SetEndCueParams(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, byte _numGPI, byte _TypeGpi, ushort _duration, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_PLST_END_CUE_PARAMS_V1

                MakeFrame_CMD_SET_PLST_END_CUE_PARAMS_V1(out rParam
                                , _maskPlayer
                                , _numGPI
                                , _TypeGpi
                                , _duration
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Always seven slots: family, ticket, command 51, mask, GPI number, GPI type and duration.
        /// </summary>
        private void MakeFrame_CMD_SET_PLST_END_CUE_PARAMS_V1(out object[] _rParam
                            , byte _maskPlayer
                            , byte _numGPI, byte _TypeGpi, ushort _duration
                            )
        {
            int index = 0;
            _rParam = new object[7];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_PLST_END_CUE_PARAMS;

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _numGPI;
            _rParam[index++] = _TypeGpi;
            _rParam[index++] = _duration;
        }

        /// <summary>
        /// Queues the end-cue preroll value as an unsigned 16-bit number, with no timestamp form.
        /// Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode SetEndCuePreRoll(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, ushort _ValPreroll, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_PLST_END_CUE_PREROLL_V1

                MakeFrame_CMD_SET_PLST_END_CUE_PREROLL_V1(out rParam
                                , _maskPlayer
                                , _ValPreroll
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Always five slots: family, ticket, command 52, mask and preroll value.
        /// </summary>
        private void MakeFrame_CMD_SET_PLST_END_CUE_PREROLL_V1(out object[] _rParam
                            , byte _maskPlayer
                            , ushort _ValPreroll
                            )
        {
            int index = 0;
            _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_PLST_END_CUE_PREROLL;
            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _ValPreroll;
        }

        /// <summary>
        /// Form without a timestamp; it forwards the target value.
        /// </summary>
        public ReturnCode SetResyncPlayer(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer, uint _irqToReach, out uint _Ticket)
        {
            return SetResyncPlayer(_MachineID, _ApplicationID, null, _maskPlayer, _irqToReach, out _Ticket);
        }

        /// <summary>
        /// Queues the resync-player request with an unsigned 32-bit target value. Unlike the other
        /// playlist settings, this one accepts a timestamp. Return and ticket rules match the other
        /// command methods.
        /// </summary>
        public ReturnCode SetResyncPlayer(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer, uint _irqToReach, out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_SET_PLST_RESYNC_PLAYER_V1

                MakeFrame_CMD_SET_PLST_RESYNC_PLAYER_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _irqToReach
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Five or six slots: family, ticket, command 53, optional timestamp, mask and target
        /// value.
        /// </summary>
        private void MakeFrame_CMD_SET_PLST_RESYNC_PLAYER_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , uint _irqToReach
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[6];
            else
                _rParam = new object[5];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_SET_PLST_RESYNC_PLAYER;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 53 becomes 181.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _irqToReach;
        }

        /// <summary>
        /// Form without a timestamp; it forwards all arguments.
        /// </summary>
        public ReturnCode PlaySync(uint _MachineID, LogicSocketStaticType _ApplicationID, byte _maskPlayer
                                            , byte _numTL, uint _Delta
                                            , byte _instance, byte _addInFifo
                                            , out uint _Ticket)
        {
            return PlaySync(_MachineID, _ApplicationID, null, _maskPlayer
                                            , _numTL, _Delta
                                            , _instance, _addInFifo
                                            , out _Ticket);
        }

        /// <summary>
        /// Queues a timeline play-sync request with timeline number, delta, instance and FIFO byte.
        /// Return and ticket rules match the other command methods.
        /// </summary>
        public ReturnCode PlaySync(uint _MachineID, LogicSocketStaticType _ApplicationID, ILogicTimeStamp _TimeStamp, byte _maskPlayer
                                            , byte _numTL, uint _Delta
                                            , byte _instance, byte _addInFifo
                                            , out uint _Ticket)
        {
            ReturnCode Result = ReturnCode.OK;
            object[] rParam = null;
            byte[] m_MyFrame = null;

            try
            {
                #region CMD_TIMELINE_PLAYSYNC_V1

                MakeFrame_CMD_TIMELINE_PLAYSYNC_V1(out rParam
                                , _TimeStamp
                                , _maskPlayer
                                , _numTL
                                , _Delta
                                , _instance
                                , _addInFifo
                                );

                ReturnCodeGeneric<byte[]> EncodeReturn = Encode(false, rParam);
                Result = EncodeReturn;
                if (Result == ReturnCode.OK)
                {
                    m_MyFrame = EncodeReturn.ReturnValue;
                    m_LogicIpdp_Parent.EnqueueData(InfraFactoryAVSP.Instance.CreateIInfraDataBufferOut(
                                                                                "LogicIpdp",
                                                                                _MachineID,
                                                                                IpdpEncoder.ConvertSocketStaticType(_ApplicationID),
                                                                                m_MyFrame,
                                                                                _TimeStamp == null ? null : ((ILogicTimeStampPrivate)_TimeStamp).ToInfraTimeStamp()
                                                                        ));
                    _Ticket = (uint)rParam[1];
                    return ReturnCode.OK;
                }
                _Ticket = 0;
                return Result;
                #endregion
            }
            catch (Exception)
            {
                #region Log
                _Ticket = 0;
                return ReturnCode.NOT_OK;
                #endregion
            }
        }

        /// <summary>
        /// Eight or nine slots: family, ticket, command 54, optional timestamp, mask, timeline
        /// number, delta, instance and FIFO byte.
        /// </summary>
        private void MakeFrame_CMD_TIMELINE_PLAYSYNC_V1(out object[] _rParam
                            , ILogicTimeStamp _TimeStamp
                            , byte _maskPlayer
                            , byte _numTL, uint _Delta
                            , byte _instance, byte _addInFifo
                            )
        {
            int index = 0;
            if (_TimeStamp != null)
                _rParam = new object[9];
            else
                _rParam = new object[8];

            _rParam[index++] = MPC_FAMILY;
            _rParam[index++] = m_LogicIpdp_Parent.GetNextTicket();
            _rParam[index++] = MPC_TIMELINE_PLAYSYNC;

            if (_TimeStamp != null)
            {
                // With a timestamp, command 54 becomes 182.
                _rParam[index - 1] = Convert.ToByte((byte)_rParam[index - 1] | MPC_TIME_STAMP_ON);
                _rParam[index++] = _TimeStamp;
            }

            _rParam[index++] = _maskPlayer;
            _rParam[index++] = _numTL;
            // The delta stays an unsigned int, with no cast.
            _rParam[index++] = _Delta;
            _rParam[index++] = _instance;
            // The FIFO value is already a byte and is passed through as given, unlike Play, which
            // maps a bool to 1 or 0.
            _rParam[index++] = _addInFifo;
        }
        #endregion
	}
}
