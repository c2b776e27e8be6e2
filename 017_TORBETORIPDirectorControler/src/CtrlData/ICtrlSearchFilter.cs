/*
 * Read-only description of a search filter: its Name and CtrlFilterType, a QuickTextSearch string,
 * a QuickTCSearch TimeCode and the KeywordRecursive flag.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlSearchFilter
    {
        Boolean KeywordRecursive { get; }
        String Name { get; }
        TimeCode QuickTCSearch { get; }
        String QuickTextSearch { get; }
        CtrlFilterType Type { get; }
    }
}
