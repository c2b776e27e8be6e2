/*
 * Execute contract that ties CreateAssetItem params and check types together, with IEmpty as its
 * third type argument, and holds the created asset item's ID.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicSource
{
    interface ILogicCreateAssetItemExecute : ILogicActionExecuteBase<ILogicCreateAssetItemParams, ILogicCreateAssetItemCheck, IEmpty>
    {
        #region Data

        int NewAssetItemID { get; set; }

        #endregion
    }
}
