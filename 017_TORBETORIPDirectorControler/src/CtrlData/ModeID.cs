namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Identification mode
    /// </summary>
    internal enum ModeID
    {
        /// <summary>
        /// The way an element is identified.
        /// </summary>
        Name,
        VarId,
        UmId,
    };
}
