/*
 * Timeline command for appending, holding one int, TlToAppend.
 */
#pragma warning disable 1591

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicAppendCommand : ILogicTimelineCommand
    {
        int TlToAppend { get; set; }
    }
}
