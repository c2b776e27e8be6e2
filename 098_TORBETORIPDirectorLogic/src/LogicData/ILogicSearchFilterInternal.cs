/*
 * Internal search filter view: settable id, owner, name and type, quick text and timecode
 * searches, and conversion to and from IDASearchFilter.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What SearchFilter offers through this interface.
    /// </summary>
    internal interface ILogicSearchFilterInternal : ILogicSearchFilter
    {
        int ID { get; set; }
        bool KeywordRecursive { get; set; }
        string Name { get; set; }
        int Owner { get; set; }
        /// <summary>
        /// Two quick searches sit side by side, one held as a TimeCode and one as text. Each is set
        /// independently.
        /// </summary>
        TimeCode QuickTCSearch { get; set; }
        string QuickTextSearch { get; set; }
        LogicFilterType Type { get; set; }
        void From(IDASearchFilter _obj);
        IDASearchFilter To();
    }
}
