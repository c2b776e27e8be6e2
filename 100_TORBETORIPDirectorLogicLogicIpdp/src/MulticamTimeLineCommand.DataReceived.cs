/*
 * Decodes one incoming command buffer of the multicam timeline family and passes the result on as
 * an event. DataReceived first asks the shared MulticamTimeLineCommandStatic whether anything
 * listens for DataReceived. It then switches on the buffer's command byte, matched against the
 * LisaMsg codes, builds the list of field types for that command and passes it to Decode. An OK
 * result is wrapped with the buffer's header data and raised through RaiseEventDataReceived. Any
 * other outcome goes to RaiseEventDataReceivedError when that event has listeners. The method
 * returns true when data was delivered or nobody listens, and false otherwise.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal partial class MulticamTimeLineCommand : IpdpEncoder, ILogicMulticamTimeLineCommand
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class LisaMsg
        {
            /// <summary>
            /// Each code is a byte matched against the buffer's command byte in DataReceived. The
            /// values are neither in numeric order nor contiguous. Each one used as a case label
            /// must stay distinct, because C# rejects two switch labels with the same constant
            /// value. A new code that repeats an existing value will therefore not compile once it
            /// is added as a case.
            /// </summary>
            internal const byte LSM_STATUS = 1, LSM_NOTIFY = 2, LSM_DIAGNOSE = 9, LSM_DIAGNOSE_ACK = 10,
                IPDP_BYE_BYE = 11, IPDP_BYE_BYE_ACK = 12, LSM_PLIST_INFO = 3, LSM_PLIST_INFO_COPY = 4,
                LSM_PLIST_RENAME = 8, LSM_PLIST_RTACQUIRE = 32, LSM_PLIST_CUE_AND_PLAY = 35, LSM_PLIST_SET_MODE = 5,
                LSM_PLIST_STATE = 53, LSM_PLIST_POSITION = 54, LSM_PLIST_ERROR = 59, LSM_PLIST_CLIP_NUM = 60,
                LSM_PLIST_CLIP_NAME = 61, LSM_PLIST_STATUS = 63, LSM_PLIST_CONVERT_DONE = 66, LSM_PLIST_PING = 65,
                LSM_PLIST_SAVE = 71, LSM_PLIST_CUT_APPEND = 96, LSM_PLIST_DELETE = 108, LSM_PLIST_CUT = 107,
                LSM_PLIST_INSERT_EX = 98, LSM_PLIST_INSERT_AIR_EDIT = 99, LSM_PLIST_DELETE_EX = 100,
                LSM_PLIST_CUT_EX = 101, LSM_PLIST_EXTEND = 102, LSM_PLIST_EXTEND_EX = 103, LSM_PLIST_EFFECT_EX = 105,
                LSM_PLIST_INSERT_AIR_EDIT_EX = 110, LSM_PLIST_INSERT = 6, LSM_PLIST_INSERT_ERASE = 13,
                LSM_PLIST_DELETE_ERASE = 14, LSM_PLIST_CUT_ERASE = 15, LSM_PLIST_EXTEND_ERASE = 26,
                LSM_PLIST_EXTEND_EX_ERASE = 27, LSM_PLIST_RESUME_CLOCK = 31, LSM_PLIST_MOVE_ERASE = 28,
                LSM_PLIST_SLIP_ERASE = 29, LSM_PLIST_SLIDE_ERASE = 30, LSM_PLIST_REPLACE_ERASE = 37,
                LSM_PLIST_EFFECT_ERASE = 36, LSM_PLIST_DELETE_FRAMES = 57, LSM_PLIST_BLACKEN_VIDEO = 58,
                LSM_PLIST_SPEED_EX = 64, LSM_PLIST_SET_VTR_COMMAND_TAG = 16, LSM_PLIST_SET_VTR_ERASE_TAG = 17,
                LSM_PLIST_SET_VTR_INSERT_TAG = 18, LSM_PLIST_SET_VTR_INSERT_TAG_EX = 19, LSM_PLIST_SET_VTR_CUE_TAG = 20,
                LSM_PLIST_SET_VTR_CUE_TAG_EX = 21, LSM_PLIST_SET_VTR_PLAY_TAG = 22, LSM_PLIST_SET_VTR_PLAY_TAG_EX = 23,
                LSM_PLIST_CLR_VTR_COMMAND_TAG = 38, LSM_PLIST_CLR_VTR_INSERT_TAG = 49,
                LSM_PLIST_CLR_VTR_INSERT_TAG_EX = 50, LSM_PLIST_CLEAR_TAGS = 51, LSM_PLIST_CLEAR_TAGS_EX = 52,
                LSM_PLIST_MERGE_ERASE = 67, LSM_PLIST_COMMIT_ERASE = 68, LSM_PLIST_GARBAGE_COLLECTION_ERASE = 69,
                LSM_PLIST_PULL_CLIP = 70, LSM_PLIST_SET_AUTO_TIMELINE_GENERATION = 72;
        }

        /// <summary>
        /// Returns true in two cases: when nothing listens for DataReceived, in which case nothing
        /// is decoded, and when a decoded message has been raised to listeners. It returns false
        /// for an unknown command, for a failed decode, or when the listener check after decoding
        /// fails, whether or not an error event is raised. The buffer is read only through its
        /// command byte, its header fields and whatever Decode takes from it.
        /// </summary>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no values, so the default case only has to overwrite the return
            // code. Each known case replaces the whole object with the result of Decode.
            ReturnCodeGeneric<object[]> DecodeResult = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            // Stays null for an unknown command. On the error path it is replaced by a one-element
            // array.
            object[] oParam = null;

            // Early exit: with no DataReceived subscriber nothing is decoded and true is returned.
            // The error event is then not raised either, even for an unknown command or a
            // malformed buffer.
            if (!LogicStaticInternal.Instance.MulticamTimeLineCommandStatic.IsSomeoneListeningDataReceived())
                return true;

            // Each case builds its own type list. Cases with identical lists still use separate
            // arrays, so editing one list never changes how another command is decoded.
            switch (_CDataBufferIn.Commande)
            {
                #region Case LSM_STATUS
                case (byte)LisaMsg.LSM_STATUS:
                    {
                        // Three fields: a byte, an Ipdp_LsmSerialNum and a trailing byte, with no
                        // payload after them. LSM_PLIST_ERROR, LSM_PLIST_CLIP_NAME,
                        // LSM_PLIST_STATUS and LSM_PLIST_SAVE use this same shape.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte};
                        // Every case passes the same four leading arguments and the buffer to
                        // Decode, and only the type list differs. The whole result, return code
                        // included, replaces DecodeResult.
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        // ReturnValue is taken even when Decode reports a failure, but it only
                        // reaches listeners if the return code is OK.
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_NOTIFY
                case (byte)LisaMsg.LSM_NOTIFY:
                    {
                        // Adds an Ipdp_UInt16 after the common prefix of byte, Ipdp_LsmSerialNum
                        // and byte. LSM_PLIST_CLIP_NUM decodes the identical list.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_UInt16 };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_DIAGNOSE
                case (byte)LisaMsg.LSM_DIAGNOSE:
                    {
                        // Ends with two single bytes after the serial number, four fields in all.
                        // LSM_PLIST_CLEAR_TAGS, LSM_PLIST_CLEAR_TAGS_EX and
                        // LSM_PLIST_SET_AUTO_TIMELINE_GENERATION share this shape.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_DIAGNOSE_ACK
                case (byte)LisaMsg.LSM_DIAGNOSE_ACK:
                    {
                        // Only two fields, a byte and an Ipdp_LsmSerialNum, without the third byte
                        // that most commands here carry. The two IPDP_BYE_BYE codes below decode
                        // the same pair.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case IPDP_BYE_BYE
                case (byte)LisaMsg.IPDP_BYE_BYE:
                    {
                        // Same two-field list as LSM_DIAGNOSE_ACK. Because each case holds its own
                        // copy, a change to this shape must be made separately in each of the
                        // three short commands.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case IPDP_BYE_BYE_ACK
                case (byte)LisaMsg.IPDP_BYE_BYE_ACK:
                    {
                        // Uses the identical two fields as IPDP_BYE_BYE, so in the raised event
                        // the two are told apart by the command byte placed in the event data.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_INFO
                case (byte)LisaMsg.LSM_PLIST_INFO:
                    {
                        // The common prefix followed by one Ipdp_TimelineArg. Eight commands
                        // decode exactly this list: LSM_PLIST_INFO, LSM_PLIST_INFO_COPY,
                        // LSM_PLIST_RENAME, LSM_PLIST_RTACQUIRE, LSM_PLIST_CUE_AND_PLAY,
                        // LSM_PLIST_CUT_APPEND, LSM_PLIST_DELETE and LSM_PLIST_CUT.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case  LSM_PLIST_INFO_COPY
                case (byte)LisaMsg.LSM_PLIST_INFO_COPY:
                    {
						// Same list as LSM_PLIST_INFO, so listeners receive the same parameter
						// shape for both codes.
						IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_RENAME
                case (byte)LisaMsg.LSM_PLIST_RENAME:
                    {
                        // Also reads just an Ipdp_TimelineArg after the prefix; the list holds no
                        // separate field beyond it.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_RTACQUIRE
                case (byte)LisaMsg.LSM_PLIST_RTACQUIRE:
                    {
                        // Ipdp_TimelineArg payload, the same as the other plain timeline commands.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CUE_AND_PLAY
                case (byte)LisaMsg.LSM_PLIST_CUE_AND_PLAY:
                    {
                        // Same Ipdp_TimelineArg list. The event's command byte is what separates
                        // this message from LSM_PLIST_RTACQUIRE and the other users of this shape.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SET_MODE
                case (byte)LisaMsg.LSM_PLIST_SET_MODE:
                    {
                        // The only command in this switch whose payload is an
                        // Ipdp_TimelineConfigArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineConfigArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_STATE
                case (byte)LisaMsg.LSM_PLIST_STATE:
                    {
                        // The payload is an Ipdp_TimelineInfoCopy, shared only with
                        // LSM_PLIST_POSITION.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInfoCopy };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case  LSM_PLIST_POSITION
                case (byte)LisaMsg.LSM_PLIST_POSITION:
                    {
						// Same Ipdp_TimelineInfoCopy list as LSM_PLIST_STATE, so both reach
						// listeners with four values of matching types.
						IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInfoCopy };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_ERROR
                case (byte)LisaMsg.LSM_PLIST_ERROR:
                    {
                        // Prefix only. No payload type follows the third byte.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte};
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CLIP_NUM
                case (byte)LisaMsg.LSM_PLIST_CLIP_NUM:
                    {
                        // Ipdp_UInt16 payload, the same list as LSM_NOTIFY.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_UInt16 };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CLIP_NAME
                case (byte)LisaMsg.LSM_PLIST_CLIP_NAME:
                    {
                        // Three-field prefix only, identical to the list for LSM_PLIST_ERROR.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte};
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_STATUS
                case (byte)LisaMsg.LSM_PLIST_STATUS:
                    {
                        // Prefix-only list again: byte, serial number, byte.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CONVERT_DONE
                case (byte)LisaMsg.LSM_PLIST_CONVERT_DONE:
                    {
                        // The only command here that decodes an Ipdp_TimelineConvertPlaylist.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineConvertPlaylist };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_PING
                case (byte)LisaMsg.LSM_PLIST_PING:
                    {
                        // Ends with an Ipdp_UInt32. The two CLR_VTR_INSERT_TAG lists also end with
                        // an Ipdp_UInt32 but put an extra byte before it.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_UInt32 };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SAVE
                case (byte)LisaMsg.LSM_PLIST_SAVE:
                    {
                        // Prefix only, with the same three fields as LSM_PLIST_STATUS.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte};
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CUT_APPEND
                case (byte)LisaMsg.LSM_PLIST_CUT_APPEND:
                    {
                        // Plain Ipdp_TimelineArg payload, like LSM_PLIST_INFO.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_DELETE
                case (byte)LisaMsg.LSM_PLIST_DELETE:
                    {
                        // Decodes Ipdp_TimelineArg, unlike LSM_PLIST_DELETE_EX and
                        // LSM_PLIST_DELETE_ERASE, which read an Ipdp_TimelineDeleteArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CUT
                case (byte)LisaMsg.LSM_PLIST_CUT:
                    {
                        // Decodes Ipdp_TimelineArg, whereas LSM_PLIST_CUT_EX and
                        // LSM_PLIST_CUT_ERASE read an Ipdp_TimelineCutArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_INSERT_EX
                case (byte)LisaMsg.LSM_PLIST_INSERT_EX:
                    {
                        // Ipdp_TimelineInsertAirEditArg payload, shared by LSM_PLIST_INSERT_EX,
                        // LSM_PLIST_INSERT_AIR_EDIT and LSM_PLIST_INSERT_AIR_EDIT_EX. Plain
                        // LSM_PLIST_INSERT uses Ipdp_TimelineInsertArg instead.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInsertAirEditArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_INSERT_AIR_EDIT
                case (byte)LisaMsg.LSM_PLIST_INSERT_AIR_EDIT:
                    {
                        // Same Ipdp_TimelineInsertAirEditArg list as LSM_PLIST_INSERT_EX.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInsertAirEditArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_DELETE_EX
                case (byte)LisaMsg.LSM_PLIST_DELETE_EX:
                    {
                        // Ipdp_TimelineDeleteArg payload; LSM_PLIST_DELETE_ERASE uses this same
                        // list.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineDeleteArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CUT_EX
                case (byte)LisaMsg.LSM_PLIST_CUT_EX:
                    {
                        // Ipdp_TimelineCutArg payload, shared with LSM_PLIST_CUT_ERASE.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineCutArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_EXTEND
                case (byte)LisaMsg.LSM_PLIST_EXTEND:
                    {
                        // Ipdp_TimelineExtendArg appears in four four-field lists (EXTEND,
                        // EXTEND_EX, EXTEND_ERASE, EXTEND_EX_ERASE) and in the five-field
                        // LSM_PLIST_RESUME_CLOCK list.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineExtendArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_EXTEND_EX
                case (byte)LisaMsg.LSM_PLIST_EXTEND_EX:
                    {
                        // Identical to the LSM_PLIST_EXTEND list, so the plain and EX codes reach
                        // listeners with the same shape.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineExtendArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_EFFECT_EX
                case (byte)LisaMsg.LSM_PLIST_EFFECT_EX:
                    {
                        // Ipdp_TimelineEffectArg payload, also used by LSM_PLIST_EFFECT_ERASE.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineEffectArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_INSERT_AIR_EDIT_EX
                case (byte)LisaMsg.LSM_PLIST_INSERT_AIR_EDIT_EX:
                    {
                        // Third user of the Ipdp_TimelineInsertAirEditArg list.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInsertAirEditArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_INSERT
                case (byte)LisaMsg.LSM_PLIST_INSERT:
                    {
                        // Ipdp_TimelineInsertArg payload, shared only with LSM_PLIST_INSERT_ERASE.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInsertArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_INSERT_ERASE
                case (byte)LisaMsg.LSM_PLIST_INSERT_ERASE:
                    {
                        // Same Ipdp_TimelineInsertArg list as LSM_PLIST_INSERT.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInsertArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_DELETE_ERASE
                case (byte)LisaMsg.LSM_PLIST_DELETE_ERASE:
                    {
                        // Ipdp_TimelineDeleteArg, matching LSM_PLIST_DELETE_EX.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineDeleteArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CUT_ERASE
                case (byte)LisaMsg.LSM_PLIST_CUT_ERASE:
                    {
                        // Ipdp_TimelineCutArg, matching LSM_PLIST_CUT_EX.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineCutArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_EXTEND_ERASE
                case (byte)LisaMsg.LSM_PLIST_EXTEND_ERASE:
                    {
                        // Ipdp_TimelineExtendArg in the usual four-field form.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineExtendArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_EXTEND_EX_ERASE
                case (byte)LisaMsg.LSM_PLIST_EXTEND_EX_ERASE:
                    {
                        // Same four-field Ipdp_TimelineExtendArg list as the other extend codes.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineExtendArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_RESUME_CLOCK
                case (byte)LisaMsg.LSM_PLIST_RESUME_CLOCK:
                    {
                        // Five fields: Ipdp_TimelineExtendArg followed by an Ipdp_Int32. This is
                        // the only list with a field after a composite type, so its extra value
                        // sits last in the decoded array.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineExtendArg, Ipdp_Int32 };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_MOVE_ERASE
                case (byte)LisaMsg.LSM_PLIST_MOVE_ERASE:
                    {
                        // The only command here that decodes an Ipdp_TimelineMoveArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineMoveArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SLIP_ERASE
                case (byte)LisaMsg.LSM_PLIST_SLIP_ERASE:
                    {
                        // The only user of Ipdp_TimelineSlipArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineSlipArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SLIDE_ERASE
                case (byte)LisaMsg.LSM_PLIST_SLIDE_ERASE:
                    {
                        // The only user of Ipdp_TimelineSlideArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineSlideArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_REPLACE_ERASE
                case (byte)LisaMsg.LSM_PLIST_REPLACE_ERASE:
                    {
                        // The only user of Ipdp_TimelineReplaceArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineReplaceArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_EFFECT_ERASE
                case (byte)LisaMsg.LSM_PLIST_EFFECT_ERASE:
                    {
                        // Ipdp_TimelineEffectArg, the same list as LSM_PLIST_EFFECT_EX.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineEffectArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_DELETE_FRAMES
                case (byte)LisaMsg.LSM_PLIST_DELETE_FRAMES:
                    {
                        // Five primitive fields: the prefix, an Ipdp_Int16 and a final byte. This
                        // is the only list here that contains an Ipdp_Int16.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_Int16, Ipdp_byte };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_BLACKEN_VIDEO
                case (byte)LisaMsg.LSM_PLIST_BLACKEN_VIDEO:
                    {
                        // Prefix plus two more bytes, five single-value fields in all.
                        // LSM_PLIST_CLR_VTR_COMMAND_TAG decodes the identical list.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_byte };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SPEED_EX
                case (byte)LisaMsg.LSM_PLIST_SPEED_EX:
                    {
                        // The only user of Ipdp_TimelineSpeedArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineSpeedArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SET_VTR_COMMAND_TAG
                case (byte)LisaMsg.LSM_PLIST_SET_VTR_COMMAND_TAG:
                    {
                        // Ipdp_TimelineTagArg payload, shared by all eight SET_VTR_* codes:
                        // COMMAND, ERASE, INSERT, INSERT_EX, CUE, CUE_EX, PLAY and PLAY_EX.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SET_VTR_ERASE_TAG
                case (byte)LisaMsg.LSM_PLIST_SET_VTR_ERASE_TAG:
                    {
                        // Same Ipdp_TimelineTagArg list as LSM_PLIST_SET_VTR_COMMAND_TAG.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SET_VTR_INSERT_TAG
                case (byte)LisaMsg.LSM_PLIST_SET_VTR_INSERT_TAG:
                    {
                        // Ipdp_TimelineTagArg again, with the same four fields.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SET_VTR_INSERT_TAG_EX
                case (byte)LisaMsg.LSM_PLIST_SET_VTR_INSERT_TAG_EX:
                    {
                        // The EX code keeps the non-EX Ipdp_TimelineTagArg list unchanged.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SET_VTR_CUE_TAG
                case (byte)LisaMsg.LSM_PLIST_SET_VTR_CUE_TAG:
                    {
                        // Ipdp_TimelineTagArg, the same as the other SET_VTR tags.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SET_VTR_CUE_TAG_EX
                case (byte)LisaMsg.LSM_PLIST_SET_VTR_CUE_TAG_EX:
                    {
                        // Same list as LSM_PLIST_SET_VTR_CUE_TAG.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SET_VTR_PLAY_TAG
                case (byte)LisaMsg.LSM_PLIST_SET_VTR_PLAY_TAG:
                    {
                        // Ipdp_TimelineTagArg, the same as the other SET_VTR tags.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SET_VTR_PLAY_TAG_EX
                case (byte)LisaMsg.LSM_PLIST_SET_VTR_PLAY_TAG_EX:
                    {
                        // Same list as LSM_PLIST_SET_VTR_PLAY_TAG, the last of the eight
                        // tag-setting codes.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CLR_VTR_COMMAND_TAG
                case (byte)LisaMsg.LSM_PLIST_CLR_VTR_COMMAND_TAG:
                    {
                        // Unlike the SET_VTR codes, the clearing code reads no
                        // Ipdp_TimelineTagArg, only two extra bytes, the same as
                        // LSM_PLIST_BLACKEN_VIDEO.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_byte };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CLR_VTR_INSERT_TAG
                case (byte)LisaMsg.LSM_PLIST_CLR_VTR_INSERT_TAG:
                    {
                        // A byte and then an Ipdp_UInt32 after the prefix;
                        // LSM_PLIST_CLR_VTR_INSERT_TAG_EX uses the same list.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_UInt32 };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CLR_VTR_INSERT_TAG_EX
                case (byte)LisaMsg.LSM_PLIST_CLR_VTR_INSERT_TAG_EX:
                    {
                        // Identical to LSM_PLIST_CLR_VTR_INSERT_TAG.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_UInt32 };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CLEAR_TAGS
                case (byte)LisaMsg.LSM_PLIST_CLEAR_TAGS:
                    {
                        // A single extra byte after the prefix.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_CLEAR_TAGS_EX
                case (byte)LisaMsg.LSM_PLIST_CLEAR_TAGS_EX:
                    {
                        // Same list as LSM_PLIST_CLEAR_TAGS.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_MERGE_ERASE
                case (byte)LisaMsg.LSM_PLIST_MERGE_ERASE:
                    {
                        // The only user of Ipdp_TimelineMergeArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineMergeArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_COMMIT_ERASE
                case (byte)LisaMsg.LSM_PLIST_COMMIT_ERASE:
                    {
                        // The only user of Ipdp_TimelineCommitArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineCommitArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_GARBAGE_COLLECTION_ERASE
                case (byte)LisaMsg.LSM_PLIST_GARBAGE_COLLECTION_ERASE:
                    {
                        // The only user of Ipdp_TimelineGCArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineGCArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_PULL_CLIP
                case (byte)LisaMsg.LSM_PLIST_PULL_CLIP:
                    {
                        // The only user of Ipdp_TimelinePullArg.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelinePullArg };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                #region Case LSM_PLIST_SET_AUTO_TIMELINE_GENERATION
                case (byte)LisaMsg.LSM_PLIST_SET_AUTO_TIMELINE_GENERATION:
                    {
                        // A single extra byte after the prefix, the same shape as LSM_DIAGNOSE.
                        IpdpType[] ParamList = { Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte };
                        DecodeResult = Decode(0, InfraSocketStaticType.Unknown, 0, false, _CDataBufferIn, ParamList);
                        oParam = DecodeResult.ReturnValue;
                        break;
                    }
                #endregion
                default:
                    {
                        // Unknown command byte: Decode is not called and no parameters exist. The
                        // OK check below therefore fails, and any error listeners receive a result
                        // carrying IPDP_UNKNOWN_REPLY_TYPE.
                        DecodeResult.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                        break;
                    }
            }

            // --------------------------------------------- //
            // Process the message result (event ou log) //
            // --------------------------------------------- //
            if ((LogicStaticInternal.Instance.MulticamTimeLineCommandStatic.IsSomeoneListeningDataReceived()) && (ReturnCode)DecodeResult == ReturnCode.OK)
            {
                // Both conditions must hold: the DataReceived listener check is made again after
                // decoding, and the result must convert to ReturnCode.OK. The event carries the
                // raw command byte, a message-info object tagged "LogicIpdp" and built from the
                // buffer's machine id, its application id mapped through ConvertSocketStaticType
                // and its remaining header fields, and the decoded values.
                LogicStaticInternal.Instance.MulticamTimeLineCommandStatic.RaiseEventDataReceived

                    (this as ILogicMulticamTimeLineCommand, FactoryPrivate.Instance.CreateILogicEventData

                                                            (
                                                                _CDataBufferIn.Commande,
                                                                LogicFactoryInternal.Instance.CreateILogicMsgInfo
                                                                (
                                                                "LogicIpdp",
                                                                _CDataBufferIn.MachineID,
                                                                ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                _CDataBufferIn.HasTimeStamp,
                                                                FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                _CDataBufferIn.Ticket
                                                                ),
                                                                oParam
                                                            ));
                // True means the decoded values were handed to the DataReceived listeners.
                return true;
            }
            else
                if (LogicStaticInternal.Instance.MulticamTimeLineCommandStatic.IsSomeoneListeningDataReceivedError())
                {
                    // On failure the decoded values are dropped. Error listeners get one element
                    // holding the whole DecodeResult, which includes its return code.
                    oParam = new object[1];
                    oParam[0] = DecodeResult;

                    // Built with the same message-info fields as the success event, so only the
                    // payload differs. This branch is also reached with an OK result when the
                    // second DataReceived listener check fails.
                    LogicStaticInternal.Instance.MulticamTimeLineCommandStatic.RaiseEventDataReceivedError

                        (this as ILogicMulticamTimeLineCommand, FactoryPrivate.Instance.CreateILogicEventData

                                                                (
                                                                    _CDataBufferIn.Commande,
                                                                    LogicFactoryInternal.Instance.CreateILogicMsgInfo
                                                                    (
                                                                    "LogicIpdp",
                                                                    _CDataBufferIn.MachineID,
                                                                    ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                                                                    _CDataBufferIn.HasTimeStamp,
                                                                    FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                                                                    _CDataBufferIn.Ticket
                                                                    ),
                                                                    oParam
                                                                ));
                }
            // Reached on every path that did not raise DataReceived, whether or not the error
            // event fired, so callers see false for unknown commands and decode failures alike.
            return false;
        }
    }
}
