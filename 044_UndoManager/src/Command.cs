/*
 * Abstract base for an undoable operation: subclasses supply Undo, Redo, text and XTCommand, while
 * CUndoManager sets Undone and finds commands by Ticket, including inside AdditionalCommands.
 */
namespace UndoManager
{
    using System.Collections.Generic;
    using CAVSP;

    public abstract class Command
    {
        public int ID;
        public byte Type;
        public string Description;
        private bool m_Undone;
        private List<Command> m_AdditionalCommands;
        public uint Ticket;
        public bool FromUndo;
        /// <summary>
        /// Set by UndoWithMaxLevel and cleared by Redo; AddCommand discards every entry still
        /// flagged.
        /// </summary>
        public bool Undone
        {
            get { return m_Undone; }
            set { m_Undone = value; }
        }
        public List<Command> AdditionalCommands
        {
            get { return m_AdditionalCommands; }
            set { m_AdditionalCommands = value; }
        }
        public abstract Command Undo();
        public abstract Command Redo();
        public abstract override string ToString();
        public abstract void XTCommand(global::CAVSP.CAVSP _cAVSP, int _userID, uint _rout);
    }
}
