/*
 * Pairs a settable TimeCode TC with a settable Refresh flag.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSetNowlineParams
    {
        TimeCode TC { get; set; }

        Boolean Refresh { get; set; }
    }
}
