/*
 * Parameters pairing an unsigned machine id with an ILogicPLOSDConfig object for a set action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSetPLOSDConfigParams : ILogicActionParamsBase
    {
        uint MachineId { get; set; }
        ILogicPLOSDConfig PLOSDConfig { get; set; }
    }
}
