/*
 * Pairs one clip GUID with a get-only list of log GUIDs.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlLogGuids
    {
        Guid Clip { get; }
        List<Guid> Logs { get; }
    }
}
