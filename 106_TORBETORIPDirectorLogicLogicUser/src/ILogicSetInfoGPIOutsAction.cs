/*
 * Declares the action carrying an ILogicInfoGPIOuts value for one uint machine id, with the same
 * slot layout as the GPI-ins action.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSetInfoGPIOutsAction : ILogicActionBase<ILogicSetInfoGPIOutsParams, ILogicSetInfoGPIOutsCheck, ILogicSetInfoGPIOutsExecute, IEmpty, ILogicUserManagerPrivate>
    {
        ReturnCodeGeneric<ILogicSetInfoGPIOutsParams> CreateParams(uint _machineId,LogicData.ILogicInfoGPIOuts _infoGPIOuts);
    }
}
