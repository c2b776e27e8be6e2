/*
 * Parameters pairing an unsigned machine id with a LogicGpiTTL value.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSetTTLGpiParams:ILogicActionParamsBase
    {
        uint MachineId { get; set; }
        LogicGpiTTL TTL { get; set; }
    }
}
