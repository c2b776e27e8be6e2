/*
 * Declares the clear-bin action; unlike most bin actions here it has its own check type and
 * ILogicClearBinQueryParams, which FactoryPrivate builds from bin, asset and asset item IDs.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicClearBinAction : ILogicActionBase<ILogicClearBinParams, ILogicClearBinCheck, ILogicClearBinExecute, ILogicClearBinQueryParams, ILogicPrivateBinManager>
    {
        ReturnCodeGeneric<ILogicClearBinParams> CreateParams(ILogicBin _bin);
    }
}
