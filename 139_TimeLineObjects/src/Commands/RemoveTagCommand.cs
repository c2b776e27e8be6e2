/*
 * Sends the removal of one tag from a timeline element. At send time, XTCommand copies the tag's
 * timeline number, track, IRQ in, offset and type into a TimelineTagArg, then calls RemoveTag. The
 * tick it gets back is stored in Ticket, and any exception is logged instead.
 */
using System;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class RemoveTagCommand : TimeLineCommand
	{
		private TimelineTag m_tag;
		public TimelineTag Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}

		public RemoveTagCommand(TimelineElem _elem, TimelineTag _tag)
		{
			TimeLineElement = _elem;
			m_tag = _tag;
			Type = TimeLineConstants.CommandType.TAG_REMOVE;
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
			// A null m_tag makes this throw NullReferenceException.
			return "Remove Tag " + "Track: " + m_tag.TrackNum.Value + "IRQIn:" + m_tag.IRQIn.Value +" "+ "Offset:" + m_tag.Offset.Value;
		}

		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
			try
			{
				UInt32 tick = 0;
				TimelineTagArg arg = new TimelineTagArg();
				arg.TLVersion.Value = 1;
				// Convert.ToByte throws OverflowException if the tag's timeline number is above
				// 255; the catch below then logs it.
				arg.NumTimeline.Value = Convert.ToByte(m_tag.TimelineNum.Value);
				arg.TimelineTracks.Value = m_tag.TrackNum.Value;
				// PlayerTracks is fixed at 7, as in OffsetTagCommand.
				arg.PlayerTracks.Value = (UInt16)7;
                arg.IRQIn.Value = m_tag.IRQIn.Value;
				arg.Offset.Value = (UInt32)m_tag.Offset.Value;
				arg.Type.Value = m_tag.Type.Value;
				// LastOffset is always the all-ones value here, whereas OffsetTagCommand sends its
				// LastOffset property.
				arg.LastOffset.Value = (UInt32)0xFFFFFFFF;

                _cAVSP.IpClientTimeLineCommand.RemoveTag(_rout,
														(byte)4,
														true,
														SerialNum, 
														InstanceNumber,
														arg,
														_userID,
														out tick);
	
				Ticket = tick;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
	}
	
}
