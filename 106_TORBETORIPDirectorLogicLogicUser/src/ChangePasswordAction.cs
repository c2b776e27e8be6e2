/*
 * Changes a user's password. CreateParams records the user identifier, the current password and
 * the new password, and Execute passes them in that order to the manager's ChangePassword. The
 * manager's return code becomes the action's result, and any exception is logged and reported as
 * NOT_OK.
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
    internal class ChangePasswordAction : ActionBase<ILogicChangePasswordParams, ILogicChangePasswordCheck, ILogicChangePasswordExecute, IEmpty, ILogicUserManagerPrivate>, ILogicChangePasswordAction
    {
        public ReturnCodeGeneric<ILogicChangePasswordParams> CreateParams(
            int _UserID,
            string _OlsPass,
            string _NewPass)
        {
            // If the base returns no parameter object, nothing is stored and the return code is
            // left as the base set it.
            ReturnCodeGeneric<ILogicChangePasswordParams> rc = base.CreateReturnParams("ChangePasswordAction - CreateParams");

            try
            {
                if (rc.ReturnValue != null)
                {
                    rc.ReturnValue.UserID = _UserID;
                    rc.ReturnValue.NewPass = _NewPass;
                    // OlsPass takes _OlsPass and NewPass takes _NewPass. Execute relies on the
                    // same pairing when it calls ChangePassword.
                    rc.ReturnValue.OlsPass = _OlsPass;

                    rc.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;
        }

        public override ReturnCodeGeneric<ILogicChangePasswordExecute> Execute(
            ILogicUserManagerPrivate _manager,
            ILogicChangePasswordCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicChangePasswordExecute> rc = base.CreateReturnExecute(
                "ChangePasswordAction - Execute",
                _checkParams);

            try
            {
                // The manager does the change and its return code is passed through unchanged, so
                // a refused change shows up as the manager's code and not as an exception.
                rc.ReturnCode = _manager.ChangePassword(
                    _checkParams.Params.UserID,
                    _checkParams.Params.OlsPass,
                    _checkParams.Params.NewPass);
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown. They become NOT_OK and a log entry under m_LogType.
                rc.ReturnCode = ReturnCode.NOT_OK;

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;
        }

        #region Properties and Fields

        protected string m_LogType = "ChangePasswordAction";
        #endregion
    }

    /// <summary>
    /// Plain data holder whose values are set by CreateParams.
    /// </summary>
    class ChangePasswordParams : ActionParamsBase, ILogicChangePasswordParams
    {
		#region Properties and Fields

		#region ILogicChangePasswordParams Members

		public int UserID { get; set; }
        public string OlsPass { get; set; }
        public string NewPass { get; set; }
		#endregion

		#endregion
    }

    class ChangePasswordExecute : ActionExecuteBase<ILogicChangePasswordParams, ILogicChangePasswordCheck, IEmpty>, ILogicChangePasswordExecute
    {
        #region Constructors

        public ChangePasswordExecute(ILogicChangePasswordCheck _checkParams)
            : base(_checkParams)
        {
        }

        #endregion
    }

    /// <summary>
    /// Wraps the parameters for Execute and adds no checks beyond its base.
    /// </summary>
    class ChangePasswordCheck : ActionCheckBase<ILogicChangePasswordParams, IEmpty>, ILogicChangePasswordCheck
    {
        #region Constructors

        public ChangePasswordCheck(ILogicChangePasswordParams _Params)
            : base(_Params)
        {
        }

        #endregion
    }
}
