/*
 * Declares the apply-bin-rules action by binding its params, the generic check type, its execute
 * type and ILogicPrivateBinManager into ILogicActionBase, with IEmpty as query params.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    internal interface ILogicApplyBinRulesAction : ILogicActionBase<ILogicApplyBinRulesParams, ILogicActionCheckBase<ILogicApplyBinRulesParams, IEmpty>, ILogicApplyBinRulesExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Builds the params from a bin and a CIPRemoteConstants.BinElemType and wraps them in
        /// ReturnCodeGeneric for the caller to test.
        /// </summary>
        ReturnCodeGeneric<ILogicApplyBinRulesParams> CreateParams(ILogicBin _bin, CIPRemoteConstants.BinElemType _type);
    }
}
