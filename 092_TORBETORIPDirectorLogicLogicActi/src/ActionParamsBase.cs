/*
 * Empty parameters class for actions that need no input.
 */
namespace TORBETOR.IPDirector.Logic.LogicAction
{
    internal class ActionParamsBase : ILogicActionParamsBase
    {
    }
}
