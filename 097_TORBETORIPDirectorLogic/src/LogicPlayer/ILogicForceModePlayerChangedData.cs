namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data for ILogicVideoEngine.eForceModePlayerChanged event.
    /// </summary>
    internal interface ILogicForceModePlayerChangedData
    {
        /// <summary>
        /// New state of forcemodeplayer
        /// </summary>
        byte NewState { get; set; }

        /// <summary>
        /// Old state of forcemodeplayer
        /// </summary>
        byte OldState { get; set; }
    }
}
