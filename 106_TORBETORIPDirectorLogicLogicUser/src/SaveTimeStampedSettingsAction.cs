/*
 * Saves a time-stamped settings object through the manager. CreateParams stores the settings in a
 * SaveTimeStampedSettingsParams, and the framework wraps that in a SaveTimeStampedSettingsCheck.
 * Execute passes the settings to the manager's SetTimeStampedSettings. That call's return code is
 * the result, and an exception is logged and reported as NOT_OK.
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
    internal class SaveTimeStampedSettingsAction : ActionBase<ILogicSaveTimeStampedSettingsParams, ILogicSaveTimeStampedSettingsCheck, ILogicSaveTimeStampedSettingsExecute, IEmpty, ILogicUserManagerPrivate>, ILogicSaveTimeStampedSettingsAction
    {
        public ReturnCodeGeneric<ILogicSaveTimeStampedSettingsParams> CreateParams(
            ILogicTimeStampedSettings _settings)
        {
            ReturnCodeGeneric<ILogicSaveTimeStampedSettingsParams> rc = base.CreateReturnParams("SaveTimeStampedSettingsAction - CreateParams");

            try
            {
                if (rc.ReturnValue != null)
                {
                    // Only the reference is kept, so changes the caller makes to the object before
                    // Execute runs reach the manager too.
                    rc.ReturnValue.Settings = _settings;

                    rc.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;
        }

        public override ReturnCodeGeneric<ILogicSaveTimeStampedSettingsExecute> Execute(
            ILogicUserManagerPrivate _manager,
            ILogicSaveTimeStampedSettingsCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicSaveTimeStampedSettingsExecute> rc = base.CreateReturnExecute(
                "SaveTimeStampedSettingsAction - Execute",
                _checkParams);

            try
            {
                // The manager's return code is returned unchanged, so a rejection of the settings
                // shows up there and not as an exception.
                rc.ReturnCode = _manager.SetTimeStampedSettings(
                    _checkParams.Params.Settings);
            }
            catch (Exception ex)
            {
                // Failure is signalled only through NOT_OK, and nothing is rethrown.
                rc.ReturnCode = ReturnCode.NOT_OK;

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;                       
        }

        #region Properties and Fields

        protected string m_LogType = "SaveTimeStampedSettingsAction";
        #endregion
    }

    class SaveTimeStampedSettingsParams : ActionParamsBase, ILogicSaveTimeStampedSettingsParams
    {
        #region Properties and Fields

		#region ILogicSaveTimeStampedSettingsParams Membres

		/// <summary>
		/// Set by CreateParams. There is no default, so it stays null if the parameters are built
		/// any other way.
		/// </summary>
		public ILogicTimeStampedSettings Settings { get; set; }
        #endregion

        #endregion
    }

    class SaveTimeStampedSettingsExecute : ActionExecuteBase<ILogicSaveTimeStampedSettingsParams, ILogicSaveTimeStampedSettingsCheck, IEmpty>, ILogicSaveTimeStampedSettingsExecute
    {
        #region Constructors

        public SaveTimeStampedSettingsExecute(ILogicSaveTimeStampedSettingsCheck _checkParams)
            : base(_checkParams)
        {
        }

        #endregion
    }

    class SaveTimeStampedSettingsCheck : ActionCheckBase<ILogicSaveTimeStampedSettingsParams, IEmpty>, ILogicSaveTimeStampedSettingsCheck
    {
        #region Constructors

        public SaveTimeStampedSettingsCheck(ILogicSaveTimeStampedSettingsParams _Params)
            : base(_Params)
        {
        }

        #endregion
    }
}
