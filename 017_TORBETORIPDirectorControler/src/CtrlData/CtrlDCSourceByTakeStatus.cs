namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// None is 0. The three Error values separate failures by stage: creating, updating and ingest.
    /// </summary>
    internal enum CtrlDCSourceByTakeStatus : byte
    {
        None = 0,
        Valid,
        /// <summary>
        /// takes in this state cannot be edited or created in file
        /// </summary>
        Running,
        /// <summary>
        /// Waiting for Toco_Index to be parsed before created in file
        /// </summary>
        Waiting,
        ErrorCreating,
        ErrorUpdating,
        ErrorIngest
    }
}
