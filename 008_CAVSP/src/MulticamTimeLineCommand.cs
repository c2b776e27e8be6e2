/*
 * Defines the command codes for the multicam timeline command family (0x2A) and the shared events
 * that report received data or receive errors. The byte constants are grouped by area: timeline
 * tasks, air edit, tags and range tags, element actions and OSD. The nested Protocol enums reuse
 * these constants under other names, so both spellings always encode to the same byte. Event
 * subscriptions are static and guarded by s_ObjectLock, so every instance shares one set of
 * handlers. Each instance keeps its CAVSP parent, which is also handed to the AVSPEncoder base.
 */
using System;

using Log;
using RenlaNix;

namespace CAVSP
{
[Serializable]
public partial class MulticamTimeLineCommand : AVSPEncoder
    {
        #region Constant

        /// <summary>
        /// Family byte for every command below; Protocol.CavspCommand.CMD_API takes this same
        /// value.
        /// </summary>
        public const byte FAMILLE_NUM = 0x2A;
        #region timeline task

        /// <summary>
        /// Codes are not declared in numeric order (CMD_CREATE_NEW_TIMELINE_V1 = 0x03 follows
        /// 0x0C), so check a new code against every constant in the class, not just its neighbours.
        /// </summary>
        public const byte CMD_GET_ALL_NUMTIMELINE_V1 = 0x01;
        public const byte CMD_GET_INFO_TIMELINE_V1 = 0x02;
        public const byte CMD_GET_ALL_TIMELINES_V1 = 0x09;
        public const byte CMD_ASK_NOTIFY_EVENT_TIMELINE_V1 = 0x0A;
        public const byte CMD_STOP_NOTIFY_EVENT_TIMELINE_V1 = 0x0B;
        public const byte CMD_GET_NB_ELEM_TIMELINES_V1 = 0x0C;
        public const byte CMD_CREATE_NEW_TIMELINE_V1 = 0x03;
        public const byte CMD_CLEAR_TIMELINE_V1 = 0x04;
        public const byte CMD_SET_TIMELINE_CONFIG_V1 = 0x05;
        public const byte CMD_DELETE_TIMELINE_V1 = 0x08;
        public const byte CMD_UPDATE_TIMELINE_V1 = 0x20;
        public const byte CMD_MERGE_BLACK_CLIPS_V1 = 0x23;
        public const byte CMD_COPY_TL_V1 = 0x35;
        public const byte CMD_COPY_TL_STOP_V1 = 0x36;
        public const byte CMD_UNDO_V1 = 0x3B;
        public const byte CMD_REDO_V1 = 0x3D;
        public const byte CMD_SAVEUNDO_V1 = 0x3C;
        public const byte CMD_CLEARUNDO_V1 = 0x3F;
        public const byte CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1 = 0x42;	// Timeline <-> Playlist conversion
        public const byte CMD_SET_OWNERSHIP_V1 = 0x41;

        public const byte CMD_END_MULTIPLE_COMMAND = 0x47;

        #region air edit

        /// <summary>
        /// Air edit codes occupy 0x60–0x6E; Protocol pairs the cut, extend and effect ones with
        /// their V1 counterparts as the PER_SWITCHER variants.
        /// </summary>
        public const byte CMD_CREATE_TIMELINE_AIREDIT = 0x60;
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

        #endregion

        #region tag & range tag

        public const byte CMD_ADD_TAG_V1 = 0x10;
        public const byte CMD_REMOVE_TAG_V1 = 0x11;
        public const byte CMD_UPDATE_TAG_V1 = 0x12;
        public const byte CMD_OFFSET_TAG_V1 = 0x13;

        public const byte CMD_UPDATE_RANGE_TAG_V1 = 0x14;
        public const byte CMD_AUDIO_LEVEL_RANGE_TAG_V1 = 0x15;
        public const byte CMD_REMOVE_RANGE_TAG_V1 = 0x16;
        public const byte CMD_RESET_RANGE_TAG_V1 = 0x17;

        #endregion

        #region action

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

        #endregion

        // OSD Command
        public const byte CMD_OSD_DISPLAY_MODE_V1 = 0x26;
        public const byte CMD_OSD_SET_IN_V1 = 0x31;
        public const byte CMD_OSD_SET_OUT_V1 = 0x32;
        public const byte CMD_OSD_CLEAR_INOUT_V1 = 0x33;				// Clear IN/OUT values
        public const byte CMD_OSD_ONAIR_V1 = 0x34;

        public const byte CMD_TIMELINE_MERGE = 0x43;

        // The names MulticamTimeLineCommand.ElemEdits.cs gives the family, the commands (air edit: per switcher),
        // the timestamp flag of the command byte and the FIFO flag byte.
        private static class Protocol
        {
            public enum CavspCommand : byte { CMD_API = FAMILLE_NUM }
            /// <summary>
            /// C# allows duplicate enum values, so these members are plain aliases of the constants
            /// and changing a constant changes the enum too.
            /// </summary>
            public enum CmdApiCommand : byte
            {
                CMD_CUT_ELEM = CMD_CUT_ELEM_V1, CMD_CUT_ELEM_PER_SWITCHER = CMD_CUT_AIREDIT,
                CMD_EXTEND_ELEM_IN = CMD_EXTEND_ELEM_IN_V1, CMD_EXTEND_ELEM_IN_PER_SWITCHER = CMD_EXTEND_IN_AIREDIT,
                CMD_EXTEND_ELEM_OUT = CMD_EXTEND_ELEM_OUT_V1, CMD_EXTEND_ELEM_OUT_PER_SWITCHER = CMD_EXTEND_OUT_AIREDIT,
                CMD_UPDATE_EFFECT = CMD_UPDATE_EFFECT_V1, CMD_UPDATE_EFFECT_PER_SWITCHER = CMD_UPDATE_EFFECT_AIREDIT,
                CMD_MOVE_ELEM = CMD_MOVE_ELEM_V1, CMD_ROLL = CMD_ROLL_V1, CMD_SLIP = CMD_SLIP_V1, CMD_SLIDE = CMD_SLIDE_V1, CMD_REPLACE = CMD_REPLACE_V1,
                /// <summary>
                /// Because the enum's underlying type is byte, ENCODE_MASK must be a compile-time
                /// constant that fits in a byte, or this line will not compile.
                /// </summary>
                TRC_TIME = IpdDataObject.TimeStamp.ENCODE_MASK,
            }
        }
        /// <summary>
        /// Byte-valued take mode: 0 is the default take and 1 adds the take to the FIFO.
        /// </summary>
        private enum TakeType : byte { TakeDefault = 0, TakeAddInFifo = 1 }
        public const byte CMD_TIMELINE_COMMIT = 0x44;
        public const byte CMD_TIMELINE_REQUEST_GC_PROGRESS = 0x45;
        public const byte CMD_TIMELINE_PULL = 0x46;
        public const byte CMD_TIMELINE_SET_E2A = 0x48;

        #endregion

        #endregion

        #region subscribers from AVSP

        /// <summary>
        /// Delegate += and -= are read-modify-write operations, so the lock keeps two threads
        /// subscribing at once from dropping one handler.
        /// </summary>
        public static event System.EventHandler Event_DataReceived
        {
            add { lock (s_ObjectLock) { eEvent_DataReceived += value; } }
            remove { lock (s_ObjectLock) { eEvent_DataReceived -= value; } }
        }

        /// <summary>
        /// Backing delegate for Event_DataReceived; it stays null until the first handler is added
        /// and returns to null once all are removed.
        /// </summary>
        static event System.EventHandler eEvent_DataReceived;
        /// <summary>
        /// Same locked add/remove pattern as Event_DataReceived, on its own backing delegate.
        /// </summary>
        public static event System.EventHandler Event_DataReceivedError
        {
            add { lock (s_ObjectLock) { eEvent_DataReceivedError += value; } }
            remove { lock (s_ObjectLock) { eEvent_DataReceivedError -= value; } }
        }

        static event System.EventHandler eEvent_DataReceivedError;
        #endregion

        #region variables

        private CAVSP m_CAVSP_Parent = null;


        #endregion
        /// <summary>
        /// The parent goes to the AVSPEncoder base and is also kept in m_CAVSP_Parent for this
        /// class's own use.
        /// </summary>
        public MulticamTimeLineCommand(CAVSP CAVSP_Parent)
            : base(CAVSP_Parent)
        {
            m_CAVSP_Parent = CAVSP_Parent;
        }
    }
}
