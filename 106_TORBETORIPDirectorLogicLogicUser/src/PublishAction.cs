/*
 * Passes an element kind, with a list of item identifiers and a list of group identifiers, to the
 * manager's ApplyPublish. CreateParams stores the element and both lists. PublishParams starts
 * with deNONE and null lists. Execute turns the lists into arrays and returns the manager's code,
 * or NOT_OK if an exception is thrown.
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
    internal class PublishAction : ActionBase<ILogicPublishParams, ILogicPublishCheck, ILogicPublishExecute, IEmpty, ILogicUserManagerPrivate>, ILogicPublishAction
    {
        public ReturnCodeGeneric<ILogicPublishParams> CreateParams(
            LogicElements _Element, 
            List<int> _IDs, 
            List<int> _IDsGroup
            )
        {
            ReturnCodeGeneric<ILogicPublishParams> rc = base.CreateReturnParams("PublishAction - CreateParams");

            try
            {
                if (rc.ReturnValue != null)
                {
                    rc.ReturnValue.Element = _Element;
                    // The lists are stored by reference, so changes the caller makes to them
                    // before Execute runs are seen by ApplyPublish.
                    rc.ReturnValue.IDs = _IDs;
                    rc.ReturnValue.IDsGroup = _IDsGroup;

                    rc.ReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;
        }

        public override ReturnCodeGeneric<ILogicPublishExecute> Execute(
            ILogicUserManagerPrivate _manager,
            ILogicPublishCheck _checkParams)
        {
            ReturnCodeGeneric<ILogicPublishExecute> rc = base.CreateReturnExecute(
                "PublishAction - Execute",
                _checkParams);

            try
            {
                // ApplyPublish takes the group identifiers before the item identifiers, the
                // reverse of CreateParams' argument order. ToArray snapshots each list at this
                // point. If either list is null, the call throws and the catch reports NOT_OK.
                rc.ReturnCode = _manager.ApplyPublish(_checkParams.Params.Element, _checkParams.Params.IDsGroup.ToArray(), _checkParams.Params.IDs.ToArray());
            }
            catch (Exception ex)
            {
                rc.ReturnCode = ReturnCode.NOT_OK;

                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return rc;                       
        }

        #region Properties and Fields

        /// <summary>
        /// Log category for exceptions caught in this action.
        /// </summary>
        protected string m_LogType = "PublishAction";
        #endregion
    }

    class PublishParams : ActionParamsBase, ILogicPublishParams
    {
        /// <summary>
        /// Defaults leave no element chosen and both lists null, so Execute succeeds only once
        /// CreateParams has supplied real lists.
        /// </summary>
        public PublishParams()
        {            
            this.Element = LogicElements.deNONE;
            this.IDs = null;
            this.IDsGroup = null;            
        }

        #region Properties and Fields

		#region ILogicPublishParams Membres

		public LogicElements Element { get; set; }
        public List<int> IDs { get; set; }
        public List<int> IDsGroup { get; set; }
        #endregion

        #endregion
    }

    class PublishExecute : ActionExecuteBase<ILogicPublishParams, ILogicPublishCheck, IEmpty>, ILogicPublishExecute
    {
        #region Constructors

        public PublishExecute(ILogicPublishCheck _checkParams)
            : base(_checkParams)
        {
        }

        #endregion
    }

    class PublishCheck : ActionCheckBase<ILogicPublishParams, IEmpty>, ILogicPublishCheck
    {
        #region Constructors

        public PublishCheck(ILogicPublishParams _Params)
            : base(_Params)
        {
        }

        #endregion
    }
}
