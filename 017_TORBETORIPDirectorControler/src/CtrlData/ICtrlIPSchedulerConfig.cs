/*
 * Internal contract for the IP scheduler's installation flag, version string and status.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlIPSchedulerConfig
    {
        Boolean IsInstalled { get; set; }
        String Version { get; set; }
        CtrlEnumStatus Status { get; set; }
    }
}
