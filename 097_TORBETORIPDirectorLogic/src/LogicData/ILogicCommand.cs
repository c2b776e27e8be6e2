/*
 * Declares an undoable command. Undo and Redo each return a command, and AdditionalCommands holds
 * further commands of the same contract, so commands can nest. XTCommand takes an Int32 user ID
 * and a UInt32.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicCommand
    {
        List<ILogicCommand> AdditionalCommands { get; set; }
        String Description { get; set; }
        Boolean FromUndo { get; set; }
        Int32 ID { get; set; }
        ILogicCommand Redo();
        UInt32 Ticket { get; set; }
        String ToString();
        Byte Type { get; set; }
        ILogicCommand Undo();
        Boolean Undone { get; set; }
        void XTCommand(Int32 _userID, UInt32 _rout);
    }
}
