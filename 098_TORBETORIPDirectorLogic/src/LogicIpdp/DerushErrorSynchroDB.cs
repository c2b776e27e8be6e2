namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    //---------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// 
    /// SynchroDB errors 
    /// 
    /// </summary>
    internal enum DerushErrorSynchroDB : ushort
    {
        /// <summary>
        /// 
        /// Start parameters have been refused (eg duration in metadata is missing)
        /// 
        /// </summary>
        RefusedStartParams = 0,
        /// <summary>
        /// 
        /// SouceMob already been/being derushed with those parameters
        /// 
        /// </summary>
        RefusedAlreadyRunning = 1,
        /// <summary>
        /// 
        /// An error occured during clip creation or update
        /// 
        /// </summary>
        AbortedClipError = 2,
        /// <summary>
        /// 
        /// Segment duration is longer than limit (ie. 10 hours)
        /// 
        /// </summary>
        AbortedMaxDurationExceeded = 3,
        /// <summary>
        /// 
        /// An unexpected internal error has occured
        /// 
        /// </summary>
        AbortedUnexpectedError = 4,
        /// <summary>
        /// 
        /// No more unused virtual xml LsmId to be used
        /// 
        /// </summary>
        AbortedNoFreeIdLsm = 5,
        /// <summary>
        /// 
        /// User asked to stop the process
        /// 
        /// </summary>
        AbortedStoppedByUser = 6,

    }

}
