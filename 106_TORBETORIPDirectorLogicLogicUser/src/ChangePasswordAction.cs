using System.Windows.Forms;
using System;
using System.Timers;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicBank;
using TORBETOR.IPDirector.Logic.LogicModule;
using TORBETOR.IPDirector.Logic.LogicPublic;
using TORBETOR.IPDirector.Logic.LogicAction;
using TORBETOR.IPDirector.Logic.LogicInspector;
using TORBETOR.IPDirector.Logic.LogicStatus;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicController;
using TORBETOR.IPDirector.Logic.LogicMedia;
using TORBETOR.IPDirector.Logic.Factory;
using TORBETOR.IPDirector.Logic.LogicFactoryPublic;
using TORBETOR.IPDirector.Logic.LogicFactoryInternal;
using TORBETOR.IPDirector.InterfaceManager;
using TORBETOR.IPDirector.Logic.LogicJob;
using TORBETOR.IPDirector.Logic.LogicLocalTransfer;
using TORBETOR.IPDirector.Logic.LogicLocalRestore;
using TORBETOR.IPDirector.Logic.LogicCopyMedia;
using TORBETOR.IPDirector.Infrastructure.InfraFactoryPublic;
using TORBETOR.IPDirector.Logic.LogicProject;
using TORBETOR.IPDirector.Logic.LogicErrorServer;
using TORBETOR.IPDirector.Logic.LogicRss;
using TORBETOR.IPDirector.Logic.LogicAlarm;
using TORBETOR.IPDirector.Logic.LogicJupiter;
using TORBETOR.IPDirector.Logic.LogicPlayList;
using TORBETOR.IPDirector.Logic.LogicAlarmPRM;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAAlarmPRM;
using TORBETOR.IPDirector.DataAccess.DAErrorServer;
using TORBETOR.IPDirector.DataAccess.DAFactoryPublic;
using TORBETOR.IPDirector.DataAccess.DALicence;
using TORBETOR.IPDirector.Logic.LogicACL;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.DAJobManager;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    /// <summary>
    /// Changes a user's password through the manager, which needs the old password as well as the
    /// new one.
    /// </summary>
    internal class ChangePasswordAction : ActionBase<ILogicChangePasswordParams, ILogicChangePasswordCheck, ILogicChangePasswordExecute, IEmpty, ILogicUserManagerPrivate>, ILogicChangePasswordAction
    {
        /// <summary>
        /// The values are stored as given; nothing here checks them, so empty or null passwords are
        /// left to the manager.
        /// </summary>
        public ReturnCodeGeneric<ILogicChangePasswordParams> CreateParams(
            int _UserID,
            string _OlsPass,
            string _NewPass)
        {
            ReturnCodeGeneric<ILogicChangePasswordParams> rc = base.CreateReturnParams("ChangePasswordAction - CreateParams");

            try
            {
                // If the base returned no params object, the return code stays as the base set it.
                if (rc.ReturnValue != null)
                {
                    rc.ReturnValue.UserID = _UserID;
                    rc.ReturnValue.NewPass = _NewPass;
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
                // The manager's return code is handed back unchanged, so a wrong old password
                // shows up as whatever that call reports.
                rc.ReturnCode = _manager.ChangePassword(
                    _checkParams.Params.UserID,
                    _checkParams.Params.OlsPass,
                    _checkParams.Params.NewPass);
            }
            catch (Exception ex)
            {
                // An exception here becomes NOT_OK and is logged rather than thrown to the caller.
                rc.ReturnCode = ReturnCode.NOT_OK;

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;
        }

        #region Properties and Fields

        protected string m_LogType = "ChangePasswordAction";
        #endregion
    }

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
