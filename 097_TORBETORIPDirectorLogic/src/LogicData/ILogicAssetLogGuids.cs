/*
 * Pairs one asset Guid with a list of log Guids. Both are settable, and with no access modifier
 * the interface is internal.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicAssetLogGuids
    {
        System.Guid Asset { get; set; }
        List<System.Guid> Logs { get; set; }
    }
}
