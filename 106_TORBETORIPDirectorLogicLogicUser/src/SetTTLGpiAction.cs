/*
 * Sets a TTL GPI value for one machine through the user manager. CreateParams stores the machine
 * id and TTL value in a parameter object from the base. Execute reads them through the check
 * object and calls SetTTLGpi. Exceptions in either method are logged under m_LogType.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure;
using DAUsers = TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetTTLGpiAction : ActionBase<ILogicSetTTLGpiParams, ILogicSetTTLGpiCheck, ILogicSetTTLGpiExecute, IEmpty, ILogicUserManagerPrivate>, ILogicSetTTLGpiAction
    {
        //Attributes

        protected string m_LogType = "SetTTLGpiAction";

        //Methods
        public ReturnCodeGeneric<ILogicSetTTLGpiParams> CreateParams(uint _machineID, LogicGpiTTL _gpiTTL)
        {
            ReturnCodeGeneric<ILogicSetTTLGpiParams> returnValue = base.CreateReturnParams("SetTTLGpiAction - CreateParams");
            try
            {
                // With a null parameter object, or after a caught exception, ReturnCode is not
                // touched and keeps the value from CreateReturnParams.
                if (returnValue.ReturnValue != null)
                {
                    returnValue.ReturnValue.MachineId = _machineID;
                    returnValue.ReturnValue.TTL = _gpiTTL;
                    returnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception __Exception)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
            }
            return returnValue;
        }

        public override ReturnCodeGeneric<ILogicSetTTLGpiExecute> Execute(ILogicUserManagerPrivate _manager, ILogicSetTTLGpiCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicSetTTLGpiExecute> returnValue = base.CreateReturnExecute("SetTTLGpiAction - Execute", _checkParams);
            try
            {
                // The manager's return code is used directly; a caught exception sets NOT_OK.
                returnValue.ReturnCode = _manager.SetTTLGpi(_checkParams.Params.MachineId, _checkParams.Params.TTL);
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
