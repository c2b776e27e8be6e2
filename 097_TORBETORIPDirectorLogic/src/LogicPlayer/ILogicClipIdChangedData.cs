using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data for ILogicVideoEngine.eClipIdChanged event.
    /// </summary>
    /// <remarks>Event raised when Current ID clip has changed.</remarks>
    internal interface ILogicClipIdChangedData
    {
        /// <summary>
        /// Gets the current clip's IDs
        /// </summary>
        ILogicIDLSMEx IDLSMEx { get; }

        /// <summary>
        /// User number
        /// </summary>
        byte NumUser { get; }

        /// <summary>
        /// Local ClipName (Trimmed if present)
        /// </summary>
        string ClipName { get; }

        /// <summary>
        /// TapeId of the current Incumbent clip
        /// </summary>
        string TapeId { get; }
    }
}
