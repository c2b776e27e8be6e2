/*
 * Defines two command values, None and ResetAllCounters, with None as the zero default.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum EventPackingMonitoringCommand
    {
        None,
        ResetAllCounters
    }
}
