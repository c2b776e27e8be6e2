/*
 * Describes an undo history of ILogicCommand objects with a current position. Commands can be
 * added, removed by reference or by index, looked up by ticket, stepped through with Undo and
 * Redo, and replaced in bulk.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUndoManager
{
    internal interface ILogicUndoManager
    {
        void AddCommand(ILogicCommand _command);

        int CurrentPosition { get; set; }

        void Dispose();

        ILogicCommand getCommandBasedOnTicket(uint _ticket);

        List<ILogicCommand> GetCommandList();

        int getCurrentPosition();

        ILogicCommand Redo();

        void RemoveCommand(ILogicCommand _command);

        void RemoveCommandAt(int _position);

        void Reset();

        void SetCommandList(List<ILogicCommand> _list);

        ILogicCommand Undo();

        /// <summary>
        /// Undo by id returns a list, so a single call may yield several commands, unlike the
        /// single-command Undo.
        /// </summary>
        List<ILogicCommand> Undo(int _id);

        /// <summary>
        /// Takes a maximum level, which bounds this undo where the plain overload does not.
        /// </summary>
        ILogicCommand UndoWithMaxLevel(int _maxLevel);
    }
}
