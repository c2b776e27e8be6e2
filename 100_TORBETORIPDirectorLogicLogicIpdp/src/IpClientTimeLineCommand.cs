/*
 * Decodes replies of the timeline command family from an incoming data buffer and passes the
 * result to listeners registered on the shared hub at
 * LogicStaticInternal.Instance.IpClientTimeLineCommandStatic. DataReceived reads the buffer's
 * command byte and picks the matching field layout from CmdType. It passes that ordered list of
 * field decoders to Decode. It then raises either a data event carrying the decoded values or an
 * error event carrying the return code. The hub's listener state is read before decoding and read
 * again afterwards, so the two checks can see different subscriptions.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Class used to decode timeline command replies.
    /// </summary>
    internal partial class IpClientTimeLineCommand : IpdpEncoder, ILogicIpClientTimeLineCommand
    {
        // Command codes of this family (values as in the older CAVSP part 008).
        internal static class CmdType
        {
            /// <summary>
            /// Each constant is the command byte of one reply and is matched against
            /// IInfraDataBufferIn.Commande in DataReceived, where each one has its own case. The
            /// values are not listed in numeric order, and none repeats. C# requires distinct case
            /// labels, so a new constant that reuses an existing value fails to compile once it
            /// gets a case. A byte that matches no constant, for example 11, falls through to the
            /// default branch and is reported as an unknown reply type.
            /// </summary>
            internal const byte V2_LIST_REQUEST_REPLY = 3, V2_NAME_REQUEST_REPLY = 4, V2_INFO_REQUEST_REPLY = 8,
                V2_LIST_DELETED_REPLY = 32, V2_GET_TIMELINE_INFO_REPLY = 35, V2_PULL_LIST_REQUEST_REPLY = 96,
                V2_PULL_NAME_REQUEST_REPLY = 107, V2_PULL_INFO_REQUEST_REPLY = 108, TIMELINE_CONFIG_REQUEST_REPLY = 5,
                TIMELINE_RESET_REPLY = 9, V2_GET_TIMELINE_INFO_COPY_REPLY = 53,
                V2_GET_TIMELINE_INFO_COPY_NOT_MODIFIED_REPLY = 54, V2_TRANSITION_DESTROY_CLIENT_REPLY = 59,
                V2_TRANSITION_CHECK_CLIENT_REPLY = 61, V2_TRANSITION_DESTROY_SERVER_REPLY = 60,
                V2_TRANSITION_CHECK_SERVER_REPLY = 63, V2_CONVERT_CLIP_REPLY = 66, V2_PURGE_LIST_NOW_REPLY = 65,
                V2_DOWNLOAD_TIMELINE_REPLY = 83, V2_LIST_RELEASE_REPLY = 71, TIMELINE_MOVE_REPLY = 28,
                TIMELINE_SLIP_REPLY = 29, TIMELINE_SLIDE_REPLY = 30, TIMELINE_REPLACE_REPLY = 37,
                TIMELINE_SUPER_IMPOSE_REPLY = 57, V2_GPI_TRIGGER_REPLY = 58, TIMELINE_SPEED_REPLY = 64,
                TIMELINE_IN_FROM_TAG_REPLY = 16, TIMELINE_IN_FROM_CALLER_TAG_REPLY = 17,
                TIMELINE_OUT_FROM_TAG_REPLY = 18, TIMELINE_OUT_FROM_CALLER_TAG_REPLY = 19,
                TIMELINE_BOTH_FROM_TAG_REPLY = 20, TIMELINE_BOTH_FROM_CALLER_TAG_REPLY = 21,
                TIMELINE_END_FROM_TAG_REPLY = 22, TIMELINE_END_FROM_CALLER_TAG_REPLY = 23,
                V2_LIST_INSERT_REQUEST_REPLY = 98, V2_LIST_INSERT_MODIFIED_REQUEST_REPLY = 99,
                V2_LIST_DEL_REQUEST_REPLY = 100, V2_LIST_DEL_MODIFIED_REQUEST_REPLY = 101,
                V2_CREATE_LIST_EXTEND_REQUEST_REPLY = 102, V2_CREATE_LIST_EXTEND_MODIFIED_REQUEST_REPLY = 103,
                V2_CREATE_LIST_EFFECT_REQUEST_REPLY = 105, TIMELINE_PASTE_REPLY = 6, TIMELINE_INSERT_REPLY = 13,
                TIMELINE_INSERT_CENTER_MARK_REPLY = 14, TIMELINE_CUT_MARK_REPLY = 15, TIMELINE_EXTEND_TO_IN_REPLY = 26,
                TIMELINE_EXTEND_TO_OUT_REPLY = 27, TIMELINE_EXTEND_TO_BOTH_REPLY = 31, TIMELINE_EXTEND_TO_END_REPLY = 36,
                TIMELINE_REPLACE_WITH_LAST_CUT_REPLY = 110, V2_LIST_DEL_RANGE_REQUEST_REPLY = 38,
                TIMELINE_CONSOLIDATE_EXTEND_CONTINUE_REPLY = 51, TIMELINE_CONSOLIDATE_SUPERIMPOSE_REPLY = 49,
                TIMELINE_CONSOLIDATE_SUPERIMPOSE_END_REPLY = 50, TIMELINE_CONSOLIDATE_END_CONTINUE_REPLY = 52,
                TIMELINE_MERGE_REPLY = 67, TIMELINE_COMMIT_REPLY = 68, TIMELINE_GC_REPLY = 69, TIMELINE_PULL_REPLY = 70,
                TIMELINE_CLEAN_REPLY = 72;
        }

        #region Receive data encode command

        /// <summary>
        /// Notify socket receive data
        /// </summary>
        /// <param name="_CDataBufferIn">data buffer</param>
        /// <returns>True if parsing successfull</returns>
        public bool DataReceived(IInfraDataBufferIn _CDataBufferIn)
        {
            // Starts as OK with no value, so a code is always defined even though only the default
            // branch and Decode change it. The final check compares this code with ReturnCode.OK
            // after it is converted by the cast.
            ReturnCodeGeneric<object[]> returnCode = new ReturnCodeGeneric<object[]>(ReturnCode.OK, null);
            // Stays null unless a case copies the decoded values out of returnCode. In the default
            // branch it is still null when the error path replaces it.
            object[] returnValue = null;

            // Decoding is skipped entirely when no one listens for data events. In that case an
            // unknown command byte or a malformed buffer is never decoded or reported, even if
            // error listeners are registered.
            if (!LogicStaticInternal.Instance.IpClientTimeLineCommandStatic.IsSomeoneListeningDataReceived())
            {
                // Reports success to the caller although nothing was parsed. Callers therefore
                // cannot use true to mean that the buffer was valid.
                return true;
            }

            // Every case passes the same four leading arguments and then the field decoders in
            // wire order. Most layouts follow the pattern byte, LsmSerialNum, byte, a
            // reply-specific argument, then Int32. To add a reply, add a constant and a case that
            // lists its fields in the order they arrive.
            switch (_CDataBufferIn.Commande)
            {
                // Example: a buffer whose Commande is 3 matches here and is read as a byte, an
                // LsmSerialNum, a byte, a TimelineArg and an Int32.
                case (byte)CmdType.V2_LIST_REQUEST_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg, Ipdp_Int32);
                    // Copies the decoded values out of the generic result. The event raised later
                    // needs the array, while returnCode keeps the status that decides which event
                    // is raised.
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_NAME_REQUEST_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg,
                        Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_INFO_REQUEST_REPLY:
                    // Unlike the list and name replies, this layout ends with two Int32 fields
                    // instead of one.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg, Ipdp_Int32, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_LIST_DELETED_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_GET_TIMELINE_INFO_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_PULL_LIST_REQUEST_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_PULL_NAME_REQUEST_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_PULL_INFO_REQUEST_REPLY:
                    // Like the non-pull info reply, this layout reads two trailing Int32 fields.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineArg, Ipdp_Int32, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_CONFIG_REQUEST_REPLY:
                    // The reply-specific argument here is a TimelineConfigArg rather than a
                    // TimelineArg.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineConfigArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_RESET_REPLY:
                    // The argument slot holds a plain byte, with no structured argument.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_GET_TIMELINE_INFO_COPY_REPLY:
                    // This is the longest layout in the switch. After the usual header, the
                    // Ipdp_TimelineInfoCopyIpClient argument and the Int32, it reads three bytes,
                    // an aint, a UInt32, a byte and a UInt32.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInfoCopyIpClient, Ipdp_Int32,
                        Ipdp_byte, Ipdp_byte, Ipdp_byte, Ipdp_aint, Ipdp_UInt32, Ipdp_byte, Ipdp_UInt32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_GET_TIMELINE_INFO_COPY_NOT_MODIFIED_REPLY:
                    // This reply uses Ipdp_TimelineInfoCopy, not the IpClient variant of the reply
                    // above, and it ends after the single Int32.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInfoCopy, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_TRANSITION_DESTROY_CLIENT_REPLY:
                    // The client transition replies have no argument between the header and the
                    // Int32.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_TRANSITION_CHECK_CLIENT_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_TRANSITION_DESTROY_SERVER_REPLY:
                    // Unlike the other transition replies, the destroy-server reply carries a
                    // UInt16 before the Int32.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_UInt16, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_TRANSITION_CHECK_SERVER_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_CONVERT_CLIP_REPLY:
                    // After the TimelineConvertPlaylist argument and the Int32, the layout
                    // continues with an aint and two strings. Their lengths come from the buffer,
                    // as Decode reads them.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineConvertPlaylist, Ipdp_Int32,
                        Ipdp_aint, Ipdp_String, Ipdp_String);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_PURGE_LIST_NOW_REPLY:
                    // The argument slot is a single UInt32.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_UInt32, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_DOWNLOAD_TIMELINE_REPLY:
                    // This is the only layout that does not start with byte, LsmSerialNum, byte.
                    // It reads two Int32 fields first, then the LsmSerialNum, an Int32, and
                    // finally a byte.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_Int32, Ipdp_Int32, Ipdp_LsmSerialNum, Ipdp_Int32, Ipdp_byte);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_LIST_RELEASE_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_MOVE_REPLY:
                    // Move, slip, slide and replace each read their own argument type in the same
                    // slot, between the header and the trailing Int32.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineMoveArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_SLIP_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineSlipArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_SLIDE_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineSlideArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_REPLACE_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineReplaceArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_SUPER_IMPOSE_REPLY:
                    // The super-impose reply carries an Int16 followed by a byte in place of a
                    // structured argument.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_Int16, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_GPI_TRIGGER_REPLY:
                    // The GPI trigger reply reads two plain bytes before the Int32.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_SPEED_REPLY:
                    // Speed changes carry a TimelineSpeedArg.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineSpeedArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_IN_FROM_TAG_REPLY:
                    // All eight tag replies, the in, out, both and end variants with and without
                    // the caller form, share the same TimelineTagArg layout. They differ only by
                    // command byte.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_IN_FROM_CALLER_TAG_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_OUT_FROM_TAG_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_OUT_FROM_CALLER_TAG_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_BOTH_FROM_TAG_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_BOTH_FROM_CALLER_TAG_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_END_FROM_TAG_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_END_FROM_CALLER_TAG_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineTagArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_LIST_INSERT_REQUEST_REPLY:
                    // The insert and insert-modified replies both decode a
                    // TimelineInsertAirEditArg.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInsertAirEditArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_LIST_INSERT_MODIFIED_REQUEST_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInsertAirEditArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_LIST_DEL_REQUEST_REPLY:
                    // The plain delete reply reads a TimelineDeleteArg.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineDeleteArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_LIST_DEL_MODIFIED_REQUEST_REPLY:
                    // The delete-modified reply reads a TimelineCutArg here, not the
                    // TimelineDeleteArg of the plain delete reply.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineCutArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_CREATE_LIST_EXTEND_REQUEST_REPLY:
                    // Both create-list-extend replies read a TimelineExtendArg.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineExtendArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_CREATE_LIST_EXTEND_MODIFIED_REQUEST_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineExtendArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_CREATE_LIST_EFFECT_REQUEST_REPLY:
                    // The effect reply reads a TimelineEffectArg.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineEffectArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_PASTE_REPLY:
                    // Paste and insert share the TimelineInsertArg layout.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInsertArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_INSERT_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInsertArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_INSERT_CENTER_MARK_REPLY:
                    // The center-mark insert reads a TimelineDeleteArg rather than an insert
                    // argument.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineDeleteArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_CUT_MARK_REPLY:
                    // The cut-mark reply reads a TimelineCutArg.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineCutArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_EXTEND_TO_IN_REPLY:
                    // The extend-to-in, extend-to-out and extend-to-both replies read a
                    // TimelineExtendArg.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineExtendArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_EXTEND_TO_OUT_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineExtendArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_EXTEND_TO_BOTH_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineExtendArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_EXTEND_TO_END_REPLY:
                    // Extend-to-end differs from the other extend replies and reads a
                    // TimelineEffectArg.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineEffectArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_REPLACE_WITH_LAST_CUT_REPLY:
                    // Replace-with-last-cut reuses the TimelineInsertAirEditArg layout of the list
                    // insert replies.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineInsertAirEditArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.V2_LIST_DEL_RANGE_REQUEST_REPLY:
                    // The delete-range reply reads two plain bytes before the Int32.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_CONSOLIDATE_EXTEND_CONTINUE_REPLY:
                    // The extend-continue and end-continue consolidate replies carry one byte in
                    // the argument slot.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_CONSOLIDATE_SUPERIMPOSE_REPLY:
                    // The two superimpose consolidate replies carry a byte followed by a UInt32
                    // before the Int32.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_UInt32, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_CONSOLIDATE_SUPERIMPOSE_END_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_UInt32, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_CONSOLIDATE_END_CONTINUE_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_MERGE_REPLY:
                    // Merge, commit and GC each read their own argument type in the usual slot.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineMergeArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_COMMIT_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineCommitArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_GC_REPLY:
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelineGCArg, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_PULL_REPLY:
                    // The pull reply ends with two Int32 fields after the TimelinePullArg.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_TimelinePullArg, Ipdp_Int32, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                case (byte)CmdType.TIMELINE_CLEAN_REPLY:
                    // The clean reply carries a single byte in the argument slot.
                    returnCode = Decode(0, InfraSocketStaticType.Undefined, 0, false, _CDataBufferIn,
                        Ipdp_byte, Ipdp_LsmSerialNum, Ipdp_byte, Ipdp_byte, Ipdp_Int32);
                    returnValue = returnCode.ReturnValue;

                    break;
                default:
                    // Only the code changes here, and returnValue stays null. The success check
                    // below then fails, and the buffer is reported as an error when error
                    // listeners exist.
                    returnCode.ReturnCode = ReturnCode.IPDP_UNKNOWN_REPLY_TYPE;
                    break;
            }
            
            // The listener check is made again here instead of reusing the earlier result. If the
            // data listeners were removed during decoding, even an OK result skips this branch and
            // goes to the error branch below. Any code other than OK from Decode, or the
            // unknown-type code, also goes there.
            if (LogicStaticInternal.Instance.IpClientTimeLineCommandStatic.IsSomeoneListeningDataReceived() && (ReturnCode)returnCode == ReturnCode.OK)
            {
                // The event data carries the command byte, the decoded values, and message info
                // built from the fixed source name "LogicIpdp" and the buffer's machine id,
                // converted application id, timestamp flag and value, and ticket. The error branch
                // builds the same message info, so a change to one should be made to the other.
                LogicStaticInternal.Instance.IpClientTimeLineCommandStatic.RaiseEventDataReceived(this,
                    FactoryPrivate.Instance.CreateILogicEventData(
                    _CDataBufferIn.Commande,
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                    "LogicIpdp",
                    _CDataBufferIn.MachineID,
                    ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                    _CDataBufferIn.HasTimeStamp,
                    FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                    _CDataBufferIn.Ticket),returnValue));
                // True here means the reply was decoded with an OK code and delivered to data
                // listeners.
                return true;
            }
            else if (LogicStaticInternal.Instance.IpClientTimeLineCommandStatic.IsSomeoneListeningDataReceivedError())
            {
                // Replaces any decoded values with a one-element array holding the whole
                // ReturnCodeGeneric. Error listeners therefore see the status, and any fields
                // decoded before the failure are dropped.
                returnValue = new object[] { returnCode }; ;
                               // The error event is raised with the same command byte and message
                               // info as the success event, so listeners can match it to its
                               // request. Only the payload differs.
                               LogicStaticInternal.Instance.IpClientTimeLineCommandStatic.RaiseEventDataReceivedError(this,
                    FactoryPrivate.Instance.CreateILogicEventData(
                    _CDataBufferIn.Commande,
                    LogicFactoryInternal.Instance.CreateILogicMsgInfo(
                    "LogicIpdp",
                    _CDataBufferIn.MachineID,
                    ConvertSocketStaticType(_CDataBufferIn.ApplicationID),
                    _CDataBufferIn.HasTimeStamp,
                    FactoryPrivate.Instance.CreateILogicTimeStamp(_CDataBufferIn.TimeStampValue),
                    _CDataBufferIn.Ticket), returnValue));
            }

            // Reached after an error event is raised and also when no error listener exists, so
            // false alone does not say whether anyone was told. The early return above yields true
            // without any event, which means a false result always implies that decoding was
            // attempted.
            return false;
        }

        #endregion

    }
}
