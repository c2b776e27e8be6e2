using System;

using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Action that checks a login and password, optionally tied to a display id.
    /// </summary>
    internal interface ILogicAuthentifyUserAction : ILogicActionBase<ILogicAuthentifyUserParams, ILogicAuthentifyUserCheck, ILogicAuthentifyUserExecute, IEmpty, ILogicUserManagerPrivate>
    {
        /// <summary>
        /// Creates the authentify user params.
        /// </summary>
        /// <param name="_Login">The _ login.</param>
        /// <param name="_Password">The _ password.</param>
        ReturnCodeGeneric<ILogicAuthentifyUserParams> CreateParams(string _Login, string _Password, Guid? _DisplayId=null);
    }
}
