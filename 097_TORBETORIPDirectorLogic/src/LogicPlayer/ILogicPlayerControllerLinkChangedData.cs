namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// event data passed for controller channel/running mode changed
    /// </summary>
    internal interface ILogicPlayerControllerLinkChangedData
    {
        /// <summary>
        /// server of the player connected
        /// </summary>
        uint LsmSerialNum { get; set; }
        /// <summary>
        /// controller connected channel number; -1: disconnected
        /// </summary>
        int Num { get; set; }
    }
}
