/*
 * Builds and sends one replace request for a timeline range. The constructor takes the mode, the
 * IRQ in and out points, the rolls, the guard band, the offset timecodes, the tags, the tracks and
 * the mute mask. Properties can then add a recorder, a separate audio in point, growing-clip data
 * and the overwrite and growing-clip flags before XTCommand runs. XTCommand turns all of this into
 * one replace argument, rounding odd durations up to even and converting each tag. It sends a
 * full-clip replace with an out point, or any other mode with the out point forced to
 * UInt32.MaxValue.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicTimeline;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// ReplaceCommand implementation Interface
    /// </summary>
    internal class ReplaceCommand : TimelineCommand, ILogicReplaceCommand
    {
        #region Attributes

        /// <summary>
        /// When set, XTCommand copies the camera, IP clip name and LSM id of its ClipToCreate into
        /// the growing-clip fields. When null, those fields are left as the factory created them.
        /// </summary>
        private ILogicDataTimelineTleMakeClipInfo m_MakeClipInfo;
        private uint m_inPointIRQ;
        private uint m_outPointIRQ;
        private ushort m_preRoll;
        private ushort m_postRoll;
        private ushort m_editGuardBand;
        private List<ushort> m_offsetTC = new List<ushort>();
        /// <summary>
        /// May be null, in which case no tags are sent and NbrTag is 0.
        /// </summary>
        private List<ILogicDataTimelineReplaceTag> m_tags;
        private LogicReplaceMode m_replaceMode;
        private short m_recorder;
        private byte m_MuteTracks;
        private bool m_UseOverwrite;
        private bool m_UseGrowingClip;
        /// <summary>
        /// UInt32.MaxValue means no separate audio in point. Any other value turns on UseTake and
        /// resets the offset timecodes in XTCommand.
        /// </summary>
        private uint m_InAudioPointIRQ = UInt32.MaxValue;
        #endregion

        #region Implementations

        /// <summary>
        /// Get and set the makeclip data necessary for the make clip when we use the growingclip
        /// </summary>
        public ILogicDataTimelineTleMakeClipInfo MakeClipInfo
        {
            get
            {
                return m_MakeClipInfo;
            }
            set
            {
                m_MakeClipInfo = value;
            }
        }

        /// <summary>
        /// Get or set the In Irq point
        /// </summary>
        public uint InPointIRQ
        {
            get { return m_inPointIRQ; }
            set { m_inPointIRQ = value; }
        }

        /// <summary>
        /// Get or set the Out Irq point
        /// </summary>
        public uint OutPointIRQ
        {
            get { return m_outPointIRQ; }
            set { m_outPointIRQ = value; }
        }

        /// <summary>
        /// Get or set the pre-roll
        /// </summary>
        public ushort PreRoll
        {
            get { return m_preRoll; }
            set { m_preRoll = value; }
        }

        /// <summary>
        /// Get or set the post-roll
        /// </summary>
        public ushort PostRoll
        {
            get { return m_postRoll; }
            set { m_postRoll = value; }
        }

        /// <summary>
        /// Get or set the EditGuardBand
        /// </summary>
        public ushort EditGuardBand
        {
            get { return m_editGuardBand; }
            set { m_editGuardBand = value; }
        }

        /// <summary>
        /// In take mode XTCommand overwrites every entry of the argument's list with the default
        /// offset.
        /// </summary>
        public List<ushort> OffsetTC
        {
            get { return m_offsetTC; }
            set { m_offsetTC = value; }
        }

        /// <summary>
        /// Get or set the replace mode
        /// </summary>
        public LogicReplaceMode ReplaceMode
        {
            get { return m_replaceMode; }
            set { m_replaceMode = value; }
        }

        /// <summary>
        /// Get or set the recorder
        /// </summary>
        public short Recorder
        {
            get { return m_recorder; }
            set { m_recorder = value; }
        }

        /// <summary>
        /// Get or set MuteTracks
        /// </summary>
        public byte MuteTracks
        {
            get { return m_MuteTracks; }
            set { m_MuteTracks = value; }
        }

        /// <summary>
        /// Get or set the use overwrite state
        /// </summary>
        public bool UseOverwrite
        {
            get { return m_UseOverwrite; }
            set { m_UseOverwrite = value; }
        }

        /// <summary>
        /// Get or set the use growing state
        /// </summary>
        public bool UseGrowingClip
        {
            get { return m_UseGrowingClip; }
            set { m_UseGrowingClip = value; }
        }

        /// <summary>
        /// Get or set the Audio In Point IRQ
        /// </summary>
        public uint InAudioPointIRQ
        {
            get { return m_InAudioPointIRQ; }
            set { m_InAudioPointIRQ = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The constructor defaults are UseGrowingClip false and UseOverwrite true. Recorder stays
        /// 0 and MakeClipInfo stays null until set.
        /// </summary>
        public ReplaceCommand(LogicReplaceMode _mode, uint _inIRQ, uint _outIRQ, ushort _preRoll, ushort _postRoll, ushort _editGuardBand,
              List<ushort> _offsetTC, List<ILogicDataTimelineReplaceTag> _tags, ushort _tracks, byte _muteTracks)
        {
            Type = (int)LogicCommandType.TLReplace;
            TimelineTracks = _tracks;
            m_inPointIRQ = _inIRQ;
            m_outPointIRQ = _outIRQ;
            m_preRoll = _preRoll;
            m_postRoll = _postRoll;
            m_editGuardBand = _editGuardBand;
            m_offsetTC = _offsetTC;
            m_tags = _tags;
            m_replaceMode = _mode;
            m_MuteTracks = _muteTracks;
            m_UseGrowingClip = false;
            m_UseOverwrite = true;
        }

        public override ILogicCommand Redo()
        {
            return this;
        }

        public override string ToString()
        {
            return "Replace between IN:" + m_inPointIRQ + " OUT:" + m_outPointIRQ;
        }

        public override ILogicCommand Undo()
        {
            return this;
        }

        /// <summary>
        /// Any exception, including the one thrown for an unsupported mode, is logged and
        /// swallowed. No replace is sent and Ticket keeps its earlier value.
        /// </summary>
        public override void XTCommand(Int32 _userID, UInt32 _rout)
        {
            try
            {
                uint ulTicket;
                IDATimelineReplaceArg arg = DAFactory.Instance.CreateIDATimelineReplaceArg("XTCommand");

                // Tle Version

                arg.TLVersion.Value = (byte)LogicTimelineCommandConstants.TLE_VERSION;

                // Mode

                if (m_replaceMode == LogicReplaceMode.REPLACE_FULL_CLIP)
                {
                    // In full-clip mode the caller's rolls are used, and each odd value is raised
                    // by one. For example, a pre-roll of 25 goes out as 26 and 24 stays 24. A
                    // value of 65535 is odd, so adding one wraps the ushort cast to 0.
                    arg.ReplaceMode.Value = (byte)m_replaceMode;

                    arg.PreRoll.Value = m_preRoll;
                    if (arg.PreRoll.Value % 2 == 1)
                        arg.PreRoll.Value = (UInt16)(m_preRoll + 1);


                    arg.PostRoll.Value = m_postRoll;
                    if (arg.PostRoll.Value % 2 == 1)
                        arg.PostRoll.Value = (UInt16)(m_postRoll + 1);
                }
                else if (m_replaceMode == LogicReplaceMode.REPLACE_FROM_PLAY_TC ||
                          m_replaceMode == LogicReplaceMode.REPLACE_TO_PLAY_TC)
                {
                    // The two play-TC modes ignore the stored rolls and send the default pre-roll
                    // and post-roll constants.
                    arg.ReplaceMode.Value = (byte)m_replaceMode;

                    arg.PreRoll.Value = (UInt16)LogicTimelineConstants.REPLACE_DEFAULT_PREROLL;
                    arg.PostRoll.Value = (UInt16)LogicTimelineConstants.REPLACE_DEFAULT_POSTROLL;
                }
                else
                    throw new Exception("Invalid Mode : " + m_replaceMode);

                arg.InPointIrq.Value = m_inPointIRQ;

                // With an audio in point set, the request uses take mode and every offset timecode
                // becomes the default value. A null offset list is left unassigned in this branch.
                if (m_InAudioPointIRQ != UInt32.MaxValue)
                 {
                     arg.InPointIrqAudio.Value = m_InAudioPointIRQ;
                     arg.UseTake.Value = 0x01;

                     if (m_offsetTC != null)
                     {
                         arg.OffsetTC = m_offsetTC;
                         for (int i = 0; i < arg.OffsetTC.Count; i++)
                             arg.OffsetTC[i] = (ushort)LogicTimelineConstants.REPLACE_DEFAULT_OFFSET_TC;
                     }
                 }
                 else
                 {
                     // Without an audio in point, the audio point is 0 and the offset list is
                     // passed as given, null included.
                     arg.InPointIrqAudio.Value = 0;
                     arg.UseTake.Value = 0x00;
                     arg.OffsetTC = m_offsetTC;
                 }
                // Tags
                if (m_tags != null)
                    arg.NbrTag.Value = (byte)(m_tags.Count);
                else
                    arg.NbrTag.Value = 0;

                // A tag whose conversion fails is skipped, and NbrTag is then set to the number of
                // tags actually sent.
                if (m_tags != null && m_tags.Count > 0)
                {
                    arg.Tags = new List<IDATimelineReplaceTagArg>();
                    foreach (ILogicDataTimelineReplaceTag iTag in m_tags)
                    {
                        // A new internal timeline object is created for every tag and used only to
                        // convert that tag.
                        ILogicInternalTimeline timeline = LogicFactoryInternal.Instance.CreateILogicInternalTimeline("XTCommand");
                        ReturnCodeGeneric<IDATimelineReplaceTagArg> ret;
                        ret = timeline.CreateIDATimelineReplaceTagArg(iTag);
                        if (((ReturnCode)ret == ReturnCode.OK) && (ret.ReturnValue != null))
                        {
                            IDATimelineReplaceTagArg tag = ret.ReturnValue;
                            // The tag type is copied again from the source tag after the
                            // conversion.
                            tag.Type.Value = iTag.Type.Value;

                            // A track of 0 or 65535 is replaced with track 1. For example, a
                            // converted tag on track 65535 is sent on track 1, while track 3 is
                            // kept.
                            if (tag.TagTrack.Value == 0 || tag.TagTrack.Value == 65535)
                                tag.TagTrack.Value = 0x01;

                            arg.Tags.Add(ret.ReturnValue);
                        }
                    }
                    // This overwrites the count set just above. If 5 tags are given and 2 fail to
                    // convert, NbrTag is 3.
                    arg.NbrTag.Value = (byte)(arg.Tags.Count);
                }

                // For modes other than full-clip this value is replaced with UInt32.MaxValue just
                // before sending.
                arg.OutPointIrq.Value = m_outPointIRQ;

                arg.TimelineTracks.Value = TimelineTracks;

                arg.EditGuardBand.Value = m_editGuardBand;
                // The guard band is rounded up to even in the same way as the rolls, so 7 becomes
                // 8.
                if (arg.EditGuardBand.Value % 2 == 1)
                    arg.EditGuardBand.Value += 1;

                arg.NumTimeline.Value = (byte)(CurrentTimeline.LsmTimeLineNum.Value);
                arg.PlayerTracks.Value = PlayerTracks;

                // Identifies the recorder index where the command will be performed

                 arg.CmdRecorder.Value = m_recorder;

                 // Each flag is sent as 1 when true and 0 when false.
                 arg.UseGrowingClip.Value = Convert.ToByte(m_UseGrowingClip);
                 arg.UseOverwrite.Value = Convert.ToByte(m_UseOverwrite);

                 if(m_MakeClipInfo != null)
                 {
                     arg.GrowingClipCam.Value = (byte)m_MakeClipInfo.ClipToCreate.Camera.Value;
                     arg.GrowingClipName.Value = m_MakeClipInfo.ClipToCreate.IPClipName.Value;
                     arg.GrowingNumClipLsm.Value = (ushort)m_MakeClipInfo.ClipToCreate.LsmID.Value;
                 }
                 arg.CmdPlayer.Value = Player;
                 // When the mask is 0, neither mute field is set.
                 if (m_MuteTracks != 0)
                 {
                     arg.MuteOnSelectedTrack.Value = (byte)LogicTimelineConstants.MUTE_ONLY_SELECTED_TRACK;
                     arg.MuteTracks.Value = m_MuteTracks;
                 }

                IDALsmSerialNum serialNum = DAFactory.Instance.CreateIDALsmSerialNum("XTCommand");
                serialNum.SerialNum.Value = SerialNum.SerialNum.Value;

                // Full-clip mode sends the stored out point with the flag true. Every other mode
                // reaching here sends out point UInt32.MaxValue with the flag false.
                if (m_replaceMode == LogicReplaceMode.REPLACE_FULL_CLIP)
                {
                    LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.Replace(_rout, LogicSocketStaticType.LOGIC_SOCKET_IPDIRECTOR_INTERRUPTIBLE_PRIO,
                                                                            true, serialNum, InstanceNumber,
                                                                            arg, _userID, out ulTicket);
                }
                else
                {
                    arg.OutPointIrq.Value = UInt32.MaxValue;
                    LogicStaticInternal.Instance.IpdpStatic.IpClientTimeLineCommand.Replace(_rout, LogicSocketStaticType.LOGIC_SOCKET_IPDIRECTOR_INTERRUPTIBLE_PRIO,
                                                                            false, serialNum, InstanceNumber,
                                                                            arg, _userID, out ulTicket);
                }

                // Reached only after one of the Replace calls returns. It stores that call's
                // ticket.
                Ticket = ulTicket;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
