/*
 * Has no members of its own; all of its behaviour comes from
 * CommandEvent<ILogicEndProcessingRespond>.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class EndProcessingRespondStatic : CommandEvent<ILogicEndProcessingRespond>, ILogicEndProcessingRespondStatic
    {
    }
}
