/*
 * Defines the common base of the timeline commands and the helpers that attach follow-up commands
 * to them. Each subclass sets Type from CommandType, fills the shared fields it needs and
 * implements XTCommand. XTCommand builds an argument object, sends it through the client and
 * writes back a ticket. The base class holds what sending needs: the timeline, element, track
 * masks, serial and instance numbers, player and the air edit switch, plus grouping, undo/redo and
 * user mark data. addEffectsCommands and addTagsCommands turn an element's transition and tag
 * lists into extra commands appended to another command's AdditionalCommands.
 */
using System;
using System.Collections.Generic;
using UndoManager;
using IpdDataObject;

using LorviDor;
using JalreDor;
using CAVSP;
using CLog = Log.CLog;

namespace TimeLineObjects.Commands
{
    /// <summary>
    /// The kind of object a timeline command is sent for, as its application byte (the roll
    /// command sends the same 4).
    /// </summary>
    public enum BaseObjectType : byte
    {
        TIMELINE = 4
    }

    /// <summary>
    /// Base class for all TimeLineCommand
    /// </summary>
    public abstract class TimeLineCommand : Command
    {
        /// <summary>
        /// Log category passed with each exception the commands catch. Because it is a public
        /// static field, changing it changes the category for all of them.
        /// </summary>
        public static int m_LogType = 89;
        #region Attribute
        /// <summary>
        /// Timeline the command applies to. CutElemCommand and InsertElemCommand read its
        /// LsmTimeLineNum when sending, so it must be set first.
        /// </summary>
        private Timeline m_CurrentTimeline;
        /// <summary>
        /// Element the command acts on. The ToString of the add locator, cut and insert commands
        /// reads it, so it must not be null there.
        /// </summary>
        private TimelineElem m_TimeLineElement;
        private TimeLineConstants.Modes m_Mode;
        /// <summary>
        /// Track masks. The tag commands send TimelineTracks but use a fixed player track value
        /// instead of PlayerTracks.
        /// </summary>
        private ushort m_TimelineTracks;
        private ushort m_PlayerTracks;
        private LsmSerialNum m_SerialNum;
        /// <summary>
        /// The cut and insert commands copy Player into CmdPlayer.
        /// </summary>
        private Int16 m_Player;
        private string m_GUID;
        private string m_GUIDMultipleCommand;
        private object m_UndoTimeline;
        private object m_RedoTimeline;
        private Boolean m_multipleCommand;
        /// <summary>
        /// The instance and serial numbers are passed with every send call as the identity of the
        /// target.
        /// </summary>
        private Byte m_InstanceNumber;
        private UInt32 m_MarkInInTimeline;
        private UInt32 m_MarkOutInTimeline;
        private Boolean m_ToSend;
        /// <summary>
        /// When true, CutElemCommand sends through the air edit variant of the cut call.
        /// </summary>
        private Boolean m_IsAirEdit;

        private List<AE_UserMarks> m_UserMarks;
        private List<AE_UserMarks> m_UserMarksForRedo;

        #endregion

        #region Accessor/Mutator

        public Timeline CurrentTimeline
        {
            get { return m_CurrentTimeline; }
            set { m_CurrentTimeline = value; }
        }

        public TimelineElem TimeLineElement
        {
            get { return m_TimeLineElement; }
            set { m_TimeLineElement = value; }
        }

        public TimeLineConstants.Modes Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; }
        }


        public ushort TimelineTracks
        {
            get { return m_TimelineTracks; }
            set { m_TimelineTracks = value; }
        }

        public ushort PlayerTracks
        {
            get { return m_PlayerTracks; }
            set { m_PlayerTracks = value; }
        }

        public LsmSerialNum SerialNum
        {
            get { return m_SerialNum; }
            set { m_SerialNum = value; }
        }

        public Int16 Player
        {
            get { return m_Player; }
            set { m_Player = value; }
        }

        public String GUID
        {
            get { return m_GUID; }
            set { m_GUID = value; }
        }

        public String GUIDMultipleCommand
        {
            get { return m_GUIDMultipleCommand; }
            set { m_GUIDMultipleCommand = value; }
        }

        public object UndoTimeline
        {
            get { return m_UndoTimeline; }
            set { m_UndoTimeline = value; }
        }

        public object RedoTimeline
        {
            get { return m_RedoTimeline; }
            set { m_RedoTimeline = value; }
        }

        public Boolean MultipleCommand
        {
            get { return m_multipleCommand; }
            set { m_multipleCommand = value; }
        }

        public Byte InstanceNumber
        {
            get { return m_InstanceNumber; }
            set { m_InstanceNumber = value; }
        }

        public UInt32 MarkInInTimeline
        {
            get { return m_MarkInInTimeline; }
            set { m_MarkInInTimeline = value; }
        }

        public UInt32 MarkOutInTimeline
        {
            get { return m_MarkOutInTimeline; }
            set { m_MarkOutInTimeline = value; }
        }

        public bool ToSend
        {
            get { return m_ToSend; }
            set { m_ToSend = value; }
        }

        public bool IsAirEdit
        {
            get { return m_IsAirEdit; }
            set { m_IsAirEdit = value; }
        }

        public List<AE_UserMarks> UserMarks
        {
            get { return m_UserMarks; }
            set { m_UserMarks = value; }
        }

        public List<AE_UserMarks> UserMarksForRedo
        {
            get { return m_UserMarksForRedo; }
            set { m_UserMarksForRedo = value; }
        }
        #endregion

        #region CommandType enum
        /// <summary>
        /// Each constructor casts its value to a byte and stores it in Type; for example,
        /// InsertElemCommand stores 1 and EndMultipleCommand stores 36.
        /// </summary>
        public enum CommandType
        {
            TLInsertClip = 1,
            TLResizeClip = 2,
            TLRoll = 3,
            TLRemoveClip = 4,
            TLMoveClip = 5,
            TLAddLocator = 6,
            TLUpdateLocator = 7,
            TLRemoveLocator = 8,
            TLCutElem = 9,
            TLSlip = 10,
            TLSlide = 11,
            TLInsertTag = 12,
            TLUpdateTag = 13,
            TLRemoveTag = 14,
            TLOffsetTag = 15,
            TLReplace = 16,
            TLUpdateTransition = 17,
            TLUpdateRangeTag = 18,
            TLAudioLevelRangeTag = 19,
            TLRemoveRangeTag = 20,
            TLAudioLevelResetTag = 21,
            TLUpdateSpeed = 22,
            AEAddUserMark = 23,
            AEUnmark = 24,
            AEReplaceVideo = 25,
            AEReplaceAudio = 26,
            AEReplace = 27,
            AEOverlap = 28,
            AESlowMo = 29,
            AEAddLocator = 30,
            AERemoveLocator = 31,
            AEMute = 32,
            AEFreeze = 33,
            AESplit = 34,
            TLAppend = 35,
            TLEndMultipleCommand = 36,
            // Sources of an edit that the engine passes on to the tag updates.
            GroupMakeSimilar = 37,
            GroupMakeSimilarAudioLevel = 38,
            SWAP_TAG = 39,
            TAGSHIFTREF = 40,
            TLFluidity = 41
        }
        #endregion

        #region MoveNowLindMode enum
        /// <summary>
        /// Where the now line moves after an insert. InsertElemCommand sends MoveToIRQ for a drag
        /// and drop and MoveToEnd otherwise.
        /// </summary>
        public enum MoveNowLindMode
        {
            NoMove = 0,
            MoveToEnd = 1,
            MoveToIRQ = 2
        }

        #endregion

        #region static effects functions
        /// <summary>
        /// Adds one UpdateTransitionCommand when the element's effect duration is above zero; a
        /// zero or negative duration adds nothing. The transition takes the element's duration,
        /// type and position, two fixed values of 600, and the element's track number converted by
        /// TimeLineUtil.ToTracks.
        /// </summary>
        public static void addEffectsCommands(TimelineElem _elem, TimeLineCommand _cmd)
        {
            try
            {
                if (_elem.EffectDuration.Value > 0)
                {
                    UpdateTransitionCommand cmd = new UpdateTransitionCommand(_elem,
                        _elem.EffectDuration.Value,
                        _elem.EffectType.Value,
                        _elem.EffectPos.Value,
                        600,
                        600,
                        TimeLineUtil.ToTracks((int)_elem.Track.TrackNumber.Value),
                        null
                        );

                    // AdditionalCommands is created on first use, so commands without extras can
                    // keep it null.
                    if (_cmd.AdditionalCommands == null)
                    {
                        _cmd.AdditionalCommands = new List<Command>();
                    }
                    _cmd.AdditionalCommands.Add(cmd);

                }
            }
            catch (Exception e)
            {
                // A failure, such as a null element or track, is logged and the target command is
                // left without the transition.
                CLog.Log.AddException(m_LogType, e);
            }

        }

        /// <summary>
        /// Walks five tag lists of the element in a fixed order: swap, GPI, level in, level out and
        /// effect GPI. It appends one InsertTagCommand per tag to _cmd.AdditionalCommands, skipping
        /// null or empty lists. For example, two swap tags and one level-out tag give three
        /// commands, with the swap ones first.
        /// </summary>
        public static void addTagsCommands(TimelineElem _elem, TimeLineCommand _cmd)
        {
            try
            {
                InsertTagCommand cmd = null;

                // The list is created lazily before each add, as in addEffectsCommands, so it
                // exists as soon as any tag is found.
                if ((_elem.TagsSwap != null)
                    && (_elem.TagsSwap.Count > 0))
                {
                    foreach (TimelineTag _tag in _elem.TagsSwap)
                    {
                        cmd = new InsertTagCommand(_elem, _tag);
                        if (_cmd.AdditionalCommands == null)
                        {
                            _cmd.AdditionalCommands = new List<Command>();
                        }
                        _cmd.AdditionalCommands.Add(cmd);
                    }
                }
                
                if ((_elem.TagsGPI != null)
                    && (_elem.TagsGPI.Count > 0))
                {
                    foreach (TimelineTag _tag in _elem.TagsGPI)
                    {
                        cmd = new InsertTagCommand(_elem, _tag);
                        if (_cmd.AdditionalCommands == null)
                        {
                            _cmd.AdditionalCommands = new List<Command>();
                        }
                        _cmd.AdditionalCommands.Add(cmd);
                    }
                }

                if ((_elem.TagsLevelIn != null)
                    && (_elem.TagsLevelIn.Count > 0))
                {
                    foreach (TimelineTag _tag in _elem.TagsLevelIn)
                    {
                        cmd = new InsertTagCommand(_elem, _tag);
                        if (_cmd.AdditionalCommands == null)
                        {
                            _cmd.AdditionalCommands = new List<Command>();
                        }
                        _cmd.AdditionalCommands.Add(cmd);
                    }
                }

                if ((_elem.TagsLevelOut != null)
                    && (_elem.TagsLevelOut.Count > 0))
                {
                    foreach (TimelineTag _tag in _elem.TagsLevelOut)
                    {
                        cmd = new InsertTagCommand(_elem, _tag);
                        if (_cmd.AdditionalCommands == null)
                        {
                            _cmd.AdditionalCommands = new List<Command>();
                        }
                        _cmd.AdditionalCommands.Add(cmd);
                    }
                }

                if ((_elem.TagsEffectGPI != null)
                    && (_elem.TagsEffectGPI.Count > 0))
                {
                    foreach (TimelineTag _tag in _elem.TagsEffectGPI)
                    {
                        cmd = new InsertTagCommand(_elem, _tag);
                        if (_cmd.AdditionalCommands == null)
                        {
                            _cmd.AdditionalCommands = new List<Command>();
                        }
                        _cmd.AdditionalCommands.Add(cmd);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the walk, and commands already appended stay in the list.
                CLog.Log.AddException(m_LogType, e);
            }

        }
        #endregion
    }
}
