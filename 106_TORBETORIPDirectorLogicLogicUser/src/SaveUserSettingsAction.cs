/*
 * Writes a batch of user settings into the manager and can raise one settings-changed notification
 * afterwards. Unlike the other actions here, it works against ILogicUserManagerInternal.
 * CreateParams stores the dictionary and the event flag. Execute writes each entry in turn with
 * SetSettingValue, then calls FireSettingsChanged if the flag asks for it.
 */
using System.Windows.Forms;
using TORBETOR.IPDirector.Logic;
using System;
using System.Collections.Generic;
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
    internal class SaveUserSettingsAction : ActionBase<ILogicSaveUserSettingsParams, ILogicSaveUserSettingsCheck, ILogicSaveUserSettingsExecute, IEmpty, ILogicUserManagerInternal>, ILogicSaveUserSettingsAction
    {
        public ReturnCodeGeneric<ILogicSaveUserSettingsParams> CreateParams(
            Dictionary<LogicSettings, object> _settings, bool _fireEvent)
        {
            ReturnCodeGeneric<ILogicSaveUserSettingsParams> rc = base.CreateReturnParams("SaveUserSettingsAction - CreateParams");

            try
            {
                if (rc.ReturnValue != null)
                {
                    rc.ReturnValue.Settings = _settings;
                    rc.ReturnValue.FireEvent = _fireEvent;

                    rc.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;
        }

        public override ReturnCodeGeneric<ILogicSaveUserSettingsExecute> Execute(
            ILogicUserManagerInternal _manager,
            ILogicSaveUserSettingsCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicSaveUserSettingsExecute> rc = base.CreateReturnExecute(
                "SaveUserSettingsAction - Execute",
                _checkParams);

            try
            {
                // Entries are written one at a time and none are undone: if one throws, earlier
                // entries stay set, the event is not fired and the result is NOT_OK. A null
                // dictionary throws here too. An empty one writes nothing and still succeeds.
                foreach (KeyValuePair<LogicSettings, object> p in _checkParams.Params.Settings)
                {
                    _manager.SetSettingValue<object>(p.Key, p.Value);
                }

                // The notification fires once for the whole batch, and only after every entry was
                // written.
                if (_checkParams.Params.FireEvent)
                {
                    _manager.FireSettingsChanged();
                }

                // OK means only that no exception was thrown while writing and notifying.
                rc.ReturnCode = ReturnCode.OK;
            }
            catch (Exception ex)
            {
                rc.ReturnCode = ReturnCode.NOT_OK;

                // Logged under m_LogType and not rethrown.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;                       
        }

        #region Properties and Fields

        protected string m_LogType = "SaveUserSettingsAction";
        #endregion
    }

    class SaveUserSettingsParams : ActionParamsBase, ILogicSaveUserSettingsParams
    {
        #region Properties and Fields

		#region ILogicSaveUserSettingsParams Membres

		public Dictionary<LogicSettings, object> Settings
		{get;set;}

        /// <summary>
        /// When false, values are stored without calling FireSettingsChanged.
        /// </summary>
        public bool FireEvent { get; set; }

		#endregion

		#endregion
    }

    class SaveUserSettingsExecute : ActionExecuteBase<ILogicSaveUserSettingsParams, ILogicSaveUserSettingsCheck, IEmpty>, ILogicSaveUserSettingsExecute
    {
        #region Constructors

        public SaveUserSettingsExecute(ILogicSaveUserSettingsCheck _checkParams)
            : base(_checkParams)
        {
        }

        #endregion
    }
}
