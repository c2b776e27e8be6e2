/*
 * Declares the check and execute interfaces for the filter actions: applying saved filters,
 * deleting, publishing, renaming, saving and updating the current filters, and saving the column
 * organisation for IPBrowse. Each pair shares one params type, and every declaration here uses
 * IEmpty as its key type.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicApplySavedFiltersCheck : ILogicActionCheckBase<ILogicApplySavedFiltersParams, IEmpty> { }
    /// <summary>
    /// The execute names its check as its second type argument, which ties each execute type to one
    /// check type; a new action added here follows the same two-line pattern with its own params
    /// type.
    /// </summary>
    internal interface ILogicApplySavedFiltersExecute : ILogicActionExecuteBase<ILogicApplySavedFiltersParams, ILogicApplySavedFiltersCheck, IEmpty> { }
    internal interface ILogicDeleteCurrentFiltersCheck : ILogicActionCheckBase<ILogicDeleteCurrentFiltersParams, IEmpty> { }
    internal interface ILogicDeleteCurrentFiltersExecute : ILogicActionExecuteBase<ILogicDeleteCurrentFiltersParams, ILogicDeleteCurrentFiltersCheck, IEmpty> { }
    internal interface ILogicPublishCurrentFilterCheck : ILogicActionCheckBase<ILogicPublishCurrentFilterParams, IEmpty> { }
    internal interface ILogicPublishCurrentFilterExecute : ILogicActionExecuteBase<ILogicPublishCurrentFilterParams, ILogicPublishCurrentFilterCheck, IEmpty> { }
    internal interface ILogicRenameCurrentFiltersCheck : ILogicActionCheckBase<ILogicRenameCurrentFiltersParams, IEmpty> { }
    internal interface ILogicRenameCurrentFiltersExecute : ILogicActionExecuteBase<ILogicRenameCurrentFiltersParams, ILogicRenameCurrentFiltersCheck, IEmpty> { }
    /// <summary>
    /// Unlike its neighbours, this pair is about the IPBrowse column organisation rather than the
    /// current filters, yet it keeps the same shape and the same IEmpty key.
    /// </summary>
    internal interface ILogicSaveColumnOrganisationForIPBrowseCheck : ILogicActionCheckBase<ILogicSaveColumnOrganisationForIPBrowseParams, IEmpty> { }
    internal interface ILogicSaveColumnOrganisationForIPBrowseExecute : ILogicActionExecuteBase<ILogicSaveColumnOrganisationForIPBrowseParams, ILogicSaveColumnOrganisationForIPBrowseCheck, IEmpty> { }
    internal interface ILogicSaveCurrentFiltersCheck : ILogicActionCheckBase<ILogicSaveCurrentFiltersParams, IEmpty> { }
    internal interface ILogicSaveCurrentFiltersExecute : ILogicActionExecuteBase<ILogicSaveCurrentFiltersParams, ILogicSaveCurrentFiltersCheck, IEmpty> { }
    internal interface ILogicUpdateCurrentFiltersCheck : ILogicActionCheckBase<ILogicUpdateCurrentFiltersParams, IEmpty> { }
    internal interface ILogicUpdateCurrentFiltersExecute : ILogicActionExecuteBase<ILogicUpdateCurrentFiltersParams, ILogicUpdateCurrentFiltersCheck, IEmpty> { }
}
