/*
 * Extends ICtrlRemoteArgs with read-only wheel input: the DeviceWheelType, a Shift flag, byte Pos
 * and Turn values (0 to 255), and a speed held in two parts.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlRemoteArgsWheel : ICtrlRemoteArgs
    {
        DeviceWheelType DeviceWheelType { get; }
        Boolean Shift { get; }
        Byte Pos { get; }
        Byte Turn { get; }
        /// <summary>
        /// SpeedN is signed, -32768 to 32767, so it can be negative; SpeedD is unsigned, 0 to
        /// 65535.
        /// </summary>
        Int16 SpeedN { get; }
        UInt16 SpeedD { get; }
    }
}
