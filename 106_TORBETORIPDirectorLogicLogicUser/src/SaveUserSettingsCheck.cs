/*
 * Check step for saving user settings; it adds nothing to ActionCheckBase and only forwards the
 * parameters.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SaveUserSettingsCheck : ActionCheckBase<ILogicSaveUserSettingsParams, IEmpty>, ILogicSaveUserSettingsCheck
    {
        public SaveUserSettingsCheck(ILogicSaveUserSettingsParams _Params) : base(_Params)
        {

        }
    }
}
