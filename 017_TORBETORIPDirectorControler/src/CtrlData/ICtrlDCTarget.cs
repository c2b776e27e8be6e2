/*
 * Internal contract that links a DC settings id and a byte index to a target, a directory and an
 * input name.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDCTarget
    {
        int DCSettingsID { get; set; }
        byte Index { get; set; }
        ICtrlTarget Target { get; set; }
        ICtrlDirectory Directory { get; set; }
        string InputName { get; set; }
    }
}
