/*
 * Declares the PLOSD configuration action: UserManager passes a machine id and an
 * ILogicPLOSDConfig to CreateParams, then calls CheckParams, and Execute runs the resulting check.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicSetPLOSDConfigAction : ILogicActionBase<ILogicSetPLOSDConfigParams, ILogicSetPLOSDConfigCheck, ILogicSetPLOSDConfigExecute, IEmpty, ILogicUserManagerPrivate>
    {
        ReturnCodeGeneric<ILogicSetPLOSDConfigParams> CreateParams(uint _machineId,ILogicPLOSDConfig _PLOSDConfig);
    }
}
