/*
 * Parameters pairing an unsigned machine id with an ILogicInfoGPIOuts object for a set action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSetInfoGPIOutsParams : ILogicActionParamsBase
    {
        uint MachineId { get; set; }
        ILogicInfoGPIOuts InfoGPIOuts { get; set; }
    }
}
