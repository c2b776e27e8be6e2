/*
 * Static counterpart with the same two members as ILogicDeleteClipParams; it does not derive from
 * it.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicDeleteClipStaticParams : ILogicActionParamsBase
    {
        #region Data

        List<int> AssetItemIDsToDelete { get; set; }
        bool DeleteAllClipOfGroup { get; set; }

        #endregion
    }
}
