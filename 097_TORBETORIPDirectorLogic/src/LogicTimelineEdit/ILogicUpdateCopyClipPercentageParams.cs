/*
 * Parameters for an action that updates a copy-clip percentage. The percentage is an unsigned
 * 16-bit value, so it cannot be negative.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicTimelineEdit
{
    internal interface ILogicUpdateCopyClipPercentageParams : ILogicActionParamsBase
    {
        string LouthID { get; set; }
        ushort Percentage { get; set; }
        uint IrqIn { get; set; }
        ushort Track { get; set; }
    }
}
