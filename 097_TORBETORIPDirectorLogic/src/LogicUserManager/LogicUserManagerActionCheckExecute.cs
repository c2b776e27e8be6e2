/*
 * Declares, as empty internal interfaces, the check and execute types for the user manager's
 * actions. Each one closes a generic base from LogicAction over an action's params type. Each
 * Execute names its own action's Check as its second type argument, so the params, check and
 * execute of an action are tied together by type. Every interface here uses IEmpty, from
 * InfraLibrary, as its map key type.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    // The check (questions) and execute (result) faces of this namespace's actions, named by the
    // managers; each carries its params and the key type of its question map.
    internal interface ILogicAuthentifyUserCheck : ILogicActionCheckBase<ILogicAuthentifyUserParams, IEmpty> { }
    /// <summary>
    /// The ChangePassword Check and Execute must name the same params type. The Execute repeats
    /// IEmpty as well, so changing the key type of one means changing the other.
    /// </summary>
    internal interface ILogicChangePasswordCheck : ILogicActionCheckBase<ILogicChangePasswordParams, IEmpty> { }
    internal interface ILogicChangePasswordExecute : ILogicActionExecuteBase<ILogicChangePasswordParams, ILogicChangePasswordCheck, IEmpty> { }
    internal interface ILogicPublishCheck : ILogicActionCheckBase<ILogicPublishParams, IEmpty> { }
    internal interface ILogicPublishExecute : ILogicActionExecuteBase<ILogicPublishParams, ILogicPublishCheck, IEmpty> { }
    /// <summary>
    /// ILogicResetTimeStampedSettingsParams has no members of its own. The action still gets its
    /// own Check and Execute types, and they are distinct from every other action's because C#
    /// interfaces with identical bodies are still different types.
    /// </summary>
    internal interface ILogicResetTimeStampedSettingsCheck : ILogicActionCheckBase<ILogicResetTimeStampedSettingsParams, IEmpty> { }
    internal interface ILogicResetTimeStampedSettingsExecute : ILogicActionExecuteBase<ILogicResetTimeStampedSettingsParams, ILogicResetTimeStampedSettingsCheck, IEmpty> { }
    /// <summary>
    /// The params type lives in the LogicMetaData namespace, which has no using directive here, so
    /// it is written fully qualified. Only the check face is declared for
    /// SaveProfileAsCurrentProfiles.
    /// </summary>
    internal interface ILogicSaveProfileAsCurrentProfilesCheck : ILogicActionCheckBase<TORBETOR.IPDirector.Logic.LogicMetaData.ILogicSaveProfileAsCurrentProfilesParams, IEmpty> { }
    internal interface ILogicSaveTimeStampedSettingsCheck : ILogicActionCheckBase<ILogicSaveTimeStampedSettingsParams, IEmpty> { }
    internal interface ILogicSaveTimeStampedSettingsExecute : ILogicActionExecuteBase<ILogicSaveTimeStampedSettingsParams, ILogicSaveTimeStampedSettingsCheck, IEmpty> { }
    internal interface ILogicSaveUserSettingsCheck : ILogicActionCheckBase<ILogicSaveUserSettingsParams, IEmpty> { }
    internal interface ILogicSaveUserSettingsExecute : ILogicActionExecuteBase<ILogicSaveUserSettingsParams, ILogicSaveUserSettingsCheck, IEmpty> { }
    internal interface ILogicSetConfigAuxClipOutputCheck : ILogicActionCheckBase<ILogicSetConfigAuxClipOutputParams, IEmpty> { }
    internal interface ILogicSetConfigAuxClipOutputExecute : ILogicActionExecuteBase<ILogicSetConfigAuxClipOutputParams, ILogicSetConfigAuxClipOutputCheck, IEmpty> { }
    internal interface ILogicSetInfoGPIInsCheck : ILogicActionCheckBase<ILogicSetInfoGPIInsParams, IEmpty> { }
    internal interface ILogicSetInfoGPIInsExecute : ILogicActionExecuteBase<ILogicSetInfoGPIInsParams, ILogicSetInfoGPIInsCheck, IEmpty> { }
    internal interface ILogicSetInfoGPIOutsCheck : ILogicActionCheckBase<ILogicSetInfoGPIOutsParams, IEmpty> { }
    internal interface ILogicSetInfoGPIOutsExecute : ILogicActionExecuteBase<ILogicSetInfoGPIOutsParams, ILogicSetInfoGPIOutsCheck, IEmpty> { }
    internal interface ILogicSetPLOSDConfigCheck : ILogicActionCheckBase<ILogicSetPLOSDConfigParams, IEmpty> { }
    internal interface ILogicSetPLOSDConfigExecute : ILogicActionExecuteBase<ILogicSetPLOSDConfigParams, ILogicSetPLOSDConfigCheck, IEmpty> { }
    internal interface ILogicSetTTLGpiCheck : ILogicActionCheckBase<ILogicSetTTLGpiParams, IEmpty> { }
    internal interface ILogicSetTTLGpiExecute : ILogicActionExecuteBase<ILogicSetTTLGpiParams, ILogicSetTTLGpiCheck, IEmpty> { }
}
