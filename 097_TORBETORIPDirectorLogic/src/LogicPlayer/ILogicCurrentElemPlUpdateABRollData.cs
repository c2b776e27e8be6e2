namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data for ILogicVideoEngine.eCurrentElemPlUpdateABRoll event.
    /// </summary>
    internal interface ILogicCurrentElemPlUpdateABRollData
    {
        /// <summary>
        /// ID of the playlist element affected by the A/B roll update.
        /// </summary>
        int ElemPlsID { get; set; }
    }
}
