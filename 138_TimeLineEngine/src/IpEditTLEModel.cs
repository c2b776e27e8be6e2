/*
 * Keeps a list of timeline blocks whose element DiffStatus is 0x10, and builds and queues replace
 * commands. The list is updated when a block is inserted or split, and rebuilt from scratch when a
 * whole timeline is set. eGCListChanged fires on every rebuild and on each add or remove that
 * actually changes the list. Replace turns the settings into per-track delays, GPI tags, audio
 * routing tags and a mute mask. It fills in a zero preroll or postroll from user settings and
 * checks the timeline before handing the command to the controller.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    using static RenlaNix.CConvert;
    using static RenlaNix.CUtilities.CUtil;
    using IpdDataObject;
    using CLog = Log.CLog;
    using Settings;
    using System;
    using System.Collections.Generic;
    using TimeLineObjects;
    using TimeLineObjects.Commands;
    using TleDataClasses;
    using static UserManager.CUserManager;

    /// <summary>
    /// Extends TleModel by tracking the 0x10 blocks and adding the replace command. Exceptions in
    /// every method are logged through CLog and not rethrown.
    /// </summary>
    public class IpEditTLEModel : TleModel
    {
        // Events
        public event EventHandler eGCListChanged;

        // Fields
        private List<TleBlock> m_GCList;
        /// <summary>
        /// Only stored and returned through CommitedTimeLine; nothing in this class reads it.
        /// </summary>
        private TleTimeLine m_CommitedTimeLine;

        // Methods
        public IpEditTLEModel(TleView _view)
            : base(_view)
        {
            // Created here so the list methods never meet a null list.
            this.m_GCList = new List<TleBlock>();
        }

        /// <summary>
        /// Only the new half of a split is checked; _curBlock keeps whatever list membership it
        /// already had.
        /// </summary>
        protected override void AfterSplit(TleBlock _curBlock, TleBlock _newBlock)
        {
            try
            {
                // A missing new block or element skips the check instead of throwing.
                if (((_newBlock != null) && (_newBlock.Elem != null)) && (_newBlock.Elem.DiffStatus.Value == 0x10))
                {
                    this.AddToGCList(_newBlock);
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Contains makes repeated adds of the same block a no-op, and then no event is raised.
        /// </summary>
        internal void AddToGCList(TleBlock _b)
        {
            try
            {
                if (!this.m_GCList.Contains(_b))
                {
                    this.m_GCList.Add(_b);
                    if (this.eGCListChanged != null)
                    {
                        this.eGCListChanged(this, new EventArgs());
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Delegates the insert to the base model and only afterwards updates the list. An
        /// exception is logged and returns INVALID_REQUEST, even if the base insert had already
        /// succeeded.
        /// </summary>
        public override TleReturnFlag InsertBlock(TleBlock _b, int _track, TimeCode _tc, TimeLineConstants.Modes _insertMode, TleTransitionEffectParam _param, int _trackOffset, TimeCode _fieldIn)
        {
            try
            {
                TleReturnFlag flag = base.InsertBlock(_b, _track, _tc, _insertMode, _param, _trackOffset, _fieldIn);
                // A failed base insert returns its own flag unchanged and leaves the list
                // untouched.
                if (TleReturnFlagHelper.IsFailed(flag))
                {
                    return flag;
                }
                // Unlike RebuildGCList, an inserted block must also carry the controller's serial
                // number to be listed.
                if ((_b.Elem.DiffStatus.Value == 0x10) && (_b.Elem.LsmSerialNum.Value == m_controller.ITimeLineController.getSerialNumber()))
                {
                    this.AddToGCList(_b);
                }
                return TleReturnFlag.SUCCESS;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return TleReturnFlag.INVALID_REQUEST;
        }

        /// <summary>
        /// Clears the list and rescans every block on every track, with no serial-number check. The
        /// event is raised even if the contents did not change.
        /// </summary>
        internal void RebuildGCList()
        {
            try
            {
                this.m_GCList.Clear();
                foreach (TleTrack track in base.TimeLine.TrackList)
                {
                    foreach (TleBlock block in track.BlockList)
                    {
                        // A block with a null Elem throws here: the list stays partly filled and
                        // no event is raised.
                        if (block.Elem.DiffStatus.Value == 0x10)
                        {
                            this.m_GCList.Add(block);
                        }
                    }
                }
                if ( this.eGCListChanged != null)
                {
                    this.eGCListChanged(this, new EventArgs());
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Removing a block that is not in the list does nothing and raises no event.
        /// </summary>
        internal void RemoveFromGCList(TleBlock _b)
        {
            try
            {
                if (this.m_GCList.Contains(_b))
                {
                    this.m_GCList.Remove(_b);
                    if (this.eGCListChanged != null)
                    {
                        this.eGCListChanged(this, new EventArgs());
                    }
                }
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Collects delays and tags from the settings, builds one ReplaceCommand, and queues it
        /// only if CheckTimeLineAndRollBack passes. Any exception returns INVALID_REQUEST and
        /// queues nothing.
        /// </summary>
        public TleReturnFlag Replace(TleReplaceSettings _ReplaceSettings, TleMakeClipInfo _TleMakeClipInfo, TimeCode _in, TimeCode _out)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "<REPLACE> model.Replace(TleReplaceSettings _ReplaceSettings)");
                List<ushort> trackDelays = new List<ushort>();
                // Each track gets the video or audio delay, doubled and cast to ushort. For
                // example, a VideoDelay of 3 gives 6.
                for (int i = 0; i < base.TimeLine.TrackList.Count; i++)
                {
                    if (base.TimeLine.TrackList[i].Type == TleTrackType.Video)
                    {
                        trackDelays.Add((ushort)(_ReplaceSettings.VideoDelay * 2));
                    }
                    else
                    {
                        trackDelays.Add((ushort)(_ReplaceSettings.AudioDelay * 2));
                    }
                }
                // Pads the list to at least five entries with zeros. A three-track timeline gets
                // two zeros; more than five tracks are not trimmed.
                while (trackDelays.Count < 5)
                {
                    trackDelays.Add(0);
                }
                List<TimelineReplaceTagArg> replaceTags = new List<TimelineReplaceTagArg>();
                // A GPI-in tag needs settings, a nonzero GPI number and a type other than
                // GPI_NONE.
                if (((_ReplaceSettings.GpiIn != null) && (_ReplaceSettings.GpiIn.GpiNum != 0)) && (_ReplaceSettings.GpiIn.GpiType != TimeLineConstants.GPIType.GPI_NONE))
                {
                    // For example, OffsetIn 5 places the tag at MarkIN plus 10. The block is
                    // looked up on track 0 only, and if none covers that point no GPI-in tag is
                    // added.
                    TimeCode tc = base.TimeLine.MarkINTC + ((long)(_ReplaceSettings.OffsetIn * 2));
                    TleBlock curb = base.TimeLine.TrackList[0].GetBlockAtTC(tc);
                    if (curb != null)
                    {
                        TimelineReplaceTagArg gpiInTag = new TimelineReplaceTagArg();
                        gpiInTag.IRQIn.Value = curb.IRQIn.ToIRQWithDate();
                        // The tag is anchored at the block's IRQIn, and Offset is the distance
                        // from that block start to the tag point.
                        gpiInTag.Offset.Value = TimeCode.SubTimeCode(tc, curb.IRQIn).ToIRQWithDate();
                        gpiInTag.Type.Value = 2;
                        // Param layout: GPI number, GPI type, then the two bytes of the pulse
                        // duration in converter order.
                        gpiInTag.Param[0] = (byte)_ReplaceSettings.GpiIn.GpiNum;
                        gpiInTag.Param[1] = (byte)_ReplaceSettings.GpiIn.GpiType;
                        byte[] gpiInPulse = RenlaNix.CConvert.Converter.UInt16ToByteArray((ushort)_ReplaceSettings.GpiIn.PulseDuration);
                        gpiInTag.Param[2] = gpiInPulse[0];
                        gpiInTag.Param[3] = gpiInPulse[1];
                        gpiInTag.TagTrack.Value = TimeLineUtil.ToTracks(curb.Track);
                        replaceTags.Add(gpiInTag);
                    }
                }
                if (((_ReplaceSettings.GpiOut != null) && (_ReplaceSettings.GpiOut.GpiNum != 0)) && (_ReplaceSettings.GpiOut.GpiType != TimeLineConstants.GPIType.GPI_NONE))
                {
                    // Subtracting the negated value adds OffsetOut doubled. For example, OffsetOut
                    // 4 gives MarkOUT plus 8.
                    TimeCode gpiOutTC = base.TimeLine.MarkOUTTC - ((long)(-(_ReplaceSettings.OffsetOut * 2)));
                    TleBlock gpiOutBlock = base.TimeLine.TrackList[0].GetBlockAtTC(gpiOutTC);
                    TimelineReplaceTagArg gpiOutTag = new TimelineReplaceTagArg();
                    if (gpiOutBlock != null)
                    {
                        gpiOutTag.IRQIn.Value = gpiOutBlock.IRQIn.ToIRQWithDate();
                        gpiOutTag.Offset.Value = TimeCode.SubTimeCode(gpiOutTC, gpiOutBlock.IRQIn).ToIRQWithDate();
                        gpiOutTag.TagTrack.Value = TimeLineUtil.ToTracks(gpiOutBlock.Track);
                    }
                    else
                    {
                        // With no block at the GPI-out point, the tag is still sent. It is
                        // anchored at MarkIN with Offset uint.MaxValue, and its track comes from
                        // the block at MarkIN, or 0 if there is none.
                        gpiOutTag.IRQIn.Value = base.TimeLine.MarkINTC.ToIRQWithDate();
                        gpiOutTag.Offset.Value = uint.MaxValue;
                        gpiOutBlock = base.TimeLine.TrackList[0].GetBlockAtTC(base.TimeLine.MarkINTC);
                        gpiOutTag.TagTrack.Value = TimeLineUtil.ToTracks((gpiOutBlock != null) ? gpiOutBlock.Track : 0);
                    }
                    gpiOutTag.Type.Value = 2;
                    gpiOutTag.Param[0] = (byte)_ReplaceSettings.GpiOut.GpiNum;
                    gpiOutTag.Param[1] = (byte)_ReplaceSettings.GpiOut.GpiType;
                    byte[] gpiOutPulse = RenlaNix.CConvert.Converter.UInt16ToByteArray((ushort)_ReplaceSettings.GpiOut.PulseDuration);
                    gpiOutTag.Param[2] = gpiOutPulse[0];
                    gpiOutTag.Param[3] = gpiOutPulse[1];
                    replaceTags.Add(gpiOutTag);
                }
                List<int> audioTracks = base.TimeLine.GetTracksByType(TleTrackType.Audio);
                this.m_controller.GetSelectedTracks();
                for (int j = 0; j < audioTracks.Count; j++)
                {
                    int audioTrack = audioTracks[j];
                    // Skips an audio track unless every bit of its mask is in the selected-track
                    // mask.
                    if (((TimeLineUtil.ToTracks(audioTrack) & this.m_controller.GetSelectedTracks()) != TimeLineUtil.ToTracks(audioTrack)) || (base.TimeLine.TrackList[audioTrack].Type != TleTrackType.Audio))
                    {
                        continue;
                    }
                    int y = -1;
                    int z = -1;
                    int x = -1;
                    byte[] currentSwap = null;
                    // Only y and z feed the current swap element and the result matrix; x is not
                    // used.
                    GetTrackMonos(audioTrack, out y, out z, out x);
                    currentSwap = GetSwapElement(y, z);
                    // Matrices is indexed by the position j among audio tracks, not by the track
                    // number. A routing tag is added only when the requested matrix differs from
                    // the current one.
                    if (!TleUtil.CompareArrays(_ReplaceSettings.Matrices[j], currentSwap))
                    {
                        TimelineReplaceTagArg routingTag = new TimelineReplaceTagArg();
                        routingTag.IRQIn.Value = base.TimeLine.MarkINTC.ToIRQWithDate();
                        routingTag.Offset.Value = 0;
                        routingTag.Param = _ReplaceSettings.BuildResultMatrix(y, z);
                        routingTag.TagTrack.Value = TimeLineUtil.ToTracks(audioTrack);
                        routingTag.Type.Value = 1;
                        replaceTags.Add(routingTag);
                    }
                }
                // Following the track selection takes precedence over MuteGroups, and the
                // selection mask is truncated to its low eight bits.
                byte muteMask = 0;
                if (_ReplaceSettings.IsMuteFollowTrackSelection)
                {
                    muteMask = (byte)this.m_controller.GetSelectedTracks();
                }
                else if (_ReplaceSettings.MuteGroups != null)
                {
                    // Entries 0 to 3 map to MASK_AUDIO_1 to 4. A shorter array throws, which ends
                    // in INVALID_REQUEST.
                    if (_ReplaceSettings.MuteGroups[0])
                    {
                        muteMask = (byte)(muteMask | TimeLineConstants.MASK_AUDIO_1);
                    }
                    if (_ReplaceSettings.MuteGroups[1])
                    {
                        muteMask = (byte)(muteMask | TimeLineConstants.MASK_AUDIO_2);
                    }
                    if (_ReplaceSettings.MuteGroups[2])
                    {
                        muteMask = (byte)(muteMask | TimeLineConstants.MASK_AUDIO_3);
                    }
                    if (_ReplaceSettings.MuteGroups[3])
                    {
                        muteMask = (byte)(muteMask | TimeLineConstants.MASK_AUDIO_4);
                    }
                }
                CLog.Log.AddLog(m_LogType, "<REPLACE> model.Replace() send command");
                // Preroll, postroll and guardband are converted with ToIRQWithDate and cast to
                // ushort.
                ReplaceCommand command = new ReplaceCommand(TimeLineConstants.ReplaceMode.MODE_1, _in.ToIRQWithDate(), _out.ToIRQWithDate(), (ushort)_ReplaceSettings.Preroll.ToIRQWithDate(), (ushort)_ReplaceSettings.PostRoll.ToIRQWithDate(), (ushort)_ReplaceSettings.Guardband.ToIRQWithDate(), trackDelays, replaceTags, this.m_controller.GetSelectedTracks(), muteMask);
                command.UseGrowingClip = true;
                command.UseOverwrite = _TleMakeClipInfo.ReplaceInTL;
                command.MakeClipInfo = _TleMakeClipInfo;
                // A zero preroll is replaced by the user setting. The setting reads into a
                // TimeCode created in the timeline's format.
                if (command.PreRoll == 0)
                {
                    TimeCode defaultPreroll = new TimeCode(TleModel.m_TimeLine.Format);
                    UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.TLE_REPLACE_PREROLL, ref defaultPreroll);
                    command.PreRoll = (ushort)defaultPreroll.ToIRQWithDate();
                }
                // A zero postroll is filled the same way from TLE_REPLACE_POSTROLL.
                if( command.PostRoll == 0)
                {
                    TimeCode defaultPostroll = new TimeCode(TleModel.m_TimeLine.Format);
                    UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.TLE_REPLACE_POSTROLL, ref defaultPostroll);
                    command.PostRoll = (ushort)defaultPostroll.ToIRQWithDate();
                }
                // This check runs before AddCommand, so a failed check leaves nothing queued.
                if (!this.CheckTimeLineAndRollBack())
                {
                    return TleReturnFlag.FAIL_REPLACE_CATCH_UP_ERROR;
                }
                this.m_controller.ITimeLineController.AddCommand(command);
                return TleReturnFlag.SUCCESS;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
            return TleReturnFlag.INVALID_REQUEST;
        }

        /// <summary>
        /// TleModel.m_TimeLine is accessed through the type, so this clone replaces the timeline
        /// for every TleModel instance.
        /// </summary>
        public override void SetTimeLine(TleTimeLine _tl)
        {
            try
            {
                TleModel.m_TimeLine = (TleTimeLine)_tl.Clone();
                m_view.SetDebugTracks(TleModel.m_TimeLine);
                // Rebuilt after the clone is stored, so the list is filled from the stored
                // timeline's blocks, not the argument's.
                this.RebuildGCList();
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        // Properties
        public List<TleBlock> GCList
        {
            // Returns the live list itself; a caller changing it directly raises no
            // eGCListChanged.
            get
            {
                return this.m_GCList;
            }
        }

        /// <summary>
        /// Plain get and set with no checks or events.
        /// </summary>
        public TleTimeLine CommitedTimeLine
        {
            get
            {
                return this.m_CommitedTimeLine;
            }
            set
            {
                this.m_CommitedTimeLine = value;
            }
        }
    }
}
