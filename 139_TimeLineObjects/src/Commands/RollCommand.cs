/*
 * Sends a roll edit that moves the cut between two adjacent timeline elements to a new IRQ point.
 * The constructor keeps both elements, the target IRQ and the track, and it records the second
 * element's current IRQ in. XTCommand fills a TimelineExtendArg from the second element and the
 * target point, calls Roll, and stores the returned tick in Ticket.
 */
using System;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class RollCommand : TimeLineCommand
	{
		private UInt16 m_Track;
		public UInt16 Track
		{
			get { return m_Track; }
			set { m_Track = value; }
		}
		
		private UInt32 m_ExtendedIRQ;
		public UInt32 ExtendedIRQ
		{
			get { return m_ExtendedIRQ; }
			set { m_ExtendedIRQ = value; }
		}
	
		/// <summary>
		/// This is captured from _elt2 in the constructor; a null _elt2 makes the constructor throw
		/// NullReferenceException.
		/// </summary>
		private UInt32 m_ExtendedIRQOld;

        private TimelineElem m_element2;
        public TimelineElem Element2
        {
            get { return m_element2; }
            set { m_element2 = value; }
        }
		
		/// <summary>
		/// _track is stored both in Track and in the inherited TimelineTracks; only TimelineTracks
		/// is sent.
		/// </summary>
		public RollCommand(TimelineElem _elt1, TimelineElem _elt2, UInt32 _IRQ, UInt16 _track)
		{
			TimeLineElement = _elt1;
			m_element2 = _elt2;
			Type = TimeLineConstants.CommandType.ROLL;
			m_ExtendedIRQ = _IRQ;
			m_Track = _track;			
			TimelineTracks = _track;
			m_ExtendedIRQOld = _elt2.IRQIn.Value;
		}

		public override UndoManager.Command Redo()
		{
			return this;
		}

		public override UndoManager.Command Undo()
		{
			return this;
		}

		public override string ToString()
		{
			return "Roll element "+TimeLineElement.ID;
		}

		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
			try
			{
				UInt32 tick = 0;
	
				TimelineExtendArg extendArg = new TimelineExtendArg();
				extendArg.TLVersion.Value = 1;
				// The selected edit point is the second element's IRQ in at send time, not the
				// value captured in the constructor.
				extendArg.SelectedEditPointIrq.Value = m_element2.IRQIn.Value;
				extendArg.ExtendPointIRQ.Value = m_ExtendedIRQ;
				
				extendArg.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
				
				// The extend mode is always INSERT_MODE; the inherited Mode property is not used
				// for a roll.
				extendArg.ExtendMode.Value = (byte)TimeLineConstants.Modes.INSERT_MODE;
				
				extendArg.PlayerTracks.Value = PlayerTracks;
				extendArg.TimelineTracks.Value = TimelineTracks;
				
				extendArg.CmdPlayer.Value = Player;
				
				extendArg.MoveNowlineMode.Value = (byte)0;
				
				_cAVSP.IpClientTimeLineCommand.Roll(_rout, (byte)4, true, SerialNum, InstanceNumber, extendArg, _userID, out tick);
				
				Ticket = tick;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
	}	
}
