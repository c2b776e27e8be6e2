namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data for ILogicVideoEngine.eDiffModePlayerChanged event.
    /// </summary>
    internal interface ILogicDiffModePlayerChangedData
    {
        /// <summary>
        /// New state of diffmodeplayer
        /// </summary>
        LogicDiffModePlayer NewState { get; set; }

        /// <summary>
        /// Old state of diffmodeplayer
        /// </summary>
        LogicDiffModePlayer OldState { get; set; }
    }
}
