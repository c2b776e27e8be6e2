/*
 * A flag set of drag-drop effects; All is the bitwise OR of Copy, Move, Link and Scroll, which is
 * 1+2+4+8 = 15.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicDragDropManagement
{
    [Flags]
    internal enum LogicDragDropEffects
    {
        None = 0,
        Copy = 1,
        Move = 2,
        Link = 4,
        Scroll = 8,
        All = Copy | Move | Link | Scroll
    }
}
