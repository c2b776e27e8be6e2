using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Per-bin rules. The filter masks and post process masks only apply while the bin is within
    /// its validity dates.
    /// </summary>
    interface ICtrlBinRules
    {
        /// <summary>
        /// TC used for quick search on Asset in this bin
        /// </summary>
        TimeCode AssetQuickTCSearch { get; }

        /// <summary>
        /// Text fragment used for quick search on Asset in this bin
        /// </summary>
        string AssetQuickTextSearch { get; }

        /// <summary>
        /// TC used for quick search on Playlist in this bin
        /// </summary>
        TimeCode PlaylistQuickTCSearch { get; }

        /// <summary>
        /// text fragment used for quick search on Playlist in this bin
        /// </summary>
        string PlaylistQuickTextSearch { get; }

        /// <summary>
        /// TC used for quick search on Timeline in this bin
        /// </summary>
        TimeCode TimelineQuickTCSearch { get; }

        /// <summary>
        /// Text fragment used for quick search on Timeline in this bin
        /// </summary>
        string TimelineQuickTextSearch { get; }

        /// <summary>
        /// CtrlBinRulesFilter mask
        /// Indicates which type of element is filtered to be inserted in current bin
        /// </summary>
        CtrlBinRulesFilter IsFilter { get; }

        /// <summary>
        /// CtrlBinRulesFilter mask
        /// Indicates which type of element is to be sent to the post process target
        /// </summary>
        CtrlBinRulesFilter IsPostProcess { get; }

        /// <summary>
        /// date used for enable/disale bin functionality.
        /// If bin is valid on this date, then all filters are turned on (if any define), also post process actions (if any define) are applied on any entering elements.
        /// </summary>
        DateTime ValidityFrom { get; }

        /// <summary>
        /// date used for enable/disale bin functionality.
        /// </summary>
        DateTime ValidityTo { get; }
    }
}
