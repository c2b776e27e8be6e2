/*
 * Records a locator removal as a REMOVELOC command. It holds the element, mode, locator timecode,
 * index and description. Undo and Redo return null rather than a command, and ToString names the
 * element by its ID.
 */
using System;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class RemoveLocatorCommand : TimeLineCommand
	{
	
		private int m_TC;
		public int TC
		{
			get { return m_TC; }
			set { m_TC = value; }
		}

		private int m_index;
		public int Index
		{
			get { return m_index; }
			set { m_index = value; }
		}

		private String m_description;
		public String Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		public RemoveLocatorCommand(TimelineElem _elt, TimeLineConstants.Modes _mode, int _tc, int _index, string _description)
		{
			TimeLineElement = _elt;
			Mode = _mode;
			Type = TimeLineConstants.CommandType.REMOVELOC;
			m_description = _description;
			m_index = _index;
			m_TC = _tc;
		}

		/// <summary>
		/// Returns null instead of this instance, unlike most of the other edit commands here.
		/// </summary>
		public override UndoManager.Command Undo()
		{
			return null;
		}

		public override UndoManager.Command Redo()
		{
			return null;
		}

		public override string ToString()
		{
			// TimeLineElement must be non-null, or this throws NullReferenceException.
			return "Remove Locator " + TimeLineElement.ID;
		}

		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
		}
	}
	
}
