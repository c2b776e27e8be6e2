/*
 * Sends an extend (resize) of a timeline element's in or out edge. The constructor captures the
 * element, which edge to extend, signed field and IRQ offsets, mode and track. XTCommand builds a
 * version 2 TimelineExtendArg and picks one of four server calls: it chooses by edge and then by
 * the inherited IsAirEdit flag. The returned tick is kept in Ticket.
 */
using System;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class ResizeElemCommand : TimeLineCommand
	{
        /// <summary>
        /// EXTEND_IN (0) selects the in-point calls; any other ExtendType value, not only
        /// EXTEND_OUT, takes the out-point branch.
        /// </summary>
        public static readonly byte EXTEND_IN = 0;
        public static readonly byte EXTEND_OUT = 1;

		private byte m_ExtendType;
		public byte ExtendType
		{
			get { return m_ExtendType; }
			set { m_ExtendType = value; }
		}
		
		private TimelineElem m_OverwritedElem;
		public TimelineElem OverwritedElem
		{
			get { return m_OverwritedElem; }
			set { m_OverwritedElem = value; }
		}
		
		private int m_OffsetField;
		public int OffsetField
		{
			get { return m_OffsetField; }
			set { m_OffsetField = value; }
		}

		private int m_OffsetIRQ;
		public int OffsetIRQ
		{
			get { return m_OffsetIRQ; }
			set { m_OffsetIRQ = value; }
		}

		private UInt32 m_OldIRQ;
		public UInt32 OldIRQ
		{
			get { return m_OldIRQ; }
			set { m_OldIRQ = value; }
		}
	

		/// <summary>
		/// _offsetField and _offsetIRQ are signed, so the extend may move the edge in either
		/// direction.
		/// </summary>
		public ResizeElemCommand(TimelineElem _elt, byte _ExtendType, Int32 _offsetField, Int32 _offsetIRQ 
			, TimeLineConstants.Modes _mode, UInt16 _track)
		{
			TimeLineElement = _elt;
			m_ExtendType = _ExtendType;
			Mode = _mode;
			m_OffsetField=_offsetField;
			m_OffsetIRQ=_offsetIRQ;
			TimelineTracks = _track;			
			Type= TimeLineConstants.CommandType.RESIZE;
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
			// TimeLineElement must be non-null for ToString and for XTCommand.
			return "Resize element irq :" + TimeLineElement.IRQIn.Value;
		}

		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
			try
			{
				UInt32 tick = 0;
	
				TimelineExtendArg extendArg = new TimelineExtendArg();
				extendArg.TLVersion.Value = 2;
	
				// The element's IRQ in is read at send time, so it reflects any change to the
				// element since construction.
				extendArg.SelectedEditPointIrq.Value = TimeLineElement.IRQIn.Value;
	
				extendArg.NumTimeline.Value = (byte)CurrentTimeline.LsmTimeLineNum;
	
				extendArg.ExtendMode.Value = (byte)Mode; 
	
				extendArg.PlayerTracks.Value = PlayerTracks;
				extendArg.TimelineTracks.Value = TimelineTracks; 
	
				extendArg.CmdPlayer.Value = Player;
	
				extendArg.MoveNowlineMode.Value = (byte)0;
	
				// GotoIRQ is always 0 here; the movement comes only from the two offset fields
				// below.
				extendArg.GotoIRQ.Value = 0;
	
				extendArg.OffsetFld.Value = m_OffsetField;
				extendArg.OffsetIrq.Value = m_OffsetIRQ;

				// Example: ExtendType 1 with IsAirEdit false calls ExtendElemOut, and ExtendType 0
				// with IsAirEdit true calls ExtendElemInAirEdit.
				if (m_ExtendType == EXTEND_IN)
				{
					if (!IsAirEdit)
					{
						_cAVSP.IpClientTimeLineCommand.ExtendElemIn(_rout, (byte)4, true, SerialNum, InstanceNumber, extendArg, _userID, out tick);
					}
					else
					{
						_cAVSP.IpClientTimeLineCommand.ExtendElemInAirEdit(_rout, (byte)4, true, SerialNum, InstanceNumber, extendArg, _userID, out tick);
					}
				}
				else
				{
					if (!IsAirEdit)
					{
						_cAVSP.IpClientTimeLineCommand.ExtendElemOut(_rout, (byte)4, true, SerialNum, InstanceNumber, extendArg, _userID, out tick);
					}
					else
					{
						_cAVSP.IpClientTimeLineCommand.ExtendElemOutAirEdit(_rout, (byte)4, true, SerialNum, InstanceNumber, extendArg, _userID, out tick);
					}
				}
	
				// Ticket is updated only when the chosen call returns normally; otherwise the
				// catch logs the exception.
				Ticket = tick;
			}
			catch (Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}
	}
	
}
