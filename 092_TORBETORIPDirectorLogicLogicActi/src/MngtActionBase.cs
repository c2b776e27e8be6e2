/*
 * Empty base type for the manager passed to actions.
 */
namespace TORBETOR.IPDirector.Logic.LogicAction
{
    internal abstract class MngtActionBase : ILogicMngtActionBase
    {
    }
}
