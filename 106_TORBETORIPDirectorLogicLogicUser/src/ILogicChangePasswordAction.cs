/*
 * Declares the change-password action on the generic action base; its params factory takes an int
 * user id and two password strings, _OlsPass and _NewPass.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicChangePasswordAction : ILogicActionBase<ILogicChangePasswordParams, ILogicChangePasswordCheck, ILogicChangePasswordExecute, IEmpty, ILogicUserManagerPrivate>
    {
        ReturnCodeGeneric<ILogicChangePasswordParams> CreateParams(int _UserID, string _OlsPass, string _NewPass);
    }
}
