/*
 * Declares the action carrying an ILogicInfoGPIIns value for one machine id; CreateParams wraps
 * both in a return code that callers test before checking.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSetInfoGPIInsAction : ILogicActionBase<ILogicSetInfoGPIInsParams, ILogicSetInfoGPIInsCheck, ILogicSetInfoGPIInsExecute, IEmpty, ILogicUserManagerPrivate>
    {
        ReturnCodeGeneric<ILogicSetInfoGPIInsParams> CreateParams(uint _machineId,ILogicInfoGPIIns _values);
    }
}
