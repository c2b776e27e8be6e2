/*
 * Action parameters with one flag, SetToIdle, for the black-screen action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSetBlackScreenParams : ILogicActionParamsBase
    {
        bool SetToIdle { get; set; }
    }
}
