/*
 * Passes a set of GPI output values for one machine to the user manager. CreateParams puts the
 * machine id and values into a parameter object supplied by the base. Execute takes them from the
 * check object's Params and calls SetInfoGPIOuts. Exceptions in either method are logged under
 * m_LogType instead of propagating.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure;
using DAUsers = TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetInfoGPIOutsAction : ActionBase<ILogicSetInfoGPIOutsParams, ILogicSetInfoGPIOutsCheck, ILogicSetInfoGPIOutsExecute, IEmpty, ILogicUserManagerPrivate>, ILogicSetInfoGPIOutsAction
    {
        //Attributes

        protected string m_LogType = "SetInfoGPIOutsAction";

        //Methods
        public ReturnCodeGeneric<ILogicSetInfoGPIOutsParams> CreateParams(uint _machineId, ILogicInfoGPIOuts _infoGPIOuts)
        {
            ReturnCodeGeneric<ILogicSetInfoGPIOutsParams> returnValue = base.CreateReturnParams("SetInfoGPIOutsAction - CreateParams");
            try
            {
                // The parameter object is filled only when the base supplied one. In that case, or
                // after a caught exception, ReturnCode keeps its value from CreateReturnParams.
                if (returnValue.ReturnValue != null)
                {
                    returnValue.ReturnValue.MachineId = _machineId;
                    returnValue.ReturnValue.InfoGPIOuts = _infoGPIOuts;
                    returnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception __Exception)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
            }
            return returnValue;
        }

        public override ReturnCodeGeneric<ILogicSetInfoGPIOutsExecute> Execute(ILogicUserManagerPrivate _manager, ILogicSetInfoGPIOutsCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicSetInfoGPIOutsExecute> returnValue = base.CreateReturnExecute("SetInfoGPIOutsAction - Execute", _checkParams);
            try
            {
                 // The manager call's result is not used. OK is set once the call returns
                 // normally, and NOT_OK is set when it throws.
                 _manager.SetInfoGPIOuts(_checkParams.Params.MachineId, _checkParams.Params.InfoGPIOuts);
                    returnValue.ReturnCode = ReturnCode.OK;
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
