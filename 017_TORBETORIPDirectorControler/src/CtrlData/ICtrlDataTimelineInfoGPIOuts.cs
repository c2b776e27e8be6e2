/*
 * Wraps a replaceable list of ICtrlDataTimelineInfoGPIOut entries.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineInfoGPIOuts
    {
        List<ICtrlDataTimelineInfoGPIOut> InfoGPIOutList { get; set; }
    }
}
