/*
 * Declares the save-time-stamped-settings action, whose params factory wraps one
 * ILogicTimeStampedSettings; UserManager turns those params into a check before passing it to
 * Execute.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSaveTimeStampedSettingsAction : ILogicActionBase<ILogicSaveTimeStampedSettingsParams, ILogicSaveTimeStampedSettingsCheck, ILogicSaveTimeStampedSettingsExecute, IEmpty, ILogicUserManagerPrivate>
    {
        ReturnCodeGeneric<ILogicSaveTimeStampedSettingsParams> CreateParams(LogicData.ILogicTimeStampedSettings _settings);
    }
}
