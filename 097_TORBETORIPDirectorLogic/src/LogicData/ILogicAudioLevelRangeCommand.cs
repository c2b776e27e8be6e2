
namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A timeline command that carries a timeline number, an IRQIn to IRQOut span, a tag type, and
    /// a Level byte array that the remove and reset commands do not have.
    /// </summary>
    internal interface ILogicAudioLevelRangeCommand : ILogicTimelineCommand
    {
        int TimeLineNum { get; set; }
        uint IRQIn { get; set; }
        uint IRQOut { get; set; }
        byte[] Level { get; set; }
        byte TagType { get; set; }
    }
}
