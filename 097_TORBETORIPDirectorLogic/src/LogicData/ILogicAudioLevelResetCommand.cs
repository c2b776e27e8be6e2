
namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Carries the same four values as the remove command, with no level data. It has no modifier,
    /// so it is internal.
    /// </summary>
    interface ILogicAudioLevelResetCommand : ILogicTimelineCommand
    {
        int TimeLineNum { get; set; }
        uint IRQIn { get; set; }
        uint IRQOut { get; set; }
        byte TagType { get; set; }
    }
}
