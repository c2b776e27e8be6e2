/*
 * Hands a set of GPI input values for one machine to the user manager. CreateParams stores the
 * machine id and values in a parameter object obtained from the base. Execute reads them back
 * through the check object and calls SetInfoGPIIns. Failures in either method are logged under
 * m_LogType and are not rethrown.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Infrastructure;
using DAUsers = TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class SetInfoGPIInsAction : ActionBase<ILogicSetInfoGPIInsParams, ILogicSetInfoGPIInsCheck, ILogicSetInfoGPIInsExecute, IEmpty, ILogicUserManagerPrivate>, ILogicSetInfoGPIInsAction
    {
        //Attributes

        protected string m_LogType = "SetInfoGPIInsAction";

        //Methods
        public ReturnCodeGeneric<ILogicSetInfoGPIInsParams> CreateParams(uint _machineId, ILogicInfoGPIIns _values)
        {
            ReturnCodeGeneric<ILogicSetInfoGPIInsParams> returnValue = base.CreateReturnParams("SetInfoGPIInsAction - CreateParams");
            try
            {
                // Only a non-null parameter object is filled. Otherwise, or if filling throws,
                // ReturnCode stays as CreateReturnParams set it.
                if (returnValue.ReturnValue != null)
                {
                    returnValue.ReturnValue.MachineId = _machineId;
                    returnValue.ReturnValue.InfoGPIIns = _values;
                    returnValue.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception __Exception)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
            }
            return returnValue;
        }

        public override ReturnCodeGeneric<ILogicSetInfoGPIInsExecute> Execute(ILogicUserManagerPrivate _manager, ILogicSetInfoGPIInsCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicSetInfoGPIInsExecute> returnValue = base.CreateReturnExecute("SetInfoGPIInsAction - Execute", _checkParams);
            try
            {
                 // Any value the manager call returns is not read. ReturnCode becomes OK whenever
                 // the call completes without an exception, and NOT_OK when one is caught.
                 _manager.SetInfoGPIIns(_checkParams.Params.MachineId, _checkParams.Params.InfoGPIIns);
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
