/*
 * Parameter pair for a TC refresh: a TimeCode value and an int Index.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicRefreshTCOtherParams
    {
        TimeCode Tc { get; set; }
        int Index { get; set; }
    }
}
