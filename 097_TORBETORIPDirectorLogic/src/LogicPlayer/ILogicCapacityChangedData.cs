using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data raised when the remaining capacity has changed
    /// </summary>
    internal interface ILogicCapacityChangedData
    {
        /// <summary>
        /// Type of remaining time
        /// </summary>
        CIPRemoteConstants.LsmRemainingTimeType RemainingType { get; }

        /// <summary>
        /// Remaining time value
        /// </summary>
        TimeCodeGlobalInfo Value { get; }
    }
}
