/*
 * Read-only view of a received command: the command byte, a Shift flag, wheel position and turn,
 * and Version bytes.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicReceivedCommandData
    {
        byte Command { get; }
        bool Shift { get; }
        byte WheelPos { get; }
        byte WheelTurn { get; }
        byte[] Version { get; }
    }
}
