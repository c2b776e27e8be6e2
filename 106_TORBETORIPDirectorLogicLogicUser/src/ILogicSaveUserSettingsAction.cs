/*
 * Declares the save-user-settings action over a LogicSettings-to-object dictionary and a
 * _fireEvent flag; unlike its siblings, its manager slot is ILogicUserManagerInternal, not
 * ILogicUserManagerPrivate.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSaveUserSettingsAction : ILogicActionBase<ILogicSaveUserSettingsParams, ILogicSaveUserSettingsCheck, ILogicSaveUserSettingsExecute, IEmpty, ILogicUserManagerInternal>
    {
        ReturnCodeGeneric<ILogicSaveUserSettingsParams> CreateParams(Dictionary<LogicSettings, object> _settings, bool _fireEvent);
    }
}
