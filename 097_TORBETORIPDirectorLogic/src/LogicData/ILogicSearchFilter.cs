/*
 * Read-only search filter: ID, name, LogicFilterType, owner ID, quick text and TimeCode search
 * values, and a KeywordRecursive flag.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicSearchFilter
    {
        int ID { get; }
        string Name { get; }
        LogicFilterType Type { get; }
        int Owner { get; }
        string QuickTextSearch { get; }
        TimeCode QuickTCSearch { get; }
        bool KeywordRecursive { get; }
    }
}
