/*
 * Drives a replace edit through three phases: start, stop and cancel. The constructor stores the
 * in and out points, rolls, guard band, offset timecodes, tags, tracks and mute mask. It also sets
 * defaults of overwrite on, growing clip off and no clip info; these can be changed through the
 * properties before XTCommand runs. For START, XTCommand sends the stored out point and
 * even-rounded rolls with the flag true. STOP and CANCEL send fixed rolls and an out point of
 * 0xFFFFFFFF with the flag false. Any other mode throws inside the try block, so it is only logged
 * and nothing is sent.
 */
using System;
using System.Collections.Generic;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class ReplaceCommand : TimeLineCommand
	{
        private TleMakeClipInfo m_MakeClipInfo;
        public TleMakeClipInfo MakeClipInfo
        {
            get { return m_MakeClipInfo; }
            set { m_MakeClipInfo = value; }
        }

        private UInt32 m_inPointIRQ;
        public UInt32 InPointIRQ
        {
            get { return m_inPointIRQ; }
            set { m_inPointIRQ = value; }
        }

        private UInt32 m_outPointIRQ;
        public UInt32 OutPointIRQ
        {
            get { return m_outPointIRQ; }
            set { m_outPointIRQ = value; }
        }

        private UInt16 m_preRoll;
        public UInt16 PreRoll
        {
            get { return m_preRoll; }
            set { m_preRoll = value; }
        }
        
        private UInt16 m_postRoll;
        public UInt16 PostRoll
        {
            get { return m_postRoll; }
            set { m_postRoll = value; }
        }

        private UInt16 m_editGuardBand;
        public UInt16 EditGuardBand
        {
            get { return m_editGuardBand; }
            set { m_editGuardBand = value; }
        }

        /// <summary>
        /// The empty list is replaced by the constructor argument, which may be null.
        /// </summary>
        private List<UInt16> m_offsetTC = new List<UInt16>();
        public List<UInt16> OffsetTC
        {
            get { return m_offsetTC; }
            set { m_offsetTC = value; }
        }
        
        /// <summary>
        /// m_tags may be null; XTCommand then sends a tag count of 0.
        /// </summary>
        private List<TimelineReplaceTagArg> m_tags;
        
        private TimeLineConstants.ReplaceMode m_replaceMode;
        public TimeLineConstants.ReplaceMode ReplaceMode
        {
            get { return m_replaceMode; }
            set { m_replaceMode = value; }
        }
        
        /// <summary>
        /// The constructor does not set m_recorder, so it is 0 unless Recorder is assigned.
        /// </summary>
        private short m_recorder;
        public short Recorder
        {
            get { return m_recorder; }
            set { m_recorder = value; }
        }

        private Byte m_MuteTracks;
        public Byte MuteTracks
        {
            get { return m_MuteTracks; }
            set { m_MuteTracks = value; }
        }
        
        private bool m_UseOverwrite;
        public bool UseOverwrite
        {
            get { return m_UseOverwrite; }
            set { m_UseOverwrite = value; }
        }
        
        private bool m_UseGrowingClip;
        public bool UseGrowingClip
        {
            get { return m_UseGrowingClip; }
            set { m_UseGrowingClip = value; }
        }

		/// <summary>
		/// _tracks becomes TimelineTracks, and _muteTracks is a byte mask whose zero value means no
		/// mute fields are filled.
		/// </summary>
		public ReplaceCommand(TimeLineConstants.ReplaceMode _mode, UInt32 _inIRQ, UInt32 _outIRQ, UInt16 _preRoll, UInt16 _postRoll, UInt16 _editGuardBand, List<UInt16> _offsetTC, List<TimelineReplaceTagArg> _tags, UInt16 _tracks, Byte _muteTracks)
		{
			Type = TimeLineConstants.CommandType.REPLACE;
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
            m_MakeClipInfo = null;
		}

		public override UndoManager.Command Redo()
		{
			return this;
		}

		public override string ToString()
		{
			return "Replace between IN:"+m_inPointIRQ+" OUT:"+m_outPointIRQ;
		}

		public override UndoManager.Command Undo()
		{
			return this;
		}

		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
			try
			{
				UInt32 tick = 0;
				TimelineReplaceArg replaceArg = new TimelineReplaceArg();
				replaceArg.TLVersion.Value = 1;
				if (m_replaceMode == TimeLineConstants.ReplaceMode.REPLACE_CMD_START)
				{
					replaceArg.ReplaceMode.Value = (byte)m_replaceMode;
					replaceArg.PreRoll.Value = m_preRoll;
                    // An odd pre-roll is raised to the next even value, for example 25 becomes 26;
                    // even values pass unchanged.
                    if (replaceArg.PreRoll.Value % 2 == 1)
                    {
                        replaceArg.PreRoll.Value = (ushort)(m_preRoll + 1);
                    }
					replaceArg.PostRoll.Value = m_postRoll;
                    if (replaceArg.PostRoll.Value % 2 == 1)
                    {
                        replaceArg.PostRoll.Value = (ushort)(m_postRoll + 1);
                    }
				}
				else if (m_replaceMode == TimeLineConstants.ReplaceMode.REPLACE_CMD_STOP)
				{
					replaceArg.ReplaceMode.Value = (byte)m_replaceMode;
					// STOP and CANCEL ignore the stored rolls and send 0xC8 for both.
					replaceArg.PreRoll.Value = (UInt16)0xC8;
					replaceArg.PostRoll.Value = (UInt16)0xC8;
				}
				else if (m_replaceMode == TimeLineConstants.ReplaceMode.REPLACE_CMD_CANCEL)
				{
					replaceArg.ReplaceMode.Value = (byte)m_replaceMode;
					replaceArg.PreRoll.Value = (UInt16)0xC8;
					replaceArg.PostRoll.Value = (UInt16)0xC8;
				}
				else
					throw new Exception("Invalid Mode : " + m_replaceMode);

				replaceArg.InPointIrq.Value = m_inPointIRQ;
				replaceArg.OutPointIrq.Value = m_outPointIRQ;
				replaceArg.TimelineTracks.Value = TimelineTracks;

                replaceArg.EditGuardBand.Value = m_editGuardBand;
                // The guard band is made even the same way: 7 becomes 8.
                if (replaceArg.EditGuardBand.Value % 2 == 1)
                {
                    replaceArg.EditGuardBand.Value += 1;
                }

				replaceArg.OffsetTC = m_offsetTC;

				// The count is taken from the list as it is at send time and cast to a byte.
				if (m_tags != null)
				{
					replaceArg.NbrTag.Value = (byte)m_tags.Count;
				}
				else
				{
					replaceArg.NbrTag.Value = (byte)0;
				}
				replaceArg.Tags = m_tags; 
				replaceArg.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum.Value;
				
				replaceArg.PlayerTracks.Value = PlayerTracks;
				replaceArg.CmdRecorder.Value = m_recorder;
				
				replaceArg.UseGrowingClip.Value = Convert.ToByte(m_UseGrowingClip);
				replaceArg.UseOverwrite.Value = Convert.ToByte(m_UseOverwrite);

                // Growing-clip fields are filled only when MakeClipInfo has been assigned, and its
                // ClipToCreate must then be non-null.
                if (m_MakeClipInfo != null)
                {
                    replaceArg.GrowingClipCam.Value = (byte)m_MakeClipInfo.ClipToCreate.Camera.Value;
                    replaceArg.GrowingClipName.Value = (string)m_MakeClipInfo.ClipToCreate.IPClipName.Value;
                    replaceArg.GrowingNumClipLsm.Value = (UInt16)m_MakeClipInfo.ClipToCreate.LsmID.Value;
                }

				replaceArg.CmdPlayer.Value = Player;
				
				// With a nonzero mask, MuteOnSelectedTrack is sent as 0 and the mask goes in
				// MuteTracks. With zero, both keep whatever value the new argument object starts
				// with.
				if(m_MuteTracks != 0)
				{
					replaceArg.MuteOnSelectedTrack.Value = (byte) 0;
					replaceArg.MuteTracks.Value = (UInt16)m_MuteTracks;
				}
				if (m_replaceMode == TimeLineConstants.ReplaceMode.REPLACE_CMD_START)
				{
					_cAVSP.IpClientTimeLineCommand.Replace(_rout, (byte)4, true, SerialNum, InstanceNumber, replaceArg, _userID, out tick);
				}
				else
				{
					// Only the outgoing argument is changed; m_outPointIRQ keeps its value, so
					// ToString still reports the original out point.
					replaceArg.OutPointIrq.Value = 0xFFFFFFFF;

					_cAVSP.IpClientTimeLineCommand.Replace(_rout, (byte)4, false, SerialNum, InstanceNumber, replaceArg, _userID, out tick);
				}
				
				Ticket = tick;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
	}

}
