using TORBETOR.IPDirector.Logic.LogicAction;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Internal interface for ILogicLiveParams
    /// </summary>
    internal interface ILogicLiveParams : ILogicActionParamsBase
    {
        /// <summary>
        /// LSM SN (use 0 if the camera is on the same LSM)
        /// </summary>
        uint LsmSN { get; set; }

        /// <summary>
        /// Camera where the play should begin at (use "" if you use the XT-Pack or the lsm is single-camera)
        /// </summary>
        string Camera { get; set; }

        /// <summary>
        /// Check for ganged channels when true
        /// </summary>
        bool CheckForGanged { get; set; }
    }
}
