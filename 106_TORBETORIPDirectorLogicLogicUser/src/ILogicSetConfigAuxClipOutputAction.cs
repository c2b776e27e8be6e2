/*
 * Declares the action that applies a LogicConfigAuxClipOutput to the machine given by a uint id,
 * using the same params, check and execute slots as its siblings.
 */
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
  internal interface ILogicSetConfigAuxClipOutputAction : ILogicActionBase<ILogicSetConfigAuxClipOutputParams, ILogicSetConfigAuxClipOutputCheck, ILogicSetConfigAuxClipOutputExecute, IEmpty, ILogicUserManagerPrivate>
    {
        ReturnCodeGeneric<ILogicSetConfigAuxClipOutputParams> CreateParams(uint _machineId, LogicConfigAuxClipOutput _configAuxClipOutput);
    }
}
