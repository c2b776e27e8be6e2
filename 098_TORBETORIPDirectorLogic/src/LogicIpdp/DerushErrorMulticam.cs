namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    //---------------------------------------------------------------------------------------------------------------------
    /// <summary>
    /// 
    /// Multicam errors 
    /// 
    /// </summary>
    internal enum DerushErrorMulticam : ushort
    {
        /// <summary>
        /// 
        /// The API input parameters are not valid.
        /// 
        /// </summary>
        _RC_DRH_INVALID_PARAMS = 8961,

        /// <summary>
        /// 
        /// A derush is already running on this SerialNum + UID.
        /// 
        /// </summary>
        _RC_DRH_ALREADY_RUNNING = 8962,

        /// <summary>
        /// 
        /// No more LSM ID available.
        /// 
        /// </summary>
        _RC_DRH_NO_FREE_ID_LSM = 8963,

        /// <summary>
        /// 
        /// User asked to stop the derush process.                                  
        ///
        /// </summary>
        _RC_DRH_PROCESS_STOPPED_BY_USER = 8964,

        /// <summary>
        /// 
        /// A problem has occurred during the clip creation.                         
        ///
        /// </summary>
        _RC_DRH_CLIP_CREATION_ERROR = 8965,

        /// <summary>
        /// 
        /// A problem has occurred during the clip update.                           
        ///
        /// </summary>
        _RC_DRH_CLIP_UPDATE_ERROR = 8966,

        /// <summary>
        /// 
        /// The indicated Duration in the derush is too long.
        /// 
        /// </summary>
        _RC_DRH_MAXDURATION_EXCEEDED = 8967,

        /// <summary>
        /// 
        /// An unexpected internal error has occurred.
        /// 
        /// </summary>
        _RC_DRH_UNEXPECTED_ERROR = 8968,
    }
}
