namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Application type of a port
    /// </summary>
    internal enum PortApplicationTypes : byte
    {
        /// <summary>
        /// The byte base keeps each value to one byte.
        /// </summary>
        RemoteP,
        RemoteB,
        VtrEngine,
        Routing,
    };
}
