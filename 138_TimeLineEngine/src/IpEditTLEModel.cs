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

    public class IpEditTLEModel : TleModel
    {
        // Events
        public event EventHandler eGCListChanged;

        // Fields
        private List<TleBlock> m_GCList;
        private TleTimeLine m_CommitedTimeLine;

        // Methods
        public IpEditTLEModel(TleView _view)
            : base(_view)
        {
            this.m_GCList = new List<TleBlock>();
        }

        /// <summary>
        /// A block made by a split joins the GC list only if its element has diff status 0x10; a
        /// missing block or element is ignored.
        /// </summary>
        protected override void AfterSplit(TleBlock _curBlock, TleBlock _newBlock)
        {
            try
            {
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
        /// Adding a block already in the list does nothing and raises no event, so the list holds
        /// no duplicates.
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

        public override TleReturnFlag InsertBlock(TleBlock _b, int _track, TimeCode _tc, TimeLineConstants.Modes _insertMode, TleTransitionEffectParam _param, int _trackOffset, TimeCode _fieldIn)
        {
            try
            {
                TleReturnFlag flag = base.InsertBlock(_b, _track, _tc, _insertMode, _param, _trackOffset, _fieldIn);
                if (TleReturnFlagHelper.IsFailed(flag))
                {
                    return flag;
                }
                // After a successful base insert, only 0x10 blocks whose LSM serial matches the
                // controller's serial are tracked; failures from the base are returned unchanged.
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
        /// Clears and refills the list by scanning every track, and always raises the change event,
        /// even when the contents end up the same.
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
        /// Removing a block that is not in the list raises no event.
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

        public TleReturnFlag Replace(TleReplaceSettings _ReplaceSettings, TleMakeClipInfo _TleMakeClipInfo, TimeCode _in, TimeCode _out)
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "<REPLACE> model.Replace(TleReplaceSettings _ReplaceSettings)");
                // One delay entry per track, in track order; values are doubled before the ushort
                // cast, so a setting above 32767 wraps.
                List<ushort> list = new List<ushort>();
                for (int i = 0; i < base.TimeLine.TrackList.Count; i++)
                {
                    if (base.TimeLine.TrackList[i].Type == TleTrackType.Video)
                    {
                        list.Add((ushort)(_ReplaceSettings.VideoDelay * 2));
                    }
                    else
                    {
                        list.Add((ushort)(_ReplaceSettings.AudioDelay * 2));
                    }
                }
                // Pads the delay list to at least five entries; a timeline with more than five
                // tracks keeps all of its entries.
                while (list.Count < 5)
                {
                    list.Add(0);
                }
                List<TimelineReplaceTagArg> list2 = new List<TimelineReplaceTagArg>();
                if (((_ReplaceSettings.GpiIn != null) && (_ReplaceSettings.GpiIn.GpiNum != 0)) && (_ReplaceSettings.GpiIn.GpiType != TimeLineConstants.GPIType.GPI_NONE))
                {
                    // The tag position is Mark IN shifted by twice OffsetIn and is looked up on
                    // track 0 only; if no block sits there, no GPI-in tag is added.
                    TimeCode tc = base.TimeLine.MarkINTC + ((long)(_ReplaceSettings.OffsetIn * 2));
                    TleBlock curb = base.TimeLine.TrackList[0].GetBlockAtTC(tc);
                    if (curb != null)
                    {
                        TimelineReplaceTagArg arg = new TimelineReplaceTagArg();
                        arg.IRQIn.Value = curb.IRQIn.ToIRQWithDate();
                        // The offset is measured from the start of the block that holds the tag
                        // position, not from Mark IN.
                        arg.Offset.Value = TimeCode.SubTimeCode(tc, curb.IRQIn).ToIRQWithDate();
                        arg.Type.Value = 2;
                        arg.Param[0] = (byte)_ReplaceSettings.GpiIn.GpiNum;
                        arg.Param[1] = (byte)_ReplaceSettings.GpiIn.GpiType;
                        // The pulse duration is cut to 16 bits and stored as two bytes in Param[2]
                        // and Param[3], in the byte order Converter returns.
                        byte[] buffer = RenlaNix.CConvert.Converter.UInt16ToByteArray((ushort)_ReplaceSettings.GpiIn.PulseDuration);
                        arg.Param[2] = buffer[0];
                        arg.Param[3] = buffer[1];
                        arg.TagTrack.Value = TimeLineUtil.ToTracks(curb.Track);
                        list2.Add(arg);
                    }
                }
                if (((_ReplaceSettings.GpiOut != null) && (_ReplaceSettings.GpiOut.GpiNum != 0)) && (_ReplaceSettings.GpiOut.GpiType != TimeLineConstants.GPIType.GPI_NONE))
                {
                    // Subtracting the negated value adds twice OffsetOut to Mark OUT, so a
                    // positive offset moves the tag later.
                    TimeCode code2 = base.TimeLine.MarkOUTTC - ((long)(-(_ReplaceSettings.OffsetOut * 2)));
                    TleBlock block2 = base.TimeLine.TrackList[0].GetBlockAtTC(code2);
                    TimelineReplaceTagArg arg2 = new TimelineReplaceTagArg();
                    if (block2 != null)
                    {
                        arg2.IRQIn.Value = block2.IRQIn.ToIRQWithDate();
                        arg2.Offset.Value = TimeCode.SubTimeCode(code2, block2.IRQIn).ToIRQWithDate();
                        arg2.TagTrack.Value = TimeLineUtil.ToTracks(block2.Track);
                    }
                    else
                    {
                        arg2.IRQIn.Value = base.TimeLine.MarkINTC.ToIRQWithDate();
                        arg2.Offset.Value = uint.MaxValue;
                        block2 = base.TimeLine.TrackList[0].GetBlockAtTC(base.TimeLine.MarkINTC);
                        arg2.TagTrack.Value = TimeLineUtil.ToTracks((block2 != null) ? block2.Track : 0);
                    }
                    arg2.Type.Value = 2;
                    arg2.Param[0] = (byte)_ReplaceSettings.GpiOut.GpiNum;
                    arg2.Param[1] = (byte)_ReplaceSettings.GpiOut.GpiType;
                    byte[] buffer2 = RenlaNix.CConvert.Converter.UInt16ToByteArray((ushort)_ReplaceSettings.GpiOut.PulseDuration);
                    arg2.Param[2] = buffer2[0];
                    arg2.Param[3] = buffer2[1];
                    list2.Add(arg2);
                }
                List<int> list3 = base.TimeLine.GetTracksByType(TleTrackType.Audio);
                this.m_controller.GetSelectedTracks();
                // Matrices is indexed by position in the audio track list, not by track number, so
                // it needs one entry per audio track.
                for (int j = 0; j < list3.Count; j++)
                {
                    int num3 = list3[j];
                    // Skips an audio track unless every bit of its track mask is in the current
                    // selection.
                    if (((TimeLineUtil.ToTracks(num3) & this.m_controller.GetSelectedTracks()) != TimeLineUtil.ToTracks(num3)) || (base.TimeLine.TrackList[num3].Type != TleTrackType.Audio))
                    {
                        continue;
                    }
                    int y = -1;
                    int z = -1;
                    int x = -1;
                    byte[] buffer3 = null;
                    GetTrackMonos(num3, out y, out z, out x);
                    buffer3 = GetSwapElement(y, z);
                    // A routing tag is added only when the requested matrix differs from the
                    // track's current swap element, and it takes effect at Mark IN with a zero
                    // offset.
                    if (!TleUtil.CompareArrays(_ReplaceSettings.Matrices[j], buffer3))
                    {
                        TimelineReplaceTagArg arg3 = new TimelineReplaceTagArg();
                        arg3.IRQIn.Value = base.TimeLine.MarkINTC.ToIRQWithDate();
                        arg3.Offset.Value = 0;
                        arg3.Param = _ReplaceSettings.BuildResultMatrix(y, z);
                        arg3.TagTrack.Value = TimeLineUtil.ToTracks(num3);
                        arg3.Type.Value = 1;
                        list2.Add(arg3);
                    }
                }
                byte num4 = 0;
                // When mute follows track selection, the selected-tracks mask is cut to a byte and
                // used as is; otherwise the first four MuteGroups entries each set one audio mask
                // bit.
                if (_ReplaceSettings.IsMuteFollowTrackSelection)
                {
                    num4 = (byte)this.m_controller.GetSelectedTracks();
                }
                else if (_ReplaceSettings.MuteGroups != null)
                {
                    if (_ReplaceSettings.MuteGroups[0])
                    {
                        num4 = (byte)(num4 | TimeLineConstants.MASK_AUDIO_1);
                    }
                    if (_ReplaceSettings.MuteGroups[1])
                    {
                        num4 = (byte)(num4 | TimeLineConstants.MASK_AUDIO_2);
                    }
                    if (_ReplaceSettings.MuteGroups[2])
                    {
                        num4 = (byte)(num4 | TimeLineConstants.MASK_AUDIO_3);
                    }
                    if (_ReplaceSettings.MuteGroups[3])
                    {
                        num4 = (byte)(num4 | TimeLineConstants.MASK_AUDIO_4);
                    }
                }
                CLog.Log.AddLog(m_LogType, "<REPLACE> model.Replace() send command");
                ReplaceCommand command = new ReplaceCommand(TimeLineConstants.ReplaceMode.MODE_1, _in.ToIRQWithDate(), _out.ToIRQWithDate(), (ushort)_ReplaceSettings.Preroll.ToIRQWithDate(), (ushort)_ReplaceSettings.PostRoll.ToIRQWithDate(), (ushort)_ReplaceSettings.Guardband.ToIRQWithDate(), list, list2, this.m_controller.GetSelectedTracks(), num4);
                command.UseGrowingClip = true;
                command.UseOverwrite = _TleMakeClipInfo.ReplaceInTL;
                command.MakeClipInfo = _TleMakeClipInfo;
                // A zero pre-roll or post-roll in the settings is replaced by the user's default,
                // so zero can never be sent as an explicit roll.
                if (command.PreRoll == 0)
                {
                    TimeCode code3 = new TimeCode(TleModel.m_TimeLine.Format);
                    UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.TLE_REPLACE_PREROLL, ref code3);
                    command.PreRoll = (ushort)code3.ToIRQWithDate();
                }
                if( command.PostRoll == 0)
                {
                    TimeCode code4 = new TimeCode(TleModel.m_TimeLine.Format);
                    UserManager.GetUserSetting(Settings.CSettingInfo.SettingsID.TLE_REPLACE_POSTROLL, ref code4);
                    command.PostRoll = (ushort)code4.ToIRQWithDate();
                }
                // The command is queued only after this check passes; on failure nothing is sent
                // and the catch-up error is returned.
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

        public override void SetTimeLine(TleTimeLine _tl)
        {
            try
            {
                // The model keeps a clone, so later edits to the caller's timeline do not reach
                // the model; the GC list is then rebuilt from that copy.
                TleModel.m_TimeLine = (TleTimeLine)_tl.Clone();
                m_view.SetDebugTracks(TleModel.m_TimeLine);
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
            // Returns the live list, not a copy, so changes made through it raise no
            // eGCListChanged event.
            get
            {
                return this.m_GCList;
            }
        }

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
