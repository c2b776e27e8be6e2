/*
 * Two enums: LogicActionType holds only None = 0, and LogicElementType, stored in a byte, numbers
 * element kinds from Undefined = 0 to AirEdit = 6.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicLocators
{
    /// <summary>
    /// Action type pour les locators
    /// </summary>
    internal enum LogicActionType : int
    {
        None = 0
    }

    internal enum LogicElementType : byte
    {
        Undefined       = 0,
        Clip            = 1,
        ClipElement     = 2,
        Playlist        = 3,
        Timeline        = 4,
        TimelineElement = 5,
        AirEdit         = 6
    }
}
