using System;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Reduced information about clip needed for General Control
    /// </summary>
    internal interface ILogicClipInfoForGC : ICloneable
    {
        /// <summary>
        /// Gets or Sets the clipname
        /// </summary>
        string ClipName { get; set; }

        /// <summary>
        /// Current TC of the source
        /// </summary>
        string CurTC { get; set; }

        /// <summary>
        /// Display key of the clip on the LSM
        /// </summary>
        string DisplayLsmKey { get; set; }

        /// <summary>
        /// ID LSM for Edit Over Play etc.
        /// </summary>
        ILogicIDLSMEx IdClip { get; set; }

        /// <summary>
        /// Database ID of Clip
        /// </summary>
        int IPClipID { get; set; }

        /// <summary>
        /// Reset
        /// </summary>
        void Reset();
    }
}
