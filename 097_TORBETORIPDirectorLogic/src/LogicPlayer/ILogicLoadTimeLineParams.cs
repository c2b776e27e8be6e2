using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicLoadTimeLine
    /// </summary>
    internal interface ILogicLoadTimeLineParams : ILogicActionParamsBase
    {
        /// <summary>
        /// SN of the LSM managing the playlist
        /// </summary>
        uint LsmSerialNum { get; set; }

        /// <summary>
        /// ID of the timeline to load
        /// </summary>
        short LsmTimeLineNum { get; set; }
    }
}
