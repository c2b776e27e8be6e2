/*
 * Parameters of CreateDeleteClipAction: the asset item IDs to delete and a flag for deleting every
 * clip of their group.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicDeleteClipParams : ILogicActionParamsBase
    {
        #region Data

        List<int> AssetItemIDsToDelete { get; set; }
        bool DeleteAllClipOfGroup { get; set; }

        #endregion
    }
}
