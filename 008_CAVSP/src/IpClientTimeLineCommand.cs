/*
 * Declares the one-byte codes of command family 0x47 for timeline work (timeline lifecycle,
 * element edits, AirEdit variants, tags, OSD display, commit and pull) and groups them into
 * private byte enums that reuse the same values. Each instance is an AVSPEncoder built on a parent
 * CAVSP, which the constructor also keeps. Two static events, shared by every instance, let
 * callers subscribe to received data and to receive errors, with subscription serialized through a
 * shared lock.
 */
using System;
using System.Net.Sockets;

using Log;
using IpdDataObject;

namespace CAVSP
{
    [Serializable]
    public partial class IpClientTimeLineCommand : AVSPEncoder
    {
        /// <summary>
        /// Family byte of these commands. ProtocolId.AVSP, TorvoLinCommandOut.CMD_AVSP_IN and
        /// AVSPD.TypeFunction.CMD all take this same value.
        /// </summary>
        public const byte FAMILLE_NUM = 0x47;// 71

        /// <summary>
        /// Each code is a single byte, and every code listed in this class, including 0x44 to 0x48
        /// further down, is distinct. The compiler does not check this, so a new code must be
        /// compared against the whole list.
        /// </summary>
        public const byte CMD_GET_ALL_TIMELINES_V1 = 0x09;
        public const byte CMD_CREATE_TIMELINE_V1 = 0x03;
        public const byte CMD_CLEAR_TIMELINE_V1 = 0x04;
        public const byte CMD_DELETE_TIMELINE_V1 = 0x08;
        public const byte CMD_UPDATE_TIMELINE_V1 = 0x20;
        public const byte CMD_SET_TIMELINE_CONFIG_V1 = 0x05;
        public const byte CMD_MERGE_BLACK_CLIPS_V1 = 0x23;
        public const byte CMD_COPY_TL_V1 = 0x35;
        public const byte CMD_COPY_TL_STOP_V1 = 0x36;
        public const byte CMD_UNDO_V1 = 0x3B;
        public const byte CMD_REDO_V1 = 0x3D;
        public const byte CMD_SAVEUNDO_V1 = 0x3C;
        public const byte CMD_CLEARUNDO_V1 = 0x3F;
        public const byte CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1 = 0x42;
        public const byte CMD_SET_OWNERSHIP_V1 = 0x41;
        public const byte CMD_MAKE_ONLINE_V1 = 0x53;
        public const byte CMD_PURGE = 0x54;
        /// <summary>
        /// Has the same value, 0x47, as FAMILLE_NUM, so the byte value alone does not tell the
        /// family byte from this command.
        /// </summary>
        public const byte CMD_END_MULTIPLE_COMMAND = 0x47;

        /* AirEdit features */
        public const byte CMD_CREATE_TIMELINE_AIREDIT = 0x60;
        /// <summary>
        /// AirEdit codes sit in 0x60 to 0x6E, clear of every V1 code. Several mirror a V1 operation
        /// (overwrite 0x62 against 0x06, insert 0x63 against 0x0D), and AVSPD.cmdByte pairs them
        /// side by side.
        /// </summary>
        public const byte CMD_DELETE_TIMELINE_AIREDIT = 0x6C;
        public const byte CMD_FLUSH_TIMELINE_AIREDIT = 0x6B;
        public const byte CMD_OVERWRITE_AIREDIT = 0x62;
        public const byte CMD_INSERT_AIREDIT = 0x63;
        public const byte CMD_DELETE_AIREDIT = 0x64;
        public const byte CMD_CUT_AIREDIT = 0x65;
        public const byte CMD_EXTEND_IN_AIREDIT = 0x66;
        public const byte CMD_EXTEND_OUT_AIREDIT = 0x67;
        public const byte CMD_UPDATE_EFFECT_AIREDIT = 0x69;
        public const byte CMD_MUTE_AIREDIT = 0x6E;
        /* AirEdit features (end) */

        public const byte CMD_INSERT_ELEM_OVERWRITE_V1 = 0x06;
        public const byte CMD_INSERT_ELEM_INSERT_V1 = 0x0D;
        public const byte CMD_DELETE_ELEM_V1 = 0x0E;
        public const byte CMD_CUT_ELEM_V1 = 0x0F;

        public const byte CMD_EXTEND_ELEM_IN_V1 = 0x1A;
        public const byte CMD_EXTEND_ELEM_OUT_V1 = 0x1B;
        public const byte CMD_MOVE_ELEM_V1 = 0x1C;
        public const byte CMD_ROLL_V1 = 0x1F;
        public const byte CMD_SLIP_V1 = 0x1D;
        public const byte CMD_SLIDE_V1 = 0x1E;

        public const byte CMD_REPLACE_V1 = 0x25;
        public const byte CMD_UPDATE_EFFECT_V1 = 0x24;

        public const byte CMD_MUTE_TRACK_V1 = 0x39;
        public const byte CMD_TRACK_SELECTED_V1 = 0x3A;

        public const byte CMD_UPDATE_SPEED_V1 = 0x40;

        /// <summary>
        /// Tag commands run without gaps from 0x10 to 0x17, and e_AVSP_OrderId names all eight of
        /// them.
        /// </summary>
        public const byte CMD_ADD_TAG_V1 = 0x10;
        public const byte CMD_REMOVE_TAG_V1 = 0x11;
        public const byte CMD_UPDATE_TAG_V1 = 0x12;
        public const byte CMD_OFFSET_TAG_V1 = 0x13;
        public const byte CMD_UPDATE_RANGE_TAG_V1 = 0x14;
        public const byte CMD_AUDIO_LEVEL_RANGE_TAG_V1 = 0x15;
        public const byte CMD_REMOVE_RANGE_TAG_V1 = 0x16;
        public const byte CMD_RESET_RANGE_TAG_V1 = 0x17;
        public const byte CMD_OSD_DISPLAY_MODE_V1 = 0x26;
        public const byte CMD_OSD_SET_IN_V1 = 0x31;
        public const byte CMD_OSD_SET_OUT_V1 = 0x32;
        public const byte CMD_OSD_CLEAR_INOUT_V1 = 0x33;
        public const byte CMD_OSD_ONAIR_V1 = 0x34;

        public const byte CMD_TIMELINE_MERGE = 0x43;

        // The names the IpClientTimeLineCommand pieces .3, .5 and .7 give the family, the commands
        // and the flags above: the timestamp flag of the command byte, and the FIFO flag byte.
        private const byte SET_TIMESTAMP_IN_LSM = IpdDataObject.TimeStamp.ENCODE_MASK;
        /// <summary>
        /// These enums take their members from the public constants instead of defining new
        /// numbers, so casting a member to byte gives its constant. Changing a constant above
        /// changes the enum member with it.
        /// </summary>
        private enum ProtocolId : byte { AVSP = FAMILLE_NUM }
        private enum TorvoLinCommandOut : byte { CMD_AVSP_IN = FAMILLE_NUM }
        /// <summary>
        /// Covers just nine of the timeline-level V1 commands. CMD_REDO_V1 (0x3D), for example, is
        /// not a member, so casting 0x3D to this enum gives a value with no name.
        /// </summary>
        private enum TorvoLinCommandIn : byte
        {
            CMD_CREATE_TIMELINE_V1 = IpClientTimeLineCommand.CMD_CREATE_TIMELINE_V1, CMD_CLEAR_TIMELINE_V1 = IpClientTimeLineCommand.CMD_CLEAR_TIMELINE_V1,
            CMD_DELETE_TIMELINE_V1 = IpClientTimeLineCommand.CMD_DELETE_TIMELINE_V1, CMD_UPDATE_TIMELINE_V1 = IpClientTimeLineCommand.CMD_UPDATE_TIMELINE_V1,
            CMD_SET_TIMELINE_CONFIG_V1 = IpClientTimeLineCommand.CMD_SET_TIMELINE_CONFIG_V1, CMD_MERGE_BLACK_CLIPS_V1 = IpClientTimeLineCommand.CMD_MERGE_BLACK_CLIPS_V1,
            CMD_COPY_TL_V1 = IpClientTimeLineCommand.CMD_COPY_TL_V1, CMD_COPY_TL_STOP_V1 = IpClientTimeLineCommand.CMD_COPY_TL_STOP_V1, CMD_UNDO_V1 = IpClientTimeLineCommand.CMD_UNDO_V1,
        }
        private enum e_AVSP_OrderId : byte
        {
            CMD_ADD_TAG_V1 = IpClientTimeLineCommand.CMD_ADD_TAG_V1, CMD_REMOVE_TAG_V1 = IpClientTimeLineCommand.CMD_REMOVE_TAG_V1, CMD_UPDATE_TAG_V1 = IpClientTimeLineCommand.CMD_UPDATE_TAG_V1,
            CMD_OFFSET_TAG_V1 = IpClientTimeLineCommand.CMD_OFFSET_TAG_V1, CMD_UPDATE_RANGE_TAG_V1 = IpClientTimeLineCommand.CMD_UPDATE_RANGE_TAG_V1,
            CMD_AUDIO_LEVEL_RANGE_TAG_V1 = IpClientTimeLineCommand.CMD_AUDIO_LEVEL_RANGE_TAG_V1, CMD_REMOVE_RANGE_TAG_V1 = IpClientTimeLineCommand.CMD_REMOVE_RANGE_TAG_V1,
            CMD_RESET_RANGE_TAG_V1 = IpClientTimeLineCommand.CMD_RESET_RANGE_TAG_V1, CMD_GET_ALL_TIMELINES_V1 = IpClientTimeLineCommand.CMD_GET_ALL_TIMELINES_V1,
            /// <summary>
            /// Renamed member: it carries 0x53 from CMD_MAKE_ONLINE_V1 under a longer name.
            /// </summary>
            CMD_MAKE_ONLINE_TIMELINE_V1 = CMD_MAKE_ONLINE_V1,
        }
        /// <summary>
        /// Holds only enums, nested here so cmdByte and TypeFunction stay scoped under AVSPD.
        /// </summary>
        private static class AVSPD
        {
            public enum TypeFunction : byte { CMD = FAMILLE_NUM }
            public enum cmdByte : byte
            {
                CMD_INSERT_ELEM_OVERWRITE_V1 = IpClientTimeLineCommand.CMD_INSERT_ELEM_OVERWRITE_V1, CMD_INSERT_ELEM_OVERWRITE_AIREDIT_V1 = CMD_OVERWRITE_AIREDIT,
                CMD_INSERT_ELEM_INSERT_V1 = IpClientTimeLineCommand.CMD_INSERT_ELEM_INSERT_V1, CMD_INSERT_ELEM_INSERT_AIREDIT_V1 = CMD_INSERT_AIREDIT,
                CMD_DELETE_ELEM_V1 = IpClientTimeLineCommand.CMD_DELETE_ELEM_V1, CMD_DELETE_ELEM_AIREDIT = CMD_DELETE_AIREDIT,
                CMD_CUT_ELEM_V1 = IpClientTimeLineCommand.CMD_CUT_ELEM_V1, CMD_CUT_ELEM_AIREDIT = CMD_CUT_AIREDIT,
                CMD_EXTEND_ELEM_IN_V1 = IpClientTimeLineCommand.CMD_EXTEND_ELEM_IN_V1, CMD_EXTEND_ELEM_IN_AIREDIT = CMD_EXTEND_IN_AIREDIT,
                CMD_EXTEND_ELEM_OUT_V1 = IpClientTimeLineCommand.CMD_EXTEND_ELEM_OUT_V1, CMD_EXTEND_ELEM_OUT_AIREDIT = CMD_EXTEND_OUT_AIREDIT,
                CMD_MUTE_AIREDIT = IpClientTimeLineCommand.CMD_MUTE_AIREDIT,
                /// <summary>
                /// Flag values share this enum with the opcodes. _f1CMD_PRESENT is the same mask as
                /// SET_TIMESTAMP_IN_LSM, while _f1CMD_FALSE and _f1CMD_TRUE make 0 and 1 named
                /// values of cmdByte alongside the command codes.
                /// </summary>
                _f1CMD_PRESENT = IpdDataObject.TimeStamp.ENCODE_MASK, _f1CMD_FALSE = 0, _f1CMD_TRUE = 1,
            }
        }
        public const byte CMD_TIMELINE_COMMIT = 0x44;
        public const byte CMD_TIMELINE_REQUEST_GC_PROGRESS = 0x45;
        public const byte CMD_TIMELINE_PULL = 0x46;
        public const byte CMD_TIMELINE_SET_E2A = 0x48;

        /// <summary>
        /// Same parent object that the constructor hands to the AVSPEncoder base; it stays null
        /// until the constructor runs.
        /// </summary>
        private CAVSP m_CAVSP_Parent = null;

        /// <summary>
        /// Static, so a handler added here is shared by all instances and stays attached until
        /// removed. Adding to a delegate reads, combines and writes back, so the lock on
        /// s_ObjectLock keeps two threads subscribing at once from losing a handler.
        /// </summary>
        static public event EventHandler Event_DataReceived
        {
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived += value;
                }
            }

            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceived -= value;
                }
            }
        }

        /// <summary>
        /// Follows the same locked add/remove pattern as Event_DataReceived, for the error
        /// notification. It uses the same s_ObjectLock, so the two events are never subscribed to
        /// concurrently.
        /// </summary>
        static public event EventHandler Event_DataReceivedError
        {
            add
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError += value;
                }
            }

            remove
            {
                lock (s_ObjectLock)
                {
                    eEvent_DataReceivedError -= value;
                }
            }
        }

        //associated event
        static private event EventHandler eEvent_DataReceived;
        /// <summary>
        /// Backing delegates of the two public events. The accessors above change them under
        /// s_ObjectLock.
        /// </summary>
        static private event EventHandler eEvent_DataReceivedError;

        /// <summary>
        /// Passes the parent to the base encoder and also stores it in m_CAVSP_Parent.
        /// </summary>
        public IpClientTimeLineCommand(CAVSP CAVSP_Parent)
            :base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }

    }
}
