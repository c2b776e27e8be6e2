/*
 * Has no members of its own; all of its behaviour comes from CommandEvent<ILogicACKRespond>.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    class ACKRespondStatic : CommandEvent<ILogicACKRespond>, ILogicACKRespondStatic
    {
    }
}
