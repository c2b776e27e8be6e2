using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Type of a node
    /// </summary>
    public enum NodeType
    {
        /// <summary>
        /// The order of values here sets their numbers, so add new values at the end.
        /// </summary>
        NONE,
        NETWORK,
        STORAGE,
        VTR,
        PLAYER,
        RECORDER,
        STREAM,
    };
}
