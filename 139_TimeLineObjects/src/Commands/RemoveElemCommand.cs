/*
 * Sends a delete of a timeline element between two IRQ points. The constructor captures the
 * element, mode, in and out points and track. XTCommand builds a TimelineDeleteArg and picks
 * between two server calls based on the current timeline number. The returned tick goes into
 * Ticket; any exception is logged and leaves Ticket untouched.
 */
using System;
using System.Collections.Generic;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class RemoveElemCommand : TimeLineCommand
	{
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
        private List<TimelineElem> m_ElemsToDelete = null;
        public List<TimelineElem> ElemsToDelete
        {
            get { return m_ElemsToDelete; }
            set { m_ElemsToDelete = value; }
        }
        private UInt32 m_IrqDuration = 0;
        public UInt32 IrqDuration
        {
            get { return m_IrqDuration; }
            set { m_IrqDuration = value; }
        }
		

		/// <summary>
		/// Either IRQ value may be 0xFFFFFFFF, and XTCommand handles that case when it builds the
		/// out point.
		/// </summary>
		public RemoveElemCommand(TimelineElem _elt, TimeLineConstants.Modes _mode, UInt32 _IRQIn, UInt32 _IRQOut, UInt16 _track)
		{
			TimeLineElement = _elt;
			Mode = _mode;
			m_IRQIn=_IRQIn;
			m_IRQOut=_IRQOut;
			TimelineTracks=_track;
			Type = TimeLineConstants.CommandType.REMOVE;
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
			// The text shows the stored IRQ values, not the values sent, so an out point sent as 0
			// still prints here as 0xFFFFFFFF.
			return "Delete element IN : "+ m_IRQIn +" OUT : "+ m_IRQOut;

		}

		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
			try
			{
				TimelineDeleteArg deleteArg = new TimelineDeleteArg();
				UInt32 tick = 0;
				deleteArg.TLVersion.Value = 1;
				deleteArg.DeleteMode.Value = (byte)Mode;
				// The out point is sent only when neither IRQ is 0xFFFFFFFF. Example: in 100 and
				// out 0xFFFFFFFF send in 100 and out 0. If the in point is 0xFFFFFFFF, it is still
				// sent unchanged and the out point becomes 0.
				if (m_IRQIn != 0xFFFFFFFF && m_IRQOut != 0xFFFFFFFF)
				{
					deleteArg.PointIRQIn.Value = m_IRQIn;
					deleteArg.PointIRQOut.Value = m_IRQOut;
				}
				else
				{
                    deleteArg.PointIRQIn.Value = m_IRQIn;
                    deleteArg.PointIRQOut.Value = 0;
				}
	
				deleteArg.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
				deleteArg.TimelineTracks.Value = TimelineTracks;
				deleteArg.PlayerTracks.Value = PlayerTracks;
				deleteArg.CmdPlayer.Value = Player;
				deleteArg.MoveNowlineMode.Value = (byte)0;

                // Timeline number 9 routes to DeleteElemAirEdit and every other number routes to
                // DeleteElem; both calls receive the same argument.
                if (deleteArg.NumTimeline.Value != 9)
                {
                    _cAVSP.IpClientTimeLineCommand.DeleteElem(_rout, (byte)4, true, SerialNum, InstanceNumber, deleteArg, _userID, out tick);
                }
                else
                {
                    _cAVSP.IpClientTimeLineCommand.DeleteElemAirEdit(_rout, (byte)4, true, SerialNum, InstanceNumber, deleteArg, _userID, out tick);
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
