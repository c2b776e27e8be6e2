using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A timeline command that carries only an int given to its constructor and its type code, 35.
    /// Undo and Redo return the command itself, and XTCommand sends nothing.
    /// </summary>
    internal class AppendCommand : TimelineCommand, ILogicAppendCommand
    {
        #region Constructor

        public AppendCommand(int _tlToAppend)
        {
            m_tlToAppend = _tlToAppend;
            Type = 35;

        }

        #endregion

        #region ILogicCommand Members

        /// <summary>
        /// Returns the same instance, so undoing and redoing give back this command unchanged.
        /// </summary>
        public override ILogicCommand Undo()
        {
            return this;
        }

        public override ILogicCommand Redo()
        {
            return this;
        }

        public override string ToString()
        {
            return "Append TL";
        }

        public override void XTCommand(int _userID, uint _rout)
        {
        }
        #endregion

        #region ILogicAppendCommand Membres

        private int m_tlToAppend;
        public int TlToAppend
        {
            get { return m_tlToAppend; }
            set { m_tlToAppend = value; }
        }
        #endregion
    }
}
