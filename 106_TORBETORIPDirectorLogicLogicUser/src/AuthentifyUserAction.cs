/*
 * Authenticates a login and password against the data-access user manager and reports the result.
 * CreateParams puts the credentials and a display identifier into an AuthentifyUserParams, which
 * reaches Execute inside an AuthentifyUserCheck. Execute checks the credentials and rebuilds the
 * profile defaults for the result. On success it starts post-login initialisation on a separate
 * thread. On failure it posts one error for the display identifier, picked from the remote
 * database status, and the result carries the data layer's return code and a Connected flag.
 */
using System.Windows.Forms;
using TORBETOR.IPDirector.Logic;
using System;
using System.Timers;
using System.Threading;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal class AuthentifyUserAction : ActionBase<ILogicAuthentifyUserParams, ILogicAuthentifyUserCheck, ILogicAuthentifyUserExecute, IEmpty, ILogicUserManagerPrivate>, ILogicAuthentifyUserAction
    {
        public ReturnCodeGeneric<ILogicAuthentifyUserParams> CreateParams(string _Login, string _Password, Guid? _DisplayId = null)
        {
            // The base call supplies the return wrapper. If its ReturnValue is null, nothing is
            // stored and the code stays as the base set it.
            ReturnCodeGeneric<ILogicAuthentifyUserParams> rc = base.CreateReturnParams("AuthentifyUserAction - CreateParams");

            try
            {
                if (rc.ReturnValue != null)
                {
                    rc.ReturnValue.Login = _Login;
                    rc.ReturnValue.Password = _Password;
                    // A missing display identifier becomes Guid.Empty, so DisplayId is never null
                    // when Execute passes it to the error server.
                    rc.ReturnValue.DisplayId = _DisplayId ?? Guid.Empty;

                    rc.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged under m_LogType and not rethrown, so the caller learns of
                // them only through the return code.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;
        }

        public override ReturnCodeGeneric<ILogicAuthentifyUserExecute> Execute(
            ILogicUserManagerPrivate _manager,
            ILogicAuthentifyUserCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicAuthentifyUserExecute> rc = base.CreateReturnExecute(
                "AuthentifyUserAction - Execute",
                _checkParams);

            try
            {
                ReturnCodeGeneric<bool> returnAuthentify = _manager.DAUserManager
                    .Authentify(
                        ApplicationUtilities.StartupPath,
                        _checkParams.Params.Login,
                        _checkParams.Params.Password
                        );
                // Authentication counts only when the call itself succeeded, tested by the bool
                // conversion of the return code, and its value is true. A successful call that
                // answers false is a refused login.
                bool isAuthentify = (bool)returnAuthentify && returnAuthentify.ReturnValue;

                // Runs for both outcomes and before any post-login thread starts.
                _manager.BuildProfileDefaultValues(isAuthentify);

                if (isAuthentify)
                {
                    // Post-login initialisation runs on its own thread, so Execute returns without
                    // waiting for it.
                    new IPThread(new ThreadStart(_manager.thInitAfterLogin)).Start();
                }
                else
                {
                    //Send Errors
                    bool addUserNotExistOrBadParameter = true;
                    // Only the four listed statuses give a database-specific error. Any other
                    // status, such as a connected server with wrong credentials, leaves the flag
                    // true and adds the invalid login/password error instead, so each failure
                    // posts exactly one error.
                    switch (DAStatic.Instance.RemoteDB.Status)
                    {
                        case DAConnectionStatus.SERVER_NOT_CONNECTED:
                            LogicStatic.Instance.ErrorServer.AddError(
                                   _checkParams.Params.DisplayId,
                                   "GENERAL_ERROR_DBSERVERNOTCONNECTED",
                                   DAStatic.Instance.RemoteDB.WorkServerName);
                            addUserNotExistOrBadParameter = false;
                            break;

                        case DAConnectionStatus.DB_BAD_VERSION:
                            LogicStatic.Instance.ErrorServer.AddError(
                                   _checkParams.Params.DisplayId,
                                   "GENERAL_ERROR_DBBADVERSION",
                                   DAStatic.Instance.RemoteDB.DatabaseVersion);
                            addUserNotExistOrBadParameter = false;
                            break;

                        case DAConnectionStatus.DB_BAD_PARAM:
                            LogicStatic.Instance.ErrorServer.AddError(
                                   _checkParams.Params.DisplayId,
                                   "GENERAL_ERROR_DBBADPARAM"
                                   );
                            addUserNotExistOrBadParameter = false;
                            break;

                        case DAConnectionStatus.DB_LICENCE_EXPIRED:
                            LogicStatic.Instance.ErrorServer.AddError(
                                    _checkParams.Params.DisplayId,
                                    "GENERAL_ERROR_DBEXPIREDLICENCE"
                            );
                            addUserNotExistOrBadParameter = false;
                            break;
                    }

                    if (addUserNotExistOrBadParameter)
                    {
                        LogicStatic.Instance.ErrorServer.AddError(
                                _checkParams.Params.DisplayId,
                                "GENERAL_ERROR_INVALIDLOGINPASSWORD"
                        );
                    }
                }

                // The data layer's return code is passed on as it is, so a refused login whose
                // call succeeded still carries that code. Connected is what tells the caller the
                // login was refused.
                rc.ReturnCode = returnAuthentify;
                rc.ReturnValue.Connected = (bool)returnAuthentify && returnAuthentify.ReturnValue;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the error server or the thread start, gives
                // NOT_OK, and errors already posted stay posted.
                rc.ReturnCode = ReturnCode.NOT_OK;

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;
        }

        #region Properties and Fields

        /// <summary>
        /// Category under which this action's exceptions are logged.
        /// </summary>
        protected string m_LogType = "AuthentifyUserAction";

        #endregion
    }

    class AuthentifyUserParams : ActionParamsBase, ILogicAuthentifyUserParams
    {
		#region Properties and Fields

		#region ILogicAuthentifyUserParams Members

		public string Login { get; set; }
        public string Password { get; set; }
        public Guid DisplayId { get; set; }

		#endregion

		#endregion
    }

    class AuthentifyUserExecute : ActionExecuteBase<ILogicAuthentifyUserParams, ILogicAuthentifyUserCheck, IEmpty>, ILogicAuthentifyUserExecute
    {
        #region Constructors

        public AuthentifyUserExecute(ILogicAuthentifyUserCheck _checkParams)
            : base(_checkParams)
        {
        }

        #endregion

        #region Properties and Fields

        #region ILogicAuthentifyUserExecute Membres

        /// <summary>
        /// True only when authentication succeeded. Set at the end of Execute.
        /// </summary>
        public bool Connected { get; set; }

        #endregion

        #endregion
    }

    class AuthentifyUserCheck : ActionCheckBase<ILogicAuthentifyUserParams, IEmpty>, ILogicAuthentifyUserCheck
    {
        #region Constructors

        public AuthentifyUserCheck(ILogicAuthentifyUserParams _Params)
            : base(_Params)
        {
        }

        #endregion
    }
}
