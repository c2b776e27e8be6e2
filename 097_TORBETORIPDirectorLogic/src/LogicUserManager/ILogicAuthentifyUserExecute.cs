/*
 * Execution contract for user authentication. It is typed with its params and check interfaces,
 * uses IEmpty as the third type argument, and adds a settable Connected flag.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicAuthentifyUserExecute : ILogicActionExecuteBase<ILogicAuthentifyUserParams,
        ILogicAuthentifyUserCheck, IEmpty>
    {
        bool Connected { get; set; }
    }
}
