/*
 * Records the parameters for adding a locator to a timeline element: a time value, an index and a
 * description, tagged with the TLAddLocator type. Undo and Redo both return null and XTCommand
 * sends nothing, so this command only carries data.
 */
using System;

using UndoManager;
using IpdDataObject;

using CAVSP;

namespace TimeLineObjects.Commands
{
    public class AddLocatorCommand : TimeLineCommand
    {
        #region Attribute
        private int m_TC;
        private int m_index;
        private string m_description;
        #endregion

        public int TC
        {
            get { return m_TC; }
            set { m_TC = value; }
        }

        public int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }


        /// <summary>
        /// The element and mode go into the base class; the time, index and description stay in
        /// this class.
        /// </summary>
        public AddLocatorCommand(TimelineElem _elt, TimeLineConstants.Modes _mode, int _tc, int _index, string _description)
        {
            TimeLineElement = _elt;
            Mode = _mode;
            Type = (Byte)TimeLineCommand.CommandType.TLAddLocator;
            m_description = _description;
            m_index = _index;
            m_TC = _tc;
        }


        #region Command Members

        override public Command Undo()
        {
            return null;
        }

        override public Command Redo()
        {
            return null;
        }

        public override string ToString()
        {
            // ToString reads the element's ID, so a command built with a null element throws here.
            return "Add Locator " + TimeLineElement.ID;
        }

        public override void XTCommand(CAVSP.CAVSP _cAVSP, int _userID, uint _rout)
        {
        }

        #endregion
    }
}
