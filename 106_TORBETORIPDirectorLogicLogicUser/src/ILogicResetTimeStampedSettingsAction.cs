/*
 * Declares the reset-time-stamped-settings action with an argument-free params factory;
 * UserManager builds and checks it in CreateResetTimeStampedSettingsAction, then runs it through
 * Execute.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicResetTimeStampedSettingsAction : ILogicActionBase<ILogicResetTimeStampedSettingsParams, ILogicResetTimeStampedSettingsCheck, ILogicResetTimeStampedSettingsExecute, IEmpty, ILogicUserManagerPrivate>
    {
        ReturnCodeGeneric<ILogicResetTimeStampedSettingsParams> CreateParams();
    }
}
