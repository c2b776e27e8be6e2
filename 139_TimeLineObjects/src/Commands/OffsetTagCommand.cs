/*
 * Sends a tag-offset edit for one tag of a timeline element. The constructor keeps the element,
 * the tag and a signed offset, and it starts LastOffset at the all-ones UInt32 value. At send
 * time, XTCommand copies the tag's timeline, track, IRQ in, current offset and type into a
 * TimelineTagArg, puts the constructor offset in GotoIRQ, and calls OffsetTag. The returned tick
 * is kept in Ticket.
 */
using System;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class OffsetTagCommand : TimeLineCommand
	{
		private TimelineTag m_tag;
		public TimelineTag Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}

		private int m_offset;
		public int Offset
		{
			get { return m_offset; }
			set { m_offset = value; }
		}

		private UInt32 m_LastOffset;
		public UInt32 LastOffset
		{
			get { return m_LastOffset; }
			set { m_LastOffset = value; }
		}

		public OffsetTagCommand(TimelineElem _elem, TimelineTag _tag, int _offset)
		{
			TimeLineElement = _elem;
			m_tag = _tag;
			m_offset = _offset;
			// LastOffset is sent as-is, so it stays at 0xFFFFFFFF unless the property is set
			// before XTCommand runs.
			m_LastOffset = 0xFFFFFFFF;
			Type = TimeLineConstants.CommandType.TAG_OFFSET;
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
			// m_tag is dereferenced, so a null tag makes ToString throw NullReferenceException.
			return "Offset Tag " + "Track: " + m_tag.TrackNum.Value + "IRQIn:" + m_tag.IRQIn.Value +" "+ "Offset:" + m_tag.Offset.Value;
		}

		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
			try
			{
				UInt32 tick = 0;
	
				TimelineTagArg arg = new TimelineTagArg();
				arg.TLVersion.Value = 1;
				arg.NumTimeline.Value = Convert.ToByte(m_tag.TimelineNum.Value);
				// Tag fields are read when the command is sent, not when it is built, so any
				// change to the tag in between is carried over.
				arg.TimelineTracks.Value = m_tag.TrackNum.Value;
				// PlayerTracks is fixed at 7 here; the inherited PlayerTracks property is not
				// used.
				arg.PlayerTracks.Value = (UInt16)7;
                arg.IRQIn.Value = m_tag.IRQIn.Value;
				arg.Offset.Value = (UInt32)m_tag.Offset.Value;
				arg.Type.Value = m_tag.Type.Value;
				// The offset given to the constructor travels in GotoIRQ, while the Offset field
				// carries the tag's own current offset.
				arg.GotoIRQ.Value = (UInt32)m_offset;
				arg.LastOffset.Value = m_LastOffset;
	
				_cAVSP.IpClientTimeLineCommand.OffsetTag( _rout,
															(byte)4,
															true,
															SerialNum,
															InstanceNumber,
															arg,
															_userID,
															out tick);
	
				// Ticket changes only if OffsetTag returns without throwing.
				Ticket = tick;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
	}
}
