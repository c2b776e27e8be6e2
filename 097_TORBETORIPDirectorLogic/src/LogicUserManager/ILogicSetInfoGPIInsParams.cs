/*
 * Parameters pairing an unsigned machine id with an ILogicInfoGPIIns object.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSetInfoGPIInsParams : ILogicActionParamsBase
    {
        uint MachineId { get; set; }
        ILogicInfoGPIIns InfoGPIIns { get; set; }
    }
}
