/*
 * Extends Command with the timeline state that timeline edits share: the target timeline and
 * element, track masks, player and serial number, GUIDs, undo and redo snapshots, mark points and
 * send flags. Its two static helpers take an element's effect and tag data and turn them into
 * follow-up commands, which they append to a command's AdditionalCommands. That list is created on
 * first use. Both helpers log exceptions under the shared log type and return normally, so a
 * failure part-way keeps whatever was already appended.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal abstract class TimelineCommand : Command, ILogicTimelineCommand
    {
        /// <summary>
        /// Public and static, so every subclass shares the same log category, as
        /// AudioLevelRangeCommand does.
        /// </summary>
        public static string m_LogType = "TimeLineCommand";

        #region ILogicTimelineCommand Members

        private ILogicDataTimeline m_CurrentTimeline;
        public ILogicDataTimeline CurrentTimeline
        {
            get { return m_CurrentTimeline; }
            set { m_CurrentTimeline = value; }
        }

        private ILogicDataTimelineElem m_TimeLineElement;
        public ILogicDataTimelineElem TimeLineElement
        {
            get { return m_TimeLineElement; }
            set { m_TimeLineElement = value; }
        }

        private LogicModes m_Mode;
        public LogicModes Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; }
        }

        private ushort m_TimelineTracks;
        public ushort TimelineTracks
        {
            get { return m_TimelineTracks; }
            set { m_TimelineTracks = value; }
        }

        private ushort m_PlayerTracks;
        public ushort PlayerTracks
        {
            get { return m_PlayerTracks; }
            set { m_PlayerTracks = value; }
        }

        private ILogicLsmSerialNum m_SerialNum;
        public ILogicLsmSerialNum SerialNum
        {
            get { return m_SerialNum; }
            set { m_SerialNum = value; }
        }

        private short m_Player;
        public short Player
        {
            get { return m_Player; }
            set { m_Player = value; }
        }

        private string m_GUID;
        public string GUID
        {
            get { return m_GUID; }
            set { m_GUID = value; }
        }

        private string m_GUIDMultipleCommand;
        public string GUIDMultipleCommand
        {
            get { return m_GUIDMultipleCommand; }
            set { m_GUIDMultipleCommand = value; }
        }

        /// <summary>
        /// Typed as object, so whatever snapshot is stored here must be cast back by the code that
        /// reads it.
        /// </summary>
        private object m_UndoTimeline;
        public object UndoTimeline
        {
            get { return m_UndoTimeline; }
            set { m_UndoTimeline = value; }
        }

        private object m_RedoTimeline;
        public object RedoTimeline
        {
            get { return m_RedoTimeline; }
            set { m_RedoTimeline = value; }
        }

        private bool m_multipleCommand;
        public bool MultipleCommand
        {
            get { return m_multipleCommand; }
            set { m_multipleCommand = value; }
        }

        private byte m_InstanceNumber;
        public byte InstanceNumber
        {
            get { return m_InstanceNumber; }
            set { m_InstanceNumber = value; }
        }

        private uint m_MarkInInTimeline;
        public uint MarkInInTimeline
        {
            get { return m_MarkInInTimeline; }
            set { m_MarkInInTimeline = value; }
        }

        private uint m_MarkInAudioInTimeline;
        public uint MarkInAudioInTimeline
        {
            get { return m_MarkInAudioInTimeline; }
            set { m_MarkInAudioInTimeline = value; }
        }

        private uint m_MarkOutInTimeline;
        public uint MarkOutInTimeline
        {
            get { return m_MarkOutInTimeline; }
            set { m_MarkOutInTimeline = value; }
        }

        private bool m_ToSend;
        public bool ToSend
        {
            get { return m_ToSend; }
            set { m_ToSend = value; }
        }

        private bool m_IsAirEdit;
        public bool IsAirEdit
        {
            get { return m_IsAirEdit; }
            set { m_IsAirEdit = value; }
        }

        private bool m_ErrorDisplayed;
        public bool ErrorDisplayed
        {
            get { return m_ErrorDisplayed; }
            set { m_ErrorDisplayed = value; }
        }

        #endregion

        #region Static helpers

        /// <summary>
        /// Adds at most one transition command, and only when the element's effect duration is
        /// above zero. A zero or negative duration adds nothing and leaves AdditionalCommands
        /// untouched, even if it is null.
        /// </summary>
        public static void addEffectsCommands(ILogicDataTimelineElem _elem, ILogicTimelineCommand _cmd)
        {
            try
            {
                if (_elem.EffectDuration.Value > 0)
                {
                    // The element's track number is turned into a track value by the timeline's
                    // ToTracks before it is passed. The two 600 arguments are fixed in this call.
                    ILogicUpdateTransitionCommand transitionCommand = LogicFactory.Instance.CreateIUpdateTransitionCommand("addEffectsCommands", _elem, _elem.EffectDuration.Value, _elem.EffectType.Value, _elem.EffectPos.Value, 600, 600, LogicStatic.Instance.Timeline.ToTracks((int)_elem.Track.TrackNumber.Value).ReturnValue, null);
                    if (_cmd.AdditionalCommands == null)
                        _cmd.AdditionalCommands = new List<ILogicCommand>();
                    _cmd.AdditionalCommands.Add(transitionCommand);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Appends one InsertTagCommand per tag, in this order: swap, GPI, level-in, level-out,
        /// effect GPI. For example, two swap tags and one level-out tag give three commands in that
        /// order. Null or empty collections are skipped, and if every collection is empty the list
        /// stays null.
        /// </summary>
        public static void addTagsCommands(ILogicDataTimelineElem _elem, TimelineCommand _cmd)
        {
            try
            {
                InsertTagCommand tagCommand = null;

                if (_elem.TagsSwap != null && _elem.TagsSwap.Count > 0)
                {
                    foreach (ILogicDataTimelineTag tag in _elem.TagsSwap)
                    {
                        tagCommand = new InsertTagCommand(_elem, tag);
                        if (_cmd.AdditionalCommands == null)
                            _cmd.AdditionalCommands = new List<ILogicCommand>();
                        _cmd.AdditionalCommands.Add(tagCommand);
                    }
                }

                if (_elem.TagsGPI != null && _elem.TagsGPI.Count > 0)
                {
                    foreach (ILogicDataTimelineTag tag in _elem.TagsGPI)
                    {
                        tagCommand = new InsertTagCommand(_elem, tag);
                        if (_cmd.AdditionalCommands == null)
                            _cmd.AdditionalCommands = new List<ILogicCommand>();
                        _cmd.AdditionalCommands.Add(tagCommand);
                    }
                }

                if (_elem.TagsLevelIn != null && _elem.TagsLevelIn.Count > 0)
                {
                    foreach (ILogicDataTimelineTag tag in _elem.TagsLevelIn)
                    {
                        tagCommand = new InsertTagCommand(_elem, tag);
                        if (_cmd.AdditionalCommands == null)
                            _cmd.AdditionalCommands = new List<ILogicCommand>();
                        _cmd.AdditionalCommands.Add(tagCommand);
                    }
                }

                if (_elem.TagsLevelOut != null && _elem.TagsLevelOut.Count > 0)
                {
                    foreach (ILogicDataTimelineTag tag in _elem.TagsLevelOut)
                    {
                        tagCommand = new InsertTagCommand(_elem, tag);
                        if (_cmd.AdditionalCommands == null)
                            _cmd.AdditionalCommands = new List<ILogicCommand>();
                        _cmd.AdditionalCommands.Add(tagCommand);
                    }
                }

                if (_elem.TagsEffectGPI != null && _elem.TagsEffectGPI.Count > 0)
                {
                    foreach (ILogicDataTimelineTag tag in _elem.TagsEffectGPI)
                    {
                        tagCommand = new InsertTagCommand(_elem, tag);
                        if (_cmd.AdditionalCommands == null)
                            _cmd.AdditionalCommands = new List<ILogicCommand>();
                        _cmd.AdditionalCommands.Add(tagCommand);
                    }
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
        }

        #endregion
    }
}
