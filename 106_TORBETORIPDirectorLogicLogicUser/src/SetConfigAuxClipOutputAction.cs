/*
 * Stores an aux clip output configuration for one machine. CreateParams fills a parameter object
 * from the base with the machine id and configuration. Execute reads those values back through the
 * check object it is given and forwards them to the user manager's SetConfigAuxClipOutput.
 * Exceptions in either method are logged under m_LogType and not rethrown.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure;
using DAUsers = TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetConfigAuxClipOutputAction : ActionBase<ILogicSetConfigAuxClipOutputParams, ILogicSetConfigAuxClipOutputCheck, ILogicSetConfigAuxClipOutputExecute, IEmpty, ILogicUserManagerPrivate>, ILogicSetConfigAuxClipOutputAction
    {
        //Attributes

        protected string m_LogType = "SetConfigAuxClipOutputAction";

        //Methods
        public ReturnCodeGeneric<ILogicSetConfigAuxClipOutputParams> CreateParams(uint _machineId, LogicConfigAuxClipOutput _configAuxClipOutput)
        {
            ReturnCodeGeneric<ILogicSetConfigAuxClipOutputParams> returnValue = base.CreateReturnParams("SetConfigAuxClipOutputAction - CreateParams");
            try
            {
                // A null ReturnValue from the base leaves the result untouched, so ReturnCode
                // keeps the value CreateReturnParams gave it. The same holds if an assignment
                // throws, because the catch only logs.
                if (returnValue.ReturnValue != null)
                {
                    returnValue.ReturnValue.MachineId = _machineId;
                    returnValue.ReturnValue.ConfigAuxClipOutput = _configAuxClipOutput;
                    returnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception __Exception)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
            }
            return returnValue;
        }

        public override ReturnCodeGeneric<ILogicSetConfigAuxClipOutputExecute> Execute(ILogicUserManagerPrivate _manager, ILogicSetConfigAuxClipOutputCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicSetConfigAuxClipOutputExecute> returnValue = base.CreateReturnExecute("SetConfigAuxClipOutputAction - Execute", _checkParams);
            try
            {
                // The manager's own return code becomes the action's result unchanged; only a
                // caught exception forces NOT_OK.
                returnValue.ReturnCode = _manager.SetConfigAuxClipOutput(_checkParams.Params.MachineId, _checkParams.Params.ConfigAuxClipOutput);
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
