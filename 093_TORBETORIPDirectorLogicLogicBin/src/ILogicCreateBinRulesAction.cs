/*
 * Declares the create-bin-rules action over ILogicActionBase, with the generic check type and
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
    internal interface ILogicCreateBinRulesAction : ILogicActionBase<ILogicCreateBinRulesParams, ILogicActionCheckBase<ILogicCreateBinRulesParams, IEmpty>, ILogicCreateBinRulesExecute, IEmpty, ILogicPrivateBinManager>
    {
        /// <summary>
        /// Unlike the other bin actions, its params come from an ILogicBinRules object rather than
        /// from a bin.
        /// </summary>
        ReturnCodeGeneric<ILogicCreateBinRulesParams> CreateParams(ILogicBinRules _binRules);
    }
}
