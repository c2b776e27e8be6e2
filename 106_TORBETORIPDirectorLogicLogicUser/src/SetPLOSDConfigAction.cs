/*
 * Applies a PLOSD configuration to one machine through the user manager. CreateParams places the
 * machine id and configuration in a parameter object from the base. Execute takes them from the
 * check object and forwards them to SetPLOSDConfig. Exceptions are logged under m_LogType and
 * turned into return codes rather than rethrown.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure;
using DAUsers = TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetPLOSDConfigAction : ActionBase<ILogicSetPLOSDConfigParams, ILogicSetPLOSDConfigCheck, ILogicSetPLOSDConfigExecute, IEmpty, ILogicUserManagerPrivate>, ILogicSetPLOSDConfigAction
    {
        //Attributes

        protected string m_LogType = "SetPLOSDConfigAction";

        //Methods
        public ReturnCodeGeneric<ILogicSetPLOSDConfigParams> CreateParams(uint _machineId, ILogicPLOSDConfig _PLOSDConfig)
        {
            ReturnCodeGeneric<ILogicSetPLOSDConfigParams> returnValue = base.CreateReturnParams("SetPLOSDConfigAction - CreateParams");
            try
            {
                // Skips filling when the base returned no parameter object, so ReturnCode is then
                // left as CreateReturnParams set it. A caught exception leaves ReturnCode the same
                // way.
                if (returnValue.ReturnValue != null)
                {
                    returnValue.ReturnValue.MachineId = _machineId;
                    returnValue.ReturnValue.PLOSDConfig = _PLOSDConfig;
                    returnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception __Exception)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
            }
            return returnValue;
        }

        public override ReturnCodeGeneric<ILogicSetPLOSDConfigExecute> Execute(ILogicUserManagerPrivate _manager, ILogicSetPLOSDConfigCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicSetPLOSDConfigExecute> returnValue = base.CreateReturnExecute("SetPLOSDConfigAction - Execute", _checkParams);
            try
            {
                // The manager's return code is passed through as the action's result; NOT_OK
                // replaces it only when an exception is caught.
                returnValue.ReturnCode = _manager.SetPLOSDConfig(_checkParams.Params.MachineId, _checkParams.Params.PLOSDConfig);
            }
            catch (Exception __Exception)
            {
                returnValue.ReturnCode = ReturnCode.NOT_OK;
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
            }
            return returnValue;
        }
    }
}
