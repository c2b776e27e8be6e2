/*
 * Parameters for converting to one-shot: the asset item IDs to remove from their group, as
 * CreateConvertToOneShotAction takes.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicConvertToOneShotParams : ILogicActionParamsBase
    {
        System.Collections.Generic.List<int> AssetItemIDsToRemoveFromGroup { get; set; }
    }
}
