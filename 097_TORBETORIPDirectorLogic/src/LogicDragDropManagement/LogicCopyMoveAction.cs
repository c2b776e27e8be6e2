/*
 * Lists the outcomes a copy-or-move decision can have: None, Copy, Move or Ask.
 */
namespace TORBETOR.IPDirector.Logic.LogicDragDropManagement
{
    internal enum LogicCopyMoveAction { None, Copy, Move, Ask };
}
