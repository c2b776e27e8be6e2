/*
 * Asks the manager to reset its time-stamped settings. The action takes no input: CreateParams
 * only confirms that the base produced a parameter object. Execute returns whatever code
 * ResetTimeStampedSettings gives, or NOT_OK if it throws.
 */
using System.Windows.Forms;
using TORBETOR.IPDirector.Logic;
using System;
using System.Timers;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class ResetTimeStampedSettingsAction : ActionBase<ILogicResetTimeStampedSettingsParams, ILogicResetTimeStampedSettingsCheck, ILogicResetTimeStampedSettingsExecute, IEmpty, ILogicUserManagerPrivate>, ILogicResetTimeStampedSettingsAction
    {
        public ReturnCodeGeneric<ILogicResetTimeStampedSettingsParams> CreateParams()
        {
            ReturnCodeGeneric<ILogicResetTimeStampedSettingsParams> rc = base.CreateReturnParams("ResetTimeStampedSettingsAction - CreateParams");

            try
            {
                // With no values to store, OK here only means the base created the parameter
                // object. If it did not, the code stays as the base set it.
                if (rc.ReturnValue != null)
                {
                    rc.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;
        }

        public override ReturnCodeGeneric<ILogicResetTimeStampedSettingsExecute> Execute(
            ILogicUserManagerPrivate _manager,
            ILogicResetTimeStampedSettingsCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicResetTimeStampedSettingsExecute> rc = base.CreateReturnExecute(
                "ResetTimeStampedSettingsAction - Execute",
                _checkParams);

            try
            {
                // Nothing from _checkParams is used, so the reset depends only on the manager's
                // own state.
                rc.ReturnCode = _manager.ResetTimeStampedSettings();
            }
            catch (Exception ex)
            {
                rc.ReturnCode = ReturnCode.NOT_OK;

                // The exception is logged and not rethrown, so callers must check the return code.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;                       
        }

        #region Properties and Fields

        protected string m_LogType = "ResetTimeStampedSettingsAction";
        #endregion
    }

    /// <summary>
    /// Carries no values, since the reset needs no input.
    /// </summary>
    class ResetTimeStampedSettingsParams : ActionParamsBase, ILogicResetTimeStampedSettingsParams
    {
    }

    class ResetTimeStampedSettingsExecute : ActionExecuteBase<ILogicResetTimeStampedSettingsParams, ILogicResetTimeStampedSettingsCheck, IEmpty>, ILogicResetTimeStampedSettingsExecute
    {
        #region Constructors

        public ResetTimeStampedSettingsExecute(ILogicResetTimeStampedSettingsCheck _checkParams)
            : base(_checkParams)
        {
        }

        #endregion
    }

    /// <summary>
    /// Wraps the empty parameters and adds nothing to the base check.
    /// </summary>
    class ResetTimeStampedSettingsCheck : ActionCheckBase<ILogicResetTimeStampedSettingsParams, IEmpty>, ILogicResetTimeStampedSettingsCheck
    {
        #region Constructors

        public ResetTimeStampedSettingsCheck(ILogicResetTimeStampedSettingsParams _Params)
            : base(_Params)
        {
        }

        #endregion
    }
}
