/*
 * Byte-sized enumerations for a wheel: a brake flag (No or Yes) and its five movement modes.
 */
namespace TORBETOR.IPDirector.Logic.LogicRemote
{
    internal enum LogicWheelBrake : byte
    {
        No,
        Yes
    }

    internal enum LogicWheelMode : byte
    {
        Jog,
        Shuttle,
        Var,
        ShiftVar,
        FastJog
    }
}
