/*
 * Authentication parameters: a login string, a password string and a display Guid.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicAuthentifyUserParams : ILogicActionParamsBase
    {
        string Login { get; set; }
        string Password { get; set; }
        Guid DisplayId { get; set; }
    }
}
