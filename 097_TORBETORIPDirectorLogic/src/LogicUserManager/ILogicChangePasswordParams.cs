/*
 * Password-change parameters keyed by an integer user id, holding the OlsPass and NewPass strings.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicChangePasswordParams : ILogicActionParamsBase
    {
        int UserID { get; set; }
        string OlsPass { get; set; }
        string NewPass { get; set; }
    }
}
