namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data passed when player state has changed
    /// </summary>
    internal interface ILogicPlayerStateChangedData
    {
        /// <summary>
        /// player status
        /// </summary>
        LogicStatePlayer StatePlayer { get; }
        /// <summary>
        /// player information
        /// </summary>
        LogicData.ILogicInfoPlayer InfoPlayer { get; }
    }
}
