/*
 * Sends a "move element" edit to the timeline server. The constructor captures the source in
 * point, out point, target in point, track, track offset and mode. XTCommand packs these into a
 * TimelineMoveArg, along with inherited state: the current timeline number, player tracks, player,
 * serial number and instance number. It then passes the argument to
 * _cAVSP.IpClientTimeLineCommand.MoveElem and stores the returned tick in Ticket. Undo and Redo
 * return the instance itself and do no timeline work.
 */
using System;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class MoveElemCommand : TimeLineCommand
	{
		private UInt16 m_track;
		public UInt16 Track
		{
			get { return m_track; }
			set { m_track = value; }
		}

        private UInt16 m_NewTrack;
	
		private UInt32 m_IRQIn;
		public UInt32 IRQIn
		{
			get { return m_IRQIn; }
			set { m_IRQIn = value; }
		}

		private UInt32 m_IRQOut;
		public UInt32 IRQOut
		{
			get { return m_IRQOut; }
			set { m_IRQOut = value; }
		}

		private UInt32 m_NewIRQIn;
		public UInt32 NewIRQIn
		{
			get { return m_NewIRQIn; }
			set { m_NewIRQIn = value; }
		}

		private UInt16 m_OffsetTrack;
		public UInt16 OffsetTrack
		{
			get { return m_OffsetTrack; }
			set { m_OffsetTrack = value; }
		}

		/// <summary>
		/// _track is stored in both Track and the inherited TimelineTracks. XTCommand reads only
		/// TimelineTracks, so setting Track later does not change what is sent.
		/// </summary>
		public MoveElemCommand(UInt32 _IRQIn, UInt32 _IRQOut, UInt32 _NewIRQIn, UInt16 _track, UInt16 _OffsetTrack, TimeLineConstants.Modes _mode)
		{
			Mode = _mode;
			Type = TimeLineConstants.CommandType.MOVEELEM;
			Track = _track;
            TimelineTracks = _track;
			m_IRQIn = _IRQIn;
			m_IRQOut = _IRQOut;
			m_NewIRQIn = _NewIRQIn;
			m_OffsetTrack = _OffsetTrack;
		}

		public override UndoManager.Command Undo()
		{
			return this;
		}

		public override UndoManager.Command Redo()
		{
			return this;
		}

		public override string ToString()
		{
			return "Move element ";
		}

		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
			try
			{
				UInt32 tick = 0;
				
				TimelineMoveArg moveArg = new TimelineMoveArg();
	
				moveArg.MoveInPointIrq.Value = m_IRQIn;
	
				moveArg.MoveOutPointIrq.Value = m_IRQOut;
	
				moveArg.MoveTargetPointIrq.Value = m_NewIRQIn;
	
				// The Modes enum value is sent as a byte.
				moveArg.MoveMode.Value = (byte)Mode;
	
				moveArg.MoveSourceTrack.Value = (byte)TimelineTracks;
				
				moveArg.MoveTargetTrack.Value = (byte)TimelineTracks;
				moveArg.TLVersion.Value = 1;
	
				moveArg.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
	
				moveArg.TimelineTracks.Value = TimelineTracks;
	
				moveArg.PlayerTracks.Value = PlayerTracks;
	
				moveArg.CmdPlayer.Value = Player;
	
				moveArg.MoveNowlineMode.Value = (byte)0;
	
				// Convert.ToByte(true) yields 1.
				moveArg.ChangeTags.Value = Convert.ToByte(true);
	
				// OffsetTrack is narrowed from UInt16 to byte here.
				moveArg.OffsetTrack.Value = (byte)m_OffsetTrack;
	
				// The tick filled in by MoveElem becomes Ticket. If building the argument or the
				// call throws, the catch logs it and Ticket keeps its previous value.
				_cAVSP.IpClientTimeLineCommand.MoveElem(_rout, (byte)4, true, SerialNum, InstanceNumber, moveArg, _userID, out tick);
	
				Ticket = tick;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
	}	
}
