/*
 * Sends a slide edit that shifts one timeline element by a signed offset on the given track. Undo
 * and Redo return the instance itself, and ToString names the element by its ID.
 */
using System;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class SlideCommand : TimeLineCommand
	{
		private int m_offset;
		public int Offset
		{
			get { return m_offset; }
			set { m_offset = value; }
		}

		public SlideCommand(TimelineElem _elem, int _offset, UInt16 _track)
		{
			TimeLineElement = _elem;
			m_offset = _offset;
			TimelineTracks = _track;
			Type = TimeLineConstants.CommandType.SLIDE;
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
			// A null TimeLineElement makes both ToString and XTCommand throw; in XTCommand the
			// exception is caught and logged.
			return "Slide element " + TimeLineElement.ID;
		}

		/// <summary>
		/// XTCommand copies the element's current IRQ in and the signed offset into a
		/// TimelineSlideArg, along with the timeline number, tracks and player. It sets clip
		/// creation on, calls Slide and stores the returned tick in Ticket. Any exception is logged
		/// instead of thrown.
		/// </summary>
		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
			try
			{
				UInt32 tick = 0;
	
				TimelineSlideArg slideArg = new TimelineSlideArg();
				slideArg.TLVersion.Value = 1;
	
				slideArg.EditInPointIrq.Value = TimeLineElement.IRQIn.Value;
	
				slideArg.Offset.Value = m_offset;
	
				slideArg.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
	
				slideArg.PlayerTracks.Value = PlayerTracks;
				slideArg.TimelineTracks.Value = TimelineTracks;
	
				slideArg.CmdPlayer.Value = Player;

				slideArg.ClipCreation.Value = true;
				
				_cAVSP.IpClientTimeLineCommand.Slide(_rout, (byte)4, true, SerialNum, InstanceNumber, slideArg, _userID, out tick);
				
				Ticket = tick;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
	}
}
