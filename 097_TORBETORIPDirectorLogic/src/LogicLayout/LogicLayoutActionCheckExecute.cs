using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicLayout
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicDeleteLayoutCheck : ILogicActionCheckBase<ILogicDeleteLayoutParams, IEmpty> { }
    internal interface ILogicDeleteLayoutExecute : ILogicActionExecuteBase<ILogicDeleteLayoutParams, ILogicDeleteLayoutCheck, IEmpty> { }
    internal interface ILogicExportLayoutCheck : ILogicActionCheckBase<ILogicExportLayoutParams, IEmpty> { }
    internal interface ILogicImportLayoutCheck : ILogicActionCheckBase<ILogicImportLayoutParams, IEmpty> { }
    internal interface ILogicSaveLayoutCheck : ILogicActionCheckBase<ILogicSaveLayoutParams, IEmpty> { }
    internal interface ILogicSaveLayoutExecute : ILogicActionExecuteBase<ILogicSaveLayoutParams, ILogicSaveLayoutCheck, IEmpty> { }
}
