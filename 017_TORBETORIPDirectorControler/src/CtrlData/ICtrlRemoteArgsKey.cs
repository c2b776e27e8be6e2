/*
 * Extends ICtrlRemoteArgs with a read-only DeviceKey plus two settable members: the IsClearActif
 * flag and an untyped CustomArg object.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlInputDispatcher;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlRemoteArgsKey : ICtrlRemoteArgs
    {
        DeviceKey DeviceKey { get; }
        Boolean IsClearActif { get; set; }
        object CustomArg { get; set; }
    }
}
