using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Event data for ILogicVideoEngine.eNextClipIdChanged event.
    /// </summary>
    /// <remarks>Raises when incumbent's next clip IDs have changed.</remarks>
    internal interface ILogicNextClipIdChanged
    {
        /// <summary>
        /// Gets the next clip's IDs
        /// </summary>
        ILogicIDLSMEx NextClip { get; }

        /// <summary>
        /// Gets the next clip's display key
        /// </summary>
        string DisplayLsmKey { get; }
    }
}
