using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Abstract base for undoable commands. Each subclass supplies Undo, Redo, ToString and
    /// XTCommand, and the base holds the shared bookkeeping: ID, type code, description, undo
    /// flags, the server ticket and a list of extra commands.
    /// </summary>
    internal abstract class Command : ILogicCommand
    {
        #region ILogicCommand Members

        public abstract ILogicCommand Undo();

        public abstract ILogicCommand Redo();

        public abstract override string ToString();

        public abstract void XTCommand(int _userID, uint _rout);

        public int ID { get; set; }

        public byte Type { get; set; }

        public string Description { get; set; }

        public bool Undone { get; set; }

        public uint Ticket { get; set; }

        public bool FromUndo { get; set; }

        /// <summary>
        /// Stays null until set. The TimelineCommand helpers create it lazily before their first
        /// Add.
        /// </summary>
        private List<ILogicCommand> m_AdditionalCommands;
        public List<ILogicCommand> AdditionalCommands
        {
            get { return m_AdditionalCommands; }
            set { m_AdditionalCommands = value; }
        }

        #endregion
    }
}
