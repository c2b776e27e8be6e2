/*
 * Exposes the GPI inputs as a get-only List, so callers add and remove entries in place.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlInfoGPIIns
    {
        List<ICtrlInfoGPIIn> InfoGPIInList { get; }
    }
}
