/*
 * Records a locator update as a timeline command. It holds the element, mode, old and new
 * timecodes, index and description, and it sets Type to REMOVELOC. Undo and Redo return null
 * rather than a command, and ToString names the element by its ID.
 */
using System;

using CAVSP;
using TimeLineObjects;
using IpdDataObject;

namespace TimeLineObjects.Commands
{
	public class UpdateLocatorCommand : TimeLineCommand
	{

		private int m_TC;
		public int TC
		{
			get { return m_TC; }
			set { m_TC = value; }
		}

        private int m_newTC;
        public int NewTC
        {
            get { return m_newTC; }
            set { m_newTC = value; }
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

		/// <summary>
		/// The old timecode goes to TC and the new one to NewTC; both are plain ints with no range
		/// check.
		/// </summary>
		public UpdateLocatorCommand(TimelineElem _elt, TimeLineConstants.Modes _mode, int _tc, int _newTc, int _index, String _description)
		{
			TimeLineElement = _elt;
			Mode = _mode;
			Type = TimeLineConstants.CommandType.REMOVELOC;
			m_description = _description;
			m_index = _index;
			m_TC = _tc;
            m_newTC = _newTc;
		}

		public override UndoManager.Command Undo()
		{
			// Returns null instead of this instance, as RemoveLocatorCommand does.
			return null;
		}

		public override UndoManager.Command Redo()
		{
			return null;
		}

		public override string ToString()
		{
			// TimeLineElement must be non-null, or this throws NullReferenceException.
			return "Update Locator " + TimeLineElement.ID;
		}

		public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, UInt32 _rout)
		{
		}
	}
	
}
