/*
 * Declares the delete-bin-rules action over ILogicActionBase, using the generic check type and
 * IEmpty as query params.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;


namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicDeleteBinRulesAction : ILogicActionBase<ILogicDeleteBinRulesParams, ILogicActionCheckBase<ILogicDeleteBinRulesParams, IEmpty>, ILogicDeleteBinRulesExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Params are built from the bin alone and wrapped in ReturnCodeGeneric.
        /// </summary>
        ReturnCodeGeneric<ILogicDeleteBinRulesParams> CreateParams(ILogicBin _bin);
    }
}
