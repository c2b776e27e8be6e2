/*
 * Parameters pairing an unsigned machine id with the LogicConfigAuxClipOutput value to apply.
 */
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSetConfigAuxClipOutputParams : ILogicActionParamsBase
    {
        uint MachineId { get; set; }
        LogicConfigAuxClipOutput ConfigAuxClipOutput { get; set; }
    }
}
