
namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A timeline command with a timeline number, an IRQIn to IRQOut span and a tag type but no
    /// level data. It is internal by default.
    /// </summary>
    interface ILogicAudioLevelRemoveCommand : ILogicTimelineCommand
    {
        int TimeLineNum { get; set; }
        uint IRQIn { get; set; }
        uint IRQOut { get; set; }
        byte TagType { get; set; }
    }
}
