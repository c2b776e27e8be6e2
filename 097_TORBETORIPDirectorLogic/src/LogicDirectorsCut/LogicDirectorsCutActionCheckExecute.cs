/*
 * Declares the params, check and execute interfaces of the director's cut actions, each with no
 * members of its own and typed only through the LogicAction base generics. Eleven actions are
 * covered: create and delete settings, create, delete, export EDL, move and update production,
 * delete and update take, rename and save settings. Each check binds a params type, and each
 * execute binds the same params plus its own check, so the pair is matched by type.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicDirectorsCut
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicCreateNewSettingsParams : ILogicActionParamsBase { }
    /// <summary>
    /// Each params interface only extends ILogicActionParamsBase and adds no members.
    /// </summary>
    internal interface ILogicCreateProductionParams : ILogicActionParamsBase { }
    internal interface ILogicDeleteProductionParams : ILogicActionParamsBase { }
    internal interface ILogicDeleteSettingsParams : ILogicActionParamsBase { }
    internal interface ILogicDeleteTakeParams : ILogicActionParamsBase { }
    /// <summary>
    /// Every check here passes IEmpty as its second type argument.
    /// </summary>
    internal interface ILogicCreateNewSettingsCheck : ILogicActionCheckBase<ILogicCreateNewSettingsParams, IEmpty> { }
    /// <summary>
    /// The execute takes three type arguments: the params, the check interface of the same action,
    /// and IEmpty, matching the check on line above.
    /// </summary>
    internal interface ILogicCreateNewSettingsExecute : ILogicActionExecuteBase<ILogicCreateNewSettingsParams, ILogicCreateNewSettingsCheck, IEmpty> { }
    internal interface ILogicCreateProductionCheck : ILogicActionCheckBase<ILogicCreateProductionParams, IEmpty> { }
    internal interface ILogicCreateProductionExecute : ILogicActionExecuteBase<ILogicCreateProductionParams, ILogicCreateProductionCheck, IEmpty> { }
    internal interface ILogicDeleteProductionCheck : ILogicActionCheckBase<ILogicDeleteProductionParams, IEmpty> { }
    internal interface ILogicDeleteProductionExecute : ILogicActionExecuteBase<ILogicDeleteProductionParams, ILogicDeleteProductionCheck, IEmpty> { }
    internal interface ILogicDeleteSettingsCheck : ILogicActionCheckBase<ILogicDeleteSettingsParams, IEmpty> { }
    internal interface ILogicDeleteSettingsExecute : ILogicActionExecuteBase<ILogicDeleteSettingsParams, ILogicDeleteSettingsCheck, IEmpty> { }
    internal interface ILogicDeleteTakeCheck : ILogicActionCheckBase<ILogicDeleteTakeParams, IEmpty> { }
    internal interface ILogicDeleteTakeExecute : ILogicActionExecuteBase<ILogicDeleteTakeParams, ILogicDeleteTakeCheck, IEmpty> { }
    /// <summary>
    /// From export onward, only check and execute pairs follow; their params types are named by the
    /// generics.
    /// </summary>
    internal interface ILogicExportProductionEDLCheck : ILogicActionCheckBase<ILogicExportProductionEDLParams, IEmpty> { }
    internal interface ILogicExportProductionEDLExecute : ILogicActionExecuteBase<ILogicExportProductionEDLParams, ILogicExportProductionEDLCheck, IEmpty> { }
    /// <summary>
    /// Move, rename, save and the two update actions repeat the same check and execute pattern.
    /// </summary>
    internal interface ILogicMoveProductionCheck : ILogicActionCheckBase<ILogicMoveProductionParams, IEmpty> { }
    internal interface ILogicMoveProductionExecute : ILogicActionExecuteBase<ILogicMoveProductionParams, ILogicMoveProductionCheck, IEmpty> { }
    internal interface ILogicRenameSettingsCheck : ILogicActionCheckBase<ILogicRenameSettingsParams, IEmpty> { }
    internal interface ILogicRenameSettingsExecute : ILogicActionExecuteBase<ILogicRenameSettingsParams, ILogicRenameSettingsCheck, IEmpty> { }
    internal interface ILogicSaveSettingsCheck : ILogicActionCheckBase<ILogicSaveSettingsParams, IEmpty> { }
    internal interface ILogicSaveSettingsExecute : ILogicActionExecuteBase<ILogicSaveSettingsParams, ILogicSaveSettingsCheck, IEmpty> { }
    internal interface ILogicUpdateProductionCheck : ILogicActionCheckBase<ILogicUpdateProductionParams, IEmpty> { }
    /// <summary>
    /// Update production and update take each get their own params, check and execute types, so the
    /// two updates cannot be mixed.
    /// </summary>
    internal interface ILogicUpdateProductionExecute : ILogicActionExecuteBase<ILogicUpdateProductionParams, ILogicUpdateProductionCheck, IEmpty> { }
    internal interface ILogicUpdateTakeCheck : ILogicActionCheckBase<ILogicUpdateTakeParams, IEmpty> { }
    internal interface ILogicUpdateTakeExecute : ILogicActionExecuteBase<ILogicUpdateTakeParams, ILogicUpdateTakeCheck, IEmpty> { }
}
