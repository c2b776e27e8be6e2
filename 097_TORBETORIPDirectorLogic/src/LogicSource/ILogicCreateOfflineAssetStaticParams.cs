/*
 * Static variant of the offline-asset parameters: it inherits every ILogicCreateOfflineAssetParams
 * field and adds a nullable video format that can be left unset.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicCreateOfflineAssetStaticParams :  ILogicCreateOfflineAssetParams, ILogicActionParamsBase
    {
        #region Data

        CIPRemoteConstants.LSM_Video? VideoFormat { get; set; }

        #endregion
    }
}
