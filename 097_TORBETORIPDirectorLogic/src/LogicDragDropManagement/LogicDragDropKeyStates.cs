/*
 * A flag set of mouse buttons and modifier keys, each a distinct power of two so they combine; for
 * example ShiftKey | LeftMouseButton = 5.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicDragDropManagement
{
    [Flags]
    internal enum LogicDragDropKeyStates
    {
        None = 0,
        LeftMouseButton = 1,
        RightMouseButton = 2,
        ShiftKey = 4,
        ControlKey = 8,
        MiddleMouseButton = 16,
        AltKey = 32
    }
}
