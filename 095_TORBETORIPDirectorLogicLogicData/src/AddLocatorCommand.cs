/*
 * Holds the data for adding a locator to a timeline element: the element, the mode, a timecode, an
 * index and a description, all fixed by the constructor and exposed through properties. Undo and
 * Redo return null, and XTCommand sends nothing.
 */
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class AddLocatorCommand : TimelineCommand, ILogicAddLocatorCommand
    {
        #region Constructor

        public AddLocatorCommand(ILogicDataTimelineElem _elt, LogicModes _mode, int _tc, int _index, string _description)
        {
            TimeLineElement = _elt;
            Mode = _mode;
            // The command type is set to 6 here; AppendCommand and AudioLevelRangeCommand set
            // their own codes the same way.
            Type = 6;

            m_description = _description;
            m_index = _index;
            m_TC = _tc;

        }
        #endregion

        #region ILogicCommand Members

        public override ILogicCommand Undo()
        {
            return null;
        }

        public override ILogicCommand Redo()
        {
            return null;
        }

        public override string ToString()
        {
            // Reads TimeLineElement.ID, so this throws if the command was built with a null
            // element.
            return "Add Locator " + TimeLineElement.ID;
        }

        public override void XTCommand(int _userID, uint _rout)
        {
        
        }

        #endregion      

        #region ILogicAddLocatorCommand Membres

        private int m_TC;
        /// <summary>
        /// TimeCode of the locator
        /// </summary>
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

        /// <summary>
        /// This Description is separate from the Description inherited from Command, and only this
        /// one is filled by the constructor; code that reads the command through a Command
        /// reference sees the inherited value.
        /// </summary>
        private string m_description;
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        #endregion
    }
}
