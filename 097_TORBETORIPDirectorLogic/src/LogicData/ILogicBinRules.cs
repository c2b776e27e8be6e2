using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicBin;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Holds a bin's rules, keyed by BinID. It has three parallel sets, for assets, playlists and
    /// timelines, each with a quick time code search, a quick text search, a post-process string
    /// and a filter request. IsFilter and IsPostProcess are typed by the same LogicBinRulesFilter
    /// enum, and ValidityFrom and ValidityTo give a date range.
    /// </summary>
    internal interface ILogicBinRules : ICloneable
    {
        DataPrimitif<int> BinID { get; }

        DataObject<TimeCode> AssetQuickTCSearch { get; }
        DataPrimitif<string> AssetQuickTextSearch { get; }
        DataPrimitif<string> AssetPostProcess { get; }
        /// <summary>
        /// The three request properties are the only members with setters, so a whole
        /// ILogicFilterRequest can be replaced, while the other values are reached only through
        /// their get-only wrappers.
        /// </summary>
        ILogicFilterRequest AssetRequestSQL { get; set; }

        DataObject<TimeCode> PlaylistQuickTCSearch { get; }
        DataPrimitif<string> PlaylistQuickTextSearch { get; }
        DataPrimitif<string> PlaylistPostProcess { get; }
        ILogicFilterRequest PlaylistRequestSQL { get; set; }

        DataObject<TimeCode> TimelineQuickTCSearch { get; }
        DataPrimitif<string> TimelineQuickTextSearch { get; }
        DataPrimitif<string> TimelinePostProcess { get; }
        ILogicFilterRequest TimelineRequestSQL { get; set; }

        /// <summary>
        /// Both flags share the LogicBinRulesFilter type over byte.
        /// </summary>
        DataEnum<LogicBinRulesFilter, byte> IsFilter { get; }
        DataEnum<LogicBinRulesFilter, byte> IsPostProcess { get; }

        /// <summary>
        /// The two bounds are independent wrappers, so nothing here requires ValidityFrom to come
        /// before ValidityTo.
        /// </summary>
        DataPrimitif<DateTime> ValidityFrom { get; }
        DataPrimitif<DateTime> ValidityTo { get; }
    }
}
