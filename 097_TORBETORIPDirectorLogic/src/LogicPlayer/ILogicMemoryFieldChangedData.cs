using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data for ILogicVideoEngine.eMemoryFieldChanged event.
    /// </summary>
    /// <remarks>Event raised when Current field has changed.</remarks>
    internal interface ILogicMemoryFieldChangedData
    {
        /// <summary>
        /// Gets the current field
        /// </summary>
        uint Fields { get; }
        
        /// <summary>
        /// Gets the current clip's video format
        /// </summary>
        CIPRemoteConstants.LSM_Video VideoFormat { get; }
    }
}
