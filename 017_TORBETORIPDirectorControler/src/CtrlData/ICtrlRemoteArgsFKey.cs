/*
 * Exposes read-only arguments for a DeviceFKey remote event, adding Shift and FromTimeline flags
 * to ICtrlRemoteArgs.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlRemoteArgsFKey : ICtrlRemoteArgs
    {
        DeviceFKey DeviceFKey { get; }
        Boolean Shift { get; }
        Boolean FromTimeline { get; }
    }
}
