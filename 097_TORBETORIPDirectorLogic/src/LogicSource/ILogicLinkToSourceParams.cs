/*
 * Parameters of CreateLinkToSourceAction: source ID and two flags, which default there to false
 * for offline loading and true for Async.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicLinkToSourceParams : ILogicActionParamsBase
    {
        #region Data

        int SourceID { get; set; }
        bool LoadOfflineSourceItem { get; set; }
        bool Async { get; set; }

        #endregion
    }
}
