/*
 * Stores one GPI setting: number, type and pulse duration, plus a Clone that returns object.
 */
using TORBETOR.IPDirector.Logic.LogicTimeline;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicTleGPI
    {
        object Clone();
        int GpiNum { get; set; }
        LogicGPIType GpiType { get; set; }
        int PulseDuration { get; set; }
    }
}
