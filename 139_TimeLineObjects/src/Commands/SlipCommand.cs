/*
 * Sends a slip edit for one timeline element, moving its content by a signed offset. XTCommand
 * fills a TimelineSlipArg with the element's IRQ in as read at send time, the offset, the current
 * timeline number and the tracks and player. It sets clip creation on, calls Slip and keeps the
 * returned tick in Ticket.
 */
using System;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class SlipCommand : TimeLineCommand
	{		
		private int m_offset;
		public int Offset
		{
			get { return m_offset; }
			set { m_offset = value; }
		}

		/// <summary>
		/// _track is written to the inherited TimelineTracks, which is the track value XTCommand
		/// sends.
		/// </summary>
		public SlipCommand(TimelineElem _elem, int _offset, UInt16 _track)
		{
			TimeLineElement = _elem;
			m_offset = _offset;
			TimelineTracks = _track;
			Type = TimeLineConstants.CommandType.SLIP;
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
			return "Slip element " + TimeLineElement.ID;
		}

		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
			try
			{
				UInt32 tick = 0;

				TimelineSlipArg slipArg = new TimelineSlipArg();
				slipArg.TLVersion.Value = 1;

				slipArg.EditInPointIrq.Value = TimeLineElement.IRQIn.Value;

				slipArg.Offset.Value = m_offset;

				slipArg.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;

				slipArg.PlayerTracks.Value = PlayerTracks;
				slipArg.TimelineTracks.Value = TimelineTracks;

				slipArg.CmdPlayer.Value = Player;
                // Clip creation is always requested, as in SlideCommand.
                slipArg.ClipCreation.Value = true;

                _cAVSP.IpClientTimeLineCommand.Slip(_rout, (byte)4, true, SerialNum, InstanceNumber, slipArg, _userID, out tick);

				// Ticket is not touched if the Slip call or argument building throws; the
				// exception is logged below.
				Ticket = tick;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
	}

}
