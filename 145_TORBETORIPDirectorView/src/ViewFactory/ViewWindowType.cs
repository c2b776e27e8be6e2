namespace TORBETOR.IPDirector.View.ViewFactory
{
    /// <summary>
    /// Identifies the window types.
    /// </summary>
    public enum ViewWindowType
    {
        ///<summary>
        /// The window type is ControlPanel.
        ///</summary>
        ControlPanel,
        ///<summary>
        /// The window type is Logging.
        ///</summary>
        Logging,
        ///<summary>
        /// The window type is ClientDB.
        ///</summary>
        ClientDB
    }
}
