namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data passed when player state has changed
    /// </summary>
    internal interface ILogicStatePlayerChangedData
    {   
        /// <summary>
        /// Player new state
        /// </summary>
        LogicStatePlayer NewState { get; set; }
        /// <summary>
        /// Player old state
        /// </summary>
        LogicStatePlayer OldState { get; set; }
    }
}
