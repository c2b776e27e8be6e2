/*
 * Declares a single command that applies bin rules to element IDs of one given type and hands back
 * a uint ticket through an out parameter.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    interface ILogicIpClientBinCommand
    {
        ReturnCode PerformBinRules(uint _MachineID, LogicSocketStaticType _ApplicationID,
                                CIPRemoteConstants.PerformBinRulesEventElemType _Type, int[] _IDs, out uint _Ticket);
    }
}
